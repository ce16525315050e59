/*
 * Shows one player leaderboard entry: isPlayer turns on the highlighted sub item and hides the
 * regular one, or the reverse, and only the active one gets the profile.
 */
using UnityEngine;

public class LeaderboardItem : MonoBehaviour 
{
	public LeaderboardSubItem highlightItem;
	public LeaderboardSubItem regularItem;
	
	void Start () {
		
	}
	
	void Update () {
		
	}
	
	public void SetProfile(UserProfile profile, int rank, string clanName, bool isPlayer) {
		if (isPlayer) {
			highlightItem.gameObject.SetActive(true);
			regularItem.gameObject.SetActive(false);
			highlightItem.SetProfile(profile, rank, clanName);
		} else {
			regularItem.gameObject.SetActive(true);
			highlightItem.gameObject.SetActive(false);
			regularItem.SetProfile(profile, rank, clanName);
		}
	}
}
