/*
 * Shows the results of a finished clan war in two steps: a scores view, then a winner view that
 * replaces it. AddToRootUI queues the prefab and stores the transfer object, which Start reads,
 * using generated sample data when it or its war is missing. Start also decides whether the
 * contributions button appears. OK clicks advance through continueStep, and Close runs onClose
 * before destroying the panel.
 */
using UnityEngine;
using com.torvinex.panda.proto;

public class ClanWarFinishedPanel : GameUiPanel 
{
    public System.Action onClose;
    public ClanWarFinishedTO clanWarTo;
    public GameObject ContributionsButton;

    public GameObject scoresPlaceholder;
    public GameObject winnerPlaceholder;
    public bool topPlayer;
    public int topPlayerReward;

    /// <summary>
    /// Stays zero until the winner view has been shown, and any later OK click closes the panel.
    /// </summary>
    private int continueStep;

    public static ClanWarFinishedPanel AddToRootUI(ClanWarFinishedTO to)
    {
        GameObject panel = RootUI.QueuePanelOnRoot("UI/ClanWarFinished", null).gameObject;
        ClanWarFinishedPanel warPanel = panel.GetComponent<ClanWarFinishedPanel>();
        // Set right after queuing, so the value is in place when Start reads it.
        warPanel.clanWarTo = to;
        return warPanel;
    }


    void Start() {
        if(clanWarTo == null || clanWarTo.clanwar == null) {
            CreateFakeWar();
        }
        //get the clan war from the player profile
        Clan clan = GameManager.instance.profile.GetClan();
        //populate the clan war from the TO
        ClanWar clanWar = new ClanWar();
        clanWar.PopulateFromTO(clanWarTo.clanwar, null, clan != null ? clan.clanId : string.Empty, true);
        //check clan war NOT running and finished in the last 12 hours
        int diffSeconds = 12 * 60 * 60;
        // True when the war ended less than 43200 seconds ago. An end time still in the future
        // gives a negative difference and also counts as recent.
        bool clanWarFinishedRecently = (ServerTime.GetInstance().GetCurrentTime() - clanWar.EndTime).TotalSeconds < diffSeconds;
        bool clanWarRunning = false;
        ClanWar oldWar = clan != null ? clan.ClanWar : null;
        if(oldWar != null) {
            // If the clan's current war is running or in preparation, the contributions button is
            // hidden.
            clanWarRunning |= (oldWar.Status == ClanWarStatusTO.StatusRunning || oldWar.Status == ClanWarStatusTO.StatusPreparation);
        }

        UIUtils.SetActiveIfExists(ContributionsButton, clanWarFinishedRecently && !clanWarRunning);

        ClanWarScoresElement.AddToParent(scoresPlaceholder, clanWar);
    }


    void OnOKClicked() 
    {
        // The first click shows the winner view only when some rival scored. Otherwise, or on any
        // later click, the panel closes.
        if( continueStep > 0 || !CanGoToSecondScreen() )
            Close();
        else
        {
            continueStep++;
            GoToSecondScreen();
        }
    }

    public void OnContributionsClicked()
    {
        if(clanWarTo != null )
            ClanWarUtils.ShowWarContributions(clanWarTo.resourceReward);
        else
            Logger.Warn("No clan war to so skipping showing contributions.");
    }

    bool CanGoToSecondScreen()
    {
        // With the sample data, the rivals get 0, 10, 20 and 30 points, so this returns true.
        return clanWarTo.clanwar.rivals.Exists( r => r.warPoints > 0 );
    }
        
    void GoToSecondScreen()
    {
        // Destroy the first one
        Destroy(scoresPlaceholder);

        ClanWarWinnerElement.AddToParent( winnerPlaceholder, clanWarTo );
    }

    public void CloseFromBackground(CloseResult close) {
        // Only flags the request as done, and the panel itself stays open.
        close.done = true;
    }

    void Close()
    {
        if(onClose != null) {
            onClose();
        }

        Destroy(this.gameObject);
    }

    //Fake the data needed to show the clan war win panel (this is for testing purposes).
    void CreateFakeWar() {

        ClanWarFinishedTO clanWarTo = new ClanWarFinishedTO();

        ResourceTO resourceReward = new ResourceTO();
        resourceReward.amount = 100;
        resourceReward.resourceType = ResourceTypeTO.currency3;
        clanWarTo.resourceReward = resourceReward;

        ClanWarTO clanWar = new ClanWarTO();
        for(int ii = 0; ii < 4; ii++) {
            ClanWarRivalTO clanRival = new ClanWarRivalTO();
            clanRival.clanName = "Rival " + ii;
            clanRival.warPoints = ii * 10;
            clanWar.rivals.Add(clanRival);
        }
        clanWarTo.clanwar = clanWar;

        clanWarTo.topPlayerClides.Add(GameManager.instance.clide);
        ResourceTO topPlayerReward = new ResourceTO();
        topPlayerReward.amount = 200;
        topPlayerReward.resourceType = ResourceTypeTO.currency3;
        clanWarTo.topPlayersResourceReward = topPlayerReward;


        this.clanWarTo = clanWarTo;
    }

}
