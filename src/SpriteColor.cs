/*
 * Copies Color to the sprite in LateUpdate, also in edit mode, writing only when it differs from
 * the last applied value.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(tk2dSprite))]
public class SpriteColor : MonoBehaviour {

	// variables
	public Color Color;
	private Color _color;
	private tk2dSprite sprite;

	public void Start () {
		sprite = GetComponent<tk2dSprite>();
	}

	void LateUpdate () {
		if (_color != Color) {
			_color = Color;
			sprite.color = Color;
		}
	}
}
