/*
 * Static protobuf-net read and write routines for several league, locale, text and level-up
 * message types, kept as a partial of a TypeModel subclass. Each Write first rejects any runtime
 * subtype, then emits the known fields in ascending field-number order, each under its own rule
 * for skipping null, empty, zero or false values, and finally re-emits stored extension data. Each
 * Read loops over field headers until the reader reports no more, creating the target object on
 * first need and registering it with the reader. Field numbers with no case are kept as extension
 * data, so a Read followed by a Write carries them through unchanged.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel {
	
	/// <summary>
	/// Fills field 1 into key and field 2 into text. A non-null instance passed in is filled in
	/// place rather than replaced, so a caller can merge a stream into an existing object. If a
	/// field number appears twice, the later value overwrites the earlier one.
	/// </summary>
	private static global::com.torvinex.panda.proto.LangText Read(global::com.torvinex.panda.proto.LangText instance, ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 when the current message or stream ends, which ends the loop.
		// The header it reads also fixes the wire type that the following ReadString or ReadInt32
		// call consumes.
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber)
			{
				// The object is created only when the first field arrives and instance is still
				// null, and NoteObject registers it with the reader before any field is assigned.
				case 1: if(instance==null) { instance = new global::com.torvinex.panda.proto.LangText(); ProtoReader.NoteObject(instance, source); } instance.key = source.ReadString(); break;
				case 2: if(instance==null) { instance = new global::com.torvinex.panda.proto.LangText(); ProtoReader.NoteObject(instance, source); } instance.text = source.ReadString(); break;
				// An unrecognised field number is not dropped: AppendExtensionData stores its raw
				// bytes on the instance, so the Write methods can emit it again.
				default:
					if(instance==null) { instance = new global::com.torvinex.panda.proto.LangText(); ProtoReader.NoteObject(instance, source); }
					source.AppendExtensionData(instance);
					break;
			}
		}
		// A message with no fields at all still produces a fresh object, so this method never
		// returns null.
		if(instance == null) { instance = new global::com.torvinex.panda.proto.LangText(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}


	
	/// <summary>
	/// Serializes LeagueEndNotificationTO as fields 1 to 5, using different skip rules for
	/// different fields.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.LeagueEndNotificationTO instance, ProtoWriter dest)
	{
		global::System.Type actualType = instance.GetType();
		// Only the exact declared type is accepted. A subclass instance throws here instead of
		// being written without the extra data it carries.
		if(actualType != typeof(global::com.torvinex.panda.proto.LeagueEndNotificationTO))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.LeagueEndNotificationTO), actualType);
		{
			string leagueId = instance.leagueId;
			// Only null omits leagueId. An empty string is still written, as a header plus a zero
			// length, unlike rewardId below.
			if (leagueId != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(leagueId, dest);
			}
		}
		{
			string leagueRoomId = instance.leagueRoomId;
			if (leagueRoomId != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(leagueRoomId, dest);
			}
		}
		{
			string rewardId = instance.rewardId;
			// rewardId is omitted when it is null and also when it is empty. An empty value
			// therefore does not reach Read, which leaves the field as the instance already had
			// it.
			if (rewardId != null && rewardId != "")
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				ProtoWriter.WriteString(rewardId, dest);
			}
		}
    {
      // position and score are written even when zero. A position of 0 costs a header byte plus
      // one value byte, and a negative int32 takes the full ten-byte varint.
      int val = instance.position;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(val, dest);
		}
    {
      int val = instance.score;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(val, dest);
		}
		// Extension data goes after the known fields, so unknown fields captured by Read survive a
		// round trip.
		ProtoWriter.AppendExtensionData(instance, dest);
	}


	
	/// <summary>
	/// Reads LeagueEndNotificationTO, mapping field numbers 1 to 5 onto leagueId, leagueRoomId,
	/// rewardId, position and score.
	/// </summary>
	private static global::com.torvinex.panda.proto.LeagueEndNotificationTO Read(global::com.torvinex.panda.proto.LeagueEndNotificationTO instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber)
			{
				case 1: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueEndNotificationTO(); ProtoReader.NoteObject(instance, source); } instance.leagueId = source.ReadString(); break;
				case 2: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueEndNotificationTO(); ProtoReader.NoteObject(instance, source); } instance.leagueRoomId = source.ReadString(); break;
				case 3: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueEndNotificationTO(); ProtoReader.NoteObject(instance, source); } instance.rewardId = source.ReadString(); break;
				case 4: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueEndNotificationTO(); ProtoReader.NoteObject(instance, source); } instance.position = source.ReadInt32(); break;
				// Any field missing from the stream keeps whatever value the instance already
				// held, because only fields that are present are assigned.
				case 5: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueEndNotificationTO(); ProtoReader.NoteObject(instance, source); } instance.score = source.ReadInt32(); break;
				default:
					if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueEndNotificationTO(); ProtoReader.NoteObject(instance, source); }
					source.AppendExtensionData(instance);
					break;
			}
		}
		if(instance == null) { instance = new global::com.torvinex.panda.proto.LeagueEndNotificationTO(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}


	
	/// <summary>
	/// Serializes LeagueRewardTemplate as fields 1 to 14. id is skipped only when null. Every other
	/// string is skipped when null or empty, and every int is skipped when it equals 0.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.LeagueRewardTemplate instance, ProtoWriter dest)
	{
		global::System.Type actualType = instance.GetType();
		if(actualType != typeof(global::com.torvinex.panda.proto.LeagueRewardTemplate))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.LeagueRewardTemplate), actualType);
		{
			string id = instance.id;
			if (id != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(id, dest);
			}
		}
		{
			string leagueId = instance.leagueId;
			if (leagueId != null && leagueId != "")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(leagueId, dest);
			}
		}
		{
			string leaderboardPositionRange = instance.leaderboardPositionRange;
			if (leaderboardPositionRange != null && leaderboardPositionRange != "")
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				ProtoWriter.WriteString(leaderboardPositionRange, dest);
			}
		}
    {
      int val = instance.rewardSolid;
			// default(int) is 0, so a reward amount of 0 sends nothing. For example, rewardSolid =
			// 0 and rewardLiquid = 5 emit only field 5 of this pair.
			if(val != default(int))
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
				ProtoWriter.WriteInt32(val, dest);
			}
		}
    {
      int val = instance.rewardLiquid;
			if(val != default(int))
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
				ProtoWriter.WriteInt32(val, dest);
			}
		}
    {
      int val = instance.rewardGas;
			if(val != default(int))
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
				ProtoWriter.WriteInt32(val, dest);
			}
		}
    {
      int val = instance.rewardPremium;
			if(val != default(int))
			{
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
				ProtoWriter.WriteInt32(val, dest);
			}
		}
		{
			string qualifiesFor = instance.qualifiesFor;
			if (qualifiesFor != null && qualifiesFor != "")
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
				ProtoWriter.WriteString(qualifiesFor, dest);
			}
		}
		{
			string rewardNameKey = instance.rewardNameKey;
			if (rewardNameKey != null && rewardNameKey != "")
			{
				ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
				ProtoWriter.WriteString(rewardNameKey, dest);
			}
		}
		{
			string rewardDescKey = instance.rewardDescKey;
			if (rewardDescKey != null && rewardDescKey != "")
			{
				ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
				ProtoWriter.WriteString(rewardDescKey, dest);
			}
		}
		{
			string rewardImage = instance.rewardImage;
			if (rewardImage != null && rewardImage != "")
			{
				ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
				ProtoWriter.WriteString(rewardImage, dest);
			}
		}
    {
      int val = instance.rewardLeaguePoints;
			if(val != default(int))
			{
				ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
				ProtoWriter.WriteInt32(val, dest);
			}
		}
    {
      // The zero-skip also applies to claimTimeExpiryDays. A value of 0 is indistinguishable on
      // the wire from the field being absent.
      int val = instance.claimTimeExpiryDays;
			if(val != default(int))
			{
				ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
				ProtoWriter.WriteInt32(val, dest);
			}
		}
    {
      int val = instance.rewardGold;
			if(val != default(int))
			{
				ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
				ProtoWriter.WriteInt32(val, dest);
			}
		}
		// Appended last, after field 14, in the same way as the other Write methods.
		ProtoWriter.AppendExtensionData(instance, dest);
	}


	
	/// <summary>
	/// Reads LeagueRewardTemplate, with one case for each of field numbers 1 to 14.
	/// </summary>
	private static global::com.torvinex.panda.proto.LeagueRewardTemplate Read(global::com.torvinex.panda.proto.LeagueRewardTemplate instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber)
			{
				// Every case repeats the same lazy create-and-note step, because any field may be
				// the first one in the stream.
				case 1: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueRewardTemplate(); ProtoReader.NoteObject(instance, source); } instance.id = source.ReadString(); break;
				case 2: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueRewardTemplate(); ProtoReader.NoteObject(instance, source); } instance.leagueId = source.ReadString(); break;
				case 3: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueRewardTemplate(); ProtoReader.NoteObject(instance, source); } instance.leaderboardPositionRange = source.ReadString(); break;
				case 4: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueRewardTemplate(); ProtoReader.NoteObject(instance, source); } instance.rewardSolid = source.ReadInt32(); break;
				case 5: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueRewardTemplate(); ProtoReader.NoteObject(instance, source); } instance.rewardLiquid = source.ReadInt32(); break;
				case 6: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueRewardTemplate(); ProtoReader.NoteObject(instance, source); } instance.rewardGas = source.ReadInt32(); break;
				case 7: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueRewardTemplate(); ProtoReader.NoteObject(instance, source); } instance.rewardPremium = source.ReadInt32(); break;
				case 8: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueRewardTemplate(); ProtoReader.NoteObject(instance, source); } instance.qualifiesFor = source.ReadString(); break;
				case 9: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueRewardTemplate(); ProtoReader.NoteObject(instance, source); } instance.rewardNameKey = source.ReadString(); break;
				case 10: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueRewardTemplate(); ProtoReader.NoteObject(instance, source); } instance.rewardDescKey = source.ReadString(); break;
				case 11: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueRewardTemplate(); ProtoReader.NoteObject(instance, source); } instance.rewardImage = source.ReadString(); break;
				case 12: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueRewardTemplate(); ProtoReader.NoteObject(instance, source); } instance.rewardLeaguePoints = source.ReadInt32(); break;
				case 13: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueRewardTemplate(); ProtoReader.NoteObject(instance, source); } instance.claimTimeExpiryDays = source.ReadInt32(); break;
				case 14: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueRewardTemplate(); ProtoReader.NoteObject(instance, source); } instance.rewardGold = source.ReadInt32(); break;
				default:
					if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueRewardTemplate(); ProtoReader.NoteObject(instance, source); }
					source.AppendExtensionData(instance);
					break;
			}
		}
		if(instance == null) { instance = new global::com.torvinex.panda.proto.LeagueRewardTemplate(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}


	
	/// <summary>
	/// Serializes LeagueStartNotificationTO: two string ids skipped only when null, plus a 64-bit
	/// start time.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.LeagueStartNotificationTO instance, ProtoWriter dest)
	{
		global::System.Type actualType = instance.GetType();
		if(actualType != typeof(global::com.torvinex.panda.proto.LeagueStartNotificationTO))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.LeagueStartNotificationTO), actualType);
		{
			string leagueId = instance.leagueId;
			if (leagueId != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(leagueId, dest);
			}
		}
		{
			string leagueRoomId = instance.leagueRoomId;
			if (leagueRoomId != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(leagueRoomId, dest);
			}
		}
    {
      // leagueStartTime is written unconditionally as a signed varint, so a value of 0 still
      // produces field 3.
      long val = instance.leagueStartTime;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt64(val, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}


	
	/// <summary>
	/// Reads LeagueStartNotificationTO, with fields 1 and 2 as strings and field 3 as a 64-bit
	/// integer.
	/// </summary>
	private static global::com.torvinex.panda.proto.LeagueStartNotificationTO Read(global::com.torvinex.panda.proto.LeagueStartNotificationTO instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber)
			{
				case 1: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueStartNotificationTO(); ProtoReader.NoteObject(instance, source); } instance.leagueId = source.ReadString(); break;
				case 2: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueStartNotificationTO(); ProtoReader.NoteObject(instance, source); } instance.leagueRoomId = source.ReadString(); break;
				// ReadInt64 pairs with the WriteInt64 in Write, so the full long range
				// round-trips.
				case 3: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueStartNotificationTO(); ProtoReader.NoteObject(instance, source); } instance.leagueStartTime = source.ReadInt64(); break;
				default:
					if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueStartNotificationTO(); ProtoReader.NoteObject(instance, source); }
					source.AppendExtensionData(instance);
					break;
			}
		}
		if(instance == null) { instance = new global::com.torvinex.panda.proto.LeagueStartNotificationTO(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}


	
	/// <summary>
	/// Serializes LeagueTemplate. Field numbers go 1 to 5 and then 7 to 9, so number 6 is never
	/// produced here.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.LeagueTemplate instance, ProtoWriter dest)
	{
		global::System.Type actualType = instance.GetType();
		if(actualType != typeof(global::com.torvinex.panda.proto.LeagueTemplate))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.LeagueTemplate), actualType);
		{
			string id = instance.id;
			if (id != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(id, dest);
			}
		}
    {
      bool val = instance.isBottomLeague;
			// A bool is written only when true. false is left off the wire, and Read then leaves
			// isBottomLeague unassigned.
			if(val)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteBoolean(val, dest);
			}
		}
    {
      int val = instance.playersPerRoom;
			// playersPerRoom of 0 is omitted, following the same zero-skip rule as durationMinutes
			// below.
			if(val != default(int))
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
				ProtoWriter.WriteInt32(val, dest);
			}
		}
		{
			string nameKey = instance.nameKey;
			if (nameKey != null && nameKey != "")
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				ProtoWriter.WriteString(nameKey, dest);
			}
		}
		{
			string descKey = instance.descKey;
			if (descKey != null && descKey != "")
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				ProtoWriter.WriteString(descKey, dest);
			}
		}
		{
			string sideImage = instance.sideImage;
			if (sideImage != null && sideImage != "")
			{
				// sideImage uses field 7 directly after descKey's field 5. The skipped number
				// keeps the remaining fields at fixed numbers.
				ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
				ProtoWriter.WriteString(sideImage, dest);
			}
		}
    {
      int val = instance.durationMinutes;
			if(val != default(int))
			{
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
				ProtoWriter.WriteInt32(val, dest);
			}
		}
    {
      bool val = instance.contributesToStreak;
			// contributesToStreak follows the same true-only rule as isBottomLeague.
			if(val)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
				ProtoWriter.WriteBoolean(val, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}


	
	/// <summary>
	/// Reads LeagueTemplate. Cases match the numbers Write emits, so a field 6 from the stream
	/// falls to the default branch and is kept as extension data.
	/// </summary>
	private static global::com.torvinex.panda.proto.LeagueTemplate Read(global::com.torvinex.panda.proto.LeagueTemplate instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber)
			{
				case 1: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueTemplate(); ProtoReader.NoteObject(instance, source); } instance.id = source.ReadString(); break;
				case 2: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueTemplate(); ProtoReader.NoteObject(instance, source); } instance.isBottomLeague = source.ReadBoolean(); break;
				case 3: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueTemplate(); ProtoReader.NoteObject(instance, source); } instance.playersPerRoom = source.ReadInt32(); break;
				case 4: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueTemplate(); ProtoReader.NoteObject(instance, source); } instance.nameKey = source.ReadString(); break;
				case 5: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueTemplate(); ProtoReader.NoteObject(instance, source); } instance.descKey = source.ReadString(); break;
				case 7: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueTemplate(); ProtoReader.NoteObject(instance, source); } instance.sideImage = source.ReadString(); break;
				case 8: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueTemplate(); ProtoReader.NoteObject(instance, source); } instance.durationMinutes = source.ReadInt32(); break;
				case 9: if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueTemplate(); ProtoReader.NoteObject(instance, source); } instance.contributesToStreak = source.ReadBoolean(); break;
				default:
					if(instance==null) { instance = new global::com.torvinex.panda.proto.LeagueTemplate(); ProtoReader.NoteObject(instance, source); }
					source.AppendExtensionData(instance);
					break;
			}
		}
		if(instance == null) { instance = new global::com.torvinex.panda.proto.LeagueTemplate(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}


	
	/// <summary>
	/// Serializes LevelUpAuditChange. Its only known field is number 2, initialXP, which is written
	/// even when 0.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.LevelUpAuditChange instance, ProtoWriter dest)
	{
		global::System.Type actualType = instance.GetType();
		if(actualType != typeof(global::com.torvinex.panda.proto.LevelUpAuditChange))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.LevelUpAuditChange), actualType);
    {
      int val = instance.initialXP;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(val, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}


	
	/// <summary>
	/// Reads LevelUpAuditChange. Only field 2 is mapped, and field 1 or any other number is stored
	/// as extension data.
	/// </summary>
	private static global::com.torvinex.panda.proto.LevelUpAuditChange Read(global::com.torvinex.panda.proto.LevelUpAuditChange instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber)
			{
				case 2: if(instance==null) { instance = new global::com.torvinex.panda.proto.LevelUpAuditChange(); ProtoReader.NoteObject(instance, source); } instance.initialXP = source.ReadInt32(); break;
				default:
					if(instance==null) { instance = new global::com.torvinex.panda.proto.LevelUpAuditChange(); ProtoReader.NoteObject(instance, source); }
					source.AppendExtensionData(instance);
					break;
			}
		}
		if(instance == null) { instance = new global::com.torvinex.panda.proto.LevelUpAuditChange(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}


	
	/// <summary>
	/// Serializes LocaleInfoTO with localeKey as field 1 and name as field 2.
	/// </summary>
	private static void Write(global::com.torvinex.panda.proto.LocaleInfoTO instance, ProtoWriter dest)
	{
		global::System.Type actualType = instance.GetType();
		if(actualType != typeof(global::com.torvinex.panda.proto.LocaleInfoTO))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.torvinex.panda.proto.LocaleInfoTO), actualType);
		{
			string localeKey = instance.localeKey;
			// Only null omits these strings. An empty localeKey or name is written as a
			// zero-length string.
			if (localeKey != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(localeKey, dest);
			}
		}
		{
			string name = instance.name;
			if (name != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(name, dest);
			}
		}
		// Carries through any unknown fields previously read onto this instance.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
}
