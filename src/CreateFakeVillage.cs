/*
 * Creates a fake player on a development server in two chained HTTP steps run as coroutines.
 * `execute()` posts a JSON identity request for the lowercased user name to port 8020. When that
 * succeeds, the returned clide is passed to the private `execute(clide)`. That step renumbers the
 * world's buildings, serializes the world with protobuf and posts it to port 8024, with the clide,
 * name, trophies and clan name in the query string. `OnFinished` fires only when both requests
 * succeed. Either failure logs an error and shows a toast instead.
 */
using UnityEngine;
using System.Collections;
using System.Text;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using com.torvinex.network;
using System;

internal class CreateFakeVillage
{
	public delegate void OnCreateFinished();
	
	public event OnCreateFinished OnFinished;
	
	WorldTO worldTO;
	/// <summary>
	/// These defaults are always replaced by the constructor.
	/// </summary>
	string server = "localhost";
	string fakeUserName = "fakeUser";
	int trophies = 100;
	string clanname = string.Empty;
	
	public CreateFakeVillage(string server, WorldTO worldTO, string fakeUserName, int trophies, string clanname)
	{
		this.worldTO = worldTO;
		this.fakeUserName = fakeUserName;
		this.trophies = trophies;
		this.server = server;
		this.clanname = clanname;
	}
	
	public void execute()
	{
		// Lowercasing here makes the identity request and the fake player URL use the same name.
		fakeUserName = fakeUserName.ToLower();
		
		//First create the User Identity
		string body = "{{\"clide\":\"-1\",\"fullName\":\"{0}\",\"fbUserID\":null,\"gameCenterID\":null,\"username\":\"{1}\"}}";
		
		string json = string.Format(body, fakeUserName, fakeUserName);
		
		byte[] jsonBytes = Encoding.UTF8.GetBytes(json);
		Dictionary<string, string> headers;
		headers = new Dictionary<string, string> { {"Content-Type", "application/json; charset=utf-8"}};
		
		string url = "http://"+server+":8020/v1/useridentity/getorcreate/username";
		
		Debug.Log("Posting to: "+ url);
		var www = new WWW(url, jsonBytes, headers);
		
		GameManager.instance.GetCoroutineHelper().StartCoroutine(createUserIdentity(www));
	}
	
	void execute(string clide)
	{
		Debug.Log("Buildings "+worldTO.buildings.Count);
		

		// Building ids are rewritten in place on the passed `WorldTO` as 0 to n-1, and
		// `nextItemId` is set to n. For example, three buildings get ids 0, 1 and 2, with
		// `nextItemId` 3.
		int index = 0;
		foreach (var build in worldTO.buildings)
		{
			build.id = index;
			index++;
		}

		worldTO.nextItemId = index;

        PersistenceSerializer serializer = new PersistenceSerializer();
        Externalizer protobufExternalizer = new ProtobufExternalizer( serializer );

		byte[] worldBytes = protobufExternalizer.GetBytes<WorldTO>(worldTO);
		Dictionary<string, string> headers;
		headers = new Dictionary<string, string> { {"Content-Type", "application/x-protobuf"}};
		
		string url = "http://"+server+":8024/v1/fakeplayer?clide="+clide+"&username="+fakeUserName+"&trophies="+trophies+"&clanname="+clanname;
		
		Debug.Log("Posting to: "+ url);
		var www = new WWW(url, worldBytes, headers);
		
		GameManager.instance.GetCoroutineHelper().StartCoroutine(createWorld(www));
	}
	
	IEnumerator createUserIdentity(WWW www)
	{
		yield return www;
		
		// check for errors
		if (www.error == null)
		{
			Debug.Log("WWW Ok!: " + www.text);
			var output = JsonWrapper.Deserialize<Dictionary<string, object>>(www.text, true);
			
			// The clide from the JSON reply is what links the second request to the created
			// identity.
			var clide = (string)output["clide"];
			
			Debug.Log("Created clide: " + clide);
			

			this.execute(clide);
		}
		else
		{
			// On failure the chain stops here: no world is posted and `OnFinished` is not raised.
			Logger.Error(ErrorCode.WWW_ERROR, "WWW Error: " + www.error);
			AlertToast.AddToRootUI("Failed to create user identity "+www.error);
		}
	}
	
	IEnumerator createWorld(WWW www)
	{
		yield return www;
		
		// check for errors
		if (www.error == null)
		{
			Debug.Log("WWW Ok!: " + www.text);
			AlertToast.AddToRootUI("created player "+ fakeUserName);
			if (OnFinished != null)
			{
				// Handlers are invoked only if any are subscribed, because the event is null when
				// empty.
				OnFinished();
			}
		}
		else
		{
			Logger.Error(ErrorCode.WWW_ERROR, "WWW Error: " + www.error);
			AlertToast.AddToRootUI("Failed to create player "+www.error);
		}
	}
}
