/*
 * Picks which pearl version shows: plain below scaredCrab stage 4, the action version at exactly
 * 4, and dust once PerlaGone is set; above 4 without PerlaGone, none shows.
 */
using UnityEngine;

public class MannyHousePerlaHandler : MonoBehaviour
{
	[SerializeField] private Act1Variables act1Variables;

	[SerializeField] private GameObject perlaPlain;
	[SerializeField] private GameObject perlaAction;
	[SerializeField] private GameObject perlaDust;
	
	private void OnEnable()
	{

		perlaPlain.SetActive(!act1Variables.PerlaGone && act1Variables.theScaredCrab<4);
		perlaAction.SetActive(!act1Variables.PerlaGone && act1Variables.theScaredCrab == 4);
		perlaDust.SetActive(act1Variables.PerlaGone);
	}
}
