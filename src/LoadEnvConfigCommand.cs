/*
 * Reads the envconfig text asset from Resources and deserializes it as JSON into an EnvConfig. A
 * default EnvConfig is returned when the asset is missing or parsing throws.
 */
using System;
using UnityEngine;
using Pathfinding.Serialization.JsonFx;

public class LoadEnvConfigCommand
{
	EnvConfig localInfo;

	public LoadEnvConfigCommand()
	{}
	
	/**
	 * Loads the local env config json from resources
	 */
	public EnvConfig LoadConfig ()
	{
		// The result is also kept in localInfo.
		localInfo = LoadLocalEnvConfig();
		return localInfo;
	}
	
	private EnvConfig LoadLocalEnvConfig ()
	{
		TextAsset textAsset = (TextAsset)Resources.Load("envconfig");
		if (textAsset == null)
		{
			return new EnvConfig();
		}

		try {
			Logger.Log(textAsset.text);
			return JsonReader.Deserialize<EnvConfig>(textAsset.text);
		} catch (Exception) {
			Debug.LogError("failed to load env config");
			return new EnvConfig();
		}
	}

}
