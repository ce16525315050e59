/*
 * Lists the profile's contest results under three tabs. Show queues the panel, sets the close
 * callback and forces the starting tab. GoToTab updates the tab buttons and rebuilds the grid with
 * PopulateContests, which sorts results by template registration start and adds rows newest first,
 * filtered by contest type. Tab clicks first go through a feature check.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// All lists every result with a template, Clans any type other than PERSONAL_TOURNAMENT, and
/// Individual only PERSONAL_TOURNAMENT.
/// </summary>
public enum HallOfFameSelection
{
    All,
    Clans,
    Individual
}

public class HallOfFamePanel : GameUiPanel
{
    public SimpleButtonSymbol allButton;
    public SimpleButtonSymbol clanButton;
    public SimpleButtonSymbol individualButton;

    public UIGrid allGrid;
    public UIDraggablePanel allDragArea;

    GameObject hallOfFamePrefab;
    public System.Action onClosed;

    /// <summary>
    /// Starts as All, so Show passes force to build the list even when starting on All.
    /// </summary>
    HallOfFameSelection selectedTab;

    #region public statics
    public static void Show(System.Action closeCallback, HallOfFameSelection startPanel)
    {
        GameObject panel = RootUI.QueuePanelOnRoot("UI/HallOfFamePanel").gameObject;

        HallOfFamePanel script = panel.GetComponent<HallOfFamePanel>();
        script.onClosed = closeCallback;
        script.GoToTab(startPanel, true);
    }
    #endregion

    void Awake()
    {
        // Loads the row prefab only when none is assigned.
        if (hallOfFamePrefab == null)
        {
            hallOfFamePrefab = Resources.Load("UI/HallOfFameItem") as GameObject;
        }
    }
	
    GameObject CreateContestResultRow(com.torvinex.panda.proto.ContestResultTO contestResult)
    {
        GameObject rowGo = NGUITools.AddChild(allGrid.gameObject, hallOfFamePrefab);

        HallOfFameItem hallItem = rowGo.GetComponent<HallOfFameItem>();
        hallItem.SetContestResult(contestResult);

        return rowGo;
    }

    private void PopulateContests()
    {
        // Removes old rows so every tab change rebuilds the list from scratch.
        UIUtils.RemoveAllChildren(allGrid.gameObject);

        List<com.torvinex.panda.proto.ContestResultTO> results = GameManager.instance.profile.ContestResults;

        // List.Sort reorders the profile's own ContestResults in place.
        results.Sort(SortHallOfFame);
        // Walking backwards puts the latest registration start at the top; results without a
        // template sort first, so they come last here and are skipped.
        for (int i = results.Count-1; i >=0 ; i--)
        {
            com.torvinex.panda.proto.ContestResultTO contestResult = results[i];

            com.torvinex.panda.proto.ContestTemplate contestTemplate = GameManager.instance.gameConfig.FindContestById(contestResult.contestId);

            if (contestTemplate != null)
            {
                // The helper is used only for its template's contestType.
                ContestHelper helperTemplate = GameManager.instance.gameConfig.GetContestHelper(contestResult.contestId);

                if (selectedTab == HallOfFameSelection.All)
                {
                    CreateContestResultRow(contestResult);
                }
                else if (selectedTab == HallOfFameSelection.Clans && helperTemplate.template.contestType != ContestType.PERSONAL_TOURNAMENT)
                {
                    CreateContestResultRow(contestResult);
                }
                else if (selectedTab == HallOfFameSelection.Individual && helperTemplate.template.contestType == ContestType.PERSONAL_TOURNAMENT)
                {
                    CreateContestResultRow(contestResult);
                }
            }
        }

        // Resets the scroll position and lays out the new rows.
        allDragArea.ResetPosition();
        allGrid.Reposition();
    }


    /// <summary>
    /// Results with a missing template sort before all others, in contest id order, so such results
    /// still sort the same way every time.
    /// </summary>
    private int SortHallOfFame(com.torvinex.panda.proto.ContestResultTO x, com.torvinex.panda.proto.ContestResultTO y)
    {
        // Each comparison looks both templates up again. With templates present, registration
        // starts 100 and 200 compare as -1, so x comes first.
        com.torvinex.panda.proto.ContestTemplate xTemplate = GameManager.instance.gameConfig.FindContestById(x.contestId);
        com.torvinex.panda.proto.ContestTemplate yTemplate = GameManager.instance.gameConfig.FindContestById(y.contestId);

        if (xTemplate == null && yTemplate == null)
        {
            return x.contestId.CompareTo(y.contestId);
        }
        if (xTemplate == null)
        {
            return -1;
        }
        if (yTemplate == null)
        {
            return 1;
        }

        return xTemplate.registrationStart.CompareTo(yTemplate.registrationStart);
    }


    private void GoToTab(HallOfFameSelection panel, bool force = false)
    {
        // Reselecting the current tab does nothing unless force is set.
        if (panel != selectedTab || force == true)
        {
            selectedTab = panel;
            UpdateTabButtons();
            PopulateContests();
        }
    }

    private void UpdateTabButtons()
    {
        // The button for the current tab is disabled, and the other two are enabled.
        allButton.SetEnabled(selectedTab != HallOfFameSelection.All);
        clanButton.SetEnabled(selectedTab != HallOfFameSelection.Clans);
        individualButton.SetEnabled(selectedTab != HallOfFameSelection.Individual);
    }

    private void SetListIndex(GameObject go, int index)
    {
        // The row's background alternater is optional.
        CellBackgroundAlternater background = go.GetComponent<CellBackgroundAlternater>();
        if (background)
        {
            background.SetListIndex(index);
        }
    }

    #region UI Callbacks
    public void Close()
    {
        // The callback runs before the panel is destroyed.
        if (onClosed != null)
        {
            onClosed();
        }
        Destroy(gameObject);
    }

    public void AllClicked()
    {
        // When CheckAndShowDialog returns true for MERC_TOURNAMENT_LADDER, the tab does not
        // change; the starting tab from Show skips this check.
        if (FeatureEnabledRequirment.CheckAndShowDialog(com.torvinex.panda.proto.Features.MERC_TOURNAMENT_LADDER))
        {
            return;
        }

        GoToTab(HallOfFameSelection.All);
    }

    public void ClansClicked()
    {
        if (FeatureEnabledRequirment.CheckAndShowDialog(com.torvinex.panda.proto.Features.MERC_TOURNAMENT_LADDER))
        {
            return;
        }

        GoToTab(HallOfFameSelection.Clans);
    }

    public void IndividualsClicked()
    {
        if (FeatureEnabledRequirment.CheckAndShowDialog(com.torvinex.panda.proto.Features.MERC_TOURNAMENT_LADDER))
        {
            return;
        }

        GoToTab(HallOfFameSelection.Individual);
    }
    #endregion
}
