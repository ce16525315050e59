/*
 * Coordinates rewarded video gacha. The constructor copies the cap settings from config. Init
 * subscribes to the video ad service when the feature is enabled and sends an A/B group analytics
 * event. AreThereAnyVideosToWatch needs a service, a ready ad and room under the cap. A finished
 * view records the time and runs the reward claim command. PlayVideo uses the service field
 * directly, so it relies on Init having found the service.
 */
using UnityEngine;
using com.torvinex.panda.proto;
using System.Collections.Generic;

/**
 * Video gacha functionality
 */ 
public class VideoGachaManager {
	VideoAdGameService videoAdGameService;
	VideoGachaCap VideoCap;
	GameConfig config;

	//-------------------------------------------------

	public VideoGachaManager ()
	{
		config = GameManager.instance.gameConfig;
		VideoCap = new VideoGachaCap ();
		// Without videoGacha config the cap keeps zero videos, so no video ever counts as
		// watchable.
		if(config.videoGacha != null)
		{
			VideoCap.AmountOfVideos = config.videoGacha.amountOfVideos;
			VideoCap.OverPeriodOfHour = config.videoGacha.overPeriodOfHours;
		}
	}

	//-------------------------------------------------

	public void Init ()
	{
		// The analytics event below is sent whether or not video gacha is enabled.
		if (config.IsVideoGachaEnabled()) {
			videoAdGameService = GameServiceManager.GetService<VideoAdGameService> ();
			if (videoAdGameService != null) {
				videoAdGameService.VideoWatched += VideoWatchedHandler;
			}
		}

		string eventId = "Video.ABGroup";
		var groupnames = new Dictionary<string, object> ();
		groupnames.Add ("group", config.globalSettings.fyberABGroup);
		groupnames.Add ("attributes", "swrve.test_latched." +config.globalSettings.fyberABGroup);
	
		Analytics.TrackEvent (eventId, groupnames);
	}

	//-------------------------------------------------

	public void DisplayDialog()
	{
		VideoGachaTemplate template = config.videoGacha;
		if (template != null) {
			VideoGachaAdvertPanel.Create (config.videoGacha);
		}
	}

	//-------------------------------------------------

	public void PlayVideo()
	{
		videoAdGameService.PlayVideoAdvert ();
	}

	//-------------------------------------------------

	public bool AreThereAnyVideosToWatch ()
	{
		return videoAdGameService != null && videoAdGameService.AdvertsAvailable && VideoCap.CanUserViewMoreVideos ();
	}

	//-------------------------------------------------

	public void EnableVideos (bool enable)
	{
		if (enable) {
			// Runs the ad startup step before Init, which then looks the service up.
			InitializeGameServiceStartupStep.VideoAds ();
			Init ();
		} else if(videoAdGameService != null) {
			// Dropping the reference makes AreThereAnyVideosToWatch return false until videos are
			// enabled again.
			videoAdGameService.VideoWatched -= VideoWatchedHandler;
			videoAdGameService = null;
		}
	}

	//-------------------------------------------------

	private void VideoWatchedHandler ()
	{
		// The view is counted against the cap before the reward command runs.
		VideoCap.RecordVideoWatched ();

		ClaimVideoAdRewardCommand claimResult = new ClaimVideoAdRewardCommand();
		claimResult.execute();
	}
}
