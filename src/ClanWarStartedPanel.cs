/*
 * Popup announcing that a clan or territory war has begun. AddToRootUI queues the prefab and
 * stores the war and the close callback. Start then reads that war to pick text keys for the war
 * type, show the time left, and fill up to four rival slots with flag, level and name. Close runs
 * the callback and destroys the panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

public class ClanWarStartedPanel : GameUiPanel {
	public ClanWar ClanWar;
	public UILabel RemainingLabel;
	public UILabel header;
	public UILabel Label;
	public UILabel ContinueLabel;

	public UILabel clan1Label;
	public ClanFlagSymbol clan1Flag;
	public SimpleLabelSymbol clan1Level;

	public UILabel clan2Label;
	public ClanFlagSymbol clan2Flag;
	public SimpleLabelSymbol clan2Level;

	public UILabel clan3Label;
	public ClanFlagSymbol clan3Flag;
	public SimpleLabelSymbol clan3Level;

	public UILabel clan4Label;
	public ClanFlagSymbol clan4Flag;
	public SimpleLabelSymbol clan4Level;

	public Action OnClose;

	/// <summary>
	/// Start reads ClanWar, so it must be set before the panel's first frame; assigning it here,
	/// right after queuing, covers that.
	/// </summary>
	public static ClanWarStartedPanel AddToRootUI(ClanWar clanWar, Action onClose = null) {
		GameObject panel = RootUI.QueuePanelOnRoot ("UI/ClanWarStartedPanel").gameObject;

		ClanWarStartedPanel clanWarStarted = panel.GetComponent<ClanWarStartedPanel>();
		clanWarStarted.ClanWar = clanWar;
		clanWarStarted.OnClose = onClose;

		return clanWarStarted;
	}

	// Use this for initialization
	void Start () {
		string headerLangKey;
		string descLangKey;
		string timeLangKey;
		if (ClanWar.IsTerritoryWar ()) {
			headerLangKey = "TerritoryWarStartedHeader";
			timeLangKey = "TerritoryWarTimeMessage";
			descLangKey = "TerritoryWarStartedDescription";
		} else {
			headerLangKey = "ClanWarStartedHeader";
			timeLangKey = "ClanWarTimeMessage";
			descLangKey = "ClanWarStartedDescription";
		}

		header.text = Lang.GetString (headerLangKey); 

		if (RemainingLabel) {
			TimeSpan remainingTime = ClanWar.GetRemianingTimeSpan();
			// A negative remaining time blanks the label instead of formatting it.
			if(remainingTime.CompareTo(TimeSpan.Zero) < 0){
				RemainingLabel.text = string.Empty;
			} else {
				Dictionary<string,string> param = new Dictionary<string, string> ();
				param.Add ("time", DateUtils.CreateFriendlyTimeSpanString (remainingTime));
				RemainingLabel.text = Lang.GetString (timeLangKey, param);
			}
		}

		// Slots are filled in rival order. Slots past Rivals.Count keep whatever the prefab set,
		// and rivals after the fourth are not shown.
		if (ClanWar.Rivals.Count >= 1) {
			clan1Flag.DrawUsingSettings(ClanWar.Rivals[0].clanFlagSetting);
			clan1Level.SetText (String.Empty + ClanWar.Rivals[0].level);
			clan1Label.text = ClanWar.Rivals [0].clanName;
		}
		if (ClanWar.Rivals.Count >= 2) {
			clan2Flag.DrawUsingSettings(ClanWar.Rivals[1].clanFlagSetting);
			clan2Level.SetText (String.Empty + ClanWar.Rivals[1].level);
			clan2Label.text = ClanWar.Rivals [1].clanName;
		}
		if (ClanWar.Rivals.Count >= 3) {
			clan3Flag.DrawUsingSettings(ClanWar.Rivals[2].clanFlagSetting);
			clan3Level.SetText (String.Empty + ClanWar.Rivals[2].level);
			clan3Label.text = ClanWar.Rivals [2].clanName;
		}
		if (ClanWar.Rivals.Count >= 4) {
			clan4Flag.DrawUsingSettings(ClanWar.Rivals[3].clanFlagSetting);
			clan4Level.SetText (String.Empty + ClanWar.Rivals[3].level);
			clan4Label.text = ClanWar.Rivals [3].clanName;

		}

		Label.text = Lang.GetString (descLangKey);
		// The button text names the player's own clan through the clan parameter.
		ContinueLabel.text = Lang.GetString ("ClanWarStartedButton", new Dictionary<string, string> () {
			{ "clan", GameManager.instance.profile.GetClan ().GetName () }
		});
	}

	/// <summary>
	/// Only sets done on the passed CloseResult; it neither runs OnClose nor destroys the panel.
	/// </summary>
	public void CloseFromBackground(CloseResult close){
		close.done = true;
	}

	void Close() {
		// The callback runs before Destroy, which Unity defers to the end of the frame.
		if (OnClose != null) {
			OnClose();
		}
		Destroy(gameObject);
	}
}
