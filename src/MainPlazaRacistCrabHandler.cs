/*
 * Each enable shows exactly one of two crab versions: the normal one while UberCrab is below 3,
 * and the soulless one from 3 on.
 */
using UnityEngine;

public class MainPlazaRacistCrabHandler : MonoBehaviour
{
	
	[SerializeField] private Act1Variables act1Variables;
	[SerializeField] private GameObject racistCrab;
	[SerializeField] private GameObject racistCrabSoulless;
	private void OnEnable()
	{
		bool hasSoul = act1Variables.UberCrab < 3;
		racistCrab.SetActive(hasSoul);
		racistCrabSoulless.SetActive(!hasSoul);
	}
}
