/*
 * Switches the client's language by sending a SET_LANGUAGE_CONFIG request, stores the returned
 * locale on disk and exposes it through LoadedLocale. The static helpers load a locale by key,
 * first from the file that SaveLocale writes under the persistent data path and then from a
 * TextAsset bundled in Resources. Offline, HandleMocked builds a placeholder locale and sends it
 * through the same success path, so that placeholder is also saved to disk.
 */
using System.IO;
using com.torvinex.panda.proto;
using com.torvinex.network;
using UnityEngine;

public class SetLanguageCommand : RpcCommand
{
    /// <summary>
    /// Set only in onResponseSuccess, after any save has run; it is null until a response arrives,
    /// and stays null if the response held no locale.
    /// </summary>
    public LocaleTO LoadedLocale { get; private set; }
    private string localeKey;

    public SetLanguageCommand(string localeKey)
    {
        this.localeKey = localeKey;
    }

    public override BaseReq buildReq()
    {
        ReqSetLocaleConfig reqSetLocaleConfig = new ReqSetLocaleConfig();
        reqSetLocaleConfig.localeKey = localeKey;
        return new BaseReq {type = ReqRepType.SET_LANGUAGE_CONFIG, reqSetLocaleConfig = reqSetLocaleConfig};
    }

    #region method handling offline mode

    /// <summary>
    /// Builds the response in memory instead of calling the server, then hands it to
    /// onResponseSuccess so that the offline locale is saved and published exactly like a real one.
    /// </summary>
    protected override void HandleMocked()
    {
        BaseResp resp = new BaseResp();
        RespSetLocaleConfig respSetLocaleConfig = new RespSetLocaleConfig();
        LocaleTO locale = respSetLocaleConfig.localeConfig = new LocaleTO();
        locale.localeKey = localeKey;
        locale.name = "Offline " + localeKey;
        // The offline locale carries only a key, a display name and version "0"; it has no
        // messages.
        locale.version = "0";

        resp.respSetLocaleConfig = respSetLocaleConfig;
        onResponseSuccess(resp);
    }

    protected override void onResponseSuccess(BaseResp response)
    {
        RespSetLocaleConfig respSetLocaleConfig = response.respSetLocaleConfig;
        LocaleTO locale = respSetLocaleConfig.localeConfig;
        // A response without a locale config skips the save, and LoadedLocale is then set to null.
        if (locale != null)
        {
            SaveLocale(locale);
        }

        LoadedLocale = locale;
        // The base handler runs only after the locale is on disk and LoadedLocale is set, so any
        // code it triggers sees the new locale.
        base.onResponseSuccess(response);
    }

    #endregion

    #region static methods loading locale messages 

    /// <summary>
    /// Saves the locale.
    /// </summary>
    /// <param name="to">To.</param>
    public static void SaveLocale(LocaleTO to)
    {
        ProtobufExternalizer exter = new ProtobufExternalizer(new PersistenceSerializer());
        byte[] bytes = exter.GetBytes<LocaleTO>(to);
        // The file name is the locale's own key, so saving the same key again overwrites the
        // earlier file.
        File.WriteAllBytes(GetSavedFilePath(to.localeKey), bytes);
    }

    /// <summary>
    /// Loads the locale by key.
    /// </summary>
    /// <returns>The locale by key.</returns>
    /// <param name="key">Key.</param>
    public static LocaleTO LoadLocaleByKey(string key)
    {
        // The saved file wins over the bundled asset. For key "en" the file
        // "<persistentDataPath>/en" is tried first, and only if it is absent is Resources asset
        // "config/en" loaded.
        string path = GetSavedFilePath(key);
        byte[] bytes = null;

        if (File.Exists(path))
        {
            bytes = File.ReadAllBytes(path);
        }
        else
        {
            TextAsset locale = Resources.Load(GetResourcePath(key), typeof(TextAsset)) as TextAsset;

            if (locale)
            {
                bytes = locale.bytes;
            }
        }

        // Returns null when neither the file nor the asset exists. Both sources are parsed with
        // the same externalizer, so they must share one format.
        if (bytes != null)
        {
            ProtobufExternalizer exter = new ProtobufExternalizer(new PersistenceSerializer());
            return exter.Parse<LocaleTO>(bytes);
        }

        return null;
    }

    /// <summary>
    /// Gets the saved file path.
    /// </summary>
    /// <returns>The saved file path.</returns>
    /// <param name="langKey">Lang key.</param>
    public static string GetSavedFilePath(string langKey)
    {
        // Only a "/" separator is added, so a key holding path characters changes where the file
        // goes.
        return Application.persistentDataPath + "/" + langKey;
    }

    /// <summary>
    /// Gets the path of the resource in the build
    /// </summary>
    /// <returns>The resource path.</returns>
    /// <param name="langKey">Lang key.</param>
    public static string GetResourcePath(string langKey)
    {
        // Resources.Load paths are relative to a Resources folder and have no extension.
        return "config/" + langKey;
    }

    #endregion
}
