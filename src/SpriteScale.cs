/*
 * Copies Scale to the sprite in LateUpdate, also in edit mode, when it changed; _scale starts at
 * zero, so the default of one applies at once.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(tk2dSprite))]
public class SpriteScale : MonoBehaviour {

	// variables
	private Vector3 _scale;
	public Vector3 Scale = Vector3.one;
	private tk2dSprite sprite;

	// initialize
	public void Start () {
		sprite = GetComponent<tk2dSprite>();
	}

	// late update
	void LateUpdate () {
		if (_scale != Scale) {
			_scale = Scale;
			sprite.scale = Scale;
		}
	}
}
