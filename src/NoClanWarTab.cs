using UnityEngine;

// Token: 0x020005BE RID: 1470
public class NoClanWarTab : MonoBehaviour
{
    // Token: 0x060031C2 RID: 12738 RVA: 0x0002F5A3 File Offset: 0x0002D7A3
    private void Awake()
    {
    }

    // Token: 0x060031C3 RID: 12739 RVA: 0x0002F5A3 File Offset: 0x0002D7A3
    private void Update()
    {
    }

    // Token: 0x060031C4 RID: 12740 RVA: 0x0017CB84 File Offset: 0x0017AD84
    public void Populate(ClanWar war, Clan clan)
    {
        // The provider is chosen from the war and game config, so one panel serves every war type.
        IWarInfoProvider warInfoProvider = WarInfoProvider.CreateWarInfoProvider(war);
        this.headerLabel.text = warInfoProvider.NoWarHeaderText;
        this.descLabel.text = warInfoProvider.NoWarDescriptionText;
        this.winLabel.text = warInfoProvider.NoWarWinText;
        this.valueLabel.text = warInfoProvider.GetNoWarWinRewardTextForClan(clan);
        // Each sprite is null-checked so prefabs without that currency icon still work.
        if (PremiumSprite)
        {
            warInfoProvider.SetPremiumCurrencyActive(this.PremiumSprite);
        }

        if (GasSprite)
        {
            warInfoProvider.SetGasCurrencyActive(this.GasSprite);
        }

        // The panel's own button uses the same text as the tab's declare button.
        this.button.SetText(warInfoProvider.NoWarDeclareButtonText, false);
    }

    // Token: 0x04002A91 RID: 10897
    public UILabel headerLabel;

    // Token: 0x04002A92 RID: 10898
    public UILabel descLabel;

    // Token: 0x04002A93 RID: 10899
    public UILabel winLabel;

    // Token: 0x04002A94 RID: 10900
    public UILabel valueLabel;

    // Token: 0x04002A98 RID: 10904
    public GameObject PremiumSprite;

    // Token: 0x04002A99 RID: 10905
    public GameObject GasSprite;

    // Token: 0x04002AA1 RID: 10913
    public SimpleButtonSymbol button;

}
