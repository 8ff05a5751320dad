/*
 * Shows the noble crab in this area only while theNobleCrab equals 3, rechecked on each enable.
 */
using UnityEngine;

public class BeachAreaNobelCrabHandler : MonoBehaviour
{
	[SerializeField] private Act1Variables act1Variables;
	[SerializeField] private GameObject nobleCrab;
    
	private void OnEnable()
	{

		nobleCrab.SetActive(act1Variables.theNobleCrab == 3);
	}
}
