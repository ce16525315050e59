/*
 * Displays an armistice in the sidebar from a template with Unix start and end times. Populate
 * stores the template and callback and fills the header, description and picture. UpdateTime runs
 * each frame, rewrites the texts with a fresh countdown and calls the completion callback once the
 * end time has passed. SetHeight positions the picture panel, its clip range and the bottom box
 * against the marker.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ArmisticeTab : MonoBehaviour, ISideBarTabContents
{
    public GameObject picturePanel;
    public UIImageWithPathSymbol picture;
    public GameObject bottomMarker;
	public UILabel headerLabel = null;
	public UILabel descLabel = null;
	public UILabel timeLabel = null;
	public GameObject BottomBox;
	
	private com.torvinex.panda.proto.ArmisticeTemplate arm;
	private Action complete;
	
	public void Populate(com.torvinex.panda.proto.ArmisticeTemplate armistice, Action OnComplete)
	{
		arm = armistice;
		complete = OnComplete;
		Populate();
		UpdateTime();
	}
	
	/// <summary>
	/// Builds the values handed to Lang.GetString: "time" is the remaining span, left empty once
	/// the end has passed, and "totalTime" is the full length from start to end.
	/// </summary>
	private Dictionary<string, string> GetAdditions(DateTime startTime,
													DateTime endTime)
	{
		string timeString = string.Empty;
		DateTime currentTime = ServerTime.GetInstance().GetCurrentTime();

		if (endTime >= currentTime)
		{
			TimeSpan ts = endTime - currentTime;
			timeString = DateUtils.CreateFriendlyTimeSpanString(ts);
		}
		
		string totalTimeString = string.Empty;
		TimeSpan totalTime = endTime - startTime;
		totalTimeString = DateUtils.CreateFriendlyTimeSpanString(totalTime);		

		Dictionary<string,string> add = new Dictionary<string, string>();
		add.Add("time", timeString);
		add.Add("totalTime", totalTimeString);
		return add;
	}
	
	private void Populate()
	{
		if (arm != null)
		{
			DateTime start = DateUtils.UnixTimeStampToDateTime(arm.startTime);
			DateTime end = DateUtils.UnixTimeStampToDateTime(arm.endTime);
			
			
			Dictionary<string, string> add = GetAdditions(start, end);
			
			if (descLabel)
			{
				descLabel.text = Lang.GetString(arm.sideBarTextKey, add);
			}
			if (headerLabel)
			{
				headerLabel.text = Lang.GetString(arm.headerTextKey, add);
			}
			if (picture)
			{
				picture.SetPath(arm.sideBarImage);
			}
		}
	}
	
	private void UpdateTime()
	{
		// Nothing happens without a time label, so the callback fires only when one is assigned.
		if (timeLabel && arm != null)
		{
            DateTime start = DateUtils.UnixTimeStampToDateTime(arm.startTime);
			DateTime endTime = DateUtils.UnixTimeStampToDateTime(arm.endTime);
			DateTime currentTime = ServerTime.GetInstance().GetCurrentTime();

			Dictionary<string, string> add = GetAdditions(start, endTime);
			
			if (descLabel)
			{
				descLabel.text = Lang.GetString(arm.sideBarTextKey, add);
			}
			if (headerLabel)
			{
				headerLabel.text = Lang.GetString(arm.headerTextKey, add);
			}
			
			if (endTime >= currentTime)
			{
				timeLabel.text = Lang.GetString("ArmisticeRemaining", add);
			}
			else if (complete != null)
			{
				complete();
				// Cleared after the call so the callback runs once, instead of every frame after
				// expiry.
				complete = null;
			}
		}	
	}

    void Update()
	{
		UpdateTime();
    }
	
	public void SetHeight(int height)
	{
		float dist = bottomMarker.transform.localPosition.y;
		float dif = -dist-height;
		int newHeight = height;
		Vector3 pos = picturePanel.transform.localPosition;
		pos.y = newHeight * 0.5f - 530 + dif;
        picturePanel.transform.localPosition = pos;
		UIPanel panel = picturePanel.GetComponent<UIPanel>();
		Vector4 range = panel.clipRange;
		range.y = -6;
		range.w = newHeight + 2;
		panel.clipRange = range;
		if(bottomMarker!=null && BottomBox!=null){
			Vector3 d = bottomMarker.transform.localPosition;
			// Places the box at y = -height whatever the marker's y, for example -300 for height
			// 300.
			d.y+= dif;
			BottomBox.transform.localPosition = d;
		}
	}
	
	public void RefreshContents()
	{
		// Runs the same per-frame time refresh on demand.
		Update();
	}
}
