/*
 * Maps viral action codes from templates to handler objects. Initialize registers a URL-opening
 * handler and a text-sharing handler. DoViralAction looks up the handler by the template's action
 * code and runs it. CanUserClaimViral applies repeatability, visibility, A/B group and
 * handler-availability checks. The URL handler reads comma-separated key,value action data,
 * selects the entry for the platform key (falling back to "all"), and opens the localized string
 * it names.
 */
using System.Collections.Generic;

public class ViralsGameService : IGameService
{
    // Viral repeatability.
    public const string VIRAL_REPEATABILITY_ALWAYS = "always";
    public const string VIRAL_REPEATABILITY_ONCE = "once";

    // Viral action type in Excel/Server.
    public const string VIRAL_ACTION_GOTO_URL = "url";
    public const string VIRAL_ACTION_SHARE_VIA = "share";

    // Service contants.
    private const string VIRAL_ALL_PLATFORMS_KEY = "all";
    private const string VIRAL_ANDROID_PLATFORM_KEY = "android";
    private const string VIRAL_IOS_PLATFORM_KEY = "ios";
    private const string VIRAL_UNKNOWN_PLATFORM_KEY = "unknown";

    // Service private memebers.
    private Dictionary<string, IViralAction> viralActions = new Dictionary<string, IViralAction>();
  	/// <summary>
  	/// Held only for callers through SetDefaultViral and GetDefaultViral; nothing else in this
  	/// service reads it.
  	/// </summary>
  	private com.torvinex.panda.proto.ViralTemplate defaultViral = null;

    public void Initialize()
    {
        // Register viral actions.
        RegisterViral(VIRAL_ACTION_GOTO_URL, new GotoUrlViralAction());
        RegisterViral(VIRAL_ACTION_SHARE_VIA, new ShareViaViralAction());
    }

    public void PostInitialize()
    {
    }

  	public void RegisterViral(string viralCode, IViralAction viralAction)
    {
        IViralAction existingViralAction = null;
        // A duplicate code is logged and ignored, so the first registration for a code wins.
        if (viralActions.TryGetValue(viralCode,out existingViralAction))
        {
            Logger.Error(ErrorCode.VIRALS_GENERAL_ERROR, "Couldn't register viral action '" + viralCode + "' as one already existed.");
        }
        else
        {
            viralActions.Add(viralCode, viralAction);
        }
    }

    public void ClaimReward(com.torvinex.panda.proto.ViralTemplate viralTemplate)
    {
        // The claim is applied locally through a command, then any cached audit changes are sent.
        // Success and failure both go to the same empty callback, so the outcome is not acted on
        // here.
        ClaimViralOfferCommand cmd = new ClaimViralOfferCommand (GameManager.instance.profile, viralTemplate);
        cmd.execute ();
        if (GameManager.instance.AuditChangeManager != null)
        {
            GameManager.instance.AuditChangeManager.SendCachedAuditChanges(OnAuditFinished, OnAuditFinished);
        }
    }

    private void OnAuditFinished(com.torvinex.panda.proto.BaseResp response)
    {
    }
  	
    public void SetDefaultViral(com.torvinex.panda.proto.ViralTemplate viralTemplate)
    {
        defaultViral = viralTemplate;
    }

    public com.torvinex.panda.proto.ViralTemplate GetDefaultViral()
    {
        return defaultViral;
    }

    public bool HasAvailableVirals()
    {
        bool hasAvailableVirals = false;
        // False when no profile is loaded yet.
        if (GameManager.instance.profile != null)
        {
            hasAvailableVirals = (GameManager.instance.profile.FindNumberOfAvailableVirals() > 0);
        }
        return hasAvailableVirals;
    }

    /** Get a cost from a viral */
    public Cost GetRewardFromViralAsCost(com.torvinex.panda.proto.ViralTemplate viralTemplate)
    {
        // Returns null for a null template or one without a reward resource; otherwise the amount
        // is paired with the resource parsed from its name.
        Cost viralRewardCost = null;
        if (viralTemplate != null && !string.IsNullOrEmpty(viralTemplate.rewardResource))
        {
            ResourceTypes resourceType = ResourceTypesUtil.ResourceFromString(viralTemplate.rewardResource);
            viralRewardCost = new Cost(viralTemplate.rewardAmount, resourceType);
        }
        return viralRewardCost;
    }

