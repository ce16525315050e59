// Stands in for the game's server: the data it serves, read from plain files.
// config/gameConfig.source.json (Resources/config/gameConfig.source.json) is the readable source of the game config
// (GameConfigTo); serverData.json beside the server holds a new player's starting state, the other
// players and the campaign villages.
using System;
using System.Collections.Generic;
using System.IO;
using com.torvinex.panda.proto;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace Server
{
	public static class GameData
	{
		private static readonly JsonSerializer json = JsonSerializer.Create(new JsonSerializerSettings
		{
			Converters = { new StringEnumConverter() }
		});

		private static string PathOf(string name)
		{
			return Path.Combine(AppContext.BaseDirectory, name);
		}

		public static GameConfigTo Config()
		{
			return JObject.Parse(File.ReadAllText(PathOf("config/gameConfig.source.json"))).ToObject<GameConfigTo>(json);
		}

		/// <summary>The protobuf bytes of the game config, as the client reads them from Resources/config/gameConfig.</summary>
		public static byte[] ConfigBytes()
		{
			using (MemoryStream ms = new MemoryStream())
			{
				new PersistenceSerializer().Serialize(ms, Config());
				return ms.ToArray();
			}
		}

		/// <summary>A new copy of the starting player state each call.</summary>
		public static PlayerStateTO StartState()
		{
			return ServerData()["startState"].ToObject<PlayerStateTO>(json);
		}

		/// <summary>The other players the server holds from its start, with their villages.</summary>
		public static List<PlayerStateTO> Players()
		{
			return ServerData()["players"].ToObject<List<PlayerStateTO>>(json);
		}

		public static List<VillageTO> Villages()
		{
			return ServerData()["villages"].ToObject<List<VillageTO>>(json);
		}

		private static JObject ServerData()
		{
			return JObject.Parse(File.ReadAllText(PathOf("serverData.json")));
		}
	}
}
