/*
 * Keeps the label in sync with Text and dispatches clicks: Start and OnSymbolUpdated push Text to
 * the label, and an enabled click raises OnClick, then sends ClickFunctionName to ClickTarget with
 * this GameObject.
 */
using UnityEngine;

public class ButtonSymbol : SymbolDefinition
{
	public string Text;
	public GameObject ClickTarget;
	public string ClickFunctionName;
	
	public UIButton InternalButton;
	public UILabel InternalLabel;

	public event System.Action OnClick;

    /// <summary>
    /// With no InternalButton this reads false and ignores writes.
    /// </summary>
    public bool Enabled
    {
        get
        {
            if(InternalButton)
            {
                return InternalButton.isEnabled;
            }
            return false;
        }
        set
        {
            if(InternalButton)
            {
                InternalButton.isEnabled = value;
            }
        }
    }
	// Use this for initialization
	void Start () 
	{
		OnSymbolUpdated();
	}

	public override bool SupportsLiveEditorUpdate() 
	{
		return true;
	}

	public virtual void OnSymbolUpdated()
	{
		SetText(Text);
	}
	
	public virtual void SetText(string str)
	{
		// Text is stored even without a label, so a later update reapplies it.
		Text = str;
		if(InternalLabel)
		{
			InternalLabel.text = str;
		}
	}
	
	public void OnButtonClicked()
	{
        // A missing button counts as disabled, so clicks are dropped.
        if(!Enabled)
        {
            return;
        }
        if (OnClick != null)
        {
            OnClick();
        }
        if (!string.IsNullOrEmpty (ClickFunctionName) && ClickTarget != null)
        {
            ClickTarget.SendMessage(ClickFunctionName, gameObject);
        }
    }


}
