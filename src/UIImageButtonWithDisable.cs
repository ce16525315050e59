using UnityEngine;

/// <summary>
/// Image button that swaps the target sprite on hover and press, and shows the disabled sprite while the
/// button is disabled. UpdateState takes the disabled flag from the UIButton on the same object.
/// </summary>
public class UIImageButtonWithDisable : MonoBehaviour
{
	public UISprite target;
	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;
	public string disabledSprite;

	public bool disabled;

	void Start()
	{
		UpdateState();
	}

	/// <summary>
	/// Reads the UIButton's enabled state, if there is one, and shows the matching sprite.
	/// </summary>
	public void UpdateState()
	{
		UIButton button = GetComponent<UIButton>();
		if (button != null)
		{
			disabled = !button.isEnabled;
		}
		SetSprite(disabled ? disabledSprite : normalSprite);
	}

	void OnHover(bool isOver)
	{
		if (!disabled)
		{
			SetSprite(isOver ? hoverSprite : normalSprite);
		}
	}

	void OnPress(bool pressed)
	{
		if (!disabled)
		{
			SetSprite(pressed ? pressedSprite : normalSprite);
		}
	}

	/// <summary>
	/// An empty name keeps the current sprite, so a button without a disabled sprite keeps its look.
	/// </summary>
	private void SetSprite(string spriteName)
	{
		if (target != null && !string.IsNullOrEmpty(spriteName))
		{
			target.spriteName = spriteName;
		}
	}
}
