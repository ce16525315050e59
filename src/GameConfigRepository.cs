/*
 * Loads, parses and saves the protobuf-serialised game config. Bytes come from the local config
 * file when it exists, otherwise from the bundled resource. ParseBytes deserialises them to a
 * GameConfigTo, which the create methods wrap in a GameConfig. Saving overwrites the local file,
 * so later local loads prefer it over the resource.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;
using com.torvinex.network;
using com.torvinex.panda.proto;
using System.Text;

public class GameConfigRepository {
	LocalFilePath localFilePath;
	
	public GameConfigRepository(LocalFilePath localFilePath) {
		this.localFilePath = localFilePath;
	}
	
	/// <summary>
	/// Uses the locally saved file if present, otherwise the bundled resource.
	/// </summary>
	public GameConfig CreateFromLocalFile() {
		GameConfig gameConfig = null;
		gameConfig = new GameConfig(ParseBytes(LoadBytes(localFilePath)));
		return gameConfig;
	}

	/// <summary>
	/// Always reads the bundled resource and ignores any saved local file.
	/// </summary>
	public GameConfig CreateFromResources() {
		GameConfig gameConfig = null;
		gameConfig = new GameConfig(ParseBytes(localFilePath.GetConfigFromResource()));
		return gameConfig;
	}

	public static byte[] LoadBytes(LocalFilePath localFilePath) {
		
		byte[] bytes = null;
		string localPath = localFilePath.GetLocalConfigFilePath();
		if (File.Exists(localPath)) {
			bytes = File.ReadAllBytes(localPath);
		} else {
			bytes = localFilePath.GetConfigFromResource();
		}
		return bytes;
	}

	private static void crash (int i = 0) {
		//Deep recursion until we cause a never ending recursion crash
		crash (i++);
	}

	public static GameConfigTo ParseBytes(byte[] bytes) {
		if(bytes != null)
		{
			// The ASCII marker written by SaveToLocalFile when corrupt is set leads into crash,
			// whose recursion has no exit.
			if (Encoding.ASCII.GetString (bytes) == "crash") {
				crash (0);
			}
			
			// Null bytes skip parsing and return null, which the create methods still pass to
			// GameConfig.
			ProtobufExternalizer ext = new ProtobufExternalizer(new PersistenceSerializer());
			return (GameConfigTo)((com.torvinex.network.Externalizer)ext).Parse<GameConfigTo>(bytes);
		}
		return null;
	}
			
	public void SaveToLocalFile(com.torvinex.panda.proto.GameConfigTo to, bool corrupt = false) {
		ProtobufExternalizer ext = new ProtobufExternalizer(new PersistenceSerializer());
		byte[] bytes = ((com.torvinex.network.Externalizer)ext).GetBytes<com.torvinex.panda.proto.GameConfigTo>(to);
		// Replaces the serialised config with the marker that ParseBytes recognises on the next
		// load.
		if (corrupt) {
			Debug.Log ("Corrupting game config");
			bytes = Encoding.ASCII.GetBytes ("crash");
		}
		SaveToLocalFile(bytes);
	}
	
	public void SaveToLocalFile(byte[] bytes) {
		try {
			string path = localFilePath.GetLocalConfigFilePath();
			// FileMode.Create truncates any existing file, so each save replaces the whole config.
			FileStream stream = File.Open(path, FileMode.Create);
			stream.Write(bytes, 0, bytes.Length);
			stream.Close();
			
			// Marks the saved config so it is excluded from device backup.
			NoBackupUtil.SetDoNotBackup(path);
			
		} catch (System.Exception x) {
			// Write errors are logged and not rethrown, so a failed save leaves the caller
			// running.
			Logger.ErrorCh("config", ErrorCode.SAVE_CONFIG_LOCALLY, "Error saving config to local file: " + x);
		}
	}
	
}
