/*
 * Collects identifiers for the current player and device into a dictionary and sends it as a
 * "user_fingerprint" analytics event, but only while the Userfingerprinting feature flag is on.
 * SendFingerPrint is the entry point. While no advertising id is cached, it asks AndroidIdentity
 * for one and sends from the reply handler, which stores the id and its limit flag in static
 * fields. Later calls send straight away with those cached values. LogFingerprint builds the same
 * dictionary for the debug log only.
 */
using System.Collections.Generic;
using System.Text;

public static class UserFingerPrintingUtils {
    /// <summary>
    /// Cached across calls; while it is null or empty, SendFingerPrint requests the id again
    /// instead of sending.
    /// </summary>
    private static string advertisingId = string.Empty;
    private static bool adTrackingLimited = false;
    
    public static void SendFingerPrint() {
        if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.Userfingerprinting)) {
            if (string.IsNullOrEmpty(advertisingId)) {
                 // Request Advertising Identifier
                RequestAdvertisingIdentifier();
            } else {
                ActuallySendFingerPrint();
            }
        } else {
            Logger.DebugCh("UserFingerPrinting", "User Fingerprinting is feature flag disabled.");
        }
    }
    
    private static void RequestAdvertisingIdentifier()
    {
        Logger.DebugCh("UserFingerPrinting", "Requesting advertising identifier...");
        
        // Subscribing before RequestAdvertisingId puts the handler in place even if the reply
        // arrives during that call.
        AndroidIdentity.GetInstance().OnRecieveAdvertisingId += OnRecieveAdvertisingId;
        AndroidIdentity.GetInstance().RequestAdvertisingId();
    }
    
    private static void OnRecieveAdvertisingId(string id, bool limited)
    {
        Logger.DebugCh("UserFingerPrinting", "Recieved advertising identifier '" + id + "' and " + (limited ? "ad tracking IS limited" : "ad tracking is NOT limited") + ".");
        
        advertisingId = id;
        adTrackingLimited = limited;
        
        // The handler detaches itself after the first reply, so each request ends with it removed.
        AndroidIdentity.GetInstance().OnRecieveAdvertisingId -= OnRecieveAdvertisingId;
        
        ActuallySendFingerPrint();
    }
    
    private static string GetClide()
    {
        string clide = null;
        if (GameManager.instance.profile != null) {
            clide = GameManager.instance.profile.clide;
        }
        return clide;
    }
    
    private static string GetGoogleId()
    {
        string googleId = null;
        GPGPlayerInfo playerInfo = PlayGameServices.getLocalPlayerInfo();
        if (playerInfo != null) {
            googleId = playerInfo.playerId;
        }
        return googleId;
    }
    
    private static string GetGameCentreId()
    {
        string gameCentreId = null;
        return gameCentreId;
    }
    
    private static string GetFacebookId()
    {
        string facebookId = null;
        if (GameManager.instance.facebookProfile != null) {            
            facebookId = GameManager.instance.facebookProfile.id;
        }
        return facebookId;
    }
    
    private static string GetDeviceToken()
    {
        string deviceToken = null;
        // The device token comes from UniqueDevice's own tracking check, separate from the cached
        // adTrackingLimited flag, and is null when that check fails.
        if (UniqueDevice.GetAdvertisingTrackingEnabled()) {
            deviceToken = UniqueDevice.GetAdvertisingId();
        }
        return deviceToken;
    }
    
    private static string GetAdvertisingId()
    {
        string advId = null;
        // When ad tracking is limited, the cached id is withheld and null is sent, while the
        // AdTrackingLimited entry still reports true.
        if (!adTrackingLimited) {
            advId = advertisingId;
        }
        return advId;
    }
    
    private static void ActuallySendFingerPrint() {
        // Entries may be null; only the three account ids pass through MakeSafeForJson.
        Dictionary<string, object> fingerPrint = new Dictionary<string, object>() {
            {"AdvertisingId", GetAdvertisingId()},
            {"AdTrackingLimited", adTrackingLimited},
            {"Cinta", UniqueDevice.GetCinta()},
            {"Clide", GetClide()},
            {"FacebookId", MakeSafeForJson(GetFacebookId())},
            {"GoogleId", MakeSafeForJson(GetGoogleId())},
            {"GameCentreId", MakeSafeForJson(GetGameCentreId())},
            {"DeviceToken", GetDeviceToken()},
        };
        
        Logger.DebugCh("UserFingerPrinting", "User Fingerprint " + JsonWrapper.Serialize(fingerPrint, new JsonSettings(true), true));

        Analytics.TrackEvent("user_fingerprint", fingerPrint);
    }

    /// <summary>
    /// Replaces every UTF-16 surrogate unit with '?', so one character outside the Basic
    /// Multilingual Plane becomes two marks: "A😀" turns into "A??". Null and empty strings come
    /// back unchanged.
    /// </summary>
    private static string MakeSafeForJson(string value)
    {
        if(!string.IsNullOrEmpty(value))
        {
            bool foundSurrogate = false;
            StringBuilder builder = new StringBuilder();

            foreach(char c in value)
            {
                if(char.IsSurrogate(c))
                {
                    builder.Append('?');
                    foundSurrogate = true;
                }
                else
                {
                    builder.Append(c);
                }
            }
            
            if (foundSurrogate)
            {
                Logger.WarnCh("UserFingerPrinting", "User Fingerprint would have contained surrogate characters, so they were replaced to make it safe.");
            }

            return builder.ToString();
        }

        return value;
    }

    /// <summary>
    /// Does not check the feature flag or request the id, so AdvertisingId stays empty until a
    /// SendFingerPrint reply has cached one.
    /// </summary>
    public static void LogFingerprint() {
        Dictionary<string, object> fingerPrint = new Dictionary<string, object>() {
            {"AdvertisingId", GetAdvertisingId()},
            {"AdTrackingLimited", adTrackingLimited},
            {"Cinta", UniqueDevice.GetCinta()},
            {"Clide", GetClide()},
            {"FacebookId", MakeSafeForJson(GetFacebookId())},
            {"GoogleId", MakeSafeForJson(GetGoogleId())},
            {"GameCentreId", MakeSafeForJson(GetGameCentreId())},
            {"DeviceToken", GetDeviceToken()},
        };
        
        Logger.DebugCh("UserFingerPrinting", "Debug Test User Fingerprint " + JsonWrapper.Serialize(fingerPrint, new JsonSettings(true), true));
    }
}
