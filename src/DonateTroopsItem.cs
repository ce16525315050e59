/*
 * Shows one troop in a clan donation list, either as a button that donates one unit of the
 * player's troop to a request, or as a read-only slot for a troop already donated. SetTroopType
 * prepares the button form from the player's upgrade level and active variation; SetDonatedSlot
 * prepares the read-only form and turns clicks off. While clickable, Update refreshes the count
 * each frame and enables the button only when the player has that troop and the request has room.
 * A click runs a local donate command or, for templates tagged for RPC donation, sends a request
 * and applies the reply.
 */
using UnityEngine;
using com.torvinex.panda.proto;


public class DonateTroopsItem : MonoBehaviour
{
    private GameConfig gameConfig;

    public SimpleLabelSymbol LevelSymbol;

	public UILabel countsLabel;           //Text for the number of troops
	private UIButton button;

    public ItemPortraitSymbol portrait;   //Image for the troop
	
	private FeedTroopRequestItem feedTroopRequestItem;

    public TroopTemplate template;
    private EntityVariationTemplateWrapper variation; // null if using the level1 variation
	
	// Data values
	private bool isClickable;

    public GameObject Background;
    public GameObject LoadingSpinner;

    public UIButton InfoButton;
    public UIImageWithPathSymbol VariantIcon;
    public GameObject VariantHolder;

    /// <summary>
    /// Chooses which info panel InfoClick opens; nothing in this class sets it.
    /// </summary>
    public bool IsDonated { get; set; }

    void Awake()
    {
        gameConfig = GameManager.instance.gameConfig;

        if (portrait)
	    {
	        portrait.UseSmallTroopIcon = true;
	    }
		
		if (LoadingSpinner)
		{
			LoadingSpinner.SetActive(false);
		}

        UIUtils.SetActiveIfExists(VariantHolder, false);

        // Unlike the other optional references, InfoButton is used without a check, so the prefab
        // must assign it.
        UIEventListener.Get(InfoButton.gameObject).onClick = InfoClick;
    }

	void Start()
	{
		button = GetComponent<UIButton>();
	}
	
	void Update()
	{
	    // Read-only slots skip the refresh, leaving their hidden count and button untouched.
	    if (!isClickable)
	        return;

		int count = GameManager.instance.profile.GetTroopTypeCount(template.type);
		countsLabel.text = count.ToString();
		button.isEnabled = CanAddMore();
	}

	/// <summary>
	/// A count of 0 always blocks; otherwise the request decides whether this troop's space fits.
	/// </summary>
	private bool CanAddMore()
	{
		int count = GameManager.instance.profile.GetTroopTypeCount(template.type);
		return count > 0 &&
			feedTroopRequestItem.CanAddUnitSize(template.spaceUsed, GameManager.instance.profile.clide);
	}
	
	public void OnClick()
	{
		if (isClickable && CanAddMore())
		{
		    // The RPC path shows the spinner and an invisible loading panel until a reply arrives;
		    // the local path does not wait.
		    if (template.HasTag(EntityTemplateTags.rpcDonate))
		    {
		        if (LoadingSpinner)
		            LoadingSpinner.SetActive(true);
				LoadingPanel.ShowInvisible();
		        var donateTroopRpcCommand = new DonateTroopRpcCommand(feedTroopRequestItem, template, variation);
		        donateTroopRpcCommand.onSuccess = OnRpcFinish;
		        donateTroopRpcCommand.onError = OnRpcError;
		        donateTroopRpcCommand.execute();
		    }
		    else
		    {
		        var donateTroopCommand = new DonateTroopCommand(feedTroopRequestItem, template, variation);
                donateTroopCommand.execute();
		    }
		}
	}

    /// <summary>
    /// Also receives null when a reply lacks the donation result.
    /// </summary>
    private void OnRpcError(BaseResp response)
    {
        LoadingPanel.Hide();
        if (LoadingSpinner)
            LoadingSpinner.SetActive(false);
        BasicDialog.Show(Lang.GetString("TroopDonateRpcError"));
    }

