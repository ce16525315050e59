/*
 * Shows a modal popup with a title, subtitle, description and optional image, created through Show
 * on top of the root UI and filled by Set. The caller can then adjust the returned instance with
 * SetButtonText or SetImageTexts. Close runs the stored callback and then destroys the popup.
 */
using UnityEngine;

public class BigImagePopup : MonoBehaviour {
    public UILabel TitleLabel;
    public UILabel SubTitleLabel;
    public UILabel DescLabel;
    public UILabel ButtonLabel;
    public UIImageWithPathSymbol ImageSymbol;
    public GameObject ImageTitleHolder;
    public UILabel ImageTitleLabel;
    public UILabel ImageSubTitleLabel;

    /// <summary>
    /// Callback supplied through Show; it may be null, in which case Close only destroys the popup.
    /// </summary>
    System.Action OnClose;

    /// <summary>
    /// Hides the image caption block so it appears only after SetImageTexts turns it on.
    /// </summary>
    void Awake()
    {
        UIUtils.SetActiveIfExists(ImageTitleHolder, false);
    }

    void Set(string title, string subtitle, string desc, string image, System.Action onClose)
    {
        if (TitleLabel)
            TitleLabel.text = title;
        if (SubTitleLabel)
            SubTitleLabel.text = subtitle;

        if (DescLabel)
            DescLabel.text = desc;

        // An empty or null image path leaves whatever image the prefab already shows.
        if (ImageSymbol && !string.IsNullOrEmpty(image))
        {
            ImageSymbol.SetPath(image);
        }

        OnClose = onClose;
    }

    public void SetButtonText(string text)
    {
        if (ButtonLabel)
            ButtonLabel.text = text;
    }

    /// <summary>
    /// Turns the caption block on before filling it, undoing the hiding done in Awake.
    /// </summary>
    public void SetImageTexts(string title, string subTitle)
    {
        UIUtils.SetActiveIfExists(ImageTitleHolder, true);

        if (ImageTitleLabel)
            ImageTitleLabel.text = title;

        if (ImageSubTitleLabel)
            ImageSubTitleLabel.text = subTitle;
    }

    public void Close()
    {
        if (OnClose != null)
            OnClose();

        // The callback runs before Destroy, so it can still read this popup's labels.
        Destroy(gameObject);
    }

    public static BigImagePopup Show(string title, string subtitle, string desc, string image, System.Action onClose = null)
    {
        GameUiPanel ui = RootUI.AddPanelToTopOfRoot("UI/BigImagePopup");
        BigImagePopup comp = ui.GetComponent<BigImagePopup>();
        comp.Set(title, subtitle, desc, image, onClose);
        return comp;
    }
}
