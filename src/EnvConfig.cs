/*
 * Holds environment settings such as socket setup, analytics and store keys, signing values and
 * asset locations, and builds one instance from a text resource. CreateFromFile tries the
 * "envconfig.local" resource first, then "envconfig", and falls back to a default instance with a
 * warning when neither loads. TryLoad returns null both when the resource is missing and when
 * deserializing it throws, so the caller moves on to the next name either way.
 */
using System;
using com.torvinex.network;

public class EnvConfig
{
    public SocketConfiguration socket = new SocketConfiguration();
    public string deviceType = "Apple_Enterprise_Panda_Production";
    public string swrveKey = "YOUR_SWRVE_KEY";
    public int swrveGameId = 0;

    public string gcmSenderID = "YOUR_GCM_SENDER_ID";
    public string googlePlayAppID = "YOUR_GOOGLE_PLAY_APP_ID";
    public string googlePlayLicenceKey = "YOUR_GOOGLE_PLAY_LICENCE_KEY";

    public bool gameCenterEnabled;
    public bool googlePlayEnabled;

    public string tapjoyAppId;

    public string iPhoneBundleIdentifier;
    public string provisioningProfile;
    public string developmentTeam;
    public string pListMethod;
    public string codeSignIdentity;
    public string apsEnvironment;
    public string obbPath;

    public bool directPlay;
    public bool codeRequired;

    public string maintenanceConfig = "https://config.example/gateway/int.json";
    public string hostConfig = string.Empty;
    public string assetBundle = string.Empty;

    public string androidBackupKey = string.Empty;

    public string fyberAppID;
    public string fyberSecurityToken;

    public string serverGooglePlayClientId;

    public string streamedAssets = "siege-assets.example";

    static public EnvConfig CreateFromFile()
    {
        // The local resource is tried first so that, when present and readable, it wins over the
        // shared one.
        EnvConfig envConfig = TryLoad("envconfig.local");
        if (envConfig == null)
            envConfig = TryLoad("envconfig");
        if (envConfig == null)
        {
            // The fallback keeps the result non-null; this instance carries only the field
            // initializer values.
            envConfig = new EnvConfig();
            Logger.WarnCh("config", "Failed to load any envconfig");
        }

        return envConfig;
    }

    static private EnvConfig TryLoad(string name)
    {
        // Resources.Load returns null when no asset has this name, which skips deserializing and
        // yields null.
        UnityEngine.TextAsset asset = (UnityEngine.TextAsset)UnityEngine.Resources.Load(name);
        EnvConfig config = null;
        if (asset != null)
        {
            try
            {
                config = JsonWrapper.Deserialize<EnvConfig>(asset.text, true);
            }
            catch (Exception e)
            {
                // The exception is swallowed and only logged at debug level, so config stays null
                // and the next name is tried.
                Logger.DebugCh("config", e);
            }
        }
        return config;
    }
}
