/*
 * Converts several message types and their enums to and from the protocol buffer wire format, as
 * part of a `TypeModel` subclass. Each `Write` checks the exact runtime type and emits fields in
 * number order. It skips null strings, always writes value-typed fields, and appends any stored
 * extension data last. Each `Read` loops over field headers until the reader reports the end of
 * the current message, dispatches on the field number, creates the target only when needed, and
 * keeps unrecognised fields as extension data. Enum values are translated through explicit
 * value-to-number tables. `LocaleTO` nests `LangText` sub-items through the matching
 * `Read`/`Write` overloads.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Fills `obj` if the caller passes one, otherwise builds a new `LocaleInfoTO`. Field 1 goes to
	/// `localeKey` and field 2 to `name`, and every other field number is kept as extension data.
	/// If a field number repeats, the last value read wins.
	/// </summary>
	private static com.torvinex.panda.proto.LocaleInfoTO Read(com.torvinex.panda.proto.LocaleInfoTO obj, ProtoBuf.ProtoReader source)
	{
		int num;
		// `ReadFieldHeader` returns 0 once the current message or sub-item is exhausted, which is
		// what ends the loop.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					// The object is created lazily inside each branch so a caller-supplied
					// instance is merged into rather than replaced. `NoteObject` registers the new
					// instance with the reader before any of its fields are set.
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.LocaleInfoTO(), source);
					}
					// An unrecognised field, for example number 7, is stored on the object instead
					// of being skipped, so a later `Write` can emit it again through
					// `AppendExtensionData`.
					source.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.LocaleInfoTO(), source);
					}
					obj.name = source.ReadString();
				}
			}
			else
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.LocaleInfoTO(), source);
				}
				obj.localeKey = source.ReadString();
			}
		}
		// Input with no fields at all still returns a non-null, default-valued instance.
		if (obj == null)
		{
			ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.LocaleInfoTO(), source);
		}
		return obj;
	}

	/// <summary>
	/// Serializes a `LocaleTO`: fields 1 to 3 are length-delimited strings, and field 4 is the
	/// repeated `lang` list of nested `LangText` messages.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.LocaleTO obj, ProtoWriter dest)
	{
		// Only the exact `LocaleTO` type is accepted; a derived instance throws before anything is
		// written, so the stream never holds a half-written message from this check.
		if (obj.GetType() != typeof(com.torvinex.panda.proto.LocaleTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.LocaleTO), obj.GetType());
		}
		var localeKey = obj.localeKey;
		// A null string is omitted completely, while an empty string is still written as field 1
		// with length 0, so the two can be told apart on read.
		if (localeKey != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(localeKey, dest);
		}
		var name = obj.name;
		if (name != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(name, dest);
		}
		var version = obj.version;
		if (version != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(version, dest);
		}
		var lang = obj.lang;
		if (lang != null)
		{
			// Every list element gets its own field-4 header and its own length-prefixed body,
			// which is the unpacked repeated layout. A null list and an empty list both write
			// nothing.
			foreach (var item in ((IEnumerable<com.torvinex.panda.proto.LangText>)lang))
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				// `StartSubItem` and `EndSubItem` must be paired around the nested `Write`,
				// because the token is what lets the writer fill in the element's length prefix.
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Extension data goes after the known fields, so unknown fields captured by `Read` travel
		// on unchanged.
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads a `LocaleTO` with the same lazy-create and extension pattern: 1 is `localeKey`, 2 is
	/// `name`, 3 is `version`, 4 is a `LangText` element, and anything else is kept as extension
	/// data.
	/// </summary>
	private static com.torvinex.panda.proto.LocaleTO Read(com.torvinex.panda.proto.LocaleTO obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (obj == null)
							{
								ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.LocaleTO(), source);
							}
							source.AppendExtensionData(obj);
						}
						else
						{
							if (obj == null)
							{
								ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.LocaleTO(), source);
							}
							// When `obj.lang` already holds items, new elements are appended after
							// them rather than replacing them.
							var tmppresubject = obj.lang ?? new List<com.torvinex.panda.proto.LangText>();
							// The current field number is captured so that `TryReadFieldHeader`
							// can consume a run of consecutive field-4 entries in one pass. A
							// header with any other number is left for the outer loop.
							int fieldNumber = source.FieldNumber;
							do
							{
								var tmpsubject = tmppresubject;
								SubItemToken token = ProtoReader.StartSubItem(source);
								// Passing null makes the `LangText` overload create a fresh
								// element for each sub-item, bounded by the start and end tokens
								// around it.
								var tmp = Read((com.torvinex.panda.proto.LangText)null, source);
								ProtoReader.EndSubItem(token, source);
								tmpsubject.Add(tmp);
							}
							while (source.TryReadFieldHeader(fieldNumber));
						}
					}
					else
					{
						if (obj == null)
						{
							ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.LocaleTO(), source);
						}
						obj.version = source.ReadString();
					}
				}
				else
				{
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.LocaleTO(), source);
					}
					obj.name = source.ReadString();
				}
			}
			else
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.LocaleTO(), source);
				}
				obj.localeKey = source.ReadString();
			}
		}
		if (obj == null)
		{
			ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.LocaleTO(), source);
		}
		return obj;
	}

	/// <summary>
	/// Writes a bare `LoginBy` as field 1. The mapping is `UNKNOWN`→1, `CINTA`→2, `GAME_CENTER`→3
	/// and `GOOGLE_PLAY`→4, so no value maps to 0. Any other enum value throws after the header has
	/// already been written.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.LoginBy obj, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		if (obj == com.torvinex.panda.proto.LoginBy.UNKNOWN)
			ProtoWriter.WriteInt32(1, dest);
		else if (obj == com.torvinex.panda.proto.LoginBy.CINTA)
			ProtoWriter.WriteInt32(2, dest);
		else if (obj == com.torvinex.panda.proto.LoginBy.GAME_CENTER)
			ProtoWriter.WriteInt32(3, dest);
		else if (obj == com.torvinex.panda.proto.LoginBy.GOOGLE_PLAY)
			ProtoWriter.WriteInt32(4, dest);
		else
			ProtoWriter.ThrowEnumException(dest, obj);
	}

	/// <summary>
	/// Reads only the varint payload, because the caller has already consumed the header, and
	/// inverts the `Write` table. A wire value outside 1 to 4, such as 0, reaches
	/// `ThrowEnumException` instead of producing a result.
	/// </summary>
	private static com.torvinex.panda.proto.LoginBy Read(com.torvinex.panda.proto.LoginBy obj, ProtoBuf.ProtoReader dest)
	{
		com.torvinex.panda.proto.LoginBy result = default(com.torvinex.panda.proto.LoginBy);
		int num = dest.ReadInt32();
		if (num == 1)
			result = com.torvinex.panda.proto.LoginBy.UNKNOWN;
		else if (num == 2)
			result = com.torvinex.panda.proto.LoginBy.CINTA;
		else if (num == 3)
			result = com.torvinex.panda.proto.LoginBy.GAME_CENTER;
		else if (num == 4)
			result = com.torvinex.panda.proto.LoginBy.GOOGLE_PLAY;
		else
			dest.ThrowEnumException(typeof(com.torvinex.panda.proto.LoginBy), num);
		return result;
	}

	/// <summary>
	/// Serializes a `LoginConflict`: `type` as field 1 through the `LoginBy` table, and `clide` as
	/// string field 2 when it is not null.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.LoginConflict obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(com.torvinex.panda.proto.LoginConflict))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.LoginConflict), obj.GetType());
		}
		// Field 1 is always written, even for `UNKNOWN`, which travels as the number 1.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		var type = obj.type;
		if (type == com.torvinex.panda.proto.LoginBy.UNKNOWN)
			ProtoWriter.WriteInt32(1, dest);
		else if (type == com.torvinex.panda.proto.LoginBy.CINTA)
			ProtoWriter.WriteInt32(2, dest);
		else if (type == com.torvinex.panda.proto.LoginBy.GAME_CENTER)
			ProtoWriter.WriteInt32(3, dest);
		else if (type == com.torvinex.panda.proto.LoginBy.GOOGLE_PLAY)
			ProtoWriter.WriteInt32(4, dest);
		else
			ProtoWriter.ThrowEnumException(dest, type);
		var clide = obj.clide;
		if (clide != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(clide, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads a `LoginConflict`: field 1 is decoded inline with the same `LoginBy` table, field 2
	/// goes to `clide`, and all other fields are kept as extension data.
	/// </summary>
	private static com.torvinex.panda.proto.LoginConflict Read(com.torvinex.panda.proto.LoginConflict obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.LoginConflict(), source);
					}
					source.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.LoginConflict(), source);
					}
					obj.clide = source.ReadString();
				}
			}
			else
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.LoginConflict(), source);
				}
				// The translation is inline rather than a call to the `LoginBy` `Read` overload,
				// but the table is identical, so wire value 3 becomes `GAME_CENTER`.
				var typesrc = source.ReadInt32();
				com.torvinex.panda.proto.LoginBy typetmp = default(com.torvinex.panda.proto.LoginBy);
				if (typesrc == 1)
					typetmp = com.torvinex.panda.proto.LoginBy.UNKNOWN;
				else if (typesrc == 2)
					typetmp = com.torvinex.panda.proto.LoginBy.CINTA;
				else if (typesrc == 3)
					typetmp = com.torvinex.panda.proto.LoginBy.GAME_CENTER;
				else if (typesrc == 4)
					typetmp = com.torvinex.panda.proto.LoginBy.GOOGLE_PLAY;
				else
					source.ThrowEnumException(typeof(com.torvinex.panda.proto.LoginBy), typesrc);
				obj.type = typetmp;
			}
		}
		if (obj == null)
		{
			ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.LoginConflict(), source);
		}
		return obj;
	}

	/// <summary>
	/// Writes a bare `LookupKeyType` as field 1. Its values map to 0 to 6 in the order listed, with
	/// `UnknownLookupKey` as 0 and `GooglePlay` as 6. Any other value throws.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.LookupKeyType obj, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		if (obj == com.torvinex.panda.proto.LookupKeyType.UnknownLookupKey)
			ProtoWriter.WriteInt32(0, dest);
		else if (obj == com.torvinex.panda.proto.LookupKeyType.Facebook)
			ProtoWriter.WriteInt32(1, dest);
		else if (obj == com.torvinex.panda.proto.LookupKeyType.GameCenter)
			ProtoWriter.WriteInt32(2, dest);
		else if (obj == com.torvinex.panda.proto.LookupKeyType.Username)
			ProtoWriter.WriteInt32(3, dest);
		else if (obj == com.torvinex.panda.proto.LookupKeyType.DeviceToken)
			ProtoWriter.WriteInt32(4, dest);
		else if (obj == com.torvinex.panda.proto.LookupKeyType.DeviceCintaToken)
			ProtoWriter.WriteInt32(5, dest);
		else if (obj == com.torvinex.panda.proto.LookupKeyType.GooglePlay)
			ProtoWriter.WriteInt32(6, dest);
		else
			ProtoWriter.ThrowEnumException(dest, obj);
	}

	/// <summary>
	/// Inverts the `LookupKeyType` table from a varint payload. Wire value 5 becomes
	/// `DeviceCintaToken`, and a value such as 7 or -1 throws.
	/// </summary>
	private static com.torvinex.panda.proto.LookupKeyType Read(com.torvinex.panda.proto.LookupKeyType obj, ProtoBuf.ProtoReader dest)
	{
		com.torvinex.panda.proto.LookupKeyType result = default(com.torvinex.panda.proto.LookupKeyType);
		int num = dest.ReadInt32();
		if (num == 0)
			result = com.torvinex.panda.proto.LookupKeyType.UnknownLookupKey;
		else if (num == 1)
			result = com.torvinex.panda.proto.LookupKeyType.Facebook;
		else if (num == 2)
			result = com.torvinex.panda.proto.LookupKeyType.GameCenter;
		else if (num == 3)
			result = com.torvinex.panda.proto.LookupKeyType.Username;
		else if (num == 4)
			result = com.torvinex.panda.proto.LookupKeyType.DeviceToken;
		else if (num == 5)
			result = com.torvinex.panda.proto.LookupKeyType.DeviceCintaToken;
		else if (num == 6)
			result = com.torvinex.panda.proto.LookupKeyType.GooglePlay;
		else
			dest.ThrowEnumException(typeof(com.torvinex.panda.proto.LookupKeyType), num);
		return result;
	}

	/// <summary>
	/// Serializes a `MemberContestChangeTO`: `clide` and `contestId` are string fields 1 and 2,
	/// skipped when null, and `contestPoints` is field 3.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.MemberContestChangeTO obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(com.torvinex.panda.proto.MemberContestChangeTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.MemberContestChangeTO), obj.GetType());
		}
		var clide = obj.clide;
		if (clide != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(clide, dest);
		}
		var contestId = obj.contestId;
		if (contestId != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(contestId, dest);
		}
		// `contestPoints` is written on every call, including 0, as a plain int32 varint. A
		// negative value such as -1 therefore takes ten bytes rather than being zigzag encoded.
		var tmp3 = obj.contestPoints;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp3, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads a `MemberContestChangeTO`, mirroring the `Write` field numbers. A repeated field 3
	/// leaves the last value read.
	/// </summary>
	private static com.torvinex.panda.proto.MemberContestChangeTO Read(com.torvinex.panda.proto.MemberContestChangeTO obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (obj == null)
						{
							ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MemberContestChangeTO(), source);
						}
						source.AppendExtensionData(obj);
					}
					else
					{
						if (obj == null)
						{
							ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MemberContestChangeTO(), source);
						}
						obj.contestPoints = source.ReadInt32();
					}
				}
				else
				{
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MemberContestChangeTO(), source);
					}
					obj.contestId = source.ReadString();
				}
			}
			else
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MemberContestChangeTO(), source);
				}
				obj.clide = source.ReadString();
			}
		}
		if (obj == null)
		{
			ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MemberContestChangeTO(), source);
		}
		return obj;
	}

	/// <summary>
	/// Writes a bare `MembershipStatus` as field 1. `Kicked` maps to 5 and `Declined` to 4, so the
	/// order of the checks is not the numeric order. Any other value throws.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.MembershipStatus obj, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		if (obj == com.torvinex.panda.proto.MembershipStatus.Requested)
			ProtoWriter.WriteInt32(1, dest);
		else if (obj == com.torvinex.panda.proto.MembershipStatus.Approved)
			ProtoWriter.WriteInt32(2, dest);
		else if (obj == com.torvinex.panda.proto.MembershipStatus.Cancelled)
			ProtoWriter.WriteInt32(3, dest);
		else if (obj == com.torvinex.panda.proto.MembershipStatus.Kicked)
			ProtoWriter.WriteInt32(5, dest);
		else if (obj == com.torvinex.panda.proto.MembershipStatus.Declined)
			ProtoWriter.WriteInt32(4, dest);
		else
			ProtoWriter.ThrowEnumException(dest, obj);
	}

	/// <summary>
	/// Reads a `MembershipStatus` with the inverse table: 1 is `Requested`, 2 `Approved`, 3
	/// `Cancelled`, 4 `Declined` and 5 `Kicked`. Any other number throws.
	/// </summary>
	private static com.torvinex.panda.proto.MembershipStatus Read(com.torvinex.panda.proto.MembershipStatus obj, ProtoBuf.ProtoReader dest)
	{
		com.torvinex.panda.proto.MembershipStatus result = default(com.torvinex.panda.proto.MembershipStatus);
		int num = dest.ReadInt32();
		if (num == 1)
			result = com.torvinex.panda.proto.MembershipStatus.Requested;
		else if (num == 2)
			result = com.torvinex.panda.proto.MembershipStatus.Approved;
		else if (num == 3)
			result = com.torvinex.panda.proto.MembershipStatus.Cancelled;
		else if (num == 5)
			result = com.torvinex.panda.proto.MembershipStatus.Kicked;
		else if (num == 4)
			result = com.torvinex.panda.proto.MembershipStatus.Declined;
		else
			dest.ThrowEnumException(typeof(com.torvinex.panda.proto.MembershipStatus), num);
		return result;
	}

	/// <summary>
	/// Serializes a `MembershipTO` as six fields. The strings `membershipID`, `clanId`, `clide` and
	/// `clanName` (fields 1, 3, 4 and 6) are skipped when null, while `timestamp` (2) and `status`
	/// (5) are always written.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.MembershipTO obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(com.torvinex.panda.proto.MembershipTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.MembershipTO), obj.GetType());
		}
		var membershipID = obj.membershipID;
		if (membershipID != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(membershipID, dest);
		}
		// `timestamp` is written as a plain int64 varint, so 0 still produces the field, and a
		// negative value takes ten bytes.
		var tmp4 = obj.timestamp;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt64(tmp4, dest);
		var clanId = obj.clanId;
		if (clanId != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(clanId, dest);
		}
		var clide = obj.clide;
		if (clide != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoWriter.WriteString(clide, dest);
		}
		// `status` goes through the same table as the `MembershipStatus` overload. An unmapped
		// value throws after the field-5 header is already in the stream.
		var tmp25 = obj.status;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		if (tmp25 == com.torvinex.panda.proto.MembershipStatus.Requested)
			ProtoWriter.WriteInt32(1, dest);
		else if (tmp25 == com.torvinex.panda.proto.MembershipStatus.Approved)
			ProtoWriter.WriteInt32(2, dest);
		else if (tmp25 == com.torvinex.panda.proto.MembershipStatus.Cancelled)
			ProtoWriter.WriteInt32(3, dest);
		else if (tmp25 == com.torvinex.panda.proto.MembershipStatus.Kicked)
			ProtoWriter.WriteInt32(5, dest);
		else if (tmp25 == com.torvinex.panda.proto.MembershipStatus.Declined)
			ProtoWriter.WriteInt32(4, dest);
		else
			ProtoWriter.ThrowEnumException(dest, tmp25);
		var clanName = obj.clanName;
		if (clanName != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			ProtoWriter.WriteString(clanName, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads a `MembershipTO`, dispatching on field numbers 1 to 6 with the same lazy creation, and
	/// keeps any other field as extension data.
	/// </summary>
	private static com.torvinex.panda.proto.MembershipTO Read(com.torvinex.panda.proto.MembershipTO obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (obj == null)
									{
										ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MembershipTO(), source);
									}
									source.AppendExtensionData(obj);
								}
								else
								{
									if (obj == null)
									{
										ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MembershipTO(), source);
									}
									obj.clanName = source.ReadString();
								}
							}
							else
							{
								if (obj == null)
								{
									ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MembershipTO(), source);
								}
								// The inline status table matches the standalone
								// `MembershipStatus` `Read`: wire 4 becomes `Declined` and 5
								// becomes `Kicked`.
								var statussrc = source.ReadInt32();
								com.torvinex.panda.proto.MembershipStatus statustmp = default(com.torvinex.panda.proto.MembershipStatus);
								if (statussrc == 1)
									statustmp = com.torvinex.panda.proto.MembershipStatus.Requested;
								else if (statussrc == 2)
									statustmp = com.torvinex.panda.proto.MembershipStatus.Approved;
								else if (statussrc == 3)
									statustmp = com.torvinex.panda.proto.MembershipStatus.Cancelled;
								else if (statussrc == 5)
									statustmp = com.torvinex.panda.proto.MembershipStatus.Kicked;
								else if (statussrc == 4)
									statustmp = com.torvinex.panda.proto.MembershipStatus.Declined;
								else
									source.ThrowEnumException(typeof(com.torvinex.panda.proto.MembershipStatus), statussrc);
								obj.status = statustmp;
							}
						}
						else
						{
							if (obj == null)
							{
								ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MembershipTO(), source);
							}
							obj.clide = source.ReadString();
						}
					}
					else
					{
						if (obj == null)
						{
							ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MembershipTO(), source);
						}
						obj.clanId = source.ReadString();
					}
				}
				else
				{
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MembershipTO(), source);
					}
					// Read as a plain int64 varint to match how `Write` encodes it.
					obj.timestamp = source.ReadInt64();
				}
			}
			else
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MembershipTO(), source);
				}
				obj.membershipID = source.ReadString();
			}
		}
		if (obj == null)
		{
			ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MembershipTO(), source);
		}
		return obj;
	}

	/// <summary>
	/// Serializes a `MessageParamTO` as a name/value pair of optional string fields 1 and 2,
	/// followed by any extension data.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.MessageParamTO obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(com.torvinex.panda.proto.MessageParamTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.MessageParamTO), obj.GetType());
		}
		var name = obj.name;
		if (name != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(name, dest);
		}
		var value = obj.value;
		if (value != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(value, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads a `MessageParamTO`: field 1 goes to `name`, field 2 to `value`, and other fields are
	/// kept as extension data. Empty input returns an instance with both strings left at their
	/// defaults.
	/// </summary>
	private static com.torvinex.panda.proto.MessageParamTO Read(com.torvinex.panda.proto.MessageParamTO obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MessageParamTO(), source);
					}
					source.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MessageParamTO(), source);
					}
					obj.value = source.ReadString();
				}
			}
			else
			{
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MessageParamTO(), source);
				}
				obj.name = source.ReadString();
			}
		}
		if (obj == null)
		{
			ProtoReader.NoteObject(obj = new com.torvinex.panda.proto.MessageParamTO(), source);
		}
		return obj;
	}

}
