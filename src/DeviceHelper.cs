using UnityEngine;

/// <summary>
/// Device helper.
/// </summary>
public class DeviceHelper 
{
	private const string CLASS = "com.torvinex.unity3d.Helper"; 

	/// <summary>
	/// Gets the country code for the device
	/// </summary>
	/// <returns>The country code.</returns>
	public string GetCountryCode()
	{
		// Attaches the calling thread to the Java VM so the static JNI call can run.
		AndroidJNI.AttachCurrentThread();
		AndroidJavaClass helper = new AndroidJavaClass(CLASS);
		return helper.CallStatic<string>("getCountryCode");
	}
}
