/*
 * Shows the market street noble crab only while theNobleCrab equals 2, rechecked on each enable.
 */
using UnityEngine;

public class MarketStreetNobleCrabHandler : MonoBehaviour
{
	[SerializeField] private Act1Variables act1Variables;

	[SerializeField] private GameObject nobleCrab;
	
	private void OnEnable()
	{

		nobleCrab.SetActive(act1Variables.theNobleCrab == 2);
	}
}
