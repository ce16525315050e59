/*
 * Symbol holding a text value that SetText copies into an optional label. OnSymbolUpdated
 * reapplies the stored Text after it changes.
 */
using UnityEngine;

public class LabelSymbol : SymbolDefinition
{
    public string Text = null;

    public UILabel InternalLabel;
    public GameObject InternalBackground;
        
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
        Text = str; 
        if(InternalLabel) 
        {
            InternalLabel.text = str;
        }

            
        if(InternalBackground) 
        {
            // Null or empty text hides the background.
            InternalBackground.SetActive(!string.IsNullOrEmpty(str));
        }
    }
}
