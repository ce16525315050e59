/// <summary>
/// Shows one Facebook friend as a row that UpdateFriend fills from a CombinedProfile: name,
/// GameObject name, a small Facebook picture built from the friend's Facebook id when friendImage
/// is set, XP level when level is set, honour as trophy text and a visit label. A click runs
/// OnClickedFriend, which sends an app invite to that Facebook id when the friend has no clide and
/// otherwise starts a visit to the clide.
/// </summary>
public class FriendItem : UnityEngine.MonoBehaviour {
	public UILabel nameLabel;
	public UILabel trophyLabel;
	public UILabel btnLabel;
	
	public DynamicImageSymbol friendImage;
	public PlayerLevelSymbol level;
	
	private string facebookId;
    private string clide;
    
    public string GetFacebookId()
    {
        return facebookId;
    }
    
    private void OnClickedFriend()
	{
        UnityEngine.Debug.Log("clicked on friend");
        
        if (clide == null)
        {
            InviteFriend();
        }
        else
        {
            GameManager.instance.startVisit(clide, null);
        }
	}

	private void InviteFriend()
	{
		string message = "You've been invited";
		string[] facebookIds = new string[]{facebookId};
		string title = "Panda!";
		FacebookHandler.GetInstance().SendAppInvite(title, message, facebookIds);
	}

	public void UpdateFriend(CombinedProfile friend)
	{
	
		facebookId = friend.fbId;
		
		nameLabel.text = friend.fullName;
        gameObject.transform.name = "friend_" + friend.fullName;
        
		if (friendImage)
		{
			UnityEngine.Debug.Log("Updating with http://graph.facebook.com/"+friend.fbId+"/picture?type=small");
			friendImage.UpdateImageUrl("http://graph.facebook.com/"+friend.fbId+"/picture?type=small");
		}

		if (level != null)
		{
			level.SetXpLevel(friend.level);
		}

        clide = friend.clide;
        
		trophyLabel.text = friend.honour + string.Empty ;
		btnLabel.text = Lang.GetString("FacebookFriendVisit");
	}
}
