/*
 * Declares the protobuf-net message contracts that a client and server exchange as
 * request/response pairs: login, all-in-one login, profile sync and fetch, locale setting,
 * attack-target lookup, battle replay fetch, and player, clan, territory-war and contest
 * leaderboards. Each class is a plain data holder. protobuf-net reads the ProtoMember tag numbers,
 * IsRequired flags and DefaultValue attributes to decide what goes on the wire, so those
 * attributes, not property names or declaration order, define compatibility with the peer. No
 * class holds logic or shared state beyond its own fields. Every class also keeps an extension
 * slot for fields it does not recognise.
 */
using pb = global::ProtoBuf;

namespace com.torvinex.panda.proto
{
	/// <summary>
	/// Login request keyed by a lookup type and a key string. Field 2 (key) is marked required, so
	/// protobuf-net writes it on every serialization. Fields 1 and 4–10 are written only when they
	/// differ from their declared default. New members need a tag number not already used in this
	/// message, because the tag identifies the field on the wire.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ReqLogin")]
	public class ReqLogin : pb::IExtensible
	{
		public ReqLogin() {}
		
		/// <summary>
		/// The initializer and the DefaultValue attribute name the same enum member. This matters
		/// because a value equal to the DefaultValue is skipped on write, and the reader then falls
		/// back to the initializer. If the two ever differed, such a value would change during a
		/// round trip.
		/// </summary>
		private LookupKeyType _type = LookupKeyType.UnknownLookupKey;
		/// <summary>
		/// TwosComplement sends the enum's underlying integer as a plain varint, so a negative enum
		/// value takes ten bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(LookupKeyType.UnknownLookupKey)]
		public LookupKeyType type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// There is no initializer, so key stays null until a caller sets it or it is read from the
		/// wire.
		/// </summary>
		private string _key;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string key
		{
			get { return _key; }
			set { _key = value; }
		}
		/// <summary>
		/// Worked case: with code left as "" (equal to DefaultValue("")), nothing is written for
		/// tag 4, and the receiver keeps its own "" initializer. Setting code to "abc" writes tag 4
		/// with three bytes of UTF-8.
		/// </summary>
		private string _code = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string code
		{
			get { return _code; }
			set { _code = value; }
		}
		/// <summary>
		/// cinta, deviceModel, deviceName, os and name below all follow the same empty-string
		/// default rule as code, on tags 5 to 9.
		/// </summary>
		private string _cinta = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cinta", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string cinta
		{
			get { return _cinta; }
			set { _cinta = value; }
		}
		private string _deviceModel = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"deviceModel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string deviceModel
		{
			get { return _deviceModel; }
			set { _deviceModel = value; }
		}
		private string _deviceName = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"deviceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string deviceName
		{
			get { return _deviceName; }
			set { _deviceName = value; }
		}
		private string _os = "";
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"os", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string os
		{
			get { return _os; }
			set { _os = value; }
		}
		private string _name = "";
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// false matches the DefaultValue, so only a true value is actually sent on tag 10.
		/// </summary>
		private bool _createIfNotExist = false;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"createIfNotExist", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool createIfNotExist
		{
			get { return _createIfNotExist; }
			set { _createIfNotExist = value; }
		}
		/// <summary>
		/// Holds fields read from the wire whose tags this class does not declare, so they survive
		/// being serialized again. protobuf-net calls GetExtensionObject with createIfMissing true
		/// when it has unknown data to store. With false, it returns whatever is already held,
		/// which is null if nothing was stored.
		/// </summary>
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Login response in which all four members are IsRequired. Each one is therefore written on
	/// every serialization, even when its value equals the type's default.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"RespLogin")]
	public class RespLogin : pb::IExtensible
	{
		public RespLogin() {}
		
