/*
 * Shows all four closed-shop overlays until TalkedToBoss is set and hides them afterwards, checked
 * on each enable.
 */
using UnityEngine;

public class MarketStreetShopsClosedHandler : MonoBehaviour
{
	[SerializeField] private Act1Variables act1Variables;

	[SerializeField] private GameObject lobsterShopClosed;
	[SerializeField] private GameObject restaurantClosed;
	[SerializeField] private GameObject shopGreenClosed;
	[SerializeField] private GameObject shopRedClosed;
	
	private void OnEnable()
	{

		// The four shops share one flag, so they always open together.
		bool shopsClosed = !act1Variables.TalkedToBoss;
		
		lobsterShopClosed.SetActive(shopsClosed);
		restaurantClosed.SetActive(shopsClosed);
		shopGreenClosed.SetActive(shopsClosed);
		shopRedClosed.SetActive(shopsClosed);
	}
}
