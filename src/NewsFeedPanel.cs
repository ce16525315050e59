/*
 * Displays a list of news stories. Populate builds one thumbnail per story in a grid and shows the
 * first unseen story, or the first story if all have been seen. Showing a story activates the
 * template child whose object name equals the story's template id, marks the matching thumbnail
 * selected, and wires the template's close action to Close. For debug users it shows story details
 * and, for stories not valid for other users, cycles the title bar colour each frame as a preview
 * cue. Each frame also refreshes a server-time label.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class NewsFeedPanel : GameUiPanel
{
	public GameObject thumbnailTable;
	public List<NewsFeedTemplate> templates;
	
	List<NewsFeedStory> stories;
	List<NewsFeedThumbnailItem> thumbnails;

	public Action onClose;

	public UILabel DebugText;

	public bool previewMode;
	public Color? normalTitleColour;

	public UILabel GmtTimeLabel;
	
	/// <summary>
	/// The panel shows no stories until Populate is called on the returned component.
	/// </summary>
	public static NewsFeedPanel Show() {
		string path= "UI/NewsFeedPanel";
		GameUiPanel panel = RootUI.AddPanelToTopOfRoot(path, null);
		GameObject res = panel.gameObject;
		NewsFeedPanel nfp = res.GetComponent<NewsFeedPanel>();
		return nfp;
	}
	
	public void Start() {
	}
	
	public void Populate(List<NewsFeedStory> storyList) {
		stories = storyList;
		
		PopulateThumbnails();
		ShowFirstStory();
	}

	void PopulateThumbnails() {
		thumbnails = new List<NewsFeedThumbnailItem>();
		UIGrid grid = thumbnailTable.GetComponent<UIGrid>();
		
		GameObject thumbnailItem = ResourcesCache.Load("UI/NewsfeedItem") as GameObject;
		int count = 0;
		foreach(NewsFeedStory story in stories) {
			NewsFeedThumbnailItem item = NGUITools.AddChild(thumbnailTable, thumbnailItem).GetComponent<NewsFeedThumbnailItem>();
			item.Populate(story, new NewsFeedClickedCallback(OnThumbnailClicked));
			// Names are the index padded with zeroes, so the sorted grid, which orders children by
			// name, keeps the list order.
			item.name = StringUtils.PrefixZeroes(count, 3);
			count++;
			thumbnails.Add(item);
		}
		
		grid.sorted = true;
		grid.Reposition();
	}

	/// <summary>
	/// Clicking the story already shown does nothing.
	/// </summary>
	void OnThumbnailClicked(NewsFeedThumbnailItem item) {
		if (item.story != currentActiveStory) {
			ShowStory (item.story);
		}
	}

	private NewsFeedStory currentActiveStory;

	void ShowFirstStory() {
		bool showedUnseen = false;
		foreach(NewsFeedStory story in stories) {
			if (!NewsFeedHandler.GetInstance().HasSeenNewsStory(story.storyId)) {
				ShowStory(story);
				showedUnseen = true;
				break;
			}
		}
		
		if (!showedUnseen && stories.Count > 0) {
			ShowStory(stories[0]);
		}
	}
	
	public void ShowStory(NewsFeedStory story) {		
		bool foundMatch = false;
		
		templates.ForEach(delegate(NewsFeedTemplate t) {
			t.gameObject.SetActive(false);
		});
		
		foreach(NewsFeedTemplate template in templates) {
			bool isMatch = template.gameObject.name == story.templateId;
			template.gameObject.SetActive(isMatch);
			
			if (isMatch) {
				foundMatch = true;
				template.SetStory(story);
				// If several templates share the name, every one of them is activated and given
				// the story.
				template.closeCallback = Close;
				SetDebug(story);
			}
		}
		
		foreach(NewsFeedThumbnailItem item in thumbnails) {
			// currentActiveStory changes only when a thumbnail holds this story.
			if (item.story == story) {
				item.SetSelected(true);
				currentActiveStory = story;
			} else {
				item.SetSelected(false);
			}
		}
		
		if (!foundMatch) {
			Logger.WarnCh("NewsFeed", "Can't find template id: " + story.storyId);
		}
	}

	private void SetDebug(NewsFeedStory story) {
		if (GameManager.instance.profile.IsDebugUser()) {
			if (DebugText) {
				DebugText.gameObject.SetActive(true);
				string debugText = story.GetRefId();
				debugText += "\nState: " + story.status;
				debugText += "\n" + story.StartDate + " to\n" + story.EndDate;
				DebugText.text = debugText;
			}

			SetPreviewMode(!story.IsValidForNonDebugUser());
		} else {
			if (DebugText) {
				DebugText.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// onClose runs before destruction, and the this-check skips Destroy when the object is already
	/// gone.
	/// </summary>
	public void Close() {
		if (onClose != null) {
			onClose();
		}
		
		if (this) {
			GameObject.Destroy(gameObject);
		}
	}

	void WithTitleBar(Action<UILabel> action) {
		DialogPaneSymbol dialog = this.GetComponentInChildren<DialogPaneSymbol>();
		if (dialog != null && dialog.TitleBar != null)
		{
			action(dialog.TitleBar);
		}
	}

	/// <summary>
	/// Entering preview saves the title colour once; leaving restores it, falling back to white.
	/// The saved colour is kept afterwards, so later previews reuse the first one.
	/// </summary>
	void SetPreviewMode(bool newPreviewMode) {
		if (previewMode != newPreviewMode) {
			if (newPreviewMode) { 
				if (normalTitleColour == null) {
					WithTitleBar( (bar) => {
						this.normalTitleColour = bar.color;
					});
				}
			} else {
				if (normalTitleColour != null) {
					WithTitleBar( (bar) => {
						bar.color = this.normalTitleColour ?? Color.white;
					});
				}
			}

			previewMode = newPreviewMode;
		}
	}
	
	/// <summary>
	/// Each channel is 0.3 + 0.7·sin at its own rate, ranging from -0.4 to 1.0, so the title
	/// flickers through colours.
	/// </summary>
	void Update() {
		if (previewMode) {
			WithTitleBar( (bar) => {
				float timer = Time.time;
				float r = 0.3f + 0.7f * Mathf.Sin(timer * 1.3f);
				float g = 0.3f + 0.7f * Mathf.Sin(Time.time * 2.7f);
				float b = 0.3f + 0.7f * Mathf.Sin(Time.time * 4.1f);
				bar.color = new Color(r, g, b);
			});
		}

		UpdateTimeLabel();
	}

	void UpdateTimeLabel() {
		if (GmtTimeLabel != null) {
			DateTime now = ServerTime.GetInstance().GetCurrentTime();
			string formattedTime = DateUtils.GetFriendlyTimeString(now);
			this.GmtTimeLabel.text = Lang.GetString("gmtTime", new Dictionary<string, string>() { { "time", formattedTime} });
		}
	}
}
