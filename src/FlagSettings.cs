/*
 * Holds the four strings that make up a clan flag and moves them between a ClanFlagSettingTO,
 * another FlagSettings and a comma-separated string. A null transfer object gives all-empty
 * fields, and CopyFrom ignores a null source.
 */
using com.torvinex.panda.proto;


public class FlagSettings
{
    public string flagIcon;
    public string flagColor;
    public string flag;
    public string flagIconColor;

    public FlagSettings(ClanFlagSettingTO to = null)
    {
        if (to != null)
        {
            flagIcon = to.flagIcon;
            flagColor = to.flagColor;
            flag = to.flag;
            flagIconColor = to.flagIconColor;
        }
        else
        {
            flag = string.Empty;
            flagColor = string.Empty;
            flagIcon = string.Empty;
            flagIconColor = string.Empty;
        }
    }

    public void CopyFrom(FlagSettings copyFrom)
    {
        if (copyFrom != null)
        {
            this.flag = copyFrom.flag;
            this.flagColor = copyFrom.flagColor;
            this.flagIcon = copyFrom.flagIcon;
            this.flagIconColor = copyFrom.flagIconColor;
        }
    }

    public ClanFlagSettingTO CreateTO()
    {
        ClanFlagSettingTO to = new ClanFlagSettingTO();

        to.flag = flag;
        to.flagColor = flagColor;
        to.flagIcon = flagIcon;
        to.flagIconColor = flagIconColor;

        return to;
    }

    /// <summary>
    /// Needs at least four comma-separated parts, read in the order flag, flagIconColor, flagIcon,
    /// flagColor; extra parts are ignored and fewer leave every field unchanged.
    /// </summary>
    public void PopulateFromString(string str)
    {
        string[] bits = StringUtils.SplitByComma(str);

        if (bits.Length >= 4)
        {
            this.flag = bits[0];
            this.flagIconColor = bits[1];
            this.flagIcon = bits[2];
            this.flagColor = bits[3];
        }
    }
}
