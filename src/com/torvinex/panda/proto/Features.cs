/*
 * Lists the feature identifiers as a protobuf-net enum; each member is encoded on the wire by its
 * number, and the ProtoEnum name gives the name used for it in the schema.
 */
namespace com.torvinex.panda.proto
{
	using global::System;
	using global::System.Collections.Generic;
	
	[global::ProtoBuf.ProtoContract()]
	public enum Features
	{
	/// <summary>
	/// Value 0 is the default for any field of this type, so an absent or unset feature reads as
	/// FOG_OF_WAR and is not written.
	/// </summary>
	[global::ProtoBuf.ProtoEnum(Name=@"FOG_OF_WAR")]
	FOG_OF_WAR = 0,
	
	[global::ProtoBuf.ProtoEnum(Name=@"REBUILD_AND_HOSPITAL")]
	REBUILD_AND_HOSPITAL = 1,
	
	[global::ProtoBuf.ProtoEnum(Name=@"AETHER_TRADE")]
	AETHER_TRADE = 2,
	
	[global::ProtoBuf.ProtoEnum(Name=@"AI_STATE_LOGGING")]
	AI_STATE_LOGGING = 3,
	
	[global::ProtoBuf.ProtoEnum(Name=@"DIAMOND_PACK_IAP")]
	DIAMOND_PACK_IAP = 4,
	
	[global::ProtoBuf.ProtoEnum(Name=@"PUSH_NOTIF")]
	PUSH_NOTIF = 5,
	
	[global::ProtoBuf.ProtoEnum(Name=@"RESOURCE_MINES")]
	RESOURCE_MINES = 6,
	
	[global::ProtoBuf.ProtoEnum(Name=@"ULTIMATE_TROOP_GENERATOR")]
	ULTIMATE_TROOP_GENERATOR = 7,
	
	[global::ProtoBuf.ProtoEnum(Name=@"TUTORIAL_LOGGING")]
	TUTORIAL_LOGGING = 8,
	
	[global::ProtoBuf.ProtoEnum(Name=@"CHANGE_JOURNEY_NAME")]
	CHANGE_JOURNEY_NAME = 9,
	
	[global::ProtoBuf.ProtoEnum(Name=@"RESOURCE_GATHERING_POOL")]
	RESOURCE_GATHERING_POOL = 10,
	
	[global::ProtoBuf.ProtoEnum(Name=@"TROOP_ABILITIES")]
	TROOP_ABILITIES = 11,
	
	[global::ProtoBuf.ProtoEnum(Name=@"FIGHT_HISTORY")]
	FIGHT_HISTORY = 12,

    [global::ProtoBuf.ProtoEnum(Name = @"SIGHT_RANGE")]
    SIGHT_RANGE = 13,
    
    [global::ProtoBuf.ProtoEnum(Name = @"NUMBER_OF_UNITS_PER_GRID")]
    NUMBER_OF_UNITS_PER_GRID = 14,
    
	/// <summary>
	/// Numbers run 0 to 15 without gaps; a new member needs the next unused number, because
	/// changing an existing number changes what stored data decodes to.
	/// </summary>
	[global::ProtoBuf.ProtoEnum(Name=@"TROOP_TRAINING_SHARE")]
	TROOP_TRAINING_SHARE = 15,
	}
	
}
