/*
 * Fetches the news feed from the server, keeps the last copy as JSON in PlayerPrefs, and turns it
 * into displayable NewsFeedStory objects. The Serializable classes wrap the protocol transfer
 * objects so the feed can be written to and read from JSON: PopulateFromTO copies the nested macro
 * argument lists out, and GetTO rebuilds the transfer objects from them. GetNewsFeed queues
 * callbacks, InitializeNewsFeed loads the cache and asks the server with the cached version, and
 * OnGetNewsFeed replaces the cache only when the server sends a new feed or none was cached.
 * Stories are then filtered by status, time window, macro conditions and language, sorted, and
 * handed to the callbacks once all their images have loaded. A separate list of seen story ids is
 * persisted under another PlayerPrefs key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

/// <summary>
/// Ids of stories marked as seen, written by SaveSeenStories and read back by LoadSeenStories.
/// </summary>
internal class SerializableStoryList
{
    public List<string> stories;

    public SerializableStoryList()
    {
        stories = new List<string>();
    }
}

/// <summary>
/// Keeps a story item together with its call-to-action macro arguments as plain string lists, which
/// GetTO turns back into GameMacroTO objects on the item.
/// </summary>
internal class SerializableStoryItem
{
    public NewsFeedStoryItemTO item;
    public List<List<string>> macros;

    public SerializableStoryItem()
    {

    }

    public void PopulateFromTO(NewsFeedStoryItemTO to)
    {
        item = to;

        // A fresh list on each call, so repeated calls do not accumulate macros; macros whose
        // argument list is null are dropped.
        macros = new List<List<string>>();

        List<GameMacroTO> tos = to.callToActionMacro;
        if (tos != null)
        {
            foreach (var macro in tos)
            {
                List<string> list = macro.macroArguments;
                if (list != null)
                {
                    macros.Add(list);
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds the item's macros from the stored lists, replacing whatever the item held, with
    /// each GameMacroTO getting one list's strings. If either field is null, the item is returned
    /// unchanged, and it may be null.
    /// </summary>
    public NewsFeedStoryItemTO GetTO()
    {
        if (item != null && macros != null)
        {
            item.callToActionMacro.Clear();

            if (macros != null)
            {
                foreach (var argument in macros)
                {
                    GameMacroTO macro = new GameMacroTO();
					macro.macroArguments.Clear();
                    macro.macroArguments.AddRange(argument);
                    item.callToActionMacro.Add(macro);
                }
            }
        }

        return item;
    }
}

/// <summary>
/// Pairs a story with one SerializableStoryItem wrapper for each of its items, in the same order.
/// </summary>
internal class SerializableStory
{
    public NewsFeedStoryTO story;
    public List<SerializableStoryItem> items;

    public SerializableStory()
    {

    }

    public void PopulateFromTO(NewsFeedStoryTO to)
    {
        story = to;
        items = new List<SerializableStoryItem>();

        foreach (var item in to.items)
        {
            SerializableStoryItem serializableStoryItem = new SerializableStoryItem();
            serializableStoryItem.PopulateFromTO(item);
            items.Add(serializableStoryItem);
        }
    }

    /// <summary>
    /// Replaces the story's items with ones rebuilt from the wrappers and skips null wrappers. When
    /// either field is null, the story is returned unchanged.
    /// </summary>
    public NewsFeedStoryTO GetTO()
    {
        if (items != null && story != null)
        {
            story.items.Clear();
            if (items != null)
            {
                foreach (var item in items)
                {
                    if (item != null)
                    {
                        NewsFeedStoryItemTO itemTO = item.GetTO();
                        story.items.Add(itemTO);
                    }
                }
            }
        }

        return story;
    }
}

/// <summary>
/// Top-level cached form of the feed; version is the value PullNewsFeedFromServer sends to the
/// server.
/// </summary>
internal class SerializableNewsFeed
{
    public int version;
    public List<SerializableStory> stories;
    /// <summary>
    /// Assigned only by GetTO; it keeps its previous value when stories is null.
    /// </summary>
    public NewsFeedTO to;

    public SerializableNewsFeed()
    {
    }

    /// <summary>
    /// A null feed leaves stories empty and version unchanged, so GetTO then yields a feed with no
    /// stories.
    /// </summary>
    public void PopulateFromTO(NewsFeedTO to)
    {
        stories = new List<SerializableStory>();

        if (to != null)
        {
            version = to.version;
            foreach (var story in to.stories)
            {
                SerializableStory serializableStory = new SerializableStory();
                serializableStory.PopulateFromTO(story);
                stories.Add(serializableStory);
            }
        }
    }

    /// <summary>
    /// Builds a new NewsFeedTO on every call with each story converted in order. When stories is
    /// null, it returns whatever to held before, which is null on a fresh object.
    /// </summary>
    public NewsFeedTO GetTO()
    {
        if (stories != null)
        {
            to = new NewsFeedTO();
            to.version = version;
            List<NewsFeedStoryTO> list = new List<NewsFeedStoryTO>();

            foreach (var story in stories)
            {
                list.Add(story.GetTO());
            }

            to.stories.AddRange(list);
        }

        return to;
    }
}

public class NewsFeedHandler
{
    private const string NEWS_FEED_CACHE_PREF = "prefs.newsFeed.cached";
    private const string NEWS_FEED_SEEN_PREF = "prefs.newsFeed.storiesViewed";

    /// <summary>
    /// Null means not yet read; HasSeenNewsStory loads it on first use.
    /// </summary>
    private SerializableStoryList seenStories;

    private static NewsFeedHandler instance;
    private SerializableNewsFeed cachedNewsFeed;

    /// <summary>
    /// Filtered, sorted stories; null until ProcessFetchedNewsFeed first runs.
    /// </summary>
    private List<NewsFeedStory> stories;

    /// <summary>
    /// startedInitialising stops a second request while one is pending. finishedInitialising means
    /// stories can be handed out directly. Invalidate clears both so the next GetNewsFeed fetches
    /// again.
    /// </summary>
    private bool startedInitialising = false;
    private bool finishedInitialising = false;

    /// <summary>
    /// Multicast delegates that collect every caller who asked while a fetch was pending; both are
    /// cleared after either outcome fires.
    /// </summary>
    private NewsFeedFetchedCallback onFetchedCallback;
    private NewsFeedFailedCallback onFailedCallback;

    public NewsFeedHandler()
    {
    }

    public static NewsFeedHandler GetInstance()
    {
        if (instance == null)
        {
            instance = new NewsFeedHandler();
        }

        return instance;
    }


    /// <summary>
    /// When ready, calls fetchedCallback at once with the current stories. Otherwise, adds both
    /// callbacks to the pending sets and starts a fetch only if none is under way, so concurrent
    /// callers share one request.
    /// </summary>
    public void GetNewsFeed(NewsFeedFetchedCallback fetchedCallback, NewsFeedFailedCallback failedCallback)
    {
        if (finishedInitialising)
        {
            Logger.LogCh("NewsFeed", "News Feed Already Initialised");
            fetchedCallback(stories);
        }
        else
        {
            onFetchedCallback += fetchedCallback;
            onFailedCallback += failedCallback;

            if (!startedInitialising)
            {
                InitializeNewsFeed();
            }
            else
            {
                Logger.LogCh("NewsFeed", "News Feed already in the process of initialising");
            }
        }
    }

    /// <summary>
    /// Reads the cache first because PullNewsFeedFromServer sends its version; with no usable cache
    /// the version sent is 0.
    /// </summary>
    public void InitializeNewsFeed()
    {
        Logger.LogCh("NewsFeed", "Initialising news feed");
        startedInitialising = true;

        cachedNewsFeed = GetCachedNewsFeed();
        PullNewsFeedFromServer();
    }

    private void PullNewsFeedFromServer()
    {
        int currentVersion = 0;
        if (cachedNewsFeed != null)
        {
            currentVersion = cachedNewsFeed.version;
        }

        Logger.LogCh("NewsFeed", "Pulling news feed - current version: " + currentVersion);

        GetNewsFeedCommand command = new GetNewsFeedCommand(currentVersion);
        command.onSuccess = OnGetNewsFeed;
        command.onError = OnGetNewsFeedFail;
        command.execute();
    }

    /// <summary>
    /// Clears startedInitialising so the next GetNewsFeed starts a new request, notifies every
    /// pending failure callback, and drops both callback sets.
    /// </summary>
    private void OnGetNewsFeedFail(BaseResp response)
    {
        if (response != null)
        {
            Logger.WarnCh("NewsFeed", "News feed rpc failed: " + response.status + " " + response.errorCode + " " + response.errorMessage);

            startedInitialising = false;
            if (onFailedCallback != null)
            {
                onFailedCallback();
            }
            onFailedCallback = null;
            onFetchedCallback = null;
        }
    }

    private void OnGetNewsFeed(BaseResp response)
    {
        Logger.LogCh("NewsFeed", "Received news feed from server");

        RespGetNewsFeed getNewsFeedProto = response.respGetNewsFeed;
        // The payload replaces the cache only when it carries a feed and either flags it as new or
        // nothing was cached. Otherwise, the existing cache is used, which may be null.
        if (getNewsFeedProto != null && getNewsFeedProto.newsFeed != null && (getNewsFeedProto.newNewsFeedExists || cachedNewsFeed == null))
        {
            // deserialize the news feed
            PersistenceSerializer serializer = new PersistenceSerializer();

            cachedNewsFeed = new SerializableNewsFeed();
            // The feed arrives as serialized NewsFeedTO bytes. If the cast yields null,
            // PopulateFromTO still leaves an empty story list.
            cachedNewsFeed.PopulateFromTO(serializer.Deserialize(new System.IO.MemoryStream(getNewsFeedProto.newsFeed), null, typeof(NewsFeedTO)) as NewsFeedTO);

            Logger.DebugCh("NewsFeed", "Deserialized " + cachedNewsFeed.stories.Count + " articles");

            // Persisted before processing, so a later session sends this feed's version.
            CacheNewsFeed();
        }
        else
        {
            Logger.DebugCh("NewsFeed", "No new newsfeeds from server, using cached");
        }

        // Runs on both branches, so pending callers are served from the cache when the server
        // reports nothing new.
        ProcessFetchedNewsFeed();
    }

    /// <summary>
    /// Rebuilds stories from scratch, keeping each story that passes ShouldShowNewsFeed and has
    /// text in the selected language. Going through GetTO puts the stored macro lists back on the
    /// items.
    /// </summary>
    private void ProcessFetchedNewsFeed()
    {
        // Prepare the news feed stories for presentation
        stories = new List<NewsFeedStory>();
        if (cachedNewsFeed != null)
        {
            NewsFeedTO newsFeedTO = cachedNewsFeed.GetTO();
            if (newsFeedTO != null)
            {
                foreach (NewsFeedStoryTO story in newsFeedTO.stories)
                {
                    if (ShouldShowNewsFeed(story))
                    {
                        NewsFeedStory newsStory = new NewsFeedStory(story);
                        if (newsStory.ExistsInThisLanguage())
                        {
                            stories.Add(newsStory);
                        }
                    }
                }
            }
        }

        // sort with pinned at top
        stories.Sort(delegate(NewsFeedStory p1, NewsFeedStory p2)
        {
            // Ascending sortOrder puts pinned stories first because their publish time is scaled
            // by 0.1: a pinned story at 5000 sorts as 500, ahead of an unpinned one at 1000.
            return p1.sortOrder.CompareTo(p2.sortOrder);
        });

        Logger.LogCh("NewsFeed", "News feed: " + stories.Count + " valid stories");

        // The wait runs as a coroutine on the game's helper, so the callbacks fire on later frames
        // rather than inside this call.
        GameManager.instance.GetCoroutineHelper().StartCoroutine(WaitForStoryImages());
    }

    /// <summary>
    /// Polls once per frame until every story reports its images loaded. If startedInitialising has
    /// been cleared in the meantime, nothing is reported and the handler stays unfinished.
    /// </summary>
    private IEnumerator WaitForStoryImages()
    {
        Logger.LogCh("NewsFeed", "Downloading news feed images");

        while (!AllStoryImagesAreLoaded())
        {
            yield return null;
        }

        if (startedInitialising)
        {
            if (onFetchedCallback != null)
            {
                onFetchedCallback(stories);
            }
            onFetchedCallback = null;
            onFailedCallback = null;
            finishedInitialising = true;

            Logger.LogCh("NewsFeed", "Finished Downloading news feed images");
        }
    }

    /// <summary>
    /// Checks every story without stopping early; an empty list counts as loaded.
    /// </summary>
    private bool AllStoryImagesAreLoaded()
    {
        bool allLoaded = true;

        foreach (NewsFeedStory story in stories)
        {
            if (!story.HasLoadedImages())
            {
                allLoaded = false;
            }
        }

        return allLoaded;
    }

    /// <summary>
    /// Debug users see stories of any status. A start or end time of 0 means no limit; otherwise
    /// the story is hidden before startTime or after endTime, compared with server time. Non-empty
    /// macro conditions must then hold for the player's profile.
    /// </summary>
    private bool ShouldShowNewsFeed(NewsFeedStoryTO to)
    {
        bool showStory = to.status == NewsFeedStoryStatus.Active || GameManager.instance.profile.IsDebugUser();
        
        if(showStory)
        {
            long nowTimeStamp = ServerTime.GetInstance().GetCurrentTimeLong();
            
            if (to.startTime != 0 && nowTimeStamp < to.startTime)
            {
                showStory = false;
            }
            
            if (to.endTime != 0 && nowTimeStamp > to.endTime)
            {
                showStory = false;
            }
        }
        
        if (showStory)
        {
            string conditions = to.macroConditions;
            if (!string.IsNullOrEmpty(conditions) && !MacroCondition.Shared.TestMultiLineMacro(GameManager.instance.profile, conditions))
            {
                showStory = false;
            }
        }

        Logger.LogCh("NewsFeed", "Should show news feed: " + to.storyRef + " : " + showStory);
        return showStory;
    }

    /// <summary>
    /// Failures are only logged, so the in-memory feed is still used this session.
    /// </summary>
    private void CacheNewsFeed()
    {
        try
        {
            string jsonText = JsonWrapper.Serialize(cachedNewsFeed);
            PlayerPrefs.SetString(NEWS_FEED_CACHE_PREF, jsonText);
        }
        catch (Exception e)
        {
            Logger.ErrorCh("NewsFeed", ErrorCode.NEWS_FEED_ERROR, "Error caching news feed: " + e);
        }
    }

    /// <summary>
    /// Returns null when nothing is stored or the stored JSON cannot be parsed, which makes the
    /// next pull send version 0.
    /// </summary>
    private SerializableNewsFeed GetCachedNewsFeed()
    {
        string jsonText = PlayerPrefs.GetString(NEWS_FEED_CACHE_PREF, "");
        if (!string.IsNullOrEmpty(jsonText))
        {
            try
            {
                return JsonWrapper.Deserialize<SerializableNewsFeed>(jsonText);
            }
            catch (Exception e)
            {
                Logger.ErrorCh("NewsFeed", ErrorCode.NEWS_FEED_ERROR, "Error restoring cached news feeds: " + e);
            }
        }

        return null;
    }

    /// <summary>
    /// Builds nine local stories without the server. Stories 1-2, 3-4, 5-6 and 7-9 each get one of
    /// four templates, and publishTime is 1000 times the index. Story 4 is pinned, so it sorts
    /// first at 400, ahead of story 1 at 1000.
    /// </summary>
    public List<NewsFeedStory> GenerateTestStories()
    {
        var list = new List<NewsFeedStory>();
        for (int i = 1; i < 10; i++)
        {
            NewsFeedStoryTO storyTO = new NewsFeedStoryTO();
            if (i <= 2)
                storyTO.templateId = "SmallImageText";
            else if (i <= 4)
                storyTO.templateId = "SmallImageTextScroll";
            else if (i <= 6)
                storyTO.templateId = "LargeImageSmallText";
            else
                storyTO.templateId = "LargeImageSmallTextWithCTA";

            storyTO.publishTime = 1000 * i;
            if (i == 4)
                storyTO.pinned = true;

            NewsFeedStoryItemTO itemTO = new NewsFeedStoryItemTO();
            itemTO.bodyText = "Body text.... ";
            for (int l = 0; l < 10; l++)
            {
                itemTO.bodyText += "Body text " + i + " " + l + " ";
            }
            itemTO.headerText = "Header Text " + i;
            itemTO.callToActionButtonText = "Button Text " + i;
            itemTO.thumbnailText = "Thumbnail " + i;
            // Matching the selected locale makes ProcessTO count each test story as present in
            // this language.
            itemTO.languageCode = Lang.GetSelectedLocaleKey();
            storyTO.items.Add(itemTO);

            list.Add(new NewsFeedStory(storyTO));
        }


        // sort with pinned at top
        list.Sort(delegate(NewsFeedStory p1, NewsFeedStory p2)
        {
            return p1.sortOrder.CompareTo(p2.sortOrder);
        });

        return list;
    }

    /// <summary>
    /// Expects seenStories to be loaded already; SetSeenStory ensures this by calling
    /// HasSeenNewsStory first.
    /// </summary>
    private void SaveSeenStories()
    {
        string jsonText = JsonWrapper.Serialize(seenStories);
        PlayerPrefs.SetString(NEWS_FEED_SEEN_PREF, jsonText);
    }

    /// <summary>
    /// A missing, unparsable or null result leaves seenStories as a new empty list, so it is never
    /// null after this call.
    /// </summary>
    private void LoadSeenStories()
    {
        string jsonText = PlayerPrefs.GetString(NEWS_FEED_SEEN_PREF, "");
        if (!string.IsNullOrEmpty(jsonText))
        {
            try
            {
                seenStories = JsonWrapper.Deserialize<SerializableStoryList>(jsonText);
            }
            catch (Exception e)
            {
                Logger.ErrorCh("NewsFeed", ErrorCode.NEWS_FEED_ERROR, "Error restoring seen news feeds: " + e);
            }
        }

        if (seenStories == null)
        {
            seenStories = new SerializableStoryList();
        }
    }

    /// <summary>
    /// The first call loads the seen list from PlayerPrefs; matching is by exact id string.
    /// </summary>
    public bool HasSeenNewsStory(string storyId)
    {
        if (seenStories == null)
        {
            LoadSeenStories();
        }

        bool contains = seenStories.stories.Contains(storyId);
        return contains;
    }

    /// <summary>
    /// Adds the id at most once but saves on every call.
    /// </summary>
    public void SetSeenStory(string storyId)
    {
        if (!HasSeenNewsStory(storyId))
        {
            seenStories.stories.Add(storyId);
        }

        SaveSeenStories();
    }

    /// <summary>
    /// Counts stories from the last fetch whose id is not in the seen list.
    /// </summary>
    public int GetNumberOfUnreadStories()
    {
        int unreadStories = 0;

        foreach (NewsFeedStory story in stories)
        {
            if (!HasSeenNewsStory(story.storyId))
            {
                unreadStories++;
            }
        }

        return unreadStories;
    }

    /// <summary>
    /// Clears the flags only after a completed fetch and does nothing while one is pending. The
    /// stories list is kept until the next fetch rebuilds it.
    /// </summary>
    public void Invalidate()
    {
        if (finishedInitialising)
        {
            finishedInitialising = false;
            startedInitialising = false;
        }
    }

    /// <summary>
    /// Shows a panel with every story whose storyRef equals refId, without checking PopsUp or seen
    /// state. Returns null if the feed is not ready or nothing matches.
    /// </summary>
    public NewsFeedPanel ShowNewsFeedPanelWithRefId(string refId)
    {
        if (finishedInitialising)
        {
            List<NewsFeedStory> storiesToShow = new List<NewsFeedStory>();
            foreach (NewsFeedStory story in stories)
            {
                if (story.GetRefId() == refId)
                {
                    //force the popup to show.
                    storiesToShow.Add(story);
                }
            }

            if (storiesToShow.Count > 0)
            {
                NewsFeedPanel newsFeedPanel = NewsFeedPanel.Show();
                newsFeedPanel.Populate(storiesToShow);
                return newsFeedPanel;
            }
        }

        return null;
    }

}

/// <summary>
/// Presentation form of one NewsFeedStoryTO. It picks the item for the selected locale, fills gaps
/// from that item's inherited language, starts image downloads and computes sortOrder.
/// </summary>
public class NewsFeedStory
{
    public string headerText;
    public string bodyText;
    public string thumbnailText;
    public string callToActionButtonText;

    public string storyImageUrl { get; private set; }
    public string thumbnailImageUrl { get; private set; }
    public string buttonImageUrl { get; private set; }

    /// <summary>
    /// Argument arrays of each call-to-action macro, taken from the first item that supplies a
    /// non-empty macro list.
    /// </summary>
    public List<string[]> callToActionMacro;

    public double sortOrder;

    /// <summary>
    /// Image flags start false and are set by loader callbacks; ProcessTO sets all three true when
    /// the story has no text in the selected language.
    /// </summary>
    private bool storyImageLoaded = false;
    private bool thumbnailImageLoaded = false;
    private bool buttonImageLoaded = false;
    private bool existsForMyLanguage = false;

    private NewsFeedStoryTO _storyTo;

    public NewsFeedStory(NewsFeedStoryTO to)
    {
        _storyTo = to;

        ProcessTO();
        CalcSortOrder();
    }

    public NewsFeedStoryStatus status
    {
        get
        {
            return _storyTo != null ? _storyTo.status : NewsFeedStoryStatus.Invalid;
        }
    }

    /// <summary>
    /// A pinned story at 5000 becomes 500, so it sorts before an unpinned story at 1000 but after
    /// one at 400.
    /// </summary>
    private void CalcSortOrder()
    {
        sortOrder = _storyTo.publishTime;

        if (_storyTo.pinned)
        {
            sortOrder *= 0.1;
        }
    }

    /// <summary>
    /// An item in the selected locale counts only if it has body or header text. Each such item
    /// fills fields still empty and sets the inherit code, with the last such item's code winning.
    /// Items in that inherited language then fill whatever is still empty. Images are fetched only
    /// when the story exists in this language; otherwise the loaded flags are set, so waiting on
    /// this story ends at once.
    /// </summary>
    private void ProcessTO()
    {
        existsForMyLanguage = false;
        string newsFeedLanguageCode = Lang.GetSelectedLocaleKey();
        string newsFeedInheritLanguageCode = null;

        foreach (NewsFeedStoryItemTO item in _storyTo.items)
        {
            if (item == null)
            {
                Logger.WarnCh("NewsFeed", "Cached Story '" + _storyTo.id + "' failed to serialize correctly and so had null item.");
            }
            else if (item.languageCode == newsFeedLanguageCode)
            {
                if (!string.IsNullOrEmpty(item.bodyText) || !string.IsNullOrEmpty(item.headerText))
                {
                    PopulateDataFromStoryItem(item);
                    newsFeedInheritLanguageCode = item.inheritLanguageCode;
                    existsForMyLanguage = true;
                }
            }
        }

        if (newsFeedInheritLanguageCode != null)
        {
            // repopulate any of the news feed elements that 
            // don't exist in the selected language using 
            // the inherited language (probably english)
            foreach (NewsFeedStoryItemTO item in _storyTo.items)
            {
                if (item != null && item.languageCode == newsFeedInheritLanguageCode)
                {
                    PopulateDataFromStoryItem(item);
                }
            }
        }
        
        if(existsForMyLanguage == true)
        {
            CacheImages();
        }
        else
        {
            storyImageLoaded = true;
            thumbnailImageLoaded = true;
            buttonImageLoaded = true;
        }
    }

    private void CacheImages()
    {
        CacheImage(storyImageUrl, OnStoryImageLoaded);
        CacheImage(thumbnailImageUrl, OnThumbnailImageLoaded);
        CacheImage(buttonImageUrl, OnButtonImageLoaded);
    }

    /// <summary>
    /// A null or empty URL starts no load; HasLoadedImages also ignores empty URLs, so it never
    /// waits on them.
    /// </summary>
    private void CacheImage(string url, System.Action<string> onLoaded = null)
    {
        if (!string.IsNullOrEmpty(url))
        {
            CachedURLImageLoader.Instance.Load(url, onLoaded);
        }
    }

    private void OnStoryImageLoaded(string url)
    {
        storyImageLoaded = true;
    }

    private void OnThumbnailImageLoaded(string url)
    {
        thumbnailImageLoaded = true;
    }

    private void OnButtonImageLoaded(string url)
    {
        buttonImageLoaded = true;
    }

    /// <summary>
    /// Copies each field only if it is still empty and the item's value is non-null, so the first
    /// item to supply a value keeps it.
    /// </summary>
    private void PopulateDataFromStoryItem(NewsFeedStoryItemTO item)
    {
        if (string.IsNullOrEmpty(headerText) && item.headerText != null)
        {
            headerText = item.headerText;
        }

        if (string.IsNullOrEmpty(bodyText) && item.bodyText != null)
        {
            bodyText = item.bodyText;
        }

        if (string.IsNullOrEmpty(thumbnailText) && item.thumbnailText != null)
        {
            thumbnailText = item.thumbnailText;
        }

        if (string.IsNullOrEmpty(callToActionButtonText) && item.callToActionButtonText != null)
        {
            callToActionButtonText = item.callToActionButtonText;
        }

        if(callToActionMacro == null || callToActionMacro.Count == 0)
        {
            if (item.callToActionMacro != null)
            {
                callToActionMacro = new List<string[]>();
                foreach (GameMacroTO macro in item.callToActionMacro)
                {
                    callToActionMacro.Add(macro.macroArguments.ToArray());
                }
            }
        }

        if (string.IsNullOrEmpty(storyImageUrl) && item.storyImageUrl != null)
        {
            storyImageUrl = item.storyImageUrl;
        }

        if (string.IsNullOrEmpty(thumbnailImageUrl) && item.thumbnailImageUrl != null)
        {
            thumbnailImageUrl = item.thumbnailImageUrl;
        }

        if (string.IsNullOrEmpty(buttonImageUrl) && item.buttonImageUrl != null)
        {
            buttonImageUrl = item.buttonImageUrl;
        }
    }

    public string storyId
    {
        get
        {
            return _storyTo.id;
        }
    }

    public string templateId
    {
        get
        {
            return _storyTo.templateId;
        }
    }
    
    public bool isPinned
    {
        get
        {
            return _storyTo.pinned;
        } 
    }

	public bool PopsUp
	{
		get
		{
			return _storyTo.popup;
		}
	}

    /// <summary>
    /// Always empty.
    /// </summary>
    public string EventId
    {
        get
        {
            return "";
        }
    }

    /// <summary>
    /// 0 means no start time; other values are shown as the string form of the converted DateTime.
    /// </summary>
    public string StartDate
    {
        get
        {
            if (_storyTo.startTime == 0)
            {
                return "No start time";
            }
            return "" + DateUtils.UnixTimeStampToDateTime(_storyTo.startTime);
        }
    }

    public string EndDate
    {
        get
        {
            if (_storyTo.endTime == 0)
            {
                return "No end time";
            }
            return "" + DateUtils.UnixTimeStampToDateTime(_storyTo.endTime);
        }
    }

    /// <summary>
    /// Each image counts as done when its URL is empty or its load callback has fired.
    /// </summary>
    public bool HasLoadedImages()
    {
        return (string.IsNullOrEmpty(storyImageUrl) || storyImageLoaded) && 
            (string.IsNullOrEmpty(thumbnailImageUrl) || thumbnailImageLoaded) && 
            (string.IsNullOrEmpty(buttonImageUrl) || buttonImageLoaded);
    }

    /// <summary>
    /// Returns what the loader holds for the URL, or null when the story has no thumbnail URL.
    /// </summary>
    public Texture GetThumbnailTexture()
    {
        if (!string.IsNullOrEmpty(thumbnailImageUrl))
        {
            return CachedURLImageLoader.Instance.GetTexture(thumbnailImageUrl);
        }
        return null;
    }

    public Texture GetButtonTexture()
    {
        if (!string.IsNullOrEmpty(buttonImageUrl))
        {
            return CachedURLImageLoader.Instance.GetTexture(buttonImageUrl);
        }
        return null;
    }

    public Texture GetStoryTexture()
    {
        if(!string.IsNullOrEmpty(storyImageUrl))
        {
            return CachedURLImageLoader.Instance.GetTexture(storyImageUrl);
        }
        return null;
    }

    public bool ExistsInThisLanguage()
    {
        return existsForMyLanguage;
    }

    public string GetRefId()
    {
        return _storyTo.storyRef;
    }

    /// <summary>
    /// Uses the same status and time-window test as ShouldShowNewsFeed, but without the debug-user
    /// override or the macro conditions.
    /// </summary>
    public bool IsValidForNonDebugUser()
    {
        bool showStory = true;
        if (status != NewsFeedStoryStatus.Active)
        {
            showStory = false;
        }
        else
        {
            long nowTimeStamp = ServerTime.GetInstance().GetCurrentTimeLong();
            if (_storyTo.startTime != 0 && nowTimeStamp < _storyTo.startTime)
            {
                showStory = false;
            }

            if (_storyTo.endTime != 0 && nowTimeStamp > _storyTo.endTime)
            {
                showStory = false;
            }
        }

        return showStory;
    }
}
