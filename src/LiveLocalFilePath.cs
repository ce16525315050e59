using UnityEngine;

/// <summary>
/// There are two sub classes which provide direct data access.
/// 'Live' access loads the file off the actual underlying filesystem.
/// 'Mock' access loads the files from a pre-determined directory; these files can then be edited by designers at build time.
/// </summary>
public class LiveLocalFilePath : LocalFilePath
{
    public const string RES_CONFIG_FILE_PATH = "config/gameConfig";
    public const string STORED_CONFIG_FILE_PATH = "gameConfig";

    public string GetLocalConfigFilePath()
    {
        return Application.persistentDataPath + "/" + STORED_CONFIG_FILE_PATH;
    }

    public byte[] GetConfigFromResource()
    {
        TextAsset loadValue = (TextAsset)Resources.Load(RES_CONFIG_FILE_PATH, typeof(TextAsset));
        if (loadValue != null)
        {
            return loadValue.bytes;
        }
        else
        {
            // An empty array means the resource is missing; callers should check the length rather
            // than expect null.
            return new byte[0];
        }
    }
}
