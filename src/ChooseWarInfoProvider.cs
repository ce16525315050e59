using UnityEngine;

// Token: 0x0200056F RID: 1391
public class ChooseWarInfoProvider : IWarInfoProvider
{
    // Token: 0x170004F5 RID: 1269
    // (get) Token: 0x06002F97 RID: 12183 RVA: 0x00169118 File Offset: 0x00167318
    public string NoWarHeaderText
    {
        get
        {
            return Lang.GetString("StartWarOrConquestHeader", null, true);
        }
    }

    // Token: 0x170004F6 RID: 1270
    // (get) Token: 0x06002F98 RID: 12184 RVA: 0x00169148 File Offset: 0x00167348
    public string NoWarDescriptionText
    {
        get
        {
            return Lang.GetString("StartWarOrConquestDesc", null, true);
        }
    }

    // Token: 0x170004F7 RID: 1271
    // (get) Token: 0x06002F99 RID: 12185 RVA: 0x00014A29 File Offset: 0x00012C29
    public string NoWarWinText
    {
        // The choice prompt has no single reward, so the win and reward text are empty and both
        // currency icons are hidden.
        get
        {
            return string.Empty;
        }
    }

    // Token: 0x170004F8 RID: 1272
    // (get) Token: 0x06002F9A RID: 12186 RVA: 0x00169178 File Offset: 0x00167378
    public string NoWarDeclareButtonText
    {
        get
        {
            return Lang.GetString("StartWarOrConquestButton", null, true);
        }
    }

    // Token: 0x06002F9B RID: 12187 RVA: 0x0000A074 File Offset: 0x00008274
    public int GetNoWarWinRewardForClan(Clan clan)
    {
        // No reward amount is shown while the war type is still to be chosen.
        return 0;
    }

    // Token: 0x06002F9C RID: 12188 RVA: 0x0002F9A8 File Offset: 0x0002DBA8
    public string GetNoWarWinRewardTextForClan(Clan clan)
    {
        return string.Empty;
    }

    // Token: 0x06002F9D RID: 12189 RVA: 0x0002F9CE File Offset: 0x0002DBCE
    public ResourceTypes GetResourceType(Clan clan)
    {
        return ResourceTypes.Solid;
    }

    // Token: 0x170004F9 RID: 1273
    // (get) Token: 0x06002F9E RID: 12190 RVA: 0x000D1B5C File Offset: 0x000CFD5C
    public string ClanTabWarActiveTabPrefab
    {
        // The active tab uses the territory prefab, although this provider is only returned when
        // no war is in progress.
        get
        {
            return "UI/sidebar/war/ClanTerritoryWarActiveTab";
        }
    }

    // Token: 0x170004FA RID: 1274
    // (get) Token: 0x06002F9F RID: 12191 RVA: 0x00168FA8 File Offset: 0x001671A8
    public string ClanWarTabNoWarPicturePath
    {
        get
        {
            return "jpgs/misc/War";
        }
    }

    // Token: 0x06002FA0 RID: 12192 RVA: 0x0002F754 File Offset: 0x0002D954
    public void SetGasCurrencyActive(GameObject sprite)
    {
        if ((bool)sprite)
        {
            sprite.SetActive(false);
        }
    }

    // Token: 0x06002FA1 RID: 12193 RVA: 0x0002F794 File Offset: 0x0002D994
    public void SetPremiumCurrencyActive(GameObject sprite)
    {
        if ((bool)sprite)
        {
            sprite.SetActive(false);
        }
    }

    // Token: 0x06002FA2 RID: 12194 RVA: 0x00168FC0 File Offset: 0x001671C0
    public bool ShouldShowRankingButton()
    {
        // The choice prompt never shows the ranking button.
        return false;
    }
}
