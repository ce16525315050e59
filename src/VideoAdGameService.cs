/*
 * Wraps the Unity Ads API as a game service. Initialize picks the Android or iOS id from the
 * global settings and starts ads with test mode off. PlayVideoAdvert shows an ad only when one is
 * ready. HandleShowResult turns each outcome into a log line and an analytics event, and only a
 * finished view raises VideoWatched.
 */
using UnityEngine;
using com.torvinex.panda.proto;
using System;
using UnityEngine.Advertisements;

/**
 * Video ads
 */ 
public class VideoAdGameService : IGameService
{
	/// <summary>
	/// Passed straight to Advertisement.Initialize; false asks for live ads rather than test ads.
	/// </summary>
	private const bool TestMode = false;

	public VideoAdGameService ()
	{	}

	
	public event Action VideoWatched;

	//-------------------------------------------------

	public bool AdvertsAvailable
	{
		get { return Advertisement.IsReady(); }
	}

	//-------------------------------------------------

	public void Initialize()
	{
		GameConfig config = GameManager.instance.gameConfig;
		GlobalSettings settings = config.globalSettings;
		bool platformAndroid = Application.platform == RuntimePlatform.Android;
		// Every platform other than Android, the editor included, uses the iOS id.
		string placeId = platformAndroid ? settings.unityAdsAndroid : settings.unityAdsIos;
		Advertisement.Initialize (placeId, TestMode);
		Logger.DebugCh ("Video", "Initialize ", placeId);
	}

	//-------------------------------------------------

	public void PostInitialize ()
	{
	}

	//-------------------------------------------------

	public void PlayVideoAdvert ()
	{
		// When no ad is ready only a log line is written: no result callback runs and VideoWatched
		// is not raised.
		if (Advertisement.IsReady()) {
			Logger.DebugCh ("Video", "Play video");
			var options = new ShowOptions{ resultCallback = HandleShowResult };
			Advertisement.Show (options);
		} else {
			Logger.DebugCh ("Video", "No Adverts available");
		}
	}

	//-------------------------------------------------

	private void HandleShowResult (ShowResult result)
	{
		if (result == ShowResult.Finished) {
			Logger.DebugCh ("Video", "CLOSE_FINISHED");
			Analytics.TrackEvent ("Video.VideoWatched");

			// An event with no subscribers is null, so invoking it unchecked would throw.
			if (VideoWatched != null) {
				VideoWatched ();
			}

		} else if (result == ShowResult.Skipped) {
			Logger.DebugCh ("Video", "CLOSE_ABORTED");
			Analytics.TrackEvent ("Video.VideoCancel");
		} else if (result == ShowResult.Failed) {
			Logger.DebugCh ("Video", "ERROR");
			Analytics.TrackEvent ("Video.VideoError");
		}
	}
}
