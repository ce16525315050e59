/*
 * Shows a long, lazily fetched list in a scrollable NGUI grid while keeping only a window of
 * amountPerPage rows, from currentIndexLow up to but not including currentIndexHigh. Update
 * watches the vertical scroll. Moving down past 80% shifts the window forward by half a page,
 * fetching more items through populateDelegate when the window runs past the loaded content.
 * Moving up below 20% shifts the window back. After each shift the rows are reused and rebound
 * through rowDelegate and the grid is repositioned. The panel is then moved by cell height times
 * rows shifted, so the visible items stay in place. Fetched contents are deduplicated by key and
 * sorted by index.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.torvinex.panda.proto;

public class PagedDragPanelContents
{
    public string key;
    public int index;
    public System.Object data;
}

public class DragPanelPaginator : MonoBehaviour
{

    public UIDraggablePanel panel;
    public UIGrid table;

    /// <summary>
    /// Number of rows in the visible window; paging moves the window by half this number.
    /// </summary>
    private int amountPerPage;
    /// <summary>
    /// Number of items requested by each later fetch. The first fetch in Initialise requests
    /// amountPerPage items instead.
    /// </summary>
    private int amountPerPull;
    /// <summary>
    /// Scroll fraction from the previous frame, used to tell which way the user is scrolling.
    /// </summary>
    private float scrollAmount = 0f;

    /// <summary>
    /// True between StartLoading and StopLoading, and blocks page changes while a fetch is pending.
    /// </summary>
    private bool waitingForResponse = false;

    /// <summary>
    /// The window runs from currentIndexLow up to, but not including, currentIndexHigh in
    /// allContents. Both are -1 until Initialise sets them.
    /// </summary>
    protected int currentIndexLow = -1;
    protected int currentIndexHigh = -1;
    protected List<PagedDragPanelContents> allContents;
    /// <summary>
    /// Upper limit for currentIndexHigh when paging forward.
    /// </summary>
    protected int maxRows;

    private PopulateMoreDelegate populateDelegate;
    protected CreateRowDelegate rowDelegate;

    /// <summary>
    /// Reusable row objects; row n shows allContents[currentIndexLow + n].
    /// </summary>
    protected List<GameObject> rows;
    private GameObject loadingIndicator;

    /// <summary>
    /// Frames left during which the scroll thresholds are ignored after the panel is moved from
    /// code, so the jump itself does not trigger another page change.
    /// </summary>
    private int ignoreScroll = 0;

    private void Start()
    {

    }
	// Update is called once per frame
	public void Update () {

        // A page change needs both the direction and the threshold. For example, a change from
        // 0.75 to 0.85 moves to the next page, while a change from 0.9 to 0.85 does nothing.
        float newScrollAmount = panel.GetScrolledAmountVertical();
        if(!waitingForResponse && ignoreScroll <= 0)
        {
            if (newScrollAmount > scrollAmount && newScrollAmount > 0.8f)
            {
                Debug.Log("Scroll amount: " + newScrollAmount + " - going to next page");
                GoToNextPage();
            }
            else if (newScrollAmount < scrollAmount && newScrollAmount < 0.2f)
            {
                Debug.Log("Scroll amount: " + newScrollAmount + " - going to prev page");
                GoToPrevPage();
            }
        }
        // Stored every frame, even while scrolling is ignored, so the direction test always
        // compares consecutive frames.
        scrollAmount = newScrollAmount;

        if(ignoreScroll > 0)
        {
            ignoreScroll--;
        }
	}

    private void GoToNextPage()
    {
        int prevLow = currentIndexLow;

        if (waitingForResponse)
        {
            return;
        }

        // This will be forward an amount of rows equal to half the total amount
        currentIndexHigh += (amountPerPage/2);
        if (currentIndexHigh > maxRows)
        {
            currentIndexHigh = maxRows;
        }
        currentIndexLow = currentIndexHigh - amountPerPage;

        // How many to scroll the position of the table, so to move the same amount of rows
        int scrollChange = (prevLow - currentIndexLow);
        // A negative previous low only exists before Initialise, and then the table is not
        // shifted.
        if (prevLow < 0)
        {
            //don't move it downwards when loading
            scrollChange = 0;
        }


        // Now check if this points to an uncalculated index in the contents?
        if (currentIndexHigh >= allContents.Count)
        {
            GetNextPage(scrollChange);
        }
        else
        {
            RedrawTableForNewPage(scrollChange);
        }



    }

    private void GoToPrevPage()
    {
        int prevLow = currentIndexLow;

        // This will be back an amount of rows equal to half the total amount
        currentIndexLow -= (amountPerPage/2);
        if(currentIndexLow <= 0)
        {
            currentIndexLow = 0;
        }
        currentIndexHigh = currentIndexLow + amountPerPage;

        // How many to scroll the position of the table, so to move the same amount of rows
        int scrollChange = (prevLow - currentIndexLow);
        if (prevLow < 0)
        {
            //don't move it downwards when loading
            scrollChange = 0;
        }

        RedrawTableForNewPage(scrollChange);
    }

    /// <summary>
    /// Blocks paging and requests amountPerPull items starting at the current loaded count.
    /// OnPopulateMore merges the results, and the completion callback redraws with the pending
    /// scrollChange and ends the loading state.
    /// </summary>
    private void GetNextPage(int scrollChange)
    {
        StartLoading();
        int currentLength = allContents.Count;

        if(allContents == null)
        {
            allContents = new List<PagedDragPanelContents>();
        }

        populateDelegate(amountPerPull, currentLength, OnPopulateMore, delegate {
            RedrawTableForNewPage(scrollChange);
            StopLoading();
        });
    }

    public void OnPopulateMore(List<PagedDragPanelContents> contents)
    {
        AddContents(contents);
    }

    /// <summary>
    /// Clamps the window to the loaded content, so a short final fetch still fills a whole page.
    /// For example, if high is 30 but only 25 items are loaded, the window becomes 5 to 25. The
    /// extra 10 - 5 = 5 rows are added to the -10 passed in, giving -5.
    /// </summary>
    private void RedrawTableForNewPage(int scrollChange)
    {
        // Unity's bool check stops a redraw from a fetch callback that arrives after this object
        // has been destroyed.
        if (!this)
        {
            return;
        }
        // This now just updates the content on the page
        // It does not move the page itself
        int prevLow = currentIndexLow;

        if (currentIndexHigh >= allContents.Count)
        {
            currentIndexHigh = allContents.Count;
        }
        currentIndexLow = currentIndexHigh - amountPerPage;
        if(currentIndexLow < 0)
        {
            currentIndexLow = 0;
        }

        // Change the amount we are scrolling the page by needs to take into account a possibly clamping low of 0
        scrollChange += (prevLow - currentIndexLow);

        Debug.Log("Redrawing with scroll change " + scrollChange);

        UpdateContent();
        
        // A sorted UIGrid orders its children by name, and rows are named by their zero-padded
        // index, so the grid order follows the index order.
        table.sorted = true;
        table.Reposition();

        ChangeScrollPos(scrollChange);
    }

    /// <summary>
    /// Rebinds the existing row at each window position and creates new rows only when the window
    /// needs more rows than exist.
    /// </summary>
    protected virtual void UpdateContent()
    {
        if (rows == null)
        {
            rows = new List<GameObject>();
        }

        int ind = 0;
        for (int i = currentIndexLow; i < currentIndexHigh; i++)
        {
            if (i < allContents.Count && i >= 0)
            {
                // ind advances for every window position, even out-of-range ones, so it stays
                // aligned with the window offset.
                if (ind < rows.Count)
                {
                    // Update this row
                    GameObject updatedRow = rowDelegate(table, allContents[i], rows[ind]);
                    if (updatedRow != null)
                    {
                        // Six-digit padding, such as "000042" for index 42, keeps the alphabetical
                        // name order the same as the numeric order.
                        updatedRow.name = allContents[i].index.ToString("000000");

                        SetListIndex(updatedRow, allContents[i].index);
                    }
                }
                else
                {
                    GameObject newRow = rowDelegate(table, allContents[i], null);
                    if (newRow != null)
                    {
                        newRow.name = allContents[i].index.ToString("000000");

                        rows.Add(newRow);

                        SetListIndex(newRow, allContents[i].index);
                    }
                }
            }

            ind++;
        }
    }


    /// <summary>
    /// Moves the panel by cellHeight for each shifted row. For example, a cellHeight of 80 and -10
    /// rows moves it -800 on y. DisableSpring keeps the spring from pulling it back, and
    /// ignoreScroll suppresses paging for the next five frames.
    /// </summary>
    private void ChangeScrollPos(int rows)
    {
        if (rows == 0)
        {
            return;
        }
        float amount = table.cellHeight * rows;

        Debug.Log("Page moving: " + amount);
        panel.MoveRelative(new Vector3(0, amount, 0));
        panel.DisableSpring();

        ignoreScroll = 5;
    }

    /// <summary>
    /// Sets the paging sizes and the callbacks, starts the window at 0 to numPerPage, and requests
    /// the first numPerPage items from offset 0. When that request completes, the table is redrawn
    /// without scrolling.
    /// </summary>
    public void Initialise(PopulateMoreDelegate popDel, CreateRowDelegate rowDel, int numPerPage, int numPerPull, int maxNumRows,GameObject loader)
    {
        maxRows = maxNumRows;
        amountPerPage = numPerPage;
        amountPerPull = numPerPull;
        populateDelegate = popDel;
        rowDelegate = rowDel;
        currentIndexLow = 0;
        currentIndexHigh = currentIndexLow + amountPerPage;

        loadingIndicator = loader;
        StopLoading();

        if(allContents == null)
        {
            allContents = new List<PagedDragPanelContents>();
        }

        // Request the first n
        if (populateDelegate != null)
        {
            StartLoading();
            populateDelegate(amountPerPage, 0, OnPopulateMore, delegate
            {
                RedrawTableForNewPage(0);
                StopLoading();
            });
        }

    }

    private void StartLoading()
    {
        waitingForResponse = true;
        if (loadingIndicator != null)
        {
            loadingIndicator.SetActive(true);
        }
    }

    private void StopLoading()
    {
        waitingForResponse = false;

        if (loadingIndicator != null)
        {
            loadingIndicator.SetActive(false);
        }
    }

    private void AddContents(List<PagedDragPanelContents> contents)
    {
        if (allContents == null)
        {
            allContents = new List<PagedDragPanelContents>();
        }

        allContents.AddRange(contents);

        SortAndDedupe();

    }

    /// <summary>
    /// Walks backwards through the list, so for a duplicated key the copy nearest the end is kept.
    /// For example, [A(k1), B(k2), C(k1)] keeps C and removes A. The list is then sorted by index.
    /// </summary>
    private void SortAndDedupe()
    {
        List<string> keysList = new List<string>();
        for (int i = allContents.Count - 1; i >= 0; i--)
        {
            PagedDragPanelContents item = allContents[i];
            if (keysList.Contains(allContents[i].key))
            {
                allContents.Remove(item);
            }
            else
            {
                keysList.Add(item.key);
            }
        }

        allContents.Sort((PagedDragPanelContents p1, PagedDragPanelContents p2) => { return p1.index.CompareTo(p2.index); });


    }

    /// <summary>
    /// Repositions the grid when the panel is shown again.
    /// </summary>
    public void OnShow()
    {
        if(table)
        {
            table.Reposition();
        }
    }

    public void OnHide()
    {

    }

    /// <summary>
    /// Passes the item's list index to its CellBackgroundAlternater, if the row has one.
    /// </summary>
    protected void SetListIndex(GameObject go, int index)
    {
        CellBackgroundAlternater item = go.GetComponent<CellBackgroundAlternater>();
        if (item)
        {
            item.SetListIndex(index);
        }
    }

}

/// <summary>
/// Adds a separator cell in front of the first rank of each reward range that falls inside the
/// window. Separators are created once for each reward id, or for "unranked", and afterwards only
/// shown or hidden.
/// </summary>
public class DragPanelPaginatorWithSeperators : DragPanelPaginator
{
    private List<ClanTournamentRewardTemplate> rewards;
    private CreateSeperatorDelegate rewardDelegate;

    protected Dictionary<string, object> seperators;
    private List<GameObject> visibleSeperators;

    /// <summary>
    /// Ranks beyond every reward range, computed once in SetUpRewardsSeperators.
    /// </summary>
    private PositionRange unrankedRange;

    public void SetUpRewardsSeperators(List<ClanTournamentRewardTemplate> rewards, CreateSeperatorDelegate rewardDelegate)
    {
        this.rewards = rewards;
        this.rewardDelegate = rewardDelegate;

        unrankedRange = GetUnrankedRange();
    }

    /// <summary>
    /// Returns a range that starts one past the largest reward max. For example, ranges 1–10 and
    /// 11–50 give an unranked min of 51. With no rewards the min stays int.MinValue.
    /// </summary>
    private PositionRange GetUnrankedRange()
    {
        int maxValue = int.MinValue;
        if (rewards != null)
        {
            foreach (ClanTournamentRewardTemplate template in rewards)
            {
                PositionRange range = ClanTournamentHelper.GetPositionRange(template);
                if (range.max >= maxValue)
                {
                    maxValue = range.max + 1;
                }
            }
        }

        return new PositionRange { min = maxValue, max = int.MaxValue };
    }

    protected override void UpdateContent()
    {
        if (rows == null)
        {
            rows = new List<GameObject>();
        }
        if (seperators == null)
        {
            seperators = new Dictionary<string, object>();

        }
        if (visibleSeperators == null)
        {
            visibleSeperators = new List<GameObject>();
        }

        int ind = 0;
        for (int i = currentIndexLow; i < currentIndexHigh; i++)
        {
            if (i < allContents.Count && i >= 0)
            {
                // get the reward data & the type
                int rank = allContents[i].index;
                // A null template means the rank has no reward, so it falls into the unranked
                // range.
                ClanTournamentRewardTemplate template = ClanTournamentHelper.GetRewardForRank(rank, rewards);

                PositionRange range = unrankedRange;
                string key = "unranked";

                // if we're on the unranked seperator, this will just do unranked
                if (template != null)
                {
                    key = template.id;
                    range = ClanTournamentHelper.GetPositionRange(template);
                }

                // so if we are now on the min on the zone, show a seperator
                if (range.min == rank)
                {
                    object outVal;
                    if (seperators.TryGetValue(key, out outVal))
                    {
                        // If already exist, dont update content, just re-order
                        GameObject cell = outVal as GameObject;
                        UIUtils.SetActiveIfExists(cell, true);
                        // Separators are named with the five-digit rank plus "0" and rows with the
                        // rank plus "1". For rank 11 this gives "000110" for the separator and
                        // "000111" for the row, so the sorted grid places each separator just
                        // above its row.
                        cell.name = rank.ToString("00000") + "0";

                        visibleSeperators.Add(cell);
                    }
                    else
                    {
                        // For the unranked range, rewardDelegate receives a null template.
                        GameObject updatedCell = rewardDelegate(table, template, null);
                        if (updatedCell != null)
                        {
                            updatedCell.name = rank.ToString("00000") + "0";

                            seperators.Add(key, updatedCell);

                            visibleSeperators.Add(updatedCell);
                        }
                    }

                }

                if (ind < rows.Count)
                {
                    // Update this row
                    GameObject updatedRow = rowDelegate(table, allContents[i], rows[ind]);
                    if (updatedRow != null)
                    {
                        updatedRow.name = allContents[i].index.ToString("00000") + "1";

                        SetListIndex(updatedRow, rank);
                    }
                }
                else
                {
                    GameObject newRow = rowDelegate(table, allContents[i], null);
                    if (newRow != null)
                    {
                        newRow.name = allContents[i].index.ToString("00000") + "1";

                        rows.Add(newRow);

                        SetListIndex(newRow, rank);
                    }
                }
            }

            ind++;
        }

        // Remove any seperators (just disable) that are not on this page
        foreach (object obj in seperators.Values)
        {
            GameObject go = obj as GameObject;
            if (!visibleSeperators.Contains(go))
            {
                UIUtils.SetActiveIfExists(go, false);
            }
        }

        // Reset the visible list ready for next time
        visibleSeperators.Clear();
    }

}
