/*
 * Fills one leaderboard row from a CombinedProfile and a rank through SetFriend; Start and Update
 * do nothing.
 */
using UnityEngine;

public class LeaderboardFriendItem : MonoBehaviour {

	public UILabel nameLabel;
	public UILabel trophiesLabel;
	public UILabel rankLabel;
	public PlayerLevelSymbol levelLabel;
	public DynamicImageSymbol friendImage;

	public LeaderboardMoreInfoButtonSymbol button;
	
	public UILabel clanNameLabel;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SetFriend(CombinedProfile profile, int rank)
	{
		nameLabel.text = profile.fullName;
		trophiesLabel.text = string.Empty + profile.honour;
		// Rank 0 leaves the label blank; any other rank is padded to at least two digits, so 7
		// shows as "07" and 123 as "123".
		if (rank != 0)
		{
			rankLabel.text = rank.ToString("00");
		}
		else 
		{
			rankLabel.text = string.Empty;
		}

			// The Facebook picture loads only when this feature flag is on; otherwise friendImage
			// keeps whatever it showed before.
			if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.ShowFacebookFriendImages))
			{
				string image_url = "http://graph.facebook.com/" + profile.fbId + "/picture?type=small";
                UnityEngine.Debug.Log("Setting friend image "+ image_url);
				friendImage.UpdateImageUrl(image_url);

			}

		// The button and level symbol are optional, but the text labels must be assigned.
		if(button != null){
			button.SetUser (profile.clide, profile.fullName);
		}
		
		clanNameLabel.text = profile.clanName;
		
		if(levelLabel != null){
			levelLabel.SetXpLevel (profile.level);
		}
	}

}
