/*
 * Message dialogs with an OK button and, in some prefabs, a cancel button and an image, built by
 * static factories from prefabs under UI/. Each factory asks RootUI for a panel, either added on
 * top now or queued, and casts it to BasicDialog. setupBasics then fills in the message, the OK
 * text and the close handler, and the two-button and image variants also set the cancel text and
 * image path. Clicking OK or cancel destroys the dialog and reports true or false to OnClose.
 */
using UnityEngine;
using Pathfinding.Serialization.JsonFx;

public class BasicDialog : GameUiPanel {
    
    public UILabel messageLabel;
    public BasicDialogClosedHandle OnClose;

    public SimpleButtonSymbol okButton;
    public SimpleButtonSymbol cancelButton;
    public UIImageWithPathSymbol image;

    void Start() {
		
	}
	
	void Update() {
		
	}

    public void OnOKClicked() {
        // Unity defers Destroy to the end of the frame, so OnClose still runs while this object is
        // alive.
        Destroy(gameObject);
        if (OnClose != null) {
            OnClose(true);
        }
    }

    public void OnCancelClicked() {
        Destroy(gameObject);
        if (OnClose != null) {
            OnClose(false);
        }
    }

    public void CloseFromBackground(CloseResult close) {
        // Only marks the CloseResult as done; it neither destroys the dialog nor calls OnClose.
        close.done = true;
    }

    public void Close() {
        // Closing counts as cancel, so OnClose receives false.
        OnCancelClicked();
    }

    // ------------------------------------------------
	// ------------------------------------------------
	// new factory functions
	// ------------------------------------------------
	// ------------------------------------------------

    public static BasicDialog ShowWithImage(string message, string okButton, string image, 
            BasicDialogClosedHandle onClose = null) {
        return Custom1Btn("UI/BasicDialogImage", message, okButton, onClose, true, image);
    }

    public static BasicDialog ShowWithImage2Btn(string message, string okButton, string cancelButton, string image,
            BasicDialogClosedHandle onClose = null) {
        return Custom2Btn("UI/BasicDialogImageTwoBtn", message, okButton, cancelButton, onClose, true, image);
    }

    public static BasicDialog Show(string message) {
        // Uses the localized "DialogOKButton" text and no close handler.
        return Show(message, Lang.GetString("DialogOKButton"), null);
    }

    public static BasicDialog Show(string message, string okMessage, BasicDialogClosedHandle onClose = null, bool showontop = true) {

        return Custom1Btn("UI/BasicDialog", message, okMessage, onClose, true);
    }

    public static BasicDialog ShowOnTop(string message, string okMessage, BasicDialogClosedHandle onClose = null) {

        return Custom1Btn("UI/BasicDialog", message, okMessage, onClose, true);
    }

    public static BasicDialog Show(string message, string okMessage, string cancelmessage, BasicDialogClosedHandle onClose, bool showontop = true) {

        return Custom2Btn("UI/BasicDialogTwoBtn", message, okMessage, cancelmessage, onClose, true);
    }

    public static BasicDialog ShowRedContinue(string message, string okMessage, string cancelmessage, BasicDialogClosedHandle onClose, bool showontop = true) {

        return Custom2Btn("UI/BasicDialogTwoBtnRed", message, okMessage, cancelmessage, onClose, true);
    }

    public static BasicDialog Custom1Btn(string prefabResPath, string message, string okMessage, BasicDialogClosedHandle onClose, bool showontop = true, string imagePath = null) {
        // showontop chooses between adding the panel on top immediately and queuing it behind the
        // panels already shown.
        GameUiPanel panel = showontop ? RootUI.AddPanelToTopOfRoot(prefabResPath) : RootUI.QueuePanelOnRoot(prefabResPath);
        // The prefab's panel must be a BasicDialog; otherwise "as" yields null and setupBasics
        // dereferences it.
        BasicDialog basic = panel as BasicDialog;
        BasicDialog newdialog = setupBasics(basic, message, okMessage, onClose);
        // The image is set only when a path is given and the prefab has an image slot; otherwise
        // the prefab's own image stays.
        if (!string.IsNullOrEmpty(imagePath) && newdialog.image != null)
        {
            newdialog.image.SetPath(imagePath);
        }

        return newdialog;
    }

    public static BasicDialog Custom2Btn(string prefabResPath, string message, string okMessage, string cancelmessage, BasicDialogClosedHandle onClose, bool showontop = true, string imagePath = null) {
        GameUiPanel panel = showontop ? RootUI.AddPanelToTopOfRoot(prefabResPath) : RootUI.QueuePanelOnRoot(prefabResPath);
        BasicDialog basic = panel as BasicDialog;
        BasicDialog newdialog = setupBasics(basic, message, okMessage, onClose);
        // The cancel text is replaced only when non-empty; an empty string keeps the prefab's
        // default label.
        if (newdialog.cancelButton && !string.IsNullOrEmpty(cancelmessage)) {
            newdialog.cancelButton.SetText(cancelmessage);
        }

        if (!string.IsNullOrEmpty(imagePath) && newdialog.image != null)
        {
            newdialog.image.SetPath(imagePath);
        }

        return newdialog;
    }

    private static BasicDialog setupBasics(BasicDialog dialog, string message, string okMessage, BasicDialogClosedHandle onClose)
    {
        // An empty message or OK text keeps the prefab's default. OnClose is overwritten every
        // time, with null if none was passed.
        if (dialog.messageLabel && !string.IsNullOrEmpty(message))
        {
            dialog.messageLabel.text = message;
        }
        dialog.OnClose = onClose;
        if (dialog.okButton && !string.IsNullOrEmpty(okMessage))
        {
            dialog.okButton.SetText(okMessage);
        }
        return dialog;
    }

    
}
