using UnityEngine;

/// <summary>
/// A sprite that shows one of two sprite names, for an on and an off state.
/// </summary>
public class ToggleSprite : MonoBehaviour
{
	public UISprite Sprite;
	public string OnSpriteName;
	public string OffSpriteName;

	private bool isOn;

	public bool IsOn
	{
		get { return isOn; }
		set
		{
			isOn = value;
			if (Sprite != null)
			{
				Sprite.spriteName = isOn ? OnSpriteName : OffSpriteName;
			}
		}
	}
}