    private void OnRpcFinish(BaseResp response)
    {
        // A reply without a donation result is handled as an error.
        if (response.respDonateTroop != null)
        {
			LoadingPanel.Hide();
            if (LoadingSpinner)
                LoadingSpinner.SetActive(false);

            var status = response.respDonateTroop.acceptStatus;
            if (status == TroopDonationStatus.SUCCEED)
            {
                UserProfile profile = GameManager.instance.profile;

				// Only on SUCCEED is the troop removed and the donation recorded, with XP and the
				// donation count added; every other status just shows a message.
				profile.RemoveTroop(template.type, 1, true);
                
                // add to this clan request
                var time = ServerTime.GetInstance().GetCurrentTime();

                var donation = new TroopDonation();
                donation.DonatorName = profile.username;
                donation.DonatorClide = profile.clide;
                donation.troopID = template.id;
                // The variation id stays unset for the level 1 variation, which has no wrapper.
                if (variation != null)
                    donation.variationID = variation.id;
                donation.time = time;
                donation.used = false;

                feedTroopRequestItem.ReceiveDonation(donation);

                profile.Level.AddXP(XPGainConversions.GetXPGainForTroopDonation(template));
                profile.AddTroopsDonated(1);

                Analytics.TrackEvent("Clan.TroopDonated");

                Notifications.Invalidate();
            }
            else if (status == TroopDonationStatus.NOT_ENOUGH_AREA)
            {
                BasicDialog.Show(Lang.GetString("TroopDonateNotEnoughSpace"));
            }
            else if (status == TroopDonationStatus.OWNER_NO_CLAN || status == TroopDonationStatus.DONTER_NO_CLAN)
            {
                BasicDialog.Show(Lang.GetString("TroopDonateNotInClan"));
            }
            else
            {
                BasicDialog.Show(Lang.GetString("TroopDonateRpcError"));
            }
        }
        else
        {
            OnRpcError(null);
        }

    }

    /// <summary>
    /// If no template exists for the type at the player's upgrade level, the item stays unclickable
    /// and the display is not changed.
    /// </summary>
    public void SetTroopType(string trooptype, FeedTroopRequestItem feedTroopRequestItem)
	{
        this.feedTroopRequestItem = feedTroopRequestItem;
		var upgradeLevel = GameManager.instance.profile.GetTroopTypeUpgradeLevel(trooptype);
        template = gameConfig.FindTroopByTypeAndLevel(trooptype, upgradeLevel);
        isClickable = template != null;

        if (template != null)
            variation = GetActiveVariationForTemplate(template);

		SetupForTroopTemplate();
	}

    /// <summary>
    /// A null troop id hides the item; the same template and variation as before returns without
    /// work; otherwise the slot is shown read-only with count and background hidden.
    /// </summary>
    public void SetDonatedSlot(string troopid, string variantid)
    {
        if (troopid == null)
        {
            gameObject.SetActive(false);
            return;
        }

        var newTemplate = gameConfig.getTroopTemplate(troopid);
        var newVar = gameConfig.GetTroopVariationById(variantid);

        if (newTemplate == template && newVar == variation)       // no change
            return;

        gameObject.SetActive(true);

        template = newTemplate;
        variation = newVar;

        isClickable = false;

        SetupForTroopTemplate();

        if (countsLabel)
        {
            countsLabel.gameObject.SetActive(false);
        }

        if (Background)
        {
            Background.SetActive(false);
        }
    }

    private void InfoClick(GameObject button)
    {
        // Donated troops open a panel without upgrade or variation switching, given the player's
        // active variation; others open the full panel.
        if (IsDonated)
        {
            TroopInfoPanel.CreateWithoutUpgradeOrVariationSwitch(template, GameManager.instance.profile.GetActiveTemplateForTroopByType(template.type));
        }
        else
        {
            TroopInfoPanel.Create(template, null, TroopInfoPanel.TroopInfoSmithBehavior.FindSmithOfRequiredType);
        }
    }

    static EntityVariationTemplateWrapper GetActiveVariationForTemplate(EntityTemplate template)
    {
        return template == null ? null : GameManager.instance.profile.GetActiveTemplateForTroopByType(template.type);
    }

    private void SetupForTroopTemplate()
    {
        if (template == null)
            return;

        // Set Level
        LevelSymbol.SetText(template.level.ToString());

        if (portrait != null)
        {
            portrait.SetTemplate(template, null);
        }

        // The variant holder is shown only when a variation exists.
        UIUtils.SetActiveIfExists(VariantHolder, variation != null);

        if (VariantIcon != null && variation != null)
        {
            VariantIcon.SetPath(variation.icon);
        }
    }
}
