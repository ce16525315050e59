/*
 * One clickable thumbnail in the news list: Populate stores its story and click callback and loads
 * the thumbnail image and text, and OnClick passes the item back to that callback.
 */
using UnityEngine;

public class NewsFeedThumbnailItem : MonoBehaviour
{
	public GameObject loadingSpinner;
	
	public UIImageWithPathSymbol image;
	public UILabel label;
	public NewsFeedStory  story;
	
	NewsFeedClickedCallback callback;
	
	public GameObject selectedIcon;
	
	public void Populate(NewsFeedStory sty, NewsFeedClickedCallback cb) {
		if (loadingSpinner) {
			loadingSpinner.SetActive(false);
		}
		this.story = sty;
		this.callback = cb;
		
		UpdateBackgroundAndLabel();
	}

	void UpdateBackgroundAndLabel () {
		image.gameObject.SetActive(true);
		image.SetPath(story.thumbnailImageUrl);

		// A null thumbnailText leaves an empty label.
		if (story.thumbnailText != null)
		{
			label.text = story.thumbnailText;
		}
		else
		{
			label.text = string.Empty;
		}
	}

	public void SetSelected(bool selected) {
		if (selectedIcon != null) {
			selectedIcon.SetActive(selected);
		}
	}
	
	void OnClick() {
		if (callback != null) {
			callback(this);	
		}
	}
}
