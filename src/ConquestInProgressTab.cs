/*
 * Shows a conquest in progress in the sidebar, working like the armistice tab but with a single
 * "time" value. Populate stores the template and callback and fills the header, description and
 * picture. UpdateTime runs each frame, refreshes the countdown text and calls the completion
 * callback once when the end time has passed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ConquestInProgressTab : MonoBehaviour, ISideBarTabContents {
    public GameObject picturePanel;
    public UIImageWithPathSymbol picture;
    public GameObject bottomMarker;
	public UILabel headerLabel = null;
	public UILabel descLabel = null;
	public UILabel timeLabel = null;
	public GameObject BottomBox;
	
	private ConquestInProgressTemplate conquest;
	private Action complete;
	
	public void Populate(ConquestInProgressTemplate conquestIn, Action OnComplete) {
		conquest = conquestIn;
		complete = OnComplete;
		Populate();
		UpdateTime();
	}
	
	private Dictionary<string, string> GetAdditions(DateTime endTime) {
        var timeString = string.Empty;
        var currentTime = ServerTime.GetInstance().GetCurrentTime();

        // An end time already in the past leaves "time" empty.
        if (endTime >= currentTime) {
            timeString = DateUtils.CreateFriendlyTimeSpanString(endTime - currentTime);
        }

        return new Dictionary<string, string> {
            {"time", timeString},
        };
	}
	
	private void Populate() {
		if (conquest != null) {
			var add 	= GetAdditions(DateUtils.UnixTimeStampToDateTime(conquest.endTime));
			
			if (descLabel) {
				descLabel.text = Lang.GetString(conquest.sideBarTextKey, add);
			}
			if (headerLabel) {
				headerLabel.text = Lang.GetString(conquest.headerTextKey, add);
			}
			if (picture) {
				picture.SetPath(conquest.sideBarImage);
			}
		}
	}
	
	private void UpdateTime()
	{
		// Without a time label nothing updates and the callback never fires.
		if (timeLabel && conquest != null) {
            var endTime = DateUtils.UnixTimeStampToDateTime(conquest.endTime);
			var currentTime = ServerTime.GetInstance().GetCurrentTime();

			var add = GetAdditions(endTime);
			
			if (endTime >= currentTime) {
				// Reuses the armistice countdown text key.
				timeLabel.text = Lang.GetString("ArmisticeRemaining", add);
			}
			else if (complete != null) {
				complete();
				// Cleared so that expiry triggers the callback only once.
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
		var dist = bottomMarker.transform.localPosition.y;
		var dif = -dist-height;
		var newHeight = height;
		var pos = picturePanel.transform.localPosition;
		// With marker y -400 and height 300, dif is 100, so y = 150 - 530 + 100 = -280, and the
		// clip w is 302.
		pos.y = newHeight * 0.5f - 530 + dif;
        picturePanel.transform.localPosition = pos;
		var panel = picturePanel.GetComponent<UIPanel>();
		var range = panel.clipRange;
		range.y = -6;
		range.w = newHeight + 2;
		panel.clipRange = range;
		if(bottomMarker!=null && BottomBox!=null){
			var d = bottomMarker.transform.localPosition;
			// The box ends at y = -height.
			d.y += dif;
			BottomBox.transform.localPosition = d;
		}
	}
	
	public void RefreshContents()
	{
		Update();
	}
}
