// Stand-in for the Tapjoy Unity SDK (TapjoyUnity.TJPlacement, TJActionRequest): no ad is ever ready. A content
// request ends in the request-failure event; content shown anyway is dismissed at once, not watched.
namespace TapjoyUnity
{
	public class TJPlacement
	{
		public delegate void OnRequestSuccessHandler(TJPlacement placement);
		public delegate void OnRequestFailureHandler(TJPlacement placement, string error);
		public delegate void OnContentReadyHandler(TJPlacement placement);
		public delegate void OnContentShowHandler(TJPlacement placement);
		public delegate void OnContentDismissHandler(TJPlacement placement);

		public static event OnRequestSuccessHandler OnRequestSuccess;
		public static event OnRequestFailureHandler OnRequestFailure;
		public static event OnContentReadyHandler OnContentReady;
		public static event OnContentShowHandler OnContentShow;
		public static event OnContentDismissHandler OnContentDismiss;

		private readonly string placementName;

		private TJPlacement(string placementName)
		{
			this.placementName = placementName;
		}

		public static TJPlacement CreatePlacement(string placementName)
		{
			return new TJPlacement(placementName);
		}

		public void RequestContent()
		{
			if (OnRequestFailure != null)
			{
				OnRequestFailure(this, "Tapjoy is not connected; no content for placement " + placementName);
			}
		}

		public void ShowContent()
		{
			if (OnContentDismiss != null)
			{
				OnContentDismiss(this);
			}
		}

		public bool IsContentAvailable()
		{
			return false;
		}

		public bool IsContentReady()
		{
			return false;
		}
	}

	public class TJActionRequest
	{
	}
}
