// Stand-in for the PolyMesh editor component (builds a flat mesh from a polygon outline): there is no renderer,
// so no mesh is built.
using UnityEngine;

public class PolyMesh : MonoBehaviour
{
	public void BuildMesh()
	{
	}
}
