// Stand-in for the Fyber (SponsorPay) Unity plugin (SponsorPay.SponsorPayPlugin), rewarded video offers: no offer is
// ever available, and a video started anyway ends as closed before it was watched.
using System;
using System.Collections.Generic;

namespace SponsorPay
{
	public class SponsorPayPlugin
	{
		private const string CLOSE_ABORTED = "CLOSE_ABORTED";

		public event Action<string> OnNativeExceptionReceived;
		public event Action<bool> OnBrandEngageRequestResponseReceived;
		public event Action<string> OnBrandEngageRequestErrorReceived;
		public event Action<string> OnBrandEngageResultReceived;

		private readonly Dictionary<string, string> parameters = new Dictionary<string, string>();

		public void Start(string appId, string userId, string securityToken)
		{
		}

		public void AddParameters(Dictionary<string, string> customParameters)
		{
			foreach (KeyValuePair<string, string> parameter in customParameters)
			{
				parameters[parameter.Key] = parameter.Value;
			}
		}

		/// <summary>No video is ever shown, so there is no notification to show either.</summary>
		public void ShowBrandEngageRewardNotification(bool showNotification)
		{
		}

		public void ShowVCSNotifications(bool showNotification)
		{
		}

		/// <summary>The stand-in writes no log of its own.</summary>
		public void EnableLogging(bool shouldEnableLogging)
		{
		}

		public void RequestBrandEngageOffers(string currencyName, bool queryVCS)
		{
			if (OnBrandEngageRequestResponseReceived != null)
			{
				OnBrandEngageRequestResponseReceived(false);
			}
		}

		public void StartBrandEngage()
		{
			if (OnBrandEngageResultReceived != null)
			{
				OnBrandEngageResultReceived(CLOSE_ABORTED);
			}
		}
	}
}
