using Holoville.HOTween;
using UnityEngine;

/// <summary>
/// Progress bar with a "from" end and a "too" end, each with an icon and a label, e.g. the skill point
/// now held and the next one. Texts, icon names and colours are set through the properties and applied
/// by UpdateLabels and UpdateSprites.
/// </summary>
public class FromTooProgressBarSymbol : SymbolDefinition
{
	public ProgressBarViewComp ProgressBar;

	public UISprite FromIcon;
	public UISprite TooIcon;

	public UILabel FromLabel;
	public UILabel TooLabel;

	/// <summary>
	/// Holds the "too" end, hidden unless ShowToo.
	/// </summary>
	public GameObject TooHolder;

	public string FromLabelText;
	public string TooLabelText;
	public string FromIconName;
	public string TooIconName;

	private Color fromLabelColor = Color.white;
	private Color tooLabelColor = Color.white;
	private UILabel.Effect fromLabelEffect = UILabel.Effect.None;
	private UILabel.Effect tooLabelEffect = UILabel.Effect.None;
	private bool showToo;

	public Color FromLabelColor
	{
		get { return fromLabelColor; }
		set { fromLabelColor = value; UpdateLabels(); }
	}

	public Color TooLabelColor
	{
		get { return tooLabelColor; }
		set { tooLabelColor = value; UpdateLabels(); }
	}

	public UILabel.Effect FromLabelEffect
	{
		get { return fromLabelEffect; }
		set { fromLabelEffect = value; UpdateLabels(); }
	}

	public UILabel.Effect TooLabelEffect
	{
		get { return tooLabelEffect; }
		set { tooLabelEffect = value; UpdateLabels(); }
	}

	public bool ShowToo
	{
		get { return showToo; }
		set
		{
			showToo = value;
			UIUtils.SetActiveIfExists(TooHolder, showToo);
		}
	}

	private void Awake()
	{
		UIUtils.SetActiveIfExists(TooHolder, showToo);
	}

	public void SetValueInstantly(float value)
	{
		if (ProgressBar != null && ProgressBar.Slider != null)
		{
			ProgressBar.Slider.sliderValue = value;
		}
		UpdateLabels();
		UpdateSprites();
	}

	/// <summary>
	/// Tweens the fill to value over one second, as ProgressBarViewComp does.
	/// </summary>
	public void SetValueAnimate(float value)
	{
		if (ProgressBar != null && ProgressBar.Slider != null)
		{
			HOTween.To(ProgressBar.Slider, 1.0f, "sliderValue", value);
		}
		UpdateLabels();
		UpdateSprites();
	}

	public void UpdateLabels()
	{
		if (FromLabel != null)
		{
			FromLabel.text = FromLabelText ?? string.Empty;
			FromLabel.color = fromLabelColor;
			FromLabel.effectStyle = fromLabelEffect;
		}
		if (TooLabel != null)
		{
			TooLabel.text = TooLabelText ?? string.Empty;
			TooLabel.color = tooLabelColor;
			TooLabel.effectStyle = tooLabelEffect;
		}
	}

	public void UpdateSprites()
	{
		if (FromIcon != null && !string.IsNullOrEmpty(FromIconName))
		{
			FromIcon.spriteName = FromIconName;
		}
		if (TooIcon != null && !string.IsNullOrEmpty(TooIconName))
		{
			TooIcon.spriteName = TooIconName;
		}
	}
}
