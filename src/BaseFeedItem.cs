/*
 * Base for feed notification items: PopulateBaseNotification copies type, sequenced timestamp and
 * millisecond time from a NotificationTO, and InitBase attaches the profile and feed collection.
 * These fields feed the sort keys, duplicate checks and time-ago text. Subclasses override the
 * virtual hooks for processing, sidebar UI and canvas dialogs.
 */
using System;
using com.torvinex.panda.proto;
using UnityEngine;

public abstract class BaseFeedItem
{

	/// <summary>
	/// For digit characters this maps '0'↔'9' and '3'→'6', so ascending order of converted
	/// equal-length digit strings is descending order of the originals.
	/// </summary>
	private static Converter<char,char> reverseCharConverter = delegate (char ch)
	{
		return (char)(105 - ch);
	};
	/// <summary>
	/// TimestampMs is the only stored time; this property converts to and from it on each access.
	/// </summary>
	public DateTime Timestamp
	{
		get
		{
			return DateUtils.UnixTimeStampToDateTime (this.TimestampMs);
		}
		set
		{
			this.TimestampMs = DateUtils.DateTimeToUnixMSTimestamp (value);

		}
	}

	public UserProfile Profile
	{
		get ;
		private set ;
	}

	public FeedCollection Feeds
	{
		get;
		private set;
	}
	public event Action OnItemRemoved ;


	public NotificationType notificationType ;
	public string sequencedTimestamp;

	public long TimestampMs;

	public bool IsLoginPhase;

	protected BaseFeedItem ()
	{
	}

	public void InitBase(UserProfile profile, FeedCollection feeds)
	{
		this.Profile = profile;
		this.Feeds = feeds;
	}

	public virtual bool Process (bool isHistoric)
	{
		return true;
	}

	public string sortableString
	{
		get
		{
			// Falls back to the millisecond time as decimal digits when no sequenced timestamp was
			// set.
			return sequencedTimestamp != null ? sequencedTimestamp : TimestampMs.ToString();
		}
	}

	public string reverseSortableString
	{
		get
		{
			var arr = Array.ConvertAll( sortableString.ToCharArray(),  reverseCharConverter);

			return new string(arr);

		}
	}

	public virtual bool isDuplicate(BaseFeedItem other)
	{
		// Items without a non-empty sequenced timestamp on both sides are never duplicates, even
		// with equal times.
		return !string.IsNullOrEmpty(sequencedTimestamp) && !string.IsNullOrEmpty(other.sequencedTimestamp) && this.notificationType == other.notificationType && this.sequencedTimestamp == other.sequencedTimestamp;
	}

	public virtual GameObject CreateSideBarUi(GameObject parentUi)
	{
		return null;
	}

	public virtual bool ShouldQueueForCanvasDialog(bool isHistoric)
	{
		return false;
	}

	public virtual void ShowCanvasDialog()
	{
	}

	public void PopulateBaseNotification(NotificationTO to)
	{
		this.sequencedTimestamp = to.sequencedTimestamp;
		this.notificationType = to.notificationType;
		this.TimestampMs = to.timestamp;
	}

	protected GameObject CreateFeedItemView(GameObject parentUi, string prefabName)
	{
		GameObject activityViewTemplate = ResourcesCache.Load(prefabName) as GameObject;
		GameObject go = NGUITools.AddChild(parentUi, activityViewTemplate);
		// Assumes the prefab carries a BaseFeedItemView component, which is bound to this item.
		BaseFeedItemView biv = go.GetComponent<BaseFeedItemView>();
		biv.SetFeedItem(this);
		return go;
	}

	public virtual bool CountsTowardsRooster()
	{
		return false;
	}

	public string CreateTimeAgoString()
	{
		System.TimeSpan diff = ServerTime.GetInstance().GetCurrentTime().Subtract(Timestamp);
		// Items one minute old or less, or timestamped ahead of server time, get a single space
		// instead.
		if(diff.TotalMinutes > 1)
		{
			return DateUtils.CreateTimeAgoString (diff);
		}

		
		return " ";
	}

	public void FireOnRemoved()
	{
		if(OnItemRemoved != null)
		{
			OnItemRemoved();	
		}
	}

}
