/*
 * Frame for a dialog: title bar, close button and optional back button. Awake builds the title
 * from TitleText, localised when Localise is set and the text is not empty, and upper-cased when
 * Adamise is set; it then shows or hides both buttons. OnSymbolUpdated reruns the same setup.
 * Close raises the OnClose event and then sends OnCloseFunctionName to OnCloseTarget. Back invokes
 * OnBack.
 */
using UnityEngine;

public class DialogPaneSymbol : SymbolDefinition {
    public event System.Action OnClose;

    public string TitleText;
    public bool Localise = true;
    public bool ShowCloseButton = true;
    public bool Adamise;
    public bool ShowBackButton;

    public System.Action OnBack;
    public GameObject OnCloseTarget;
    public string OnCloseFunctionName;

    public UILabel TitleBar;
    public GameObject BackButton;
    public GameObject CloseButton;
    
    void Awake() {
        string title = (Localise && !string.IsNullOrEmpty(TitleText)) ? Lang.GetString(TitleText) : TitleText;
        if (Adamise) {
            // Upper-cases with Lang.formatProvider's casing rules rather than the system culture.
            title = title.ToUpper(Lang.formatProvider);
        }
        
        SetTitleText(title);
        UIUtils.SetActiveIfExists(CloseButton, ShowCloseButton);
        SetBackButtonShown(ShowBackButton);
    }

    public void OnSymbolUpdated() {
        Awake();
    }

    public void Close() {
        // Both the event and the SendMessage target run when both are set.
        if (OnClose != null) {
            OnClose();
        }
        
        if (!string.IsNullOrEmpty(OnCloseFunctionName) && OnCloseTarget != null) {
            OnCloseTarget.SendMessage(OnCloseFunctionName);
        }
    }
    
    public void Back() {
        if (OnBack != null) {
            OnBack();
        }
    }
    
    public void SetTitleText(string title) {
        if (TitleBar) {
            TitleBar.text = title;
        }
    }

    public void SetBackText(string title)
    {
        if (BackButton)
        {
            // Uses the first active UILabel found on the back button or its children.
            var label = BackButton.GetComponentInChildren<UILabel>();
            if (label)
            {
                label.text = title;
            }
        }
    }

    public void SetBackButtonShown(bool show) {
        UIUtils.SetActiveIfExists(BackButton, show);
    }
    
}
