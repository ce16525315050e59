/*
 * Each frame this component decides which one of three tournament info panels to show. It checks
 * all three conditions, then applies a fixed priority: territory war first, then Legends of War,
 * then clan war. The clan war check looks at the player's profile, any active enrollment, and the
 * current contest phase and clan requirement.
 */
using System;
using UnityEngine;

public class TournamentInfoPanel : MonoBehaviour
{
  public GameObject ClanWarInfoPanel;
  public LegendsOfWarInfoPanel LegendsOfWarInfoPanel;
  public TerritoryWarsInfoPanel TerritoryWarsInfoPanel;

  private void Update()
  {
    // All three checks run every frame, so the result follows profile and contest changes without
    // any explicit refresh.
    bool showTerritoryWarsInfoPanel = ShouldShowTerritoryWarsPanel();
    bool showClanWarInfoPanel = ShouldShowClanWarPanel();
    bool showLegendsOfWarInfoPanel = ShouldShowLegendsOfWarPanel();

    // Territory wars has priority.
    if (showTerritoryWarsInfoPanel)
    {
      // Example: territory war true and active clan war true leaves only the territory wars panel
      // visible.
      showClanWarInfoPanel = false;
      showLegendsOfWarInfoPanel = false;
    }
    // Legends of War has priority.
    else if (showLegendsOfWarInfoPanel)
    {
      showClanWarInfoPanel = false;
    }

    // Each panel is explicitly set on or off every frame, so any panel whose flag is false is
    // hidden.
    UIUtils.SetActiveIfExists(TerritoryWarsInfoPanel, showTerritoryWarsInfoPanel);
    UIUtils.SetActiveIfExists(ClanWarInfoPanel, showClanWarInfoPanel);
    UIUtils.SetActiveIfExists(LegendsOfWarInfoPanel, showLegendsOfWarInfoPanel);
  }

  private bool ShouldShowLegendsOfWarPanel()
  {
    // A missing panel reference counts as not showing, so a null panel never causes its check to
    // run.
    return LegendsOfWarInfoPanel != null && LegendsOfWarInfoPanel.IsLegendsOfWar();
  }

  private bool ShouldShowTerritoryWarsPanel()
  {
    return TerritoryWarsInfoPanel != null && TerritoryWarsInfoPanel.IsTerritoryWar();
  }

  private bool ShouldShowClanWarPanel()
  {
    if (GameManager.instance.profile.IsInActiveWar())
    {
      return true;
    }

    // If an enrollment exists, only its end time decides the result, and the contest phase checks
    // below are skipped.
    ActiveContest activeEnrollment = ActiveContest.GetActiveEnrollment();
    if (activeEnrollment != null)
    {
      DateTime myEnd = activeEnrollment.GetEndTimeForMe();
      // An end time of DateTime.MinValue does not count as an end time, so the method falls
      // through to return false.
      if (myEnd != DateTime.MinValue)
      {
        return true;
      }
    }
    else
    {
      Clan myClan = GameManager.instance.profile.GetClan();
      ContestHelper contest = ContestHelper.GetActive();
      if (contest != null)
      {
        if (contest.IsInPreEventPhase())
        {
          // The panel shows if the contest needs no clan, or if the player belongs to one.
          if (!contest.DoesContestRequireClan() || myClan != null)
          {
            return true;
          }
        }
        else if (contest.IsInEnrollPhase())
        {
          if (!contest.DoesContestRequireClan() || myClan != null)
          {
            return true;
          }
        }
      }
    }

    return false;
  }
}
