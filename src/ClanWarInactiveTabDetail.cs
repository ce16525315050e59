/*
 * Fills an inactive clan war tab with the winning prize for the war type the config reports as
 * active, and shows the matching currency icon.
 */
using UnityEngine;
using com.torvinex.panda.proto;

public class ClanWarInactiveTabDetail : MonoBehaviour {
	public UILabel WinningPrizeLabel;
	public GameObject Diamonds;
	public GameObject Onyx;

	public virtual void Start() {
		DeclareTypeTO warType = GameManager.instance.gameConfig.CheckActiveWarTypeWhenNotInWar();
		
		if (WinningPrizeLabel) {
			Clan ClanData = GameManager.instance.profile.GetClan ();
			if(ClanData != null) {
				// Territory wars show a gas amount based on the clan's total castle level. Other
				// types show the configured resource for the clan's honour points, or a blank
				// label if there is none.
				if (warType == DeclareTypeTO.DTT_WAR_TERRITORY){
					int gasAmount = GameManager.instance.gameConfig.GetGasRewardForTerritoryWar (ClanData.TotalCastleLevel, 1);
					WinningPrizeLabel.text = ResourceTypesUtil.GetLocalizedResourceAmount (ResourceTypes.Gas, gasAmount);

				} else {
					InGameResource resource = GameManager.instance.gameConfig.GetRewardForClanWar (ClanData.GetClanHonourPoints (), 1);
					if (resource != null) {
						WinningPrizeLabel.text = ResourceTypesUtil.GetLocalizedResourceAmount (resource.type, resource.amount);
					} else {
						WinningPrizeLabel.text = string.Empty;
					}
				}
			} else {
				WinningPrizeLabel.text = string.Empty;
			}
		}

		// Diamonds show only for DTT_WAR and Onyx only for territory wars; any other type hides
		// both.
		if (Diamonds) {
			Diamonds.SetActive (warType==DeclareTypeTO.DTT_WAR);
		}
		if (Onyx) {
			Onyx.SetActive (warType==DeclareTypeTO.DTT_WAR_TERRITORY);
		}
	}
	
}
