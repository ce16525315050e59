// Stand-in for NGUI 2.x (UIImageButton): a button that shows one of its sprite names on its target sprite
// for each state (normal, hover, pressed, disabled).
using UnityEngine;

public class UIImageButton : MonoBehaviour
{
	public UISprite target;
	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;
	public string disabledSprite;

	bool mSelected;

	public bool isEnabled
	{
		get
		{
			Collider col = GetComponent<Collider>();
			return col == null || col.enabled;
		}
		set
		{
			Collider col = GetComponent<Collider>();
			if (col != null) col.enabled = value;
			UpdateImage();
		}
	}

	void OnEnable()
	{
		UpdateImage();
	}

	void OnHover(bool isOver)
	{
		if (!isEnabled || target == null) return;
		if (isOver && !mSelected) SetSprite(hoverSprite);
		else UpdateImage();
	}

	void OnPress(bool pressed)
	{
		if (!isEnabled || target == null) return;
		if (pressed) SetSprite(pressedSprite);
		else UpdateImage();
	}

	// A selected button (a chosen tab) keeps its pressed image.
	public void SetSelected(bool selected)
	{
		mSelected = selected;
		UpdateImage();
	}

	void UpdateImage()
	{
		if (target == null) return;
		if (!isEnabled && !string.IsNullOrEmpty(disabledSprite)) SetSprite(disabledSprite);
		else SetSprite(mSelected ? pressedSprite : normalSprite);
	}

	void SetSprite(string sprite)
	{
		if (!string.IsNullOrEmpty(sprite)) target.spriteName = sprite;
	}
}
