/*
 * Converts a NotificationTemplate to and from the protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader. Write emits each set member under a fixed field number, and Read
 * maps those same numbers back onto members, so the two methods must agree on every number and
 * wire type. Fields this code does not know are kept as extension data on the object, and Write
 * appends them again, so a read-then-write round trip keeps them. Read can fill an object it is
 * given or build a new one when it gets null.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using ProtoBuf.Serializers;

public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Writes fields in ascending number order: 1 through 11, then 13. Number 12 is never written
	/// here.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.NotificationTemplate obj, global::ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted; a subclass instance is rejected before any byte is
		// written, so no partial message is produced.
		if (obj.GetType() != typeof(com.torvinex.panda.proto.NotificationTemplate)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.NotificationTemplate), obj.GetType());
		// Unlike the other strings, id is skipped only when null: an empty id still produces a
		// header and a zero-length string. For field 1 with wire type String the header byte is (1
		// << 3) | 2 = 10.
		string tmp = obj.id;
		if (tmp != default(string)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);global::ProtoBuf.ProtoWriter.WriteString(tmp, dest); }
		string tmp2 = obj.scheduleEvent;
		// Fields 2 to 11 are omitted when null or empty. On read they are then simply absent, so
		// an empty string and null look the same after a round trip.
		if (tmp2 != default(string))
		{
			if (!(tmp2 == "")) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);global::ProtoBuf.ProtoWriter.WriteString(tmp2, dest); }
		}
		string tmp3 = obj.scheduleOffset;
		if (tmp3 != default(string))
		{
			if (!(tmp3 == "")) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);global::ProtoBuf.ProtoWriter.WriteString(tmp3, dest); }
		}
		string tmp4 = obj.scheduleOffsetRandomMax;
		if (tmp4 != default(string))
		{
			if (!(tmp4 == "")) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);global::ProtoBuf.ProtoWriter.WriteString(tmp4, dest); }
		}
		string tmp5 = obj.textId;
		if (tmp5 != default(string))
		{
			if (!(tmp5 == "")) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);global::ProtoBuf.ProtoWriter.WriteString(tmp5, dest); }
		}
		string tmp6 = obj.titleId;
		if (tmp6 != default(string))
		{
			if (!(tmp6 == "")) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);global::ProtoBuf.ProtoWriter.WriteString(tmp6, dest); }
		}
		string tmp7 = obj.subtitleId;
		if (tmp7 != default(string))
		{
			if (!(tmp7 == "")) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);global::ProtoBuf.ProtoWriter.WriteString(tmp7, dest); }
		}
		string tmp8 = obj.actionId;
		if (tmp8 != default(string))
		{
			if (!(tmp8 == "")) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);global::ProtoBuf.ProtoWriter.WriteString(tmp8, dest); }
		}
		string tmp9 = obj.splitTestId;
		if (tmp9 != default(string))
		{
			if (!(tmp9 == "")) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);global::ProtoBuf.ProtoWriter.WriteString(tmp9, dest); }
		}
		string tmp10 = obj.scheduleEventParam;
		if (tmp10 != default(string))
		{
			if (!(tmp10 == "")) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);global::ProtoBuf.ProtoWriter.WriteString(tmp10, dest); }
		}
		string tmp11 = obj.randomTextPrefixes;
		if (tmp11 != default(string))
		{
			if (!(tmp11 == "")) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);global::ProtoBuf.ProtoWriter.WriteString(tmp11, dest); }
		}
		// Zero is treated as unset and not written. A reader cannot tell zero from a missing field
		// 13.
		int tmp12 = obj.multiPurchasePremiumCompensation;
		// Field 13 is a varint whose header byte is (13 << 3) | 0 = 104. Under protobuf's Int32
		// encoding a negative value takes ten bytes.
		if (tmp12 != default(int)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);global::ProtoBuf.ProtoWriter.WriteInt32(tmp12, dest); }
		// Extension data is written last, after the known fields, so retained unknown fields
		// follow field 13 in the output.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Merges into obj when it is not null: fields missing from the input leave that object's
	/// current values in place. The returned object is never null.
	/// </summary>
	private static com.torvinex.panda.proto.NotificationTemplate Read(com.torvinex.panda.proto.NotificationTemplate obj, global::ProtoBuf.ProtoReader source)
	{
		int num;
		// Reads field headers until ReadFieldHeader returns zero or less, which marks the end of
		// this message. Repeated field numbers are allowed, and the last value read wins.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				// The object is created lazily on the first field and registered with the reader
				// through NoteObject. Each case repeats this so that whichever field comes first
				// creates it.
				if (obj == null) { com.torvinex.panda.proto.NotificationTemplate newObj = new com.torvinex.panda.proto.NotificationTemplate(); global::ProtoBuf.ProtoReader.NoteObject((object)newObj, source); obj = newObj;}
				com.torvinex.panda.proto.NotificationTemplate tmp12 = obj;
				string tmp13 = source.ReadString();
				// A null string from the reader leaves the member unchanged. An empty string is
				// assigned.
				if (tmp13 != default(string)) { tmp12.id = tmp13; }
				break;
			case 2:
				if (obj == null) { com.torvinex.panda.proto.NotificationTemplate newObj2 = new com.torvinex.panda.proto.NotificationTemplate(); global::ProtoBuf.ProtoReader.NoteObject((object)newObj2, source); obj = newObj2;}
				com.torvinex.panda.proto.NotificationTemplate tmp14 = obj;
				string tmp15 = source.ReadString();
				if (tmp15 != default(string)) { tmp14.scheduleEvent = tmp15; }
				break;
			case 3:
				if (obj == null) { com.torvinex.panda.proto.NotificationTemplate newObj3 = new com.torvinex.panda.proto.NotificationTemplate(); global::ProtoBuf.ProtoReader.NoteObject((object)newObj3, source); obj = newObj3;}
				com.torvinex.panda.proto.NotificationTemplate tmp16 = obj;
				string tmp17 = source.ReadString();
				if (tmp17 != default(string)) { tmp16.scheduleOffset = tmp17; }
				break;
			case 4:
				if (obj == null) { com.torvinex.panda.proto.NotificationTemplate newObj4 = new com.torvinex.panda.proto.NotificationTemplate(); global::ProtoBuf.ProtoReader.NoteObject((object)newObj4, source); obj = newObj4;}
				com.torvinex.panda.proto.NotificationTemplate tmp18 = obj;
				string tmp19 = source.ReadString();
				if (tmp19 != default(string)) { tmp18.scheduleOffsetRandomMax = tmp19; }
				break;
			case 5:
				if (obj == null) { com.torvinex.panda.proto.NotificationTemplate newObj5 = new com.torvinex.panda.proto.NotificationTemplate(); global::ProtoBuf.ProtoReader.NoteObject((object)newObj5, source); obj = newObj5;}
				com.torvinex.panda.proto.NotificationTemplate tmp20 = obj;
				string tmp21 = source.ReadString();
				if (tmp21 != default(string)) { tmp20.textId = tmp21; }
				break;
			case 6:
				if (obj == null) { com.torvinex.panda.proto.NotificationTemplate newObj6 = new com.torvinex.panda.proto.NotificationTemplate(); global::ProtoBuf.ProtoReader.NoteObject((object)newObj6, source); obj = newObj6;}
				com.torvinex.panda.proto.NotificationTemplate tmp22 = obj;
				string tmp23 = source.ReadString();
				if (tmp23 != default(string)) { tmp22.titleId = tmp23; }
				break;
			case 7:
				if (obj == null) { com.torvinex.panda.proto.NotificationTemplate newObj7 = new com.torvinex.panda.proto.NotificationTemplate(); global::ProtoBuf.ProtoReader.NoteObject((object)newObj7, source); obj = newObj7;}
				com.torvinex.panda.proto.NotificationTemplate tmp24 = obj;
				string tmp25 = source.ReadString();
				if (tmp25 != default(string)) { tmp24.subtitleId = tmp25; }
				break;
			case 8:
				if (obj == null) { com.torvinex.panda.proto.NotificationTemplate newObj8 = new com.torvinex.panda.proto.NotificationTemplate(); global::ProtoBuf.ProtoReader.NoteObject((object)newObj8, source); obj = newObj8;}
				com.torvinex.panda.proto.NotificationTemplate tmp26 = obj;
				string tmp27 = source.ReadString();
				if (tmp27 != default(string)) { tmp26.actionId = tmp27; }
				break;
			case 9:
				if (obj == null) { com.torvinex.panda.proto.NotificationTemplate newObj9 = new com.torvinex.panda.proto.NotificationTemplate(); global::ProtoBuf.ProtoReader.NoteObject((object)newObj9, source); obj = newObj9;}
				com.torvinex.panda.proto.NotificationTemplate tmp28 = obj;
				string tmp29 = source.ReadString();
				if (tmp29 != default(string)) { tmp28.splitTestId = tmp29; }
				break;
			case 10:
				if (obj == null) { com.torvinex.panda.proto.NotificationTemplate newObj10 = new com.torvinex.panda.proto.NotificationTemplate(); global::ProtoBuf.ProtoReader.NoteObject((object)newObj10, source); obj = newObj10;}
				com.torvinex.panda.proto.NotificationTemplate tmp30 = obj;
				string tmp31 = source.ReadString();
				if (tmp31 != default(string)) { tmp30.scheduleEventParam = tmp31; }
				break;
			case 11:
				if (obj == null) { com.torvinex.panda.proto.NotificationTemplate newObj11 = new com.torvinex.panda.proto.NotificationTemplate(); global::ProtoBuf.ProtoReader.NoteObject((object)newObj11, source); obj = newObj11;}
				com.torvinex.panda.proto.NotificationTemplate tmp32 = obj;
				string tmp33 = source.ReadString();
				if (tmp33 != default(string)) { tmp32.randomTextPrefixes = tmp33; }
				break;
			// Field 13 is assigned directly, so a zero on the wire overwrites any existing value,
			// unlike the null check used for strings.
			case 13:
				if (obj == null) { com.torvinex.panda.proto.NotificationTemplate newObj12 = new com.torvinex.panda.proto.NotificationTemplate(); global::ProtoBuf.ProtoReader.NoteObject((object)newObj12, source); obj = newObj12;}
				obj.multiPurchasePremiumCompensation = source.ReadInt32();
				break;
			// Any other field number, including 12 and numbers above 13, is handed to
			// AppendExtensionData with the object as its owner. That stored data is what Write
			// later re-emits.
			default:
				if (obj == null) { com.torvinex.panda.proto.NotificationTemplate newObj13 = new com.torvinex.panda.proto.NotificationTemplate(); global::ProtoBuf.ProtoReader.NoteObject((object)newObj13, source); obj = newObj13;}
				source.AppendExtensionData(obj);
				break;
			}
		}
		// An empty message with a null obj gives a freshly built object rather than null. With
		// zero fields in the input the loop body never runs, and this line creates and registers
		// the instance.
		if (obj == null) { com.torvinex.panda.proto.NotificationTemplate newObj14 = new com.torvinex.panda.proto.NotificationTemplate(); global::ProtoBuf.ProtoReader.NoteObject((object)newObj14, source); obj = newObj14;}
		return obj;
	}
}
