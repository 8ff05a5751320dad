using UnityEngine;

public class RestaurentNobleCrabHandler : MonoBehaviour
{
	[SerializeField] private Act1Variables act1Variables;

	[SerializeField] private GameObject nobleCrab;
	
	private void OnEnable()
	{

		// From stage 4 on, the crab stays in the restaurant.
		bool conditional = act1Variables.theNobleCrab >= 4;
		nobleCrab.SetActive(conditional);
	}
}
