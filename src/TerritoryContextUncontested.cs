/*
 * Fills the uncontested sub-panel's weapon and clan labels for a node through the shared territory
 * war helper.
 */
using UnityEngine;

public class TerritoryContextUncontested : MonoBehaviour
{
    public UILabel weaponLabel;
    public UILabel clanLabel;
    public GameObject weaponContainer;

    public void SetUncontested(TerritoryNode node)
    {
        TerritoryWarHelper.FillInWeaponInfoForNode(weaponContainer, weaponLabel, clanLabel, node);
    }
}
