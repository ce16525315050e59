/*
 * Fills one leaderboard row's labels from a UserProfile. The rank label shows the active personal
 * contest's rank text when a tournament score label exists and a personal contest is active.
 * Otherwise it shows the numeric rank, or stays blank when rank is int.MaxValue. Optional labels
 * and the context button are only set when they are assigned.
 */
using com.torvinex.panda.proto;
using UnityEngine;

public class LeaderboardSubItem : MonoBehaviour
{

    public string clide;
    public UILabel nameLabel;
    public UILabel trophiesLabel;
    public UILabel tournamentScoreLabel;
    public UILabel rankLabel;
    public UILabel clanNameLabel;
    public PlayerLevelSymbol levelLabel;
    public LeaderboardMoreInfoButtonSymbol contextButton;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

    public void SetProfile(UserProfile profile, int rank, string clanName)
    {
        this.clide = profile.clide;
        this.nameLabel.text = profile.username;
        if (trophiesLabel != null)
        {
            this.trophiesLabel.text = "" + profile.honour;
        }

        if (tournamentScoreLabel != null && profile.activePersonalContest != null)
        {
            this.tournamentScoreLabel.text = "" + profile.activePersonalContest.GetCurrentPoints();
            this.rankLabel.text = profile.activePersonalContest.rankText;
        }
        else if (rank != int.MaxValue)
        {
            // The "00" format pads single digits: rank 7 shows as 07, and rank 123 stays 123.
            this.rankLabel.text = rank.ToString("00");
        }
        else
        {
            this.rankLabel.text = string.Empty;
        }

        this.clanNameLabel.text = clanName;

        if (levelLabel != null)
        {
            levelLabel.SetXpLevel(profile.Level.Level);
        }

        if (contextButton != null)
        {
            contextButton.SetUser(profile.clide, profile.username);
        }
    }
}
