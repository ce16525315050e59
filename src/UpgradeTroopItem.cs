/*
 * Shows one troop in a selectable list. SetTemplate stores the template and a click callback,
 * fills the name label, level symbol and small troop image, and toggles an upgrading marker. Child
 * objects left unassigned in the inspector are found by name and cached: the highlight in Awake,
 * and the marker and image in SetTemplate. A click hands this item back to the callback, which
 * reads the chosen template from it.
 */
using UnityEngine;

public class UpgradeTroopItem : MonoBehaviour
{
    public UILabel label;
    public SimpleLabelSymbol levelSymbol;
    private ItemClicked onClicked;
    private TroopTemplate _template;
    private UIButton button;
    public GameObject upgradingIndicator;
    public GameObject highlightSprite;
    public ScaleToFitUISprite placeholder;

    private void Awake()
    {
        // Cached here because SetTemplate enables this button on every call.
        button = GetComponent<UIButton>();
        if (highlightSprite == null)
        {

            // Fallback search for a direct child by name; if no such child exists, the field stays
            // null.
            Transform tr = this.gameObject.transform.Find("SelectedState");
            if (tr != null)
            {
                highlightSprite = tr.gameObject;
            }
        }


    }

	// Update is called once per frame
	void Update () {
	
	}

    public void SetTemplate(TroopTemplate newTemplate, ItemClicked onClickedCallback, bool isUpgrading)
    {
        _template = newTemplate;
        this.onClicked = onClickedCallback;

        string levelsString = template.level.ToString();

        if (label != null)
        {
            this.label.text = _template.GetLocalName();
        }
        if (levelSymbol != null)
        {
            levelSymbol.SetText(levelsString, false);
        }

        // Activate
        this.button.isEnabled = true;

        // The name search runs only while the field is unset, so it repeats until it first
        // succeeds and then stays cached.
        if (upgradingIndicator == null)
        {
            
            Transform tr = this.gameObject.transform.Find("RoosterUpgrading_blacksmith");
            if (tr != null)
            {
                upgradingIndicator = tr.gameObject;
            }
            
        }


        if (upgradingIndicator != null)
        {
            upgradingIndicator.SetActive(isUpgrading);
        }


        if (placeholder == null)
        {
            Transform tr = this.gameObject.transform.Find("troopSprite");
            if (tr != null)
            {
                GameObject go = tr.gameObject;
                placeholder = go.GetComponent<ScaleToFitUISprite>();
            }
        }

        // An empty image path leaves whatever sprite the placeholder already shows.
        if (placeholder != null && !string.IsNullOrEmpty(template.uiImageSmall)) {
            placeholder.ChangeSpriteUsingPath(template.uiImageSmall);
        }
    }

    public TroopTemplate template
    { get { return _template; } }

    // NGUI Event
    public void OnClick()
    {
        if (onClicked != null)
        {
            // Passes the item itself so the callback can read its template.
            onClicked(this);
        }
    }
}
