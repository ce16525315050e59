// Stand-in for Firebase Cloud Messaging for Unity (Firebase.Messaging.FirebaseMessaging, TokenReceivedEventArgs):
// the device is never registered with Firebase, so no token arrives.
using System;

namespace Firebase.Messaging
{
	public static class FirebaseMessaging
	{
		public static event EventHandler<TokenReceivedEventArgs> TokenReceived;
	}

	public class TokenReceivedEventArgs : EventArgs
	{
		public string Token { get; private set; }

		public TokenReceivedEventArgs(string token)
		{
			Token = token;
		}
	}
}
