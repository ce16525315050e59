using UnityEngine;

// Token: 0x0200056D RID: 1389
public class LegendsOfWarInfoProvider : IWarInfoProvider
{
    // Token: 0x170004EB RID: 1259
    // (get) Token: 0x06002F7E RID: 12158 RVA: 0x00168C9C File Offset: 0x00166E9C
    public string NoWarHeaderText
    {
        get
        {
            // Used in place of the choice prompt while a Legends of War tournament runs; rewards
            // are left empty here too.
            return Lang.GetString("LegendsOfWarSideBarHeader", null, true);
        }
    }

    // Token: 0x170004EC RID: 1260
    // (get) Token: 0x06002F7F RID: 12159 RVA: 0x00169090 File Offset: 0x00167290
    public string NoWarDescriptionText
    {
        get
        {
            return Lang.GetString("LegendsOfWarSideBarDesc", null, true);
        }
    }

    // Token: 0x170004ED RID: 1261
    // (get) Token: 0x06002F80 RID: 12160 RVA: 0x00014A29 File Offset: 0x00012C29
    public string NoWarWinText
    {
        get
        {
            return string.Empty;
        }
    }

    // Token: 0x170004EE RID: 1262
    // (get) Token: 0x06002F81 RID: 12161 RVA: 0x00168FC8 File Offset: 0x001671C8
    public string NoWarDeclareButtonText
    {
        get
        {
            // The button text is the same as the choice prompt's, since the player still picks a
            // war type when declaring.
            return Lang.GetString("StartWarOrConquestButton", null, true);
        }
    }

    // Token: 0x06002F82 RID: 12162 RVA: 0x0000A074 File Offset: 0x00008274
    public int GetNoWarWinRewardForClan(Clan clan)
    {
        return 0;
    }

    // Token: 0x06002F83 RID: 12163 RVA: 0x0002F9A8 File Offset: 0x0002DBA8
    public string GetNoWarWinRewardTextForClan(Clan clan)
    {
        return string.Empty;
    }

    // Token: 0x06002F84 RID: 12164 RVA: 0x0002F9CE File Offset: 0x0002DBCE
    public ResourceTypes GetResourceType(Clan clan)
    {
        return ResourceTypes.Solid;
    }

    // Token: 0x170004EF RID: 1263
    // (get) Token: 0x06002F85 RID: 12165 RVA: 0x000D1B5C File Offset: 0x000CFD5C
    public string ClanTabWarActiveTabPrefab
    {
        get
        {
            return "UI/sidebar/war/ClanTerritoryWarActiveTab";
        }
    }

    // Token: 0x170004F0 RID: 1264
    // (get) Token: 0x06002F86 RID: 12166 RVA: 0x00168FA8 File Offset: 0x001671A8
    public string ClanWarTabNoWarPicturePath
    {
        get
        {
            return "jpgs/misc/War";
        }
    }

    // Token: 0x06002F87 RID: 12167 RVA: 0x0002F754 File Offset: 0x0002D954
    public void SetGasCurrencyActive(GameObject sprite)
    {
        if ((bool)sprite)
        {
            sprite.SetActive(false);
        }
    }

    // Token: 0x06002F88 RID: 12168 RVA: 0x0002F794 File Offset: 0x0002D994
    public void SetPremiumCurrencyActive(GameObject sprite)
    {
        if ((bool)sprite)
        {
            sprite.SetActive(false);
        }
    }

    // Token: 0x06002F89 RID: 12169 RVA: 0x000033DB File Offset: 0x000015DB
    public bool ShouldShowRankingButton()
    {
        // The ranking button follows the live tournament state, so it hides as soon as the
        // tournament ends.
        return ClanTournamentHelper.HasActiveLegendsOfWarTournament();
    }
}
