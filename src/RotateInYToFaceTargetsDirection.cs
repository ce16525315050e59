/*
 * Turns this object 180 degrees about Y whenever the target troop's movement flips its facing
 * direction, keeping the object turned the same way as the troop.
 */
using UnityEngine;

public class RotateInYToFaceTargetsDirection : MonoBehaviour {
	public GameObject TargetForDirection;

	/// <summary>
	/// Tracks whether the flip is applied, so the object rotates only on a change and two rotations
	/// cancel back to the original.
	/// </summary>
	private bool _isRotated;
	private TroopViewComponent _troopViewComponent;

	// Use this for initialization
	void Start() {
		_troopViewComponent = TargetForDirection.GetComponent<TroopViewComponent>();
	}
	
	// Update is called once per frame
	void Update() {
		if (_troopViewComponent != null) {
			var facingScaleX = TileViewUtils.GetFacingScaleX(_troopViewComponent.LastVelocity);
			// A negative facing scale from the troop's last velocity means the object should be
			// turned.
			var newFacingIsRotated = (facingScaleX < 0f);
			if (newFacingIsRotated != _isRotated) {
				_isRotated = newFacingIsRotated;
				transform.Rotate(new Vector3(0f, 180.0f, 0f));
			}
		}
	}
}
