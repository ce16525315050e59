using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shop entry that plays a Tapjoy video in return for premium currency, so the cost label shows the
/// payout rather than a price.
/// </summary>
public class ShopItemTapJoy : ShopItem
{
	public UIImageWithPathSymbol ImageWithPath;
	public CurrencyLabelSymbol CurrencyLabel;
	
	private TapJoyDirectAdContent DirectContentHandler;
	
	// flag to prevent multiple requests to the ad handler
	private bool adInProgress = false;
	
	
	override public void Refresh()
	{
		int rewardPremium = GameManager.instance.gameConfig.globalSettings.tapJoyVideoPayout;
		int videoCap = GameManager.instance.gameConfig.globalSettings.tapJoyVideoCap;
		
		// set the cost amount on the CurrencyLabel
		CurrencyLabel.SetCost(new Cost(rewardPremium, ResourceTypes.Premium));
		
		// update text
		// description
		{
			Dictionary<string,string> replacements = new Dictionary<string,string>();
			replacements.Add("videoCap", videoCap.ToString());
			label.text = Lang.GetString("TAPJOY_VIDEO_DESC", replacements);
		}
		
		// banner
		SetCrossBannerTexts(Lang.GetString("TAPJOY_BANNER"), 0);
		
		// buy button text
		buyButton.SetText(Lang.GetString("TAPJOY_WATCH_VIDEO"), false);
		
		// update buy button
		buyButton.HideCurrencyIcon();
		buyButton._CostLabel.gameObject.SetActive(true);
	}
	
	
	override public void OnClick()
	{
		// can't request while another request is running
		if (!adInProgress)
		{
			// Set before the handler lookup so repeated taps are ignored. It is cleared only when
			// no handler is found or when OnFinished fires, so the item stays locked until then.
			adInProgress = true;
			
			// The handler is cached after the first successful lookup. While it is still null, the
			// lookup is retried on every click.
			if (DirectContentHandler == null)
			{
				// get tapjoy interface via gameservice
				TapjoyGameService tjGameService = GameServiceManager.GetService<TapjoyGameService>();
				
				if (tjGameService != null)
				{
					TapjoyInterface tj = tjGameService.Interface;
					
					// get direct ad handler from tjinterface instance
					if (tj != null)
					{
						DirectContentHandler = tj.directAdContent;
					}
				}
			}
			
			if (DirectContentHandler != null)
			{
				// clear next screen navigation info so there is no
				// previous screen to return to
				GameManager.instance.AppInitializer.TransitionManager.ToBamboo();
				
				Logger.InfoCh("Tapjoy", "Requesting advert");
				
				// sub to catch tapjoy's ad complete event
				DirectContentHandler.OnFinished += OnFinishedWithAdvert;
				
				// request the advert
				DirectContentHandler.RequestAdvert();
			}
			else
			{
				// reset flag
				adInProgress = false;
			}
		}
	}
	
	
	private void OnFinishedWithAdvert(TapJoyDirectAdContent.VideoErrorState errorState)
	{
		// reset flag
		adInProgress = false;
		
		// OnClick subscribes once per request, so removing the handler here keeps later requests
		// from calling it more than once.
		if (DirectContentHandler != null)
		{
			// unsub from ad complete event
			DirectContentHandler.OnFinished -= OnFinishedWithAdvert;
		}
		
		// complete transition
	    GameManager.instance.AppInitializer.TransitionManager.TransitionOut();
		
		Logger.InfoCh("Tapjoy", "Shop Item knows we're finished with advert");
		
		// show error if appropriate
		ShowErrorDialog(errorState);
	}
	
	/// <summary>
	/// NO_ERROR shows nothing. Any state not listed below falls back to the generic error text.
	/// </summary>
	public void ShowErrorDialog(TapJoyDirectAdContent.VideoErrorState errorState)
    {
		// only process error messages
        if (errorState != TapJoyDirectAdContent.VideoErrorState.NO_ERROR)
        {
			// set generic error
			string titleKeyString = "TAPJOY_ERROR_GENERIC";
			
			// set specific error if applicable
			switch (errorState)
			{
			case TapJoyDirectAdContent.VideoErrorState.NO_VIDEOS_AVAILABLE:
				titleKeyString = "TAPJOY_ERROR_NO_VIDEOS_AVAILABLE";
				break;
				
			case TapJoyDirectAdContent.VideoErrorState.UNITY_EDITOR:
				titleKeyString = "TAPJOY_ERROR_UNITY";
				break;
			
			case TapJoyDirectAdContent.VideoErrorState.CONTENT_FAILED_TO_DOWNLOAD:
				titleKeyString = "TAPJOY_ERROR_DOWNLOADING_VIDEO";
				break;
			
			default:
				break;
			}
			
			// show error
            BasicDialog.Show(Lang.GetString(titleKeyString));
        }
    }
}