		private string _authenticationTicket;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"authenticationTicket", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string authenticationTicket
		{
			get { return _authenticationTicket; }
			set { _authenticationTicket = value; }
		}
		/// <summary>
		/// clide has no initializer and stays null until it is assigned or read from the wire.
		/// </summary>
		private string _clide;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string clide
		{
			get { return _clide; }
			set { _clide = value; }
		}
		/// <summary>
		/// The long is sent as a TwosComplement varint. A small positive value such as 300 takes
		/// two bytes, while any negative value takes ten.
		/// </summary>
		private long _expiryTime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"expiryTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long expiryTime
		{
			get { return _expiryTime; }
			set { _expiryTime = value; }
		}
		private string _cinta;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"cinta", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string cinta
		{
			get { return _cinta; }
			set { _cinta = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Request whose loginBy enum is sent together with device and provider identifiers. All fields
	/// are optional, and each one is omitted when it equals its default: UNKNOWN for the enum, ""
	/// for the strings.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ReqAllInOneLogin")]
	public class ReqAllInOneLogin : pb::IExtensible
	{
		public ReqAllInOneLogin() {}
		
		/// <summary>
		/// Initializer and DefaultValue agree on LoginBy.UNKNOWN. A request that leaves loginBy
		/// untouched therefore sends no tag 1, and the receiver sees UNKNOWN.
		/// </summary>
		private LoginBy _loginBy = LoginBy.UNKNOWN;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"loginBy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(LoginBy.UNKNOWN)]
		public LoginBy loginBy
		{
			get { return _loginBy; }
			set { _loginBy = value; }
		}
		private string _deviceId = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"deviceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string deviceId
		{
			get { return _deviceId; }
			set { _deviceId = value; }
		}
		private string _cinta = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cinta", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string cinta
		{
			get { return _cinta; }
			set { _cinta = value; }
		}
		private string _gameCenterId = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gameCenterId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string gameCenterId
		{
			get { return _gameCenterId; }
			set { _gameCenterId = value; }
		}
		private string _googlePlayId = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"googlePlayId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string googlePlayId
		{
			get { return _googlePlayId; }
			set { _googlePlayId = value; }
		}
		/// <summary>
		/// Tag numbering jumps from 5 to 10 here. The device fields sit on tags 10–13, which differ
		/// from the tags the same-named fields use in ReqLogin (6–9), so the two messages cannot be
		/// read as one another.
		/// </summary>
		private string _deviceModel = "";
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"deviceModel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string deviceModel
		{
			get { return _deviceModel; }
			set { _deviceModel = value; }
		}
		private string _deviceName = "";
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"deviceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string deviceName
		{
			get { return _deviceName; }
			set { _deviceName = value; }
		}
		private string _os = "";
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"os", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string os
		{
			get { return _os; }
			set { _os = value; }
		}
		private string _name = "";
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries the same four required members as RespLogin, on the same tags 1–4, plus a repeated
	/// conflicts list on tag 10.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"RespAllInOneLogin")]
	public class RespAllInOneLogin : pb::IExtensible
	{
		public RespAllInOneLogin() {}
		
		private string _authenticationTicket;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"authenticationTicket", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string authenticationTicket
		{
			get { return _authenticationTicket; }
			set { _authenticationTicket = value; }
		}
		private string _clide;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string clide
		{
			get { return _clide; }
			set { _clide = value; }
		}
		private long _expiryTime;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"expiryTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long expiryTime
		{
			get { return _expiryTime; }
			set { _expiryTime = value; }
		}
		private string _cinta;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"cinta", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string cinta
		{
			get { return _cinta; }
			set { _cinta = value; }
		}
		/// <summary>
		/// The list is readonly and the property has no setter. protobuf-net adds each decoded
		/// LoginConflict to this existing instance, so callers fill or clear it in place rather
		/// than replacing it. An empty list writes nothing, and the receiver then sees an empty
		/// list, never null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<LoginConflict> _conflicts = new global::System.Collections.Generic.List<LoginConflict>();
		[global::ProtoBuf.ProtoMember(10, Name=@"conflicts", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<LoginConflict> conflicts
		{
			get { return _conflicts; }
		}

		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// One entry of RespAllInOneLogin.conflicts, pairing a LoginBy value with a clide string. Both
	/// members are required and so are always written.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"LoginConflict")]
	public class LoginConflict : pb::IExtensible
	{
		public LoginConflict() {}
		
		/// <summary>
		/// Without an initializer this holds the enum's zero value until set. Because the member is
		/// required, that value is still written.
		/// </summary>
		private LoginBy _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public LoginBy type
		{
			get { return _type; }
			set { _type = value; }
		}
		private string _clide;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string clide
		{
			get { return _clide; }
			set { _clide = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Request with two optional strings, localeKey and localeVersion. Each is sent only when it is
	/// non-empty, because "" is the declared default.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"ReqSyncProfile")]
	public class ReqSyncProfile : pb::IExtensible
	{
		public ReqSyncProfile() {}
		
		private string _localeKey = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"localeKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string localeKey
		{
			get { return _localeKey; }
			set { _localeKey = value; }
		}
		private string _localeVersion = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"localeVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string localeVersion
		{
			get { return _localeVersion; }
			set { _localeVersion = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Response whose members are all optional, numbered from tag 2 to 7. The object-typed members
	/// default to null and the longs to 0. Any of them may be absent after deserialization, so
	/// readers check each one before using it.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"RespSyncProfile")]
	public class RespSyncProfile : pb::IExtensible
	{
		public RespSyncProfile() {}
		
		/// <summary>
		/// A null playerState is not written, and the receiver's field stays at its null
		/// initializer. The same applies to gameContent, historicNotifications and locale below.
		/// </summary>
		private PlayerStateTO _playerState = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playerState", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PlayerStateTO playerState
		{
			get { return _playerState; }
			set { _playerState = value; }
		}
		/// <summary>
		/// A waitingTime of 0 equals the DefaultValue and is not sent. A receiver cannot tell an
		/// explicit 0 from an absent field. serverTime below behaves the same way.
		/// </summary>
		private long _waitingTime = (long)0;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"waitingTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((long)0)]
		public long waitingTime
		{
			get { return _waitingTime; }
			set { _waitingTime = value; }
		}
		private long _serverTime = (long)0;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"serverTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((long)0)]
		public long serverTime
		{
			get { return _serverTime; }
			set { _serverTime = value; }
		}
		private GameContentTO _gameContent = null;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gameContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GameContentTO gameContent
		{
			get { return _gameContent; }
			set { _gameContent = value; }
		}
		private NotificationsTO _historicNotifications = null;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"historicNotifications", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public NotificationsTO historicNotifications
		{
			get { return _historicNotifications; }
			set { _historicNotifications = value; }
		}
		private LocaleTO _locale = null;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"locale", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public LocaleTO locale
		{
			get { return _locale; }
			set { _locale = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Request carrying only an optional localeKey, which is omitted on the wire when it is "".
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ReqSetLocaleConfig")]
	public class ReqSetLocaleConfig : pb::IExtensible
	{
		public ReqSetLocaleConfig() {}
		
		private string _localeKey = "";
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"localeKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string localeKey
		{
			get { return _localeKey; }
			set { _localeKey = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Response with a single optional LocaleTO on tag 1. When it is null, no bytes are written and
	/// the receiver also gets null.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"RespSetLocaleConfig")]
	public class RespSetLocaleConfig : pb::IExtensible
	{
		public RespSetLocaleConfig() {}
		
		private LocaleTO _localeConfig = null;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"localeConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public LocaleTO localeConfig
		{
			get { return _localeConfig; }
			set { _localeConfig = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Request with one required clide string on tag 1, written on every serialization.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ReqGetProfile")]
	public class ReqGetProfile : pb::IExtensible
	{
		public ReqGetProfile() {}
		
		private string _clide;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string clide
		{
			get { return _clide; }
			set { _clide = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Uses tag 2 for playerState, the same tag and type that RespSyncProfile uses for its
	/// playerState field.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"RespGetProfile")]
	public class RespGetProfile : pb::IExtensible
	{
		public RespGetProfile() {}
		
		private PlayerStateTO _playerState = null;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"playerState", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PlayerStateTO playerState
		{
			get { return _playerState; }
			set { _playerState = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Request pairing a repeated TroopTO list with an optional territoryNodeId string.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ReqPlayersToAttack")]
	public class ReqPlayersToAttack : pb::IExtensible
	{
		public ReqPlayersToAttack() {}
		
		/// <summary>
		/// Get-only readonly list, filled in place. protobuf-net adds each decoded TroopTO to it on
		/// read, and an empty list writes no tag 1 entries.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TroopTO> _troops = new global::System.Collections.Generic.List<TroopTO>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"troops", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TroopTO> troops
		{
			get { return _troops; }
		}

		/// <summary>
		/// territoryNodeId is written only when it is non-empty.
		/// </summary>
		private string _territoryNodeId = "";
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"territoryNodeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string territoryNodeId
		{
			get { return _territoryNodeId; }
			set { _territoryNodeId = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Response holding a repeated list of PlayerRivalTO. Callers read from, or add to, the
	/// existing list instance.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"RespPlayersToAttack")]
	public class RespPlayersToAttack : pb::IExtensible
	{
		public RespPlayersToAttack() {}
		
		private readonly global::System.Collections.Generic.List<PlayerRivalTO> _otherPlayers = new global::System.Collections.Generic.List<PlayerRivalTO>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"otherPlayers", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PlayerRivalTO> otherPlayers
		{
			get { return _otherPlayers; }
		}

		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Request with one required replayID string on tag 1.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ReqGetBattleReplay")]
	public class ReqGetBattleReplay : pb::IExtensible
	{
		public ReqGetBattleReplay() {}
		
		private string _replayID;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"replayID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string replayID
		{
			get { return _replayID; }
			set { _replayID = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Response with an optional BattleReplayTO. A null replay is neither written nor restored, so
	/// the receiver must handle null.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"RespGetBattleReplay")]
	public class RespGetBattleReplay : pb::IExtensible
	{
		public RespGetBattleReplay() {}
		
		private BattleReplayTO _replay = null;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"replay", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public BattleReplayTO replay
		{
			get { return _replay; }
			set { _replay = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Request with two optional ints. Each is written only when it is non-zero, because both
	/// default to 0.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ReqGetLeaderboard")]
	public class ReqGetLeaderboard : pb::IExtensible
	{
		public ReqGetLeaderboard() {}
		
		/// <summary>
		/// TwosComplement encodes int as a varint. For example, startIndex 5 takes one byte, but -1
		/// is sign-extended and takes ten.
		/// </summary>
		private int _numOfPlayers = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"numOfPlayers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int numOfPlayers
		{
			get { return _numOfPlayers; }
			set { _numOfPlayers = value; }
		}
		private int _startIndex = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"startIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int startIndex
		{
			get { return _startIndex; }
			set { _startIndex = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Response whose topPlayers is a readonly repeated list of ProfileTO, filled in place on
	/// deserialization.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"RespGetLeaderboard")]
	public class RespGetLeaderboard : pb::IExtensible
	{
		public RespGetLeaderboard() {}
		
		private readonly global::System.Collections.Generic.List<ProfileTO> _topPlayers = new global::System.Collections.Generic.List<ProfileTO>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"topPlayers", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProfileTO> topPlayers
		{
			get { return _topPlayers; }
		}

		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Request with the same shape as ReqGetLeaderboard, using numOfClans in place of numOfPlayers
	/// on tag 1. Zero values are omitted on the wire.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ReqGetClanLeaderboard")]
	public class ReqGetClanLeaderboard : pb::IExtensible
	{
		public ReqGetClanLeaderboard() {}
		
		private int _numOfClans = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"numOfClans", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int numOfClans
		{
			get { return _numOfClans; }
			set { _numOfClans = value; }
		}
		private int _startIndex = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"startIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int startIndex
		{
			get { return _startIndex; }
			set { _startIndex = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Response with a readonly repeated ClanLeaderboardTO list on tag 1. The receiver gets an
	/// empty list, not null, when no entries arrive.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"RespGetClanLeaderboard")]
	public class RespGetClanLeaderboard : pb::IExtensible
	{
		public RespGetClanLeaderboard() {}
		
		private readonly global::System.Collections.Generic.List<ClanLeaderboardTO> _topClans = new global::System.Collections.Generic.List<ClanLeaderboardTO>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"topClans", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ClanLeaderboardTO> topClans
		{
			get { return _topClans; }
		}

		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Request with the same tags, types and defaults as ReqGetClanLeaderboard, declared as a
	/// separate contract named ReqGetTerritoryWarLeaderboard.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ReqGetTerritoryWarLeaderboard")]
	public class ReqGetTerritoryWarLeaderboard : pb::IExtensible
	{
		public ReqGetTerritoryWarLeaderboard() {}
		
		private int _numOfClans = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"numOfClans", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int numOfClans
		{
			get { return _numOfClans; }
			set { _numOfClans = value; }
		}
		private int _startIndex = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"startIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int startIndex
		{
			get { return _startIndex; }
			set { _startIndex = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Response with the same layout as RespGetClanLeaderboard: a repeated ClanLeaderboardTO list
	/// on tag 1.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"RespGetTerritoryWarLeaderboard")]
	public class RespGetTerritoryWarLeaderboard : pb::IExtensible
	{
		public RespGetTerritoryWarLeaderboard() {}
		
		private readonly global::System.Collections.Generic.List<ClanLeaderboardTO> _topClans = new global::System.Collections.Generic.List<ClanLeaderboardTO>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"topClans", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ClanLeaderboardTO> topClans
		{
			get { return _topClans; }
		}

		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Request with the same two int fields as the clan leaderboard request, plus an optional
	/// contestId string on tag 3.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ReqGetContestLeaderboard")]
	public class ReqGetContestLeaderboard : pb::IExtensible
	{
		public ReqGetContestLeaderboard() {}
		
		private int _numOfClans = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"numOfClans", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int numOfClans
		{
			get { return _numOfClans; }
			set { _numOfClans = value; }
		}
		private int _startIndex = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"startIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int startIndex
		{
			get { return _startIndex; }
			set { _startIndex = value; }
		}
		/// <summary>
		/// contestId defaults to "" and is sent only when it is non-empty.
		/// </summary>
		private string _contestId = "";
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"contestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string contestId
		{
			get { return _contestId; }
			set { _contestId = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Response with the same repeated ClanLeaderboardTO layout on tag 1 as the other clan
	/// leaderboard responses, filled in place on read.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"RespGetContestLeaderboard")]
	public class RespGetContestLeaderboard : pb::IExtensible
	{
		public RespGetContestLeaderboard() {}
		
		private readonly global::System.Collections.Generic.List<ClanLeaderboardTO> _topClans = new global::System.Collections.Generic.List<ClanLeaderboardTO>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"topClans", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ClanLeaderboardTO> topClans
		{
			get { return _topClans; }
		}

		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
