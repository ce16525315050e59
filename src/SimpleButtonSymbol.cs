/*
 * A reusable button symbol. OnSymbolUpdated pushes the serialized text, rooster badge, icon and
 * enabled state to the NGUI widgets; it runs at Start and can be re-run, since live editor updates
 * are supported. OnButtonClicked fires the OnClick event, then an optional SendMessage target. A
 * shine effect can be loaded from resources once and then toggled.
 */
using System;
using UnityEngine;

public class SimpleButtonSymbol : SymbolDefinition
{
	public string ButtonText;

	public bool Localise = true;

	public bool ADAMise;

	public string RoosterText;

	public bool AutoDismissRoosterWhenClicked;

	public string IconName;

	public bool Enabled = true;

	public UIButton Button;

	public UILabel Label;

	public GameObject ButtonClickTarget;

	public string ButtonClickFunctionName;

	public SimpleLabelSymbol _Rooster;

	public UISprite _Icon;

	public string ShineSymbol;

	private GameObject shineObject;

	public event Action OnClick;

	private void Start()
	{
		OnSymbolUpdated();
	}

	public virtual void OnSymbolUpdated()
	{
		SetText(ButtonText, Localise);
		SetRooster(RoosterText);
		SetIconName(IconName);
		if ((bool)Button)
		{
			// The enabled state is mirrored onto the optional disable-aware image button as its
			// inverse.
			Button.isEnabled = Enabled;
			UIImageButtonWithDisable component = Button.GetComponent<UIImageButtonWithDisable>();
			if (component != null)
			{
				component.disabled = !Enabled;
			}
		}
	}

	/// <summary>
	/// Nothing changes, Enabled included, when no Button is assigned. The "UpdateState" message
	/// lets the button refresh its visuals and is fine if there is no receiver.
	/// </summary>
	public void SetEnabled(bool enabled)
	{
		if (Button != null)
		{
			Enabled = enabled;
			Button.isEnabled = enabled;
			Button.SendMessage("UpdateState", SendMessageOptions.DontRequireReceiver);
		}
	}

	public void DisableUsingPressedState()
	{
		if (Button != null)
		{
			SetEnabled(enabled: false);
			// Disables the button and then forces the pressed sprite. A disable-aware image button
			// is preferred, and the early return keeps the plain image button from being touched
			// as well.
			UIImageButtonWithDisable disableButton = Button.GetComponentInChildren<UIImageButtonWithDisable>();
			if ((bool)disableButton)
			{
				disableButton.target.spriteName = disableButton.pressedSprite;
				return;
			}
			UIImageButton imageButton = Button.GetComponentInChildren<UIImageButton>();
			if ((bool)imageButton)
			{
				imageButton.target.spriteName = imageButton.pressedSprite;
			}
		}
	}

	public virtual void SetText(string str, bool localise = false)
	{
		if (str == null)
		{
			str = string.Empty;
		}
		// The raw, unlocalized string is stored, so re-running OnSymbolUpdated localizes the key
		// again rather than the already translated text. Null becomes empty.
		ButtonText = str;
		if (!string.IsNullOrEmpty(str))
		{
			str = ((!localise) ? str : Lang.GetString(str, str));
		}
		if (ADAMise)
		{
			// Upper-casing uses Lang's format provider, so it follows the current language's
			// casing rules.
			str = str.ToUpper(Lang.formatProvider);
		}
		if (Label != null)
		{
			Label.text = str;
		}
	}

	public void SetRooster(string str)
	{
		RoosterText = str;
		if (_Rooster != null)
		{
			_Rooster.SetText(str);
		}
	}

	public void SetIconName(string str)
	{
		IconName = str;
		if (_Icon != null)
		{
			_Icon.spriteName = IconName;
			_Icon.MakePixelPerfect();
		}
	}

	public void OnButtonClicked()
	{
		// A disabled button ignores clicks entirely. Otherwise the event handlers run first, then
		// the target receives the named message with this button's GameObject as its argument, and
		// then the rooster is cleared if asked.
		if (Enabled)
		{
			if (this.OnClick != null)
			{
				this.OnClick();
			}
			if (!string.IsNullOrEmpty(ButtonClickFunctionName) && ButtonClickTarget != null)
			{
				ButtonClickTarget.SendMessage(ButtonClickFunctionName, base.gameObject);
			}
			if (AutoDismissRoosterWhenClicked)
			{
				SetRooster(string.Empty);
			}
		}
	}

	public void AddShine()
	{
		// The shine is instantiated at most once, and later calls only reactivate it.
		if (shineObject != null)
		{
			shineObject.SetActive(value: true);
			return;
		}
		if (!string.IsNullOrEmpty(ShineSymbol))
		{
			UnityEngine.Object @object = ResourcesCache.Load(ShineSymbol);
			if (@object != null)
			{
				shineObject = (UnityEngine.Object.Instantiate(@object) as GameObject);
				// The shine is parented at the button's origin with unit local scale and identity
				// world rotation.
				shineObject.transform.parent = base.transform;
				shineObject.transform.localPosition = new Vector3(0f, 0f, 0f);
				shineObject.transform.localScale = new Vector3(1f, 1f, 1f);
				shineObject.transform.rotation = new Quaternion(0f, 0f, 0f, 1f);
			}
		}
	}

	public void StopShine()
	{
		if (shineObject != null)
		{
			shineObject.SetActive(value: false);
		}
	}

	public override bool SupportsLiveEditorUpdate()
	{
		return true;
	}

	public void ClearOnClick()
	{
		// Removes every subscriber at once.
		this.OnClick = null;
	}
}
