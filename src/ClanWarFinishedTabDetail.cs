/*
 * Shows a finished clan war: a win or loss title for the player's clan, and a fresh scores element
 * that replaces whatever the placeholder held before.
 */
using UnityEngine;
using com.torvinex.panda.proto;

public class ClanWarFinishedTabDetail : ClanWarInactiveTabDetail {
	public UILabel TitleLabel;
	public GameObject progressPlaceholder;

	public void SetClanWar(ClanWar war) {
		Clan playerClan = GameManager.instance.profile.GetClan();
		TitleLabel.text = war.IsClanWinner (playerClan.GetName ()) ? 
			Lang.GetString ("ClanWarFinishedTabResultWin") :
			Lang.GetString ("ClanWarFinishedTabResultLost");
		UIUtils.RemoveAllChildren (progressPlaceholder);
		ClanWarScoresElement.AddToParent (progressPlaceholder, war);
	}
	
	void Update() {
	}
}