  	public bool DoViralAction(com.torvinex.panda.proto.ViralTemplate viralTemplate) 
    {
        // Returns false, after logging a warning, when the action code is null, has no registered
        // handler, or the handler reports failure. A null template returns false without logging.
        bool isSuccess = false;

        if (viralTemplate != null)
        {
            if (viralTemplate.action != null)
            {
                IViralAction viralAction = GetViralActionForViralTemplate(viralTemplate);

                if (viralAction != null)
                {
                    isSuccess = viralAction.TryDoAction(viralTemplate);
                    if (!isSuccess)
                    {
                        Logger.Warn(ErrorCode.VIRALS_GENERAL_ERROR, "Failed to do viral action '" + viralTemplate.id + "'.");
                    }
                }
                else
                {
                    Logger.Warn(ErrorCode.VIRALS_GENERAL_ERROR, "Viral action '" + viralTemplate.action + "' isn't supported.");
                }
            }
            else
            {
                Logger.Warn(ErrorCode.VIRALS_GENERAL_ERROR, "Viral action '" + viralTemplate.id + "' action was null.");
            }
        }

        return isSuccess;
    }

    public bool CanUserClaimViral(UserProfile profile, com.torvinex.panda.proto.ViralTemplate viralTemplate)
    {
        // Each check runs only if the previous one passed. A repeatability of "always" skips the
        // claimed-list check. hideInShop must be 0. An abGroup of 0 matches everyone; any other
        // value must equal the global viral A/B group. A registered handler must exist. A null
        // profile fails at the first step.
        bool canUserClaimViral = false;

        if (viralTemplate != null)
        {
            if (profile != null)
            {
                canUserClaimViral = viralTemplate.repeatability == VIRAL_REPEATABILITY_ALWAYS || !profile.claimedVirals.Contains(viralTemplate.id);
            }

            if (canUserClaimViral)
            {
                canUserClaimViral = (viralTemplate.hideInShop == 0);
            }

            if (canUserClaimViral)
            {
                canUserClaimViral = (viralTemplate.abGroup == 0 || viralTemplate.abGroup == GameManager.instance.gameConfig.globalSettings.viralOffersAbGroup);
            }
            
            if (canUserClaimViral)
            {
                canUserClaimViral = (GetViralActionForViralTemplate(viralTemplate) != null);
                if (!canUserClaimViral)
                {
                    Logger.LogCh("Cannot claim viral '" + viralTemplate.id + "' because viral action '" + viralTemplate.action + "' couldn't be found.");
                }
            }
        }
        return canUserClaimViral;
    }

    private IViralAction GetViralActionForViralTemplate(com.torvinex.panda.proto.ViralTemplate viralTemplate)
    {
        IViralAction viralAction = null;
        if (viralTemplate != null && viralTemplate.action != null)
        {
            // TryGetValue leaves the result null for unknown codes.
            this.viralActions.TryGetValue(viralTemplate.action, out viralAction);
        }
        return viralAction;
    }

    private string GetPlatformKey()
    {
        // Always resolves to the Android key, so GetPlatformActionData looks up the "android"
        // entry first and then "all".
        string platformKey = VIRAL_UNKNOWN_PLATFORM_KEY;
        platformKey = VIRAL_ANDROID_PLATFORM_KEY;

        return platformKey;
    }

