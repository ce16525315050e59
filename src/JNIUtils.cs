/*
 * Treats an Android Java wrapper as null when the reference is null or wraps a zero native
 * pointer, and logs what it saw.
 */
using System;
using UnityEngine;

public static class JNIUtils
{
	public static bool IsNull(AndroidJavaObject javaObject)
	{
		Logger.LogCh("DeepLinking", "Object = " + ((javaObject == null) ? "null" : (string.Empty + javaObject.GetRawObject())));
		return javaObject == null || javaObject.GetRawObject() == IntPtr.Zero;
	}
}
