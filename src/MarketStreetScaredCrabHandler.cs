/*
 * Sets the scared crab's market-street state on enable: the normal crab shows at stage 3 or 4, and
 * the stoned one at 5.
 */
using UnityEngine;

public class MarketStreetScaredCrabHandler : MonoBehaviour
{
	[SerializeField] private Act1Variables act1Variables;

	public GameObject scaredCrab;
	public GameObject stonedCrab;
	public GameObject scardCrabNavMeshModifier;

	public NavMeshUpdater navMeshUpdater;

	private void OnEnable()
	{
		// The navmesh modifier is active for stages 3 to 5, and the navmesh is updated right after
		// so paths match whichever crab stands there.
		scardCrabNavMeshModifier.SetActive(act1Variables.theScaredCrab >= 3 && act1Variables.theScaredCrab <= 5);
		navMeshUpdater.UpdateNavMesh();
		
		scaredCrab.SetActive(act1Variables.theScaredCrab == 3 || act1Variables.theScaredCrab == 4);
		stonedCrab.SetActive(act1Variables.theScaredCrab == 5);
	}
}
