/*
 * Displays one feed entry. It holds the item, rewrites its relative-time label from Update about
 * every 20 seconds, and resizes its background sprites to fit its content. On removal it destroys
 * itself and then calls OnRemoved. Subclasses override SetFeedItem to fill their labels and may
 * set isTimestampInBottom before calling UpdateSize.
 */
using UnityEngine;

public class BaseFeedItemView : MonoBehaviour 
{
	public BaseFeedItem FeedItem;
	public FeedItemRemoveCallback OnRemoved;
	public GameObject Background;
	public GameObject Background2;
	public UILabel TimeLabel;
	public int ResizeBuffer;
	private GameObject backgroundToUse;
	protected bool isTimestampInBottom;

	/// <summary>
	/// Starts below zero so the first Update writes the time label at once; after that it counts
	/// down from TimeUpdateFreq seconds between rewrites.
	/// </summary>
	private float timeToUpdateTime = -1;
	private const float TimeUpdateFreq = 20f;

	public virtual void SetFeedItem(BaseFeedItem feedItem)
	{
		this.FeedItem = feedItem;
	}

	public void SetIndex(int index)
	{		
		if(Background2)
		{
			// Alternating rows: index 0, 2, 4 show Background2 and index 1, 3 show Background.
			// Without Background2 nothing is toggled.
			bool oddIndex = ((index & 1) == 0);
			Background2.SetActive(oddIndex);
			Background.SetActive(!oddIndex);
		}
	}

	public virtual void Update()
	{	
		if(this.timeToUpdateTime <= 0)
		{
			this.timeToUpdateTime = TimeUpdateFreq;

			if(FeedItem != null && this.TimeLabel != null)
			{
				this.TimeLabel.text = FeedItem.CreateTimeAgoString();
			}
		}
		else
		{
			this.timeToUpdateTime -= Time.deltaTime;
		}
	}

	public virtual void UpdateSize()
	{
		if(this.Background != null || this.Background2 != null)
		{
			// Determining size of the whole feed item
			Vector3 newSize = NGUIMath.CalculateRelativeWidgetBounds(this.gameObject.transform).size;

			// TimeLabel must be assigned whenever isTimestampInBottom is set. For example, content
			// 80 high puts the label at y = -80, and the height grows by the label's y scale.
			if(this.isTimestampInBottom)
			{
				// Shifting the position of the time label since it's at the bottom
				var timeLabelTr = this.TimeLabel.transform;
				Vector3 timeLabelPos = timeLabelTr.localPosition;
				timeLabelPos.y = -newSize.y;
				timeLabelTr.localPosition = timeLabelPos;

				// Compensating for the size of the time label
				newSize.y += timeLabelTr.localScale.y;
			}

			// The buffer is added only when the measured height exceeds a current background
			// height. For example, 120 against 100 with ResizeBuffer 10 gives 130.
			if((Background != null && newSize.y > Background.transform.localScale.y) ||
			   (Background2 != null && newSize.y > Background2.transform.localScale.y))
			{
				newSize.y += this.ResizeBuffer;
			}

			if(this.Background != null)
			{
				this.Background.transform.localScale = newSize;
			}

			if(this.Background2 != null)
			{
				this.Background2.transform.localScale = newSize;
			}
		}
	}

	public void RemoveFromFeed(bool animated = false)
	{
		// Unity's overloaded bool is false for a destroyed component, so a repeat removal returns
		// here.
		if(!this)
		{
			return;
		}

		if(animated)
		{
			this.RemoveFromFeedNow();
		}
		else
		{
			this.RemoveFromFeedNow();
		}
	}

	private void RemoveFromFeedNow()
	{
		// Destroy takes effect at the end of the frame, so the object is deactivated first to hide
		// it now. The callback still receives this view.
		this.gameObject.SetActive(false);
		Destroy(this.gameObject);
		if(OnRemoved != null) 
		{
			OnRemoved(this);
		}
	}
}
