/*
 * Fills a contested-node panel: each configured slot gets the node's clan at the same index, then
 * the weapon line is filled.
 */
using UnityEngine;
using com.torvinex.panda.proto;
using System.Collections.Generic;

public class TerritoryContextContested : MonoBehaviour
{
    public UILabel weaponLabel;
    public UILabel clanLabel;
    public GameObject weaponContainer;
    public List<TerritoryContestedClanSymbol> Slots;

    public void SetContested(TerritoryNode node)
    {
        List<TerritoryNodeClan> clans = node.Clans;
        int max = Slots.Count;
        for (int i = 0; i < max; ++i)
        {
            TerritoryContestedClanSymbol slot = Slots[i];
            // Slots past the node's clan count get null, which hides them. Clans past the slot
            // count are not shown.
            TerritoryNodeClan clan = i < clans.Count ? clans[i] : null;
            slot.SetClan(clan, node);
        }
       TerritoryWarHelper.FillInWeaponInfoForNode(weaponContainer, weaponLabel, clanLabel, node);
    }
}
