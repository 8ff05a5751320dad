using NavMeshPlus.Components;
using UnityEngine;

public class NavMeshUpdater : MonoBehaviour
{
	/// <summary>
	/// Rebakes the 2D nav mesh so paths respect objects switched on or off since the last bake.
	/// </summary>
	public void UpdateNavMesh()
	{
		GetComponent<NavMeshSurface>().BuildNavMesh();
	}
}
