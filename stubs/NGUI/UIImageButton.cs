// Stand-in for NGUI 2.x (UIImageButton): a button that shows one of its sprite names on its target sprite
// for each state (normal, hover, pressed).
using UnityEngine;

public class UIImageButton : MonoBehaviour
{
	public UISprite target;
	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;

	bool mSelected;

	void OnEnable()
	{
		UpdateImage();
	}

	void OnHover(bool isOver)
	{
		if (isOver && !mSelected) SetSprite(hoverSprite);
		else UpdateImage();
	}

	void OnPress(bool pressed)
	{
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
		SetSprite(mSelected ? pressedSprite : normalSprite);
	}

	void SetSprite(string sprite)
	{
		if (target != null && !string.IsNullOrEmpty(sprite)) target.spriteName = sprite;
	}
}
