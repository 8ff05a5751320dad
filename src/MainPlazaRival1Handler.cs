/*
 * Shows the rival crab only once both Quest3Done and Quest4Done are set, checked on each enable.
 */
using UnityEngine;

public class MainPlazaRival1Handler : MonoBehaviour
{
	
	[SerializeField] private Act1Variables act1Variables;
	[SerializeField] private GameObject rival1Crab;
	private void OnEnable()
	{
		
		rival1Crab.SetActive(act1Variables.Quest3Done && act1Variables.Quest4Done);
	}
}
