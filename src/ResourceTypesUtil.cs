using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

// Small class to allow us to show resource typographic icons without a resource object
public class ResourceTypesUtil {
    /// <summary>
    /// The keys are lowercase because ResourceFromString lowercases its input before the lookup.
    /// </summary>
    private static Dictionary<string, ResourceTypes> nameToEnumMap = new Dictionary<string, ResourceTypes>() {{"solid",   ResourceTypes.Solid},
                                                                                                              {"liquid",  ResourceTypes.Liquid},
                                                                                                              {"premium", ResourceTypes.Premium},
                                                                                                              {"gas",     ResourceTypes.Gas},
                                                                                                              {"gold",    ResourceTypes.Gold}};

    private static Dictionary<ResourceTypes, ResourceTypeTO> DomainTOEnumMap = new Dictionary<ResourceTypes, ResourceTypeTO>() {{ResourceTypes.Solid,   (ResourceTypeTO)1},
                                                                                                                                  {ResourceTypes.Liquid,  (ResourceTypeTO)2},
                                                                                                                                  {ResourceTypes.Premium, (ResourceTypeTO)3},
                                                                                                                                  {ResourceTypes.Gas,     (ResourceTypeTO)4},
                                                                                                                                  {ResourceTypes.Gold,    (ResourceTypeTO)5}};

    private static Dictionary<ResourceTypeTO, ResourceTypes> TODomainEnumMap = new Dictionary<ResourceTypeTO, ResourceTypes>() {{(ResourceTypeTO)1, ResourceTypes.Solid},
                                                                                                                                  {(ResourceTypeTO)2, ResourceTypes.Liquid},
                                                                                                                                  {(ResourceTypeTO)3, ResourceTypes.Premium},
                                                                                                                                  {(ResourceTypeTO)4, ResourceTypes.Gas},
                                                                                                                                  {(ResourceTypeTO)5, ResourceTypes.Gold}};

    /// <summary>
    /// Only these five types have colors, so GetColor throws KeyNotFoundException for any other
    /// value.
    /// </summary>
    private static Dictionary<ResourceTypes, Color> ColorsMap = new Dictionary<ResourceTypes, Color>() {
                                                                                                              {ResourceTypes.Solid,   new Color (0, 1, 0)},
                                                                                                              {ResourceTypes.Liquid,  new Color (0, 0, 1)},
                                                                                                              {ResourceTypes.Premium, new Color (1, 0, 0)},
                                                                                                              {ResourceTypes.Gas,     new Color (0.3f, 0.3f, 0.3f)},
                                                                                                              {ResourceTypes.Gold,    new Color (1, 0.8f, 0)}
                                                                                                       };


    /// <summary>
    /// Gas and Gold map to empty strings, which HasExplanationText treats as having no explanation.
    /// </summary>
    private static Dictionary<ResourceTypes, string> ExplanationMap = new Dictionary<ResourceTypes, string>() {
                                                                                                              {ResourceTypes.Solid,   "UnlockSolidExplanation"},
                                                                                                              {ResourceTypes.Liquid,  "UnlockLiquidExplanation"},
                                                                                                              {ResourceTypes.Premium, "UnlockDiamondsExplanation"},
                                                                                                              {ResourceTypes.Gas,     ""},
                                                                                                              {ResourceTypes.Gold,    ""}
                                                                                                       };


    /// <summary>
    /// Matching ignores case, so "Liquid" gives Liquid. An unknown name logs a warning and returns
    /// Solid instead of failing, and a null name throws on ToLower.
    /// </summary>
    public static ResourceTypes ResourceFromString(string name) {
        string lowerCaseName = name.ToLower();
        if (nameToEnumMap.ContainsKey(lowerCaseName)) {
            return nameToEnumMap[lowerCaseName];
        } else {
            Logger.Warn("Could not resolve resource name: " + lowerCaseName);
            return ResourceTypes.Solid;
        }
    }

