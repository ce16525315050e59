/*
 * Renders one news story into the header, body, image and an optional call-to-action button. Each
 * time a story is shown, it records the story as seen and tracks a view analytics event. The
 * button routes its click by name to ButtonClicked, which closes the feed through closeCallback
 * and runs the story's macro.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class NewsFeedTemplate : MonoBehaviour
{	
	public Action closeCallback;
	NewsFeedStory story;

	public UILabel header;
	public UILabel body;
	public UIImageWithPathSymbol image;
	public SimpleButtonSymbol callToActionButton;
	public GameObject loadingIndicator;
	public UIDraggablePanel scrollPanel;

	public void SetStory(NewsFeedStory newsStory) {
		if (loadingIndicator) {
			loadingIndicator.SetActive(false);
		}

		story = newsStory;
		if (header != null) {
			this.header.text = story.headerText;
		}

		if (this.scrollPanel != null) {
			this.scrollPanel.ResetPosition();
		}

		if (body != null) {
			this.body.text = story.bodyText;
		}

		if (this.scrollPanel != null) {
			this.scrollPanel.ResetPosition();
		}

		image.SetPath(story.storyImageUrl);
		
		if(callToActionButton != null) {
			callToActionButton.SetText(story.callToActionButtonText, localise: false);
			// The button is visible only when the story has a macro, and only then can a click run
			// one.
			callToActionButton.gameObject.SetActive(story.callToActionMacro != null);
			
			this.callToActionButton.ButtonClickTarget = this.gameObject;
			this.callToActionButton.ButtonClickFunctionName = "ButtonClicked";
		}
		
		NewsFeedHandler.GetInstance().SetSeenStory(story.storyId);

		Analytics.TrackEvent(Analytics.VIEW_NEWS_STORY, new Dictionary<string, object> () { {"item_id", newsStory.storyId}});
	}
	
	void ButtonClicked() {
		Analytics.TrackEvent(Analytics.CLICK_NEWS_STORY, new Dictionary<string, object> () { {Analytics.STORY_ID, story.storyId}});

		// closeCallback runs before the macro, so the feed closes first; each macro entry's parts
		// are logged before it runs.
		if (story.callToActionMacro != null) {				
			if (closeCallback != null) {
				closeCallback();
			}
			
			foreach(string[] str in story.callToActionMacro) {
				foreach(string part in str) {
					Debug.Log("Macro: " + part);
				}
				Debug.Log ("End");
			}

			GameManager.instance.Triggers.RunMacro(story.callToActionMacro);
		}
	}
}
