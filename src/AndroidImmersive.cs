using UnityEngine;

/// <summary>
/// Class for force enabling immersive mode on supported Android devices.
/// </summary>
public static class AndroidImmersive {
    // Native Java interface handle
    private static AndroidJavaObject nativeInterface;
    
    /// <summary>
    /// Enables the immersive mode in the activity containing the current Unity View.
    /// </summary>
    public static void EnableImmersive()
    {
        // The JNI thread attach comes before any Java call so that calls made from this thread
        // reach the JVM.
        Logger.Debug("Enabling immersive mode.");
        AndroidJNI.AttachCurrentThread();
        // The Java class handle is looked up once and cached. After a failed lookup it stays null,
        // so the lookup is tried again on the next call.
        if (nativeInterface == null)
	    {
		    try
		    {
                Logger.Debug("Getting native interface to Immersive.");
                nativeInterface = new AndroidJavaClass("com.drarara.android.immersive.Immersive");
		    }
            catch (AndroidJavaException e)
		    {
		        // Couldn't get native interface
                Logger.Error(ErrorCode.UNITY_ERROR, "Couldn't get the AndroidJNI interface for Android-Immersive. Exception was: " + e.Message);
            }
	    }

        if (nativeInterface != null)
        {
            try
            {
                Logger.Debug("Calling Immersive.enableImmersiveMode().");
                nativeInterface.CallStatic("enableImmersiveMode");
            }
            catch (AndroidJavaException e)
            {
                // Couldn't call native interface
                Logger.Error(ErrorCode.UNITY_ERROR, "Couldn't call the Immersive.enableImmersiveMode() method. Exception was: " + e.Message);
            }
        }
    }
}
