// Stand-in for NavMeshPlus's NavMeshSurface: baking is the engine's, so this only counts the
// builds for the Host.
namespace NavMeshPlus.Components
{
	public class NavMeshSurface : UnityEngine.MonoBehaviour
	{
		public int builds;
		public void BuildNavMesh() => builds++;
	}
}
