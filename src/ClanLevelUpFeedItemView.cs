/*
 * Shows a clan level-up entry: the localized level text with a trailing newline. It then refreshes
 * the time label and resizes the background to fit.
 */
using System.Collections.Generic;
using UnityEngine;

public class ClanLevelUpFeedItemView : BaseFeedItemView 
{	
	
	public FeedClanLevelUpItem FeedClanLevelUpItem { get { return FeedItem as FeedClanLevelUpItem; }}

	public UILabel Label;
	
	public override void SetFeedItem(BaseFeedItem feedItem)
	{
		isTimestampInBottom = false;
		base.SetFeedItem(feedItem);

		string levelUpText = Lang.GetString("AllianceLeveledUp",
			new Dictionary<string, string>{{ "level", FeedClanLevelUpItem.Level.ToString()}}) + "\n";
		
		Label.text = levelUpText;
		
		Update ();
		UpdateSize();
	}
}