    private string GetPlatformActionData(com.torvinex.panda.proto.ViralTemplate viralTemplate)
    {
        string platformActionData = null;
        Dictionary<string, string> actionData = this.ParsePlatformActionData(viralTemplate);
        if (actionData != null)
        {
            string platformKey = this.GetPlatformKey();
            string platformSpecificActionData = string.Empty;
            // The platform-specific entry takes priority over the shared one. Example: data
            // "android,KEY_A,all,KEY_B" returns KEY_A.
            if (actionData.TryGetValue(platformKey, out platformSpecificActionData) ||
                actionData.TryGetValue(VIRAL_ALL_PLATFORMS_KEY, out platformSpecificActionData))
            {
                platformActionData = platformSpecificActionData;
            }
            else
            {
                Logger.Warn("Couldn't find platform action data for platform '" + platformKey + "' and ViralTemplate action data '" + viralTemplate.actionData + "'.");
            }
        }
        else
        {
            Logger.Warn("Couldn't find platform action data for ViralTemplate '" + viralTemplate + "'.");
        }
        return platformActionData;
    }

    private Dictionary<string,string> ParsePlatformActionData(com.torvinex.panda.proto.ViralTemplate viralTemplate)
    {
        // Never returns null; malformed or empty data yields an empty dictionary, so lookups in
        // GetPlatformActionData fail with a warning.
        Dictionary<string, string> ret = new Dictionary<string, string>();

        if (viralTemplate != null)
        {
            string actionData = viralTemplate.actionData;
            if (!string.IsNullOrEmpty(actionData))
            {
                string[] actionDataArray = actionData.Split(',');
                // Values alternate key, value, so an odd element count cannot pair up and nothing
                // is parsed. A repeated key makes Dictionary.Add throw ArgumentException.
                if (actionDataArray.Length % 2 == 0)
                {
                    // It's a key value pair.
                    string lastKey = null;
                    // lastKey is null while a key is expected and holds the key while its value is
                    // expected.
                    foreach (string actionDataElem in actionDataArray)
                    {
                        if (lastKey == null)
                        {
                            lastKey = actionDataElem;
                        }
                        else
                        {
                            ret.Add(lastKey, actionDataElem);
                            lastKey = null;
                        }
                    }
                }
                else
                {
                    Logger.Error(ErrorCode.VIRALS_GENERAL_ERROR, "Platform action data from viral template '" + viralTemplate.id + "' do not have sufficient elements to be key value pairs.");
                }
            }
        }

        return ret;
    }

    // Viral action for going to a URL.
    class GotoUrlViralAction : IViralAction 
    {
        /// <summary>
        /// The service is fetched from the manager because this nested handler holds no reference
        /// to the service that registered it.
        /// </summary>
        public bool TryDoAction(com.torvinex.panda.proto.ViralTemplate viralTemplate) {
            bool isSuccess = false;

            ViralsGameService vgs = GameServiceManager.GetService<ViralsGameService>();
            if (vgs != null) {
                string platformActionData = vgs.GetPlatformActionData(viralTemplate);
                if (platformActionData != null) {

                    // Need to decode it.
                    {
                        // The action data entry is treated as a localization key, and its
                        // translated text is the URL opened.
                        platformActionData = Lang.GetString(platformActionData);
                    }
                    
                    UnityEngine.Application.OpenURL(platformActionData);
                    // Reports success once OpenURL is called; whether a URL actually opened is not
                    // checked.
                    isSuccess = true;
                }                
            }
            return isSuccess;
        }
    }

    // Viral action for sharing text.
    class ShareViaViralAction : IViralAction
    {
        public bool TryDoAction(com.torvinex.panda.proto.ViralTemplate viralTemplate)
        {
            bool isSuccess = false;

            // Subject and message always come from these fixed localization keys; the template's
            // action data is not used.
            string subjectKey = "VRL_SHARE_VIA_SUBJECT_ANDROID";
            string messageKey = "VRL_SHARE_VIA_MESSAGE_ANDROID";

            string subject = Lang.GetString(subjectKey);
            string message = Lang.GetString(messageKey);

            // With an empty subject, the message is shared alone; otherwise the subject and
            // message are shared together. The action always reports success.
            if (string.IsNullOrEmpty(subject))
            {
                TorviNexShare.Instance.ShareText(message);
            }
            else
            {
                TorviNexShare.Instance.ShareText(subject, message);
            }
            isSuccess = true;

            return isSuccess;
        }
    }
}
