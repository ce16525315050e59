/*
 * Keeps villages in memory by name and loads them from JSON text assets under config/villages in
 * Resources, falling back to a server request. GetVillage looks in memory, then in the asset of
 * that name, then asks the server, and calls the callback directly in the first two cases. Saving
 * builds a village from the world, replaces any entry with the same name, and opens a mailto link
 * with the village's JSON as the body instead of writing a file. AddVillage keeps allVillages and
 * villageNames in step.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

public class VillageManager  
{
	static VillageManager _instance = null;
	
	const string saveFilePath = "/Resources/config/villages/";
	const string loadFilePath = "config/villages";

	public List<Village> allVillages;
	public List<string> villageNames;

	public VillageManager()
	{
		allVillages = new List<Village>();
		villageNames = new List<string>();
	}

	/// <summary>
	/// Replaces the shared instance with one filled from .txt files found through a relative path,
	/// so it depends on the working directory. Unlike GetAllVillagesInFiles, it does not catch
	/// parse errors here.
	/// </summary>
	public static VillageManager InitForTests()
    {
        _instance = new VillageManager();

        string[] files = System.IO.Directory.GetFiles("../../../Assets/Resources/config/villages", "*.txt"); // funky based on location of our nunit calls in main folder
        foreach (string fileName in files)
        {
            Logger.Debug("Loading village : " + fileName);
            string villageJson = System.IO.File.ReadAllText(fileName);
            Village villageToLoad = JsonWrapper.Deserialize<Village>(villageJson);
            _instance.AddVillage(villageToLoad);
        }

        return _instance;
    }

	/// <summary>
	/// The first call creates the instance. Village assets are preloaded only in editor mode;
	/// otherwise GetVillage loads them on demand.
	/// </summary>
	public static VillageManager GetInstance()
	{
		if(_instance == null)
		{
			_instance = new VillageManager();

			if(GameManager.instance.editorMode)
			{
				_instance.LoadAllVillages();
			}
		}

		return _instance;
	}

	/// <summary>
	/// Returns a fresh, fully loaded manager that is not stored as the shared instance.
	/// </summary>
	public static VillageManager InitFromLocalFiles()
	{
		VillageManager manager = new VillageManager();
		manager.LoadAllVillages();

		return manager;
	}

	public void LoadAllVillages()
	{
		Debug.Log("Loading all villages outright.");
		allVillages = GetAllVillagesInFiles();
		villageNames = new List<string>();
		foreach(Village village in allVillages)
		{
			villageNames.Add(village.name);
		}
	}

	static List<Village> GetAllVillagesInFiles()
	{
		List<Village> villages = new List<Village>();

		// Assets that fail to parse are logged and skipped.
		UnityEngine.Object[] files = Resources.LoadAll(loadFilePath, typeof(TextAsset));
		foreach (TextAsset asset in files)
		{
			try 
		    {
				string text = asset.text;
				Village newVillage = JsonWrapper.Deserialize<Village>(text);
				
				villages.Add(newVillage);
		    }
		    catch (Exception)
		    {
				Logger.ErrorCh("world", ErrorCode.ASSET_ERROR, "Error loading village " + asset.name);
		    }
		}

		return villages;
	}

	/// <summary>
	/// Returns null when the asset is missing or its JSON fails to parse. A missing asset surfaces
	/// as an exception on textAsset.text, which the catch logs.
	/// </summary>
	public static Village GetVillageInFile(string fileName)
	{
		// get the json as a text asset from the filename
		UnityEngine.Object asset = Resources.Load(loadFilePath + "/" + fileName, typeof(TextAsset));
		TextAsset textAsset = asset as TextAsset;

		Village village = null;

		try 
		{
			string text = textAsset.text;
			village = JsonWrapper.Deserialize<Village>(text);
		}
		catch (Exception)
		{
			Logger.LogCh("world", "Error loading village filename " + fileName);
		}

		return village;
	}

	public void GetVillage(string name, VillageCallback callback )
	{
		Village village = null;

		// find the village in memory
		foreach(Village iterVillage in allVillages)
		{
			if(iterVillage.name == name)
			{
				village = iterVillage;
				break;
			}
		}

		// if can't find a village in memory
		// go through the village json files on disk too
		if(village == null)
		{
			village = GetVillageInFile(name);

			if(village != null) // found the village, store it in memory.
			{
				AddVillage(village);
			}
		}

		// get the village from server
		if(village == null)
		{
			// Server path; with mocked comms the callback receives null.
			GetVillageFromServer(name, callback);
		}
		else
		{
			callback.Invoke(village);
		}

	}

	void GetVillageFromServer(string name, VillageCallback callback)
	{
        if (GameManager.instance.mockedComms == true)
        {
            callback(null);
        }
        else
        {
		    LoadingPanel.Show("", null, false);

		    // The command is given the callback; the success and error handlers here only hide the
		    // loading panel.
		    GetVillageCommand command = new GetVillageCommand(name, callback);
		    command.onSuccess += OnGetVillageSuccess;
		    command.onError += OnGetVillageError;
		    command.execute();
        }
	}

	public Village GetVillageInMemory(string name)
	{
		foreach(Village village in allVillages)
		{
			if(village.name == name)
			{
				return village;
			}
		}

		return null;
	}

	private void OnGetVillageError(BaseResp response)
	{
		LoadingPanel.Hide();
	}

	private void OnGetVillageSuccess(BaseResp response)
	{
		LoadingPanel.Hide();
	}
	
	public void SaveVillage(string name, GameWorld world)
	{
		Village village = new Village( name, world);

		AddVillage( village );
		SaveToLocalFile( village );
	}

	/// <summary>
	/// Replaces any entry with the same name, so names stay unique and the replaced village moves
	/// to the end of the list.
	/// </summary>
	void AddVillage(Village village)
	{
		Village villageToReplace = null;

		foreach(Village item in allVillages)
		{
			if(item.name == village.name)
			{
				villageToReplace = item;
			}
		}

		if(villageToReplace != null)
		{
			allVillages.Remove(villageToReplace);
			villageNames.Remove(villageToReplace.name);
		}

		allVillages.Add(village);
		villageNames.Add(village.name);
	}

	public void SaveToLocalFile(Village village )
	{
		string jsonText = JsonWrapper.Serialize(village, new JsonSettings(pretty: true));
				
		SaveToLocalFile(jsonText, village.name);
	}
	
	void SaveToLocalFile(string jsonText, string name )
	{
		string ePrefix = "tech@studio.example";
		string eSubject = "Village " + name;
		
		string mailto = 
			"mailto:"            + 
			ePrefix              + 
			"?"                               + 
			URLPart("subject=", eSubject)     + 
			URLPart("&body=", jsonText);      
		
		Application.OpenURL(mailto);
	}

	/// <summary>
	/// Returns nothing for an empty body, so its key is left out. EscapeURL encodes spaces as +,
	/// which is replaced with %20 for the mailto link.
	/// </summary>
	string URLPart(string prefix, string body) 
	{
		if (string.IsNullOrEmpty(body))
			return string.Empty;
		return prefix + WWW.EscapeURL(body).Replace("+", "%20");
	}
}
