/*
 * Draws one progress bar per clan war rival, all scaled against a shared maximum. AddToParent
 * instantiates the prefab under a parent, stores the war and draws it without animation.
 * UpdateTrophies can be called again later to redraw.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

public class ClanWarScoresElement : MonoBehaviour {
	public ClanWar clanWar;
	public List<ProgressBarPlaceholder> progressBars;

	public static ClanWarScoresElement AddToParent(GameObject parent, ClanWar war) {
		GameObject element = NGUITools.AddChild(parent, Resources.Load("UI/ClanWarScoresElement", typeof(GameObject)) as GameObject);
		ClanWarScoresElement scoreElement = element.GetComponent<ClanWarScoresElement> ();
		scoreElement.clanWar = war;
		scoreElement.UpdateTrophies (false);
		return scoreElement;
	}

	public void UpdateTrophies(bool animated) {
		int greatestScore = 0;
		foreach (ClanWarRivalTO rival in clanWar.Rivals) {
			if (rival.warPoints > greatestScore) {
				greatestScore = rival.warPoints;
			}
		}

		// The scale is the highest rival score, raised to the configured floor. With scores 30 and
		// 80 and a floor of 100, the bars show 30/100 and 80/100.
		int clanWarBarMinPoints = GameManager.instance.gameConfig.globalSettings.clanWarBarMinPoints;
		if (greatestScore < clanWarBarMinPoints) {
			greatestScore = clanWarBarMinPoints;
		}

		int index = 0;
		foreach (ProgressBarPlaceholder bar in progressBars) {
			if (clanWar.Rivals.Count > index) {
				bar.gameObject.SetActive(true);
				ClanWarRivalTO rival = clanWar.Rivals[index];
				bar.SetName(rival.clanName);
				bar.bar.ShowCap = false;
				bar.SetValue(rival.warPoints, greatestScore, animated);
			} else {
				bar.gameObject.SetActive(false);
			}
			++index;
		}
	}

	void Start () {
	}

	private void OnOKClicked() {

	}
}
