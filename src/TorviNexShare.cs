/*
 * Picks a text-sharing implementation once, on first use. On Android it calls a static shareText
 * method of a native Java class through JNI, passing the current activity; on other platforms a
 * stub only logs the request. Each Android share refreshes the activity, loads the Java class if
 * it is not loaded yet, and attaches the thread before calling. Java errors are logged rather than
 * thrown.
 */
using UnityEngine;

public class TorviNexShare
{
	private static ITorviNexShare instance;
	
	public static ITorviNexShare Instance
	{
		get
		{
			if(instance == null)
			{
				// Chosen by runtime platform; every platform except Android gets the stub.
				switch(Application.platform)
				{
				case RuntimePlatform.Android:
					instance = new TorviNexShareAndroid();
					break;
				default:
					instance = new TorviNexShareStub();
					break;
				}
			}
			return instance;
		}
	}

	private class TorviNexShareAndroid : ITorviNexShare 
	{
		private AndroidJavaObject currentActivity;	
		private AndroidJavaObject nativeInterface;
		
		public TorviNexShareAndroid(): base()
		{
		}
		
		/// <summary>
		/// Reads the static currentActivity field of Unity's player class; it runs before each
		/// share so the latest activity is used.
		/// </summary>
		private void GetCurrentActivity()
		{
			try
			{
				AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");	
				currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
			}
			catch(AndroidJavaException ex)
			{
				Logger.Error(ErrorCode.UNITY_ERROR, "Couldn't get the AndroidJNI current actiity. Exception was: " + ex.Message);
			}
		}
		
		private void GetNativeInterface()
		{
			if(nativeInterface == null)
			{
				// Attaches the calling thread to the JVM before any Java class is touched.
				AndroidJNI.AttachCurrentThread();
				try
				{
	                // dynamically import this class
					nativeInterface = new AndroidJavaClass("com.torvinexgames.android.share.Sharing");
				}  
				catch (AndroidJavaException ex)
				{                                       
					Logger.Error(ErrorCode.UNITY_ERROR, "Couldn't get the AndroidJNI interface for Sharing. Exception was: " + ex.Message);
				}
			}
		}
		private void Init()
		{
			GetCurrentActivity();
			GetNativeInterface();
		}		
		public void ShareText(string message)
		{
			// Returns silently when not on Android or when either the activity or the Java class
			// could not be obtained.
			if(Application.platform == RuntimePlatform.Android)
			{
				Init();				
				if(nativeInterface != null && currentActivity != null)
				{
	                try
					{
						AndroidJNI.AttachCurrentThread();
						nativeInterface.CallStatic("shareText", currentActivity, message);
					}
					catch(AndroidJavaException ex)
					{
						Logger.Error(ErrorCode.UNITY_ERROR, "Couldn't call the TorviNexNative.shareText(message) method. Exception was: " + ex.Message);
					}
				}
			}
		}
		
		public void ShareText(string subject, string message)
		{
			if(Application.platform == RuntimePlatform.Android)
			{
				Init();
				if(nativeInterface != null && currentActivity != null)
				{
	                try
					{
						
						AndroidJNI.AttachCurrentThread();
						// This overload passes the subject as an extra argument to the same static
						// shareText method.
						nativeInterface.CallStatic("shareText", currentActivity, subject, message); 
					}
					catch(AndroidJavaException ex)
					{   					
						Logger.Error(ErrorCode.UNITY_ERROR, "Couldn't call the TorviNexNative.shareText(subject, message) method. Exception was: " + ex.Message);
					}				
				}
			}
		}
	}
	
	public class TorviNexShareStub : ITorviNexShare 
	{
		public TorviNexShareStub()
		{
		}
		
		public void ShareText(string message)
		{
			Debug.Log("TorviNexNativeStub.ShareText(\"" +  message + "\") - is a stub and this call has been ignored.");
		}
		
		public void ShareText(string subject, string message)
		{
			Debug.Log("TorviNexNativeStub.ShareText(\"" +  subject + "\", \"" + message + "\") - is a stub and this call has been ignored.");
		}
	}	
}
