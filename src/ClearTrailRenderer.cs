using UnityEngine;

/// <summary>
///  A temporary workaround script. When a TrailRenderer gets it's render callback called
///  for the first time, it clears itself so any leftover screenshot capture lines or 
///  other dirty data is removed. This is a temp workaround, because at the moment prefabs
///  cannot keep a TrailRenderer in a cleared state by default.
/// </summary>
public class ClearTrailRenderer : MonoBehaviour {

	/// <summary>
	/// Clears the sibling TrailRenderer once, then removes only this component, so the GameObject
	/// and its trail stay alive.
	/// </summary>
	public void Start() {
		TrailRenderer trailRenderer = GetComponent<TrailRenderer>();
		if(trailRenderer != null){
			trailRenderer.Clear();
		}
		// No self-destruct here, because some TrailRenderers can get hidden in containers that
		// become visible later.  (See the SayHi animation in Gerarchius.prefab.)
		Destroy(this);
	}
}
