/*
 * Shows or hides the shield shop entries from a profile check at start, and relays category clicks
 * to a target object by message.
 */
using UnityEngine;

public class ShopCategories : MonoBehaviour
{
    public GameObject OnShopCategoryCallbackTarget;
    public GameObject ShieldCategory;
    public GameObject ShieldComingSoon;

    // Use this for initialization
    void Start() {

        // Both objects get opposite values from one check, so only one of them shows when both are
        // set.
        if (ShieldCategory != null) {
            ShieldCategory.SetActive (GameManager.instance.profile.ShouldShowShieldInfo ());
        }
        if (ShieldComingSoon != null) {
            ShieldComingSoon.SetActive (!GameManager.instance.profile.ShouldShowShieldInfo ());
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

	public void OnShopCategoryClicked(ShopCategory category) {
        // A missing or destroyed target drops the click.
        if (OnShopCategoryCallbackTarget) {
            // Passes the clicked entry's Category value, not the ShopCategory itself.
            OnShopCategoryCallbackTarget.SendMessage ("OnShopCategoryClicked", category.Category);
        }
    }
}
