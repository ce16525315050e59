/*
 * Fetches recommended clans once and fills the grid with at most MaxCount rows, each with OnJoined
 * wired to OnClose. At the end of each drag it records the furthest vertical scroll, and on
 * destroy it reports that value rounded to two places if it is above zero. The loaded flag ensures
 * that Start and an explicit Load from SearchClansArea send only one request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

public class SuggestedClansArea : MonoBehaviour
{
    public UIGrid grid;
	public UIDraggablePanel dragPanel;
	public int MaxCount = 100;
	public Action OnClose;
	
	bool loaded;
	/// <summary>
	/// The highest scroll amount seen, reported when the area is destroyed.
	/// </summary>
	float furthestScrollPercentage;
	int count;
	
	void Start()
	{
		Load();
		if(dragPanel != null) {
			dragPanel.onDragFinished += HandleOnDragFinished;
		}
	}

	void HandleOnDragFinished ()
	{
		float currentScrollPercentage = dragPanel.GetScrolledAmountVertical();
		Debug.Log ("currentScrollPercentage = "+currentScrollPercentage+", furthestScrollPercentage = "+furthestScrollPercentage);
		if(currentScrollPercentage > furthestScrollPercentage) {
			furthestScrollPercentage = currentScrollPercentage;
		}
	}

	void OnDestroy () {
		if(dragPanel != null) {
			dragPanel.onDragFinished -= HandleOnDragFinished;
		}
		if(furthestScrollPercentage > 0f) {
			// For example, 0.456 is reported as 0.46.
			ClanSearchAnalyticsUtils.ViewedRecommendedClans( (float)Math.Round(furthestScrollPercentage,2,MidpointRounding.AwayFromZero));
		}
	}

	public void Load ()
	{
		if (this.loaded)
		{
			return;
		}
		this.loaded = true;
		
		ClanHandler.GetInstance().GetRecommendedClans(OnRecommendedClansResp);
	}

    void OnRecommendedClansResp(List<Clan> clans)
    {
		// The callback can arrive after destruction, so it returns early.
		if (!this)
		{
			return;
		}
		
		if (!grid)
		{
			return;
		}
		
		Debug.Log("OnRecommendedClansResp : " + clans.Count);
		
        Clear();

        count = 0;

        foreach (Clan clan in clans)
        {
            SuggestedClanItemSlot newClanItem = SuggestedClanItemSlot.CreateForParent(grid.gameObject);
            newClanItem.SetClan(clan);
			newClanItem.OnJoined = OnClose;
            count++;

            // Checked after adding, so MaxCount 2 gives two rows and MaxCount 0 still gives one.
            if (count >= MaxCount)
            {
                break;
            }
        }

        grid.Reposition();
    }

	public void SetActive()
	{
		//Called when its tab becomes the active tab

		if (grid)
		{
			grid.Reposition();
		}
	}
	
    void Clear()
    {
        if (grid)
        {
            List<GameObject> clansToDestroy = new List<GameObject>();
            foreach (Transform child in grid.transform) {
                clansToDestroy.Add(child.gameObject);
            }
            clansToDestroy.ForEach(Destroy);
        }
    }
	
	public void SetMaxCount(int count)
	{
		MaxCount = count;
	}
}
