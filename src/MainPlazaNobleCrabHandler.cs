/*
 * Shows the plaza's noble crab only while theNobleCrab equals 1, rechecked on each enable.
 */
using UnityEngine;

public class MainPlazaNobleCrabHandler : MonoBehaviour
{
	[SerializeField] private Act1Variables act1Variables;

	[SerializeField] private GameObject noblecrab;
	
	private void OnEnable()
	{

		noblecrab.SetActive(act1Variables.theNobleCrab == 1);
	}
}
