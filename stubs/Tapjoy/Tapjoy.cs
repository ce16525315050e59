// Stand-in for the Tapjoy Unity SDK (TapjoyUnity.Tapjoy), offer wall and video ads: no Tapjoy server is reached,
// so a connect attempt ends in the connect-failure event and no offer is ever shown.
namespace TapjoyUnity
{
	public static class Tapjoy
	{
		public delegate void OnConnectSuccessHandler();
		public delegate void OnConnectFailureHandler();
		public delegate void OnVideoStartHandler();
		public delegate void OnVideoErrorHandler(string error);
		public delegate void OnVideoCompleteHandler();
		public delegate void OnViewDidOpenHandler(int viewType);
		public delegate void OnViewDidCloseHandler(int viewType);

		public static event OnConnectSuccessHandler OnConnectSuccess;
		public static event OnConnectFailureHandler OnConnectFailure;
		public static event OnVideoStartHandler OnVideoStart;
		public static event OnVideoErrorHandler OnVideoError;
		public static event OnVideoCompleteHandler OnVideoComplete;
		public static event OnViewDidOpenHandler OnViewDidOpen;
		public static event OnViewDidCloseHandler OnViewDidClose;

		public static bool IsConnected
		{
			get { return false; }
		}

		public static void Connect(string appId)
		{
			if (OnConnectFailure != null)
			{
				OnConnectFailure();
			}
		}

		public static void SetUserID(string userId)
		{
		}

		/// <summary>Never connected, so there is no offer wall to open.</summary>
		public static void ShowOffers()
		{
		}

		/// <summary>Never connected, so no balance arrives.</summary>
		public static void GetCurrencyBalance()
		{
		}
	}
}
