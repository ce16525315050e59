/*
 * Copies Alpha into the sprite color's alpha in LateUpdate, also in edit mode, writing only when
 * it changed.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(tk2dSprite))]
public class SpriteAlpha : MonoBehaviour {

	// variables
	private tk2dSprite sprite;
	public float Alpha = 1.0f;
	private float _alpha = 1.0f;

	public void Start () {
		sprite = GetComponent<tk2dSprite>();
	}

	void LateUpdate () {
		if (_alpha != Alpha) {
			_alpha = Alpha;

			Color color = sprite.color;
			color.a = _alpha;
			sprite.color = color;
		}
	}
}
