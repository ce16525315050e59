/*
 * Shows one collectable group as a tab whose label puts the owned and total counts, such as "(3/5)
 * ", before the group's local name. The tick is shown only when every collectable in the group is
 * owned. A click passes the tab itself to the OnClicked delegate, and SetSelected forwards to a
 * UIImageButton on the same object if there is one.
 */
using UnityEngine;
using com.torvinex.panda.proto;

public class CollectionGroupTab : MonoBehaviour 
{
    public CollectionGroupTabClicked OnClicked;
	public UILabel label;
	public GameObject tick;

    public CollectableGroup Group { get; private set; }

    public void SetGroup(CollectableGroup group)
	{
        this.Group = group;

        int unlockedItems = 0;
        int totalItems = group.collectables.Count;

        UserCollectables userCollectables = GameManager.instance.profile.Collectables;
        foreach (Collectable c in group.collectables) 
        {
            if (userCollectables.OwnsCollectable(c))
                unlockedItems++;
        }

        label.text = "(" + unlockedItems + "/" + totalItems + ") " + GameConfigHelper.GetLocalName(group);

        // An empty group reads (0/0) and shows the tick.
        if (unlockedItems < totalItems)
            tick.SetActive(false);
        else
            tick.SetActive(true);
    }

    void OnClick()
    {
        if (OnClicked != null)
            OnClicked(this);
    }

    public void SetSelected(bool selected)
    {
        UIImageButton button = gameObject.GetComponent<UIImageButton>();
        if (button != null)
            button.SetSelected(selected);
    }
}
