/*
 * Holds an editable copy of a clan's settings and converts it to and from the ClanSettingsTO
 * transfer object. The constructor decodes the website, MotD and description fields from Base64,
 * and GetTO encodes them back, so the public string fields hold plain text while the transfer
 * object carries Base64.
 */
using com.torvinex.panda.proto;
using UnityEngine;

//This class is used for settings and comparing settings in the designer area
public class AllianceSettings
{
    public ClanTypeTO clanType;
    public FlagSettings flagSetting;
    public string clanWebsite;
    public string clanMotD;
    public string clanDescription;

    public AllianceSettings(ClanSettingsTO to = null)
    {
        if (to != null)
        {
            clanType = to.clanType;
            flagSetting = new FlagSettings(to.flagSetting);
            clanWebsite = StringUtils.FromBase64(to.clanWebsite);
            clanMotD = StringUtils.FromBase64(to.clanMotD);
            clanDescription = StringUtils.FromBase64(to.clanDescription);
        }
        else
        {
            // Without a transfer object every field gets a non-null default: invite-only, an empty
            // flag and empty text.
            clanType = ClanTypeTO.INVITE_ONLY;
            flagSetting = new FlagSettings();
            clanWebsite = string.Empty;
            clanMotD = string.Empty;
            clanDescription = string.Empty;
        }
    }

    public void CopyFrom(AllianceSettings copyFrom)
    {
        if (copyFrom != null)
        {
            this.clanType = copyFrom.clanType;
            this.clanWebsite = copyFrom.clanWebsite;
            this.clanMotD = copyFrom.clanMotD;
            this.clanDescription = copyFrom.clanDescription;

            // A fresh FlagSettings keeps this object from sharing flag state with copyFrom; a null
            // source flag leaves it with empty strings.
            this.flagSetting = new FlagSettings();
            this.flagSetting.CopyFrom(copyFrom.flagSetting);
        }
    }

    public ClanSettingsTO GetTO()
    {
        ClanSettingsTO to = new ClanSettingsTO();

        to.clanType = this.clanType;
        // A null flagSetting leaves the transfer object's flag unset.
        if (flagSetting != null)
        {
            to.flagSetting = this.flagSetting.CreateTO();
        }
        to.clanWebsite = StringUtils.ToBase64(clanWebsite);
        to.clanMotD = StringUtils.ToBase64(clanMotD);
        Debug.Log("Description: " + clanDescription + " converts to base64: " + StringUtils.ToBase64(clanDescription));
        to.clanDescription = StringUtils.ToBase64(clanDescription);

        return to;
    }

}
