/*
 * Wraps a UICheckbox with a label and forwards each state change to onChange together with this
 * symbol, so one handler can serve several checkboxes.
 */
using UnityEngine;

public delegate void CheckboxCallback(CheckboxSymbol symbol, bool isChecked);

public class CheckboxSymbol : SymbolDefinition
{
    #region GUI Link
    public UICheckbox checkbox;
    public UILabel text;
    #endregion

    #region Public Properties
    public CheckboxCallback onChange;
    #endregion

    #region Lifecycle
    private void Awake()
    {
    }
    
    private void Start()
    {
        // The handler is subscribed in Start, so state changes that happen before Start are not
        // forwarded.
        checkbox.onStateChange += this.OnStateChanged;
    }
    #endregion

    #region Private Methods
    private void OnStateChanged(bool state)
    {
        if (onChange != null)
        {
            onChange( this, state );
        }
    }
    #endregion

    #region Public Accessors
    public void SetTextKey(string newTextKey)
    {
        if (text != null)
        {
            text.text = Lang.GetString(newTextKey);
        }
    }
    #endregion
}
