/*
 * Shows the restaurant's noble crab from theNobleCrab stage 4 upward, rechecked on each enable.
 */
using UnityEngine;

public class RestaurentNobleCrabHandler : MonoBehaviour
{
	[SerializeField] private Act1Variables act1Variables;

	[SerializeField] private GameObject nobleCrab;
	
	private void OnEnable()
	{

		nobleCrab.SetActive(act1Variables.theNobleCrab >= 4);
	}
}
