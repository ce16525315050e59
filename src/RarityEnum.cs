/*
 * Holds display details for each rarity (its sort position, string id and tint colour) in a static
 * dictionary that is filled on the first lookup. GetDetails triggers that build and returns null
 * for a rarity without an entry.
 */
using System.Collections.Generic;
using UnityEngine;

public class RarityDetails {

    public RarityDetails(RarityType id, int sortOrder, string langId, Color tintColour) {
        this.id = id;
        this.sortOrder = sortOrder;
        this.langId = langId;
        this.tintColour = tintColour;
    }

    public RarityType id;
    /// <summary>
    /// This is an ordering rank from 0 for Common up to 7 for Sale, matching the order in which
    /// CheckDictionaries adds the entries.
    /// </summary>
    public int sortOrder;
    public string langId;
    public Color tintColour;
}

public class RarityEnum {

    /// <summary>
    /// Stays null until the first GetDetails call, when CheckDictionaries builds all eight entries
    /// in one pass.
    /// </summary>
    private static Dictionary<RarityType, RarityDetails> RarityDetailsByString = null;

    private static void CheckDictionaries() {
        if(RarityDetailsByString == null) {
            RarityDetailsByString = new Dictionary<RarityType, RarityDetails>();
            RarityDetailsByString[RarityType.Common] = new RarityDetails(id: RarityType.Common, sortOrder: 0, langId: "RARITY_COMMON", tintColour: new Color(0.23f, 0.23f, 0.21f));
            RarityDetailsByString[RarityType.Uncommon] = new RarityDetails(id: RarityType.Uncommon, sortOrder: 1, langId: "RARITY_UNCOMMON", tintColour: new Color(0.37f, 0.6f, 0.36f));
            RarityDetailsByString[RarityType.Rare] = new RarityDetails(id: RarityType.Rare, sortOrder: 2, langId: "RARITY_RARE", tintColour: new Color(0.28f, 0.43f, 0.63f));
            RarityDetailsByString[RarityType.Epic] = new RarityDetails(id: RarityType.Epic, sortOrder: 3, langId: "RARITY_EPIC", tintColour: new Color(0.35f, 0.33f, 0.6f));
            RarityDetailsByString[RarityType.Legendary] = new RarityDetails(id: RarityType.Legendary, sortOrder: 4, langId: "RARITY_LEGENDARY",  tintColour: new Color(0.96f, 0.65f, 0.25f));
            RarityDetailsByString[RarityType.Mythic] = new RarityDetails(id: RarityType.Mythic, sortOrder: 5, langId: "RARITY_MYTHIC", tintColour: new Color(1f, 0.84f, 0.0f));
            RarityDetailsByString[RarityType.Permanent] = new RarityDetails(id: RarityType.Permanent, sortOrder: 6, langId: "RARITY_PERMANENT", tintColour: new Color(0.507f, 0.507f, 0.507f));
            RarityDetailsByString[RarityType.Sale] = new RarityDetails(id: RarityType.Sale, sortOrder: 7, langId: "RARITY_SALE", tintColour: new Color(0.55f, 0.07f, 0.05f));
        }
    }

    public static RarityDetails GetDetails(RarityType rarity) {
        CheckDictionaries();
        RarityDetails result = null;
        // TryGetValue leaves result null when the rarity has no entry, so callers have to handle
        // null instead of catching an exception.
        RarityDetailsByString.TryGetValue(rarity, out result);
        return result;
    }
}
