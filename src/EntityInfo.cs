/*
 * Describes one displayed stat of a game entity, either a name with a number or a name with text,
 * and formats it for the UI. Formatting covers localized names, time values and coloured
 * before/after differences. EntityInfoItem is built fluently: a constructor or factory sets the
 * name and value, then setters that return this add icons, a localisation key, a diff mode, a
 * priority and flags. EntityInfoPair holds a lower and a higher item that are shown against each
 * other.
 */
using UnityEngine;
using System.Text;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class EntityInfoItem
{
    public string Name;
    /// <summary>
    /// When true, Name is already display text and GetLocalName returns it without a lookup.
    /// </summary>
    bool localized = false;
    public float Value;
    /// <summary>
    /// Text value; when it is non-empty it replaces Value in all formatting and suppresses diffs.
    /// </summary>
    public string ValueString;
    /// <summary>
    /// Localisation key that receives the formatted value as its "value" tag; null or empty leaves
    /// the value unchanged.
    /// </summary>
    string ValueLocalisation;
    public bool LowerIsBetter;
    public int Priority;
    public EntityInfoDiffMode DiffMode;

    public bool isTimeValue = false;
    private bool isTimeSecondsValue = false;

    public string Icon { get; private set; }
    public string ValueIcon { get; private set; }
    private bool isValidForHero = true;

    private ClanPerkType? perk;
    
    /// <summary>
    /// Colour markup prefixes put before an improved (first) or worsened (second) difference.
    /// </summary>
    const string PositiveColorString = "[229922]";
    const string NegativeColorString = "[990000]";

    public EntityInfoItem(string name) {
        Name = name;
        Icon = "Panda Atlas V00.Icon_UpgradeAvailable";
    }

    /// <summary>
    /// CopyTo does not copy LowerIsBetter, the time flags, the perk or the hero flag, so the copy
    /// keeps their defaults.
    /// </summary>
    public EntityInfoItem(EntityInfoItem source) {
        source.CopyTo(this);
    }

    public EntityInfoItem SetValueLocal(string str)
    {
        ValueLocalisation = str;
        return this;
    }

    public EntityInfoItem SetIcon(string str)
    {
        Icon = str;
        return this;
    }

    public EntityInfoItem SetValueIcon(string str)
    {
        ValueIcon = str;
        return this;
    }

    public EntityInfoItem PreLocalised()
    {
        localized = true;
        return this;
    }

    public EntityInfoItem ForcedDiff() {
        DiffMode = EntityInfoDiffMode.Forced;
        return this;
    }

    public EntityInfoItem DisableDiff() {
        DiffMode = EntityInfoDiffMode.Disabled;
        return this;
    }

    public EntityInfoItem SetResourceIcon(ResourceTypes resourceType) {
        ValueIcon = "Panda Overlays." + ResourceTypesUtil.GetIconName(resourceType);
        Icon = "Panda Atlas V00.Icon_UpgradeCost";
        return this;
    }

    public EntityInfoItem SetAsTimeValue() {
        isTimeValue = true;
        return this;
    }

    public EntityInfoItem SetAsTimeSecondsValue() {
        isTimeSecondsValue = true;
        return this;
    }

    public EntityInfoItem SetLowerIsBetter()
    {
        LowerIsBetter = true;
        return this;
    }

    /// <summary>
    /// Tries Name suffixed with the variation type first. Only when there is no variation does it
    /// try Name suffixed with the template type. An empty result falls back to the plain Name key.
    /// </summary>
    public string GetLocalName(EntityParameters parameters = null) {
        if (localized) return Name;

        if (parameters != null && parameters.variation != null) {
            string variationValue = Lang.GetString(Name + "_" + parameters.variation.type, string.Empty);
            if (variationValue.Length > 0) {
                return variationValue;
            }
        } else if (parameters != null && parameters.template != null) {
            string nameOverride = Lang.GetString(Name + "_" + parameters.template.type, string.Empty);
            if(nameOverride.Length > 0) {
                return nameOverride;
            }
        }
        
        return Lang.GetString(Name);
    }
    
    /// <summary>
    /// Uses ValueString when set, otherwise formats Value, then passes the result through the value
    /// localisation key.
    /// </summary>
    public string GetValueString() {
        string str = ValueString;
        if (string.IsNullOrEmpty(str)) {
            str = GetNumberString(Value);
        }
        return GetLocalisedValue(str);
    }

    /// <summary>
    /// Treats this item as the new value and baseItem as the old one, and a missing base counts as
    /// 0. For example, a base of 10 and a value of 15 give the base number, then the green prefix,
    /// then "+5". With a base of 0 only the coloured difference is shown, without a sign.
    /// </summary>
    public string GetLocalisedValueDiffString(EntityInfoItem baseItem)
    {
        string str = ValueString;
        if (string.IsNullOrEmpty(ValueString))
        {
            var baseValue = baseItem != null ? baseItem.Value : 0;
            str = GetNumberString(baseValue);
            float diff = Value - baseValue;
            bool noDiff = diff == 0;
            var baseLowerIsBetter = baseItem != null ? baseItem.LowerIsBetter : false;
            // The direction comes from the base item's LowerIsBetter, not this item's. Colour
            // marks improvement, while the sign always follows the arithmetic change: with
            // LowerIsBetter a drop shows green "-" and a rise shows red "+".
            bool isPositive = (diff > 0) && !baseLowerIsBetter || ((diff < 0) && baseLowerIsBetter);
            if (noDiff)
            {
                str = GetNumberString(Value);
            }
            else if (isPositive)
            {
                string addStr = GetNumberString(Mathf.Abs(diff));
                if (baseValue == 0)
                {
                    str = PositiveColorString + addStr;
                }
                else
                {
                    str += " " + PositiveColorString + (baseLowerIsBetter ? "-" : "+") + addStr;
                }
            }
            else
            {
                string addStr = GetNumberString(Mathf.Abs(diff));
                if (baseValue == 0)
                {
                    str = NegativeColorString + addStr;
                }
                else
                {
                    str += " " + NegativeColorString + (baseLowerIsBetter ? "+" : "-") + addStr;
                }
            }
        }

        return GetLocalisedValue(str);    
    }

    /// <summary>
    /// The time-span flag is checked first and wins over the seconds flag; it truncates the number
    /// to whole units. Seconds values fill the "secs" tag of the TimeSecs key. All other values get
    /// comma grouping with one decimal place.
    /// </summary>
    public string GetNumberString(float number)
    {
        if (isTimeValue)
        {
            return DateUtils.CreateFriendlyTimeSpanString((int)number);
        }
        else if (isTimeSecondsValue)
        {
            string key = "TimeSecs";
            Dictionary<string, string> tagMapping = new Dictionary<string, string>();
            tagMapping.Add("secs", "" + number);
            return Lang.GetString(key, tagMapping);
        }

        return GetFriendlyNumberString(number);
    }

    public static string GetFriendlyNumberString(float number)
    {
        return StringUtils.AddCommasToNumber(number, 1);
    }

    /// <summary>
    /// Static variant with no colour; current 3 and next 5 give the current number followed by " +
    /// 2", and an equal pair gives only the current number.
    /// </summary>
    public static string GetLocalisedValueDiffString(float current, float next) {
        float diff = next - current;
        if(diff != 0) {
            string diffString = GetFriendlyNumberString(Mathf.Abs(diff));
            return GetFriendlyNumberString(current) + (diff > 0 ? " + " + diffString : " - " + diffString);
        }
        else {
            return GetFriendlyNumberString(current);
        }
    }
    
    public string GetLocalisedValue(string value)
    {
        if(!string.IsNullOrEmpty(ValueLocalisation)) {
            var key = ValueLocalisation;
            Dictionary<string, string> tagMapping = new Dictionary<string, string>();
            tagMapping.Add("value", value);
            return Lang.GetString(key, tagMapping);
        } else {
            return value;
        }
    }

    public EntityInfoItem SetPriority(int v)
    {
        Priority = v;
        return this;
    }
    
    /// <summary>
    /// Compares only Value and ValueString and ignores name, icons and flags; it does not override
    /// object.Equals, and a null argument throws.
    /// </summary>
    public bool Equals(EntityInfoItem info)
    {
        return Value == info.Value && ValueString == info.ValueString;
    }

    /// <summary>
    /// Shows ValueString, so purely numeric items print with an empty value.
    /// </summary>
    public override string ToString() {
        return "[" + Name + "=" + ValueString + "]";
    }

    private void CopyTo(EntityInfoItem target) {
        target.Name = this.Name;
        target.Icon = this.Icon;
        target.ValueIcon = this.ValueIcon;
        target.localized = this.localized;
        target.Value = this.Value;
        target.ValueString = this.ValueString;
        target.ValueLocalisation = this.ValueLocalisation;
        target.Priority = this.Priority;
        target.DiffMode = this.DiffMode;
    }

    public static EntityInfoItem Create(string name, float value) {
        var item = new EntityInfoItem(name);
        item.Value = value;
        item.Icon = "Panda Atlas V00.Icon_UpgradeAvailable";
        return item;
    }

    public static EntityInfoItem CreateString(string name, string value)
    {
        var item = new EntityInfoItem(name);
        item.ValueString = value;
        return item;
    }

    public EntityInfoItem SetClanPerk(ClanPerkType? clanPerk) {
        perk = clanPerk;
        return this;
    }

    public ClanPerkType? GetPerk() {
        return perk;
    }

    public EntityInfoItem SetValidForHero(bool valid) {
        isValidForHero = valid;
        return this;
    }

    public bool IsValidForHeroes() {
        return isValidForHero;
    }
}

/// <summary>
/// Either item may be null; BothExists reports whether both are present.
/// </summary>
public struct EntityInfoPair {
    public EntityInfoItem Lower;
    public EntityInfoItem Higher;

    public EntityInfoPair(EntityInfoItem lower, EntityInfoItem higher) {
        this.Lower = lower;
        this.Higher = higher;
    }

    public bool BothExists() {
        return Lower != null && Higher != null;
    }

    public override string ToString() {
        return Lower + " vs " + Higher;
    }
}
