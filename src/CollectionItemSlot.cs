/*
 * Fills one collection slot with a collectable's local name and a checkmark shown only if the
 * player owns it. It also shows the collectable's sprite when a sprite path is set.
 */
using UnityEngine;
using com.torvinex.panda.proto;

public class CollectionItemSlot : MonoBehaviour 
{
	public UILabel label;
	public GameObject checkmark;
	public ScaleToFitUISprite CollectableImage;

    public Collectable Collectable { get; private set; }

	public void SetCollectable(Collectable collectable)
	{
		label.text = GameConfigHelper.GetLocalName(collectable);
		bool isUnlocked = GameManager.instance.profile.Collectables.OwnsCollectable(collectable);

		checkmark.SetActive(isUnlocked);

		if (collectable.sprite != null)
			CollectableImage.ChangeSpriteUsingPath(collectable.sprite);
	}
}
