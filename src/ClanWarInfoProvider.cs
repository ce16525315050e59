using UnityEngine;

// Token: 0x0200056A RID: 1386
public class ClanWarInfoProvider : IWarInfoProvider
{
    // Token: 0x06002F62 RID: 12130 RVA: 0x0002F725 File Offset: 0x0002D925
    public ClanWarInfoProvider(ClanWar war)
    {
        this.war = war;
    }

    // Token: 0x170004DF RID: 1247
    // (get) Token: 0x06002F63 RID: 12131 RVA: 0x00168E7C File Offset: 0x0016707C
    public string NoWarHeaderText
    {
        get
        {
            return Lang.GetString("StartClanWarHeader", null, true);
        }
    }

    // Token: 0x170004E0 RID: 1248
    // (get) Token: 0x06002F64 RID: 12132 RVA: 0x00168898 File Offset: 0x00166A98
    public string NoWarDescriptionText
    {
        get
        {
            return Lang.GetString("StartClanWarDesc", null, true);
        }
    }

    // Token: 0x170004E1 RID: 1249
    // (get) Token: 0x06002F65 RID: 12133 RVA: 0x00168E9C File Offset: 0x0016709C
    public string NoWarWinText
    {
        get
        {
            return Lang.GetString("StartClanWarWin", null, true);
        }
    }

    // Token: 0x170004E2 RID: 1250
    // (get) Token: 0x06002F66 RID: 12134 RVA: 0x00168ED4 File Offset: 0x001670D4
    public string NoWarDeclareButtonText
    {
        get
        {
            return Lang.GetString("StartClanWarButton", null, true);
        }
    }

    // Token: 0x06002F67 RID: 12135 RVA: 0x00168EFC File Offset: 0x001670FC
    public int GetNoWarWinRewardForClan(Clan clan)
    {
        int result = 0;
        if (clan != null)
        {
            // The reward is looked up from the clan's honour points for a single win; a null clan
            // or missing config entry gives 0.
            InGameResource rewardForClanWar = GameManager.instance.gameConfig.GetRewardForClanWar(clan.GetClanHonourPoints(), 1);
            if (rewardForClanWar != null)
            {
                result = rewardForClanWar.amount;
            }
        }

        return result;
    }

    // Token: 0x06002F68 RID: 12136 RVA: 0x0002F735 File Offset: 0x0002D935
    public string GetNoWarWinRewardTextForClan(Clan clan)
    {
        // The amount is shown as a bare number with no formatting, for example 1500 rather than
        // 1,500.
        return this.GetNoWarWinRewardForClan(clan).ToString();
    }

    // Token: 0x06002F69 RID: 12137 RVA: 0x00168F40 File Offset: 0x00167140
    public ResourceTypes GetResourceType(Clan clan)
    {
        // The type falls back to premium when no reward entry exists, matching the premium icon
        // this provider shows.
        ResourceTypes result = ResourceTypes.Premium;
        if (clan != null)
        {
            InGameResource rewardForClanWar = GameManager.instance.gameConfig.GetRewardForClanWar(clan.GetClanHonourPoints(), 1);
            if (rewardForClanWar != null)
            {
                result = rewardForClanWar.type;
            }
        }

        return result;
    }

    // Token: 0x170004E3 RID: 1251
    // (get) Token: 0x06002F6A RID: 12138 RVA: 0x00168F88 File Offset: 0x00167188
    public string ClanTabWarActiveTabPrefab
    {
        get
        {
            return "UI/sidebar/war/ClanWarActiveTab";
        }
    }

    // Token: 0x170004E4 RID: 1252
    // (get) Token: 0x06002F6B RID: 12139 RVA: 0x00168FA8 File Offset: 0x001671A8
    public string ClanWarTabNoWarPicturePath
    {
        get
        {
            return "jpgs/misc/War";
        }
    }

    // Token: 0x06002F6C RID: 12140 RVA: 0x0002F754 File Offset: 0x0002D954
    public void SetGasCurrencyActive(GameObject sprite)
    {
        // Normal wars pay in the premium currency, so the gas icon is hidden and the premium icon
        // shown.
        if ((bool)sprite)
        {
            sprite.SetActive(false);
        }
    }

    // Token: 0x06002F6D RID: 12141 RVA: 0x0002F76B File Offset: 0x0002D96B
    public void SetPremiumCurrencyActive(GameObject sprite)
    {
        if (sprite)
        {
            sprite.SetActive(true);
        }
    }

    // Token: 0x06002F6E RID: 12142 RVA: 0x00168FC0 File Offset: 0x001671C0
    public bool ShouldShowRankingButton()
    {
        // Normal wars never show the ranking button.
        return false;
    }

    // Token: 0x040026E3 RID: 9955
    private ClanWar war;
}
