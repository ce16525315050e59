/*
 * Shows one building template as a selectable cell in edit mode. SetTemplate fills in the name,
 * portrait, count and level, or hides them when the template is null. The id it sets also decides
 * whether presses are reported, because OnPress calls OnClicked only while id is non-empty.
 * Selected and Deselected toggle the highlight object, and Awake starts the cell deselected.
 */
using UnityEngine;

public class EditModeBuildingItem : MonoBehaviour {

    public EditModeBuildingItemClicked OnClicked;
    public BuildingTemplate template;
    
    public UILabel nameLabel;
    public UILabel countLabel;
    public SimpleLabelSymbol levelLabel;
    public GameObject activeGO;
    public GameObject normalBackgroundGO;
    public ItemPortraitSymbol Image;
	
	public string id;

    void Awake()
    {
        Deselected();
    }

	// Use this for initialization
	public void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void SetTemplate(BuildingTemplate template, int count) {
		this.template = template;
		// A null template leaves the cell empty and unclickable.
		if (template == null) {
			SetEmptyTemplate ();
		} else {
			UIUtils.SetActiveIfExists(nameLabel, true);
			UIUtils.SetActiveIfExists(countLabel, true);
			UIUtils.SetActiveIfExists(Image, true);
	        if (nameLabel) {
	            nameLabel.text = template.GetLocalNameWithLevel();
	        }

	        // Setting id makes the cell clickable.
	        id = template.id;

            if (Image != null)
            {
                Image.SetTemplate(template);
            }

	        if (countLabel) {
	            countLabel.text = "" + count;
	        }

            if (levelLabel)
            {
                levelLabel.SetText("" + template.level);
            }
		}
	}
	
	private void SetEmptyTemplate() {
		// Clearing id makes OnPress ignore presses on the empty cell.
		id = null;
		UIUtils.SetActiveIfExists(nameLabel, false);
		UIUtils.SetActiveIfExists(countLabel, false);
		UIUtils.SetActiveIfExists(Image, false);
	}
	
	/** Bound as a click by the prefab */
	void OnPress() {
		// Presses on empty cells, and presses made when no handler is set, are ignored.
		if (OnClicked != null && !string.IsNullOrEmpty(id)) {
			OnClicked(this);
		}
	}
	
	public void Selected() {
		if (activeGO) {
			activeGO.SetActive(true);
		}
	}
	
	public void Deselected() {
		if (activeGO) {
			activeGO.SetActive(false);
		}
	}
	
	public void UpdateCount(int newCount) {
		if (countLabel) {
			countLabel.text = "" + newCount;
		}
	}
}