    public static string GetLocalizedResourceName(ResourceTypes resType) {
    	// The key is built from the enum's integer value, so renumbering ResourceTypes changes
    	// which localized string is used.
    	return Lang.GetString("Text_resource_" + (int)resType);
    }

    public static string GetLocalizedResourceNameInDifferentContext(ResourceTypes resType)
    {
        // Solid and Liquid get context-specific keys; every other type falls back to the ordinary
        // resource name key.
        if(resType == ResourceTypes.Solid)
        {
            return Lang.GetString("coinsupgradecontextRU");
        }
        else if(resType == ResourceTypes.Liquid)
        {
            return Lang.GetString("essenceupgradecontextRU");
        }
        else
        {
            return Lang.GetString("Text_resource_" + (int)resType);
        }
    }

    public static string GetLocalizedResourceNameInDifferentContextForAmount(ResourceTypes resType, int amount) {
        // Premium picks a key by amount: 1 uses the first key, 2 to 4 the second, and everything
        // else, including 0 and negative amounts, the third.
        if (resType == ResourceTypes.Premium) {
            if (amount == 1) {
                return Lang.GetString("diamondPurchase1");
            }
            else if (amount <= 4) {
                return Lang.GetString("diamondPurchase2-4");
            }
            else {
                return Lang.GetString("diamondPurchase5");
            }
        }
        else {
            return Lang.GetString("Text_resource_" + (int)resType);
        }
    }

    public static string GetLocalizedResourceAmount(ResourceTypes resType, int amount) {
    	// Formats the amount with StringUtils.AddCommasToNumber, then adds a space and the
    	// localized name.
    	return StringUtils.AddCommasToNumber(amount) + " " + GetLocalizedResourceName(resType);
    }

    public static string GetSoundName(ResourceTypes resType) {
    	// Uses the lowercased enum name, so Premium gives "premium".
    	return resType.ToString().ToLower();
    }

    public static Color GetColor(ResourceTypes resType) {
    	return ColorsMap[resType];
    }

    public static bool HasExplanationText(ResourceTypes resType) {
    	// Checks for the key first, so a type missing from the map returns false instead of
    	// throwing.
    	return ExplanationMap.ContainsKey(resType) && ExplanationMap[resType] != string.Empty;
    }

    public static string GetExplanationText(ResourceTypes resType) {
    	// Indexes the map directly, so callers check HasExplanationText first; a type without an
    	// entry throws KeyNotFoundException.
    	return Lang.GetString(ExplanationMap[resType]);
    }

    public static System.Array CreateResourceTypesList() {
        // Returns every value declared in ResourceTypes, whether or not the tables here have
        // entries for it.
        return System.Enum.GetValues(typeof(ResourceTypes));
    }

    public static ResourceTypeTO ToTransferObject(ResourceTypes resType) {
    	// Throws KeyNotFoundException for any value outside the five mapped pairs.
    	return DomainTOEnumMap[resType];
    }

    public static ResourceTypes FromTransferObject(ResourceTypeTO resType) {
    	// Throws KeyNotFoundException for any transfer value outside the five mapped pairs.
    	return TODomainEnumMap[resType];
    }

    public static string GetIconName(ResourceTypes resType) {
        // Icon_Essence is both the Liquid icon and the fallback returned after an error is logged
        // for an unlisted type.
        string toReturn = "Icon_Essence";
        switch (resType) {
            case ResourceTypes.Liquid:
                toReturn = "Icon_Essence";
                break;
            case ResourceTypes.Solid:
                toReturn = "IconJade";
                break;
            case ResourceTypes.Premium:
                toReturn = "IconDiamonds";
                break;
            case ResourceTypes.Gas:
                toReturn = "IconOnyx";
                break;
            case ResourceTypes.Gold:
                toReturn = "IconGold";
                break;
            
            default:
                Logger.Error(ErrorCode.ASSET_ERROR, "Resource type '" + resType + "' did not have an icon configured.");
                break;
        }

        return toReturn;
    }

}
