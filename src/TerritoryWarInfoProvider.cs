using UnityEngine;

// Token: 0x0200056C RID: 1388
public class TerritoryWarInfoProvider : IWarInfoProvider
{
    // Token: 0x06002F70 RID: 12144 RVA: 0x0002F725 File Offset: 0x0002D925
    public TerritoryWarInfoProvider(ClanWar war)
    {
        this.war = war;
    }

    // Token: 0x170004E5 RID: 1253
    // (get) Token: 0x06002F71 RID: 12145 RVA: 0x00168FD8 File Offset: 0x001671D8
    public string NoWarHeaderText
    {
        get
        {
            return Lang.GetString("StartTerritoryWarHeader", null, true);
        }
    }

    // Token: 0x170004E6 RID: 1254
    // (get) Token: 0x06002F72 RID: 12146 RVA: 0x00169008 File Offset: 0x00167208
    public string NoWarDescriptionText
    {
        get
        {
            return Lang.GetString("StartTerritoryWarDesc", null, true);
        }
    }

    // Token: 0x170004E7 RID: 1255
    // (get) Token: 0x06002F73 RID: 12147 RVA: 0x00169038 File Offset: 0x00167238
    public string NoWarWinText
    {
        get
        {
            return Lang.GetString("StartTerritoryWarWin", null, true);
        }
    }

    // Token: 0x170004E8 RID: 1256
    // (get) Token: 0x06002F74 RID: 12148 RVA: 0x00169070 File Offset: 0x00167270
    public string NoWarDeclareButtonText
    {
        get
        {
            return Lang.GetString("StartTerritoryWarButton", null, true);
        }
    }

    // Token: 0x06002F75 RID: 12149 RVA: 0x00169098 File Offset: 0x00167298
    public int GetNoWarWinRewardForClan(Clan clan)
    {
        int result = 0;
        if (clan != null)
        {
            // The territory reward grows with the clan's total castle level for a single win; a
            // null clan gives 0.
            result = GameManager.instance.gameConfig.GetGasRewardForTerritoryWar(clan.TotalCastleLevel, 1);
        }

        return result;
    }

    // Token: 0x06002F76 RID: 12150 RVA: 0x0002F735 File Offset: 0x0002D935
    public string GetNoWarWinRewardTextForClan(Clan clan)
    {
        return this.GetNoWarWinRewardForClan(clan).ToString();
    }

    // Token: 0x06002F77 RID: 12151 RVA: 0x00014582 File Offset: 0x00012782
    public ResourceTypes GetResourceType(Clan clan)
    {
        // Territory rewards are always gas, whatever the clan.
        return ResourceTypes.Gas;
    }

    // Token: 0x170004E9 RID: 1257
    // (get) Token: 0x06002F78 RID: 12152 RVA: 0x000D1B5C File Offset: 0x000CFD5C
    public string ClanTabWarActiveTabPrefab
    {
        get
        {
            return "UI/sidebar/war/ClanTerritoryWarActiveTab";
        }
    }

    // Token: 0x170004EA RID: 1258
    // (get) Token: 0x06002F79 RID: 12153 RVA: 0x00168EC0 File Offset: 0x001670C0
    public string ClanWarTabNoWarPicturePath
    {
        get
        {
            return "s3/ConquestEnrol";
        }
    }

    // Token: 0x06002F7A RID: 12154 RVA: 0x0002F77E File Offset: 0x0002D97E
    public void SetGasCurrencyActive(GameObject sprite)
    {
        // The opposite of the normal provider: gas icon shown, premium hidden.
        if ((bool)sprite)
        {
            sprite.SetActive(true);
        }
    }

    // Token: 0x06002F7B RID: 12155 RVA: 0x0002F794 File Offset: 0x0002D994
    public void SetPremiumCurrencyActive(GameObject sprite)
    {
        if ((bool)sprite)
        {
            sprite.SetActive(false);
        }
    }

    // Token: 0x06002F7C RID: 12156 RVA: 0x00168FC0 File Offset: 0x001671C0
    public bool ShouldShowRankingButton()
    {
        // The ranking grid stays hidden for territory wars.
        return false;
    }

    // Token: 0x040026E4 RID: 9956
    private ClanWar war;
}
