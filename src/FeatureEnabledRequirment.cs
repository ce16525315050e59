/*
 * Checks server feature flags and shows a localized notice dialog when a feature is off. With
 * mocked communications, every feature counts as available.
 */
using com.torvinex.network;

public class FeatureEnabledRequirment
{
	public FeatureEnabledRequirment()
	{
	}

	public static bool IsAvailable(com.torvinex.panda.proto.Features feature)
	{
		RequestManager requestManager = GameManager.instance.getRequestManager();
		// This branch only logs the error and does not stop the check. Here mockedComms is false,
		// so the result below is false.
		if (requestManager == null && !GameManager.instance.mockedComms)
		{
			Logger.Error(ErrorCode.FEATURE_FLAGS, new object[]
			{
				"Server feature flags are being used by '" + feature + "' before the request manager has been created. They will always be ENABLED at this point."
			});
		}
		return (requestManager != null && requestManager.IsFeatureAvailable(feature)) || GameManager.instance.mockedComms;
	}

	public static bool CheckAndShowDialog(com.torvinex.panda.proto.Features feature)
	{
		if (FeatureEnabledRequirment.IsAvailable(feature))
		{
			return false;
		}
		// Tries the feature-specific text first and falls back to the generic FeatureDisabled
		// string when it is null or empty. Returning true means the feature is off and the dialog
		// was shown.
		string @string = Lang.GetString("FeatureDisabled" + feature, string.Empty, true);
		if (string.IsNullOrEmpty(@string))
		{
			@string = Lang.GetString("FeatureDisabled", (string)null, true);
		}
		BasicDialog.Show(@string, Lang.GetString("CONTINUE", (string)null, true), null, true);
		return true;
	}
}
