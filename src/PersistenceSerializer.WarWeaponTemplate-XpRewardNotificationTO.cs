/*
 * Converts six protobuf message types (WarWeaponTemplate, WeaponBonusTO, WorldTO, WorldTOList,
 * XPLevel, XpRewardNotificationTO) to and from the protobuf wire format through paired static
 * Write and Read overloads on a ProtoBuf TypeModel. Each Write rejects subclasses, emits fields in
 * ascending field-number order, skips most fields that hold their default value, and finishes by
 * re-emitting retained unknown fields. Each Read loops over field headers, creates its object
 * lazily on the first field, stores unrecognized fields as extension data, and returns a fresh
 * object when the message is empty. WorldTOList nests WorldTO, which nests BuildingTO, as
 * length-prefixed sub-items, so the overloads call one another by static type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.torvinex.panda.proto;

public sealed partial class PersistenceSerializer : global::ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Looks the type up in knownTypes; a type missing from the map yields -1 instead of throwing,
	/// which is how this method reports that the type has no key.
	/// </summary>
	protected override int GetKeyImpl(System.Type type) { int key; return knownTypes.TryGetValue(type, out key) ? key : -1; }
	/// <summary>
	/// Writes up to sixteen fields; a field holding its default is left off the wire, and the
	/// reader then leaves that member as it already was.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.WarWeaponTemplate instance, ProtoWriter dest)
	{
		// Compares Type objects by reference, so even a derived instance is refused; writing it
		// here would silently drop everything the subclass adds.
		if ((object)instance.GetType() != (object)typeof(com.torvinex.panda.proto.WarWeaponTemplate)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.WarWeaponTemplate), instance.GetType());
		// id (field 1) is written whenever it is non-null, so an empty string still goes on the
		// wire, unlike the other strings below, which are skipped when empty.
		System.String tmp0 = instance.id;
		if((System.Object)tmp0 != null) {
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(tmp0, dest);
		}
		System.String tmp1 = instance.weaponType;
		// The (System.Object) cast forces a reference null check before the string comparison;
		// both null and "" are omitted.
		if((System.Object)tmp1 != null && tmp1 != "") {
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(tmp1, dest);
		}
		System.Int32 tmp2 = instance.usageNumber;
		// Zero is omitted; a negative int32 is still written, and as a varint it takes ten bytes.
		if((System.Int32)tmp2 != (System.Int32)0) {
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp2, dest);
		}
		System.Single tmp3 = instance.wpEarnMultiplier;
		// Under float comparison 0 and -0 are equal, so both are skipped, while NaN compares
		// unequal to 0 and is written. Fixed32 stores the value in four bytes after the header
		// byte (4<<3)|5 = 37.
		if((System.Single)tmp3 != (System.Single)0) {
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(tmp3, dest);
		}
		System.Boolean tmp4 = instance.hiddenToOthers;
		// Only true is written, as varint 1; false is the omitted default.
		if((System.Boolean)tmp4 != (System.Boolean)false) {
			ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteBoolean(tmp4, dest);
		}
		System.String tmp5 = instance.purchaseResource;
		if((System.Object)tmp5 != null && tmp5 != "") {
			ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(tmp5, dest);
		}
		System.Int64 tmp6 = instance.purchasePrice;
		// Same zero rule as the int32 fields, but with a 64-bit varint.
		if((System.Int64)tmp6 != (System.Int64)0) {
			ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt64(tmp6, dest);
		}
		System.String tmp7 = instance.nameKey;
		if((System.Object)tmp7 != null && tmp7 != "") {
			ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(tmp7, dest);
		}
		System.String tmp8 = instance.uiSprite;
		if((System.Object)tmp8 != null && tmp8 != "") {
			ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(tmp8, dest);
		}
		System.Boolean tmp9 = instance.appliesToSelf;
		if((System.Boolean)tmp9 != (System.Boolean)false) {
			ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteBoolean(tmp9, dest);
		}
		System.Boolean tmp10 = instance.appliesToOthers;
		if((System.Boolean)tmp10 != (System.Boolean)false) {
			ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteBoolean(tmp10, dest);
		}
		System.Boolean tmp11 = instance.exclusivePerNode;
		if((System.Boolean)tmp11 != (System.Boolean)false) {
			ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteBoolean(tmp11, dest);
		}
		System.Boolean tmp12 = instance.onlyAdjacentTerritories;
		if((System.Boolean)tmp12 != (System.Boolean)false) {
			ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteBoolean(tmp12, dest);
		}
		System.String tmp13 = instance.descKey;
		if((System.Object)tmp13 != null && tmp13 != "") {
			ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(tmp13, dest);
		}
		System.Boolean tmp14 = instance.countedOnWcUi;
		if((System.Boolean)tmp14 != (System.Boolean)false) {
			ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteBoolean(tmp14, dest);
		}
		System.Boolean tmp15 = instance.allowsNodeAttack;
		if((System.Boolean)tmp15 != (System.Boolean)false) {
			ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteBoolean(tmp15, dest);
		}
		// Writes back any unknown fields captured by an earlier Read, so a round trip keeps fields
		// this model does not recognize.
		ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
	}
	/// <summary>
	/// With a non-null instance the read merges: fields absent from the stream keep their current
	/// values. With null, an object is created only once a field arrives.
	/// </summary>
	private static com.torvinex.panda.proto.WarWeaponTemplate Read(com.torvinex.panda.proto.WarWeaponTemplate instance, ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the message or of the current sub-item, which
		// ends the loop; any positive number is a field to dispatch.
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
					{
						// Lazy creation is repeated in every case because any field may come
						// first. NoteObject registers the new object with the reader before its
						// members are filled.
						if((object)instance == null) { instance = new com.torvinex.panda.proto.WarWeaponTemplate(); ProtoReader.NoteObject(instance, source); }
						System.String tmp16 = source.ReadString();
						// The member is replaced only when the reader returned a non-null string;
						// otherwise the existing value stays.
						if((System.Object)tmp16 != null) instance.id = tmp16;
						continue;
					}
					
				case 2:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.WarWeaponTemplate(); ProtoReader.NoteObject(instance, source); }
						System.String tmp17 = source.ReadString();
						if((System.Object)tmp17 != null) instance.weaponType = tmp17;
						continue;
					}
					
				case 3:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.WarWeaponTemplate(); ProtoReader.NoteObject(instance, source); }
						System.Int32 tmp18 = source.ReadInt32();
						// Scalars are assigned straight away, so if a field number appears twice,
						// the last occurrence wins.
						instance.usageNumber = tmp18;
						continue;
					}
					
				case 4:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.WarWeaponTemplate(); ProtoReader.NoteObject(instance, source); }
						System.Single tmp19 = source.ReadSingle();
						// Reads the four-byte float written under wire type Fixed32 in Write.
						instance.wpEarnMultiplier = tmp19;
						continue;
					}
					
				case 5:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.WarWeaponTemplate(); ProtoReader.NoteObject(instance, source); }
						System.Boolean tmp20 = source.ReadBoolean();
						instance.hiddenToOthers = tmp20;
						continue;
					}
					
				case 6:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.WarWeaponTemplate(); ProtoReader.NoteObject(instance, source); }
						System.String tmp21 = source.ReadString();
						if((System.Object)tmp21 != null) instance.purchaseResource = tmp21;
						continue;
					}
					
				case 7:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.WarWeaponTemplate(); ProtoReader.NoteObject(instance, source); }
						System.Int64 tmp22 = source.ReadInt64();
						// Reads the 64-bit varint written by WriteInt64.
						instance.purchasePrice = tmp22;
						continue;
					}
					
				case 8:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.WarWeaponTemplate(); ProtoReader.NoteObject(instance, source); }
						System.String tmp23 = source.ReadString();
						if((System.Object)tmp23 != null) instance.nameKey = tmp23;
						continue;
					}
					
				case 9:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.WarWeaponTemplate(); ProtoReader.NoteObject(instance, source); }
						System.String tmp24 = source.ReadString();
						if((System.Object)tmp24 != null) instance.uiSprite = tmp24;
						continue;
					}
					
				case 10:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.WarWeaponTemplate(); ProtoReader.NoteObject(instance, source); }
						System.Boolean tmp25 = source.ReadBoolean();
						instance.appliesToSelf = tmp25;
						continue;
					}
					
				case 11:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.WarWeaponTemplate(); ProtoReader.NoteObject(instance, source); }
						System.Boolean tmp26 = source.ReadBoolean();
						instance.appliesToOthers = tmp26;
						continue;
					}
					
				case 12:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.WarWeaponTemplate(); ProtoReader.NoteObject(instance, source); }
						System.Boolean tmp27 = source.ReadBoolean();
						instance.exclusivePerNode = tmp27;
						continue;
					}
					
				case 13:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.WarWeaponTemplate(); ProtoReader.NoteObject(instance, source); }
						System.Boolean tmp28 = source.ReadBoolean();
						instance.onlyAdjacentTerritories = tmp28;
						continue;
					}
					
				case 14:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.WarWeaponTemplate(); ProtoReader.NoteObject(instance, source); }
						System.String tmp29 = source.ReadString();
						if((System.Object)tmp29 != null) instance.descKey = tmp29;
						continue;
					}
					
				case 15:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.WarWeaponTemplate(); ProtoReader.NoteObject(instance, source); }
						System.Boolean tmp30 = source.ReadBoolean();
						instance.countedOnWcUi = tmp30;
						continue;
					}
					
				case 16:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.WarWeaponTemplate(); ProtoReader.NoteObject(instance, source); }
						System.Boolean tmp31 = source.ReadBoolean();
						instance.allowsNodeAttack = tmp31;
						continue;
					}
					
				default:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.WarWeaponTemplate(); ProtoReader.NoteObject(instance, source); }
						// Any field number outside 1 to 16 is kept as extension data and later
						// re-emitted by AppendExtensionData in Write.
						source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
						continue;
					}
			}
		}
		// Reached when the message had no fields at all; the caller still receives a non-null,
		// default object.
		if((object)instance == null) {
			instance = new com.torvinex.panda.proto.WarWeaponTemplate();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes the two WeaponBonusTO fields under the same default-skipping rules as
	/// WarWeaponTemplate.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.WeaponBonusTO instance, ProtoWriter dest)
	{
		if ((object)instance.GetType() != (object)typeof(com.torvinex.panda.proto.WeaponBonusTO)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.WeaponBonusTO), instance.GetType());
		System.String tmp44 = instance.weaponId;
		// weaponId is written whenever it is non-null, including an empty string.
		if((System.Object)tmp44 != null) {
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(tmp44, dest);
		}
		System.Int32 tmp45 = instance.attackerWarPointGainBonus;
		// A zero bonus is omitted, and reading leaves the member unchanged.
		if((System.Int32)tmp45 != (System.Int32)0) {
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp45, dest);
		}
		// Re-emits unknown fields kept by Read.
		ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
	}
	/// <summary>
	/// Same merge-or-create pattern as the other Read overloads; fields other than 1 and 2 go to
	/// extension data.
	/// </summary>
	private static com.torvinex.panda.proto.WeaponBonusTO Read(com.torvinex.panda.proto.WeaponBonusTO instance, ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.WeaponBonusTO(); ProtoReader.NoteObject(instance, source); }
						System.String tmp46 = source.ReadString();
						if((System.Object)tmp46 != null) instance.weaponId = tmp46;
						continue;
					}
					
				case 2:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.WeaponBonusTO(); ProtoReader.NoteObject(instance, source); }
						System.Int32 tmp47 = source.ReadInt32();
						instance.attackerWarPointGainBonus = tmp47;
						continue;
					}
					
				default:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.WeaponBonusTO(); ProtoReader.NoteObject(instance, source); }
						source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
						continue;
					}
			}
		}
		// An empty message still yields a new object.
		if((object)instance == null) {
			instance = new com.torvinex.panda.proto.WeaponBonusTO();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes the buildings as repeated nested messages, then the two counters.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.WorldTO instance, ProtoWriter dest)
	{
		if ((object)instance.GetType() != (object)typeof(com.torvinex.panda.proto.WorldTO)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.WorldTO), instance.GetType());
		System.Collections.Generic.List<com.torvinex.panda.proto.BuildingTO> tmp32 = instance.buildings;
		// A null list writes nothing, so on the wire it looks the same as an empty list.
		if(tmp32 != null) {
			// Each building becomes its own field-1 entry (non-packed repeated). For example,
			// three buildings produce three headers, each followed by a length-prefixed
			// BuildingTO.
			System.Collections.Generic.List<com.torvinex.panda.proto.BuildingTO>.Enumerator enm33 = tmp32.GetEnumerator(); while(enm33.MoveNext()) { com.torvinex.panda.proto.BuildingTO elem = enm33.Current;
				{
					ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					// StartSubItem opens a length-prefixed region and EndSubItem closes it, so the
					// nested bytes are framed by their length.
					SubItemToken t34 = ProtoWriter.StartSubItem(elem, dest);
					// Overload resolution on the static type BuildingTO picks the BuildingTO
					// writer, not this WorldTO one.
					Write(elem, dest);
					ProtoWriter.EndSubItem(t34, dest);
				}
			}
		}
		System.Int32 tmp35 = instance.nextItemId;
		// nextItemId has no default check, so it is always written, even when 0; its header is the
		// single byte (3<<3)|0 = 24.
		ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp35, dest);
		System.Int32 tmp36 = instance.nextBuildingServerID;
		// Here -1, not 0, is the omitted value. Field 50 gives header value 400, a two-byte
		// varint.
		if((System.Int32)tmp36 != (System.Int32)(-1)) {
			ProtoWriter.WriteFieldHeader(50, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp36, dest);
		}
		// Appends unknown fields retained from a previous Read.
		ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
	}
	/// <summary>
	/// Reads the buildings sub-items and the two counters; other field numbers become extension
	/// data.
	/// </summary>
	private static com.torvinex.panda.proto.WorldTO Read(com.torvinex.panda.proto.WorldTO instance, ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.WorldTO(); ProtoReader.NoteObject(instance, source); }
						// Starts from the instance's current list, so a merging read adds to
						// buildings already present.
						System.Collections.Generic.List<com.torvinex.panda.proto.BuildingTO> tmp37 = instance.buildings;
						if(tmp37 == null) tmp37 = new System.Collections.Generic.List<com.torvinex.panda.proto.BuildingTO>();
						// Records the field number so the loop below can recognize further entries
						// of the same repeated field.
						int num2 = source.FieldNumber;
						// Passing null makes each element a fresh BuildingTO. TryReadFieldHeader
						// advances only when the next header is also field 1, so a run of
						// consecutive buildings is read here in one pass, and any other header is
						// left for the outer loop.
						do { SubItemToken t37 = ProtoReader.StartSubItem(source); com.torvinex.panda.proto.BuildingTO item37 = Read((com.torvinex.panda.proto.BuildingTO)null, source); ProtoReader.EndSubItem(t37, source); tmp37.Add(item37); } while(source.TryReadFieldHeader(num2));
						continue;
					}
					
				case 3:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.WorldTO(); ProtoReader.NoteObject(instance, source); }
						System.Int32 tmp38 = source.ReadInt32();
						// An absent field 3 leaves nextItemId as the instance already had it.
						instance.nextItemId = tmp38;
						continue;
					}
					
				case 50:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.WorldTO(); ProtoReader.NoteObject(instance, source); }
						System.Int32 tmp39 = source.ReadInt32();
						// When field 50 is absent because Write skipped a -1, the member keeps
						// whatever the instance already holds.
						instance.nextBuildingServerID = tmp39;
						continue;
					}
					
				default:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.WorldTO(); ProtoReader.NoteObject(instance, source); }
						source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
						continue;
					}
			}
		}
		// An empty WorldTO message still returns a new object.
		if((object)instance == null) {
			instance = new com.torvinex.panda.proto.WorldTO();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes each world as a length-prefixed field-1 sub-item. Each one recursively writes its own
	/// buildings through the WorldTO overload.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.WorldTOList instance, ProtoWriter dest)
	{
		if ((object)instance.GetType() != (object)typeof(com.torvinex.panda.proto.WorldTOList)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.WorldTOList), instance.GetType());
		System.Collections.Generic.List<com.torvinex.panda.proto.WorldTO> tmp40 = instance.worlds;
		// A null worlds list writes no entries.
		if(tmp40 != null) {
			System.Collections.Generic.List<com.torvinex.panda.proto.WorldTO>.Enumerator enm41 = tmp40.GetEnumerator(); while(enm41.MoveNext()) { com.torvinex.panda.proto.WorldTO elem = enm41.Current;
				{
					ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					SubItemToken t42 = ProtoWriter.StartSubItem(elem, dest);
					// Resolves to the WorldTO writer above, which nests BuildingTO entries inside
					// this sub-item.
					Write(elem, dest);
					ProtoWriter.EndSubItem(t42, dest);
				}
			}
		}
		ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
	}
	/// <summary>
	/// Reads repeated field 1 into WorldTO objects; anything else is kept as extension data.
	/// </summary>
	private static com.torvinex.panda.proto.WorldTOList Read(com.torvinex.panda.proto.WorldTOList instance, ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.WorldTOList(); ProtoReader.NoteObject(instance, source); }
						System.Collections.Generic.List<com.torvinex.panda.proto.WorldTO> tmp43 = instance.worlds;
						if(tmp43 == null) tmp43 = new System.Collections.Generic.List<com.torvinex.panda.proto.WorldTO>();
						int num2 = source.FieldNumber;
						// Each world is read as a fresh WorldTO inside its own sub-item, and
						// consecutive field-1 entries are consumed together, just as with
						// buildings.
						do { SubItemToken t43 = ProtoReader.StartSubItem(source); com.torvinex.panda.proto.WorldTO item43 = Read((com.torvinex.panda.proto.WorldTO)null, source); ProtoReader.EndSubItem(t43, source); tmp43.Add(item43); } while(source.TryReadFieldHeader(num2));
						continue;
					}
					
				default:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.WorldTOList(); ProtoReader.NoteObject(instance, source); }
						source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
						continue;
					}
			}
		}
		// An empty WorldTOList message still returns a new object.
		if((object)instance == null) {
			instance = new com.torvinex.panda.proto.WorldTOList();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// XPLevel numbers its fields from 2. level is written unconditionally, so level 0 still
	/// appears on the wire, while xpRequired is skipped when it is 0.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.XPLevel instance, ProtoWriter dest)
	{
		if ((object)instance.GetType() != (object)typeof(com.torvinex.panda.proto.XPLevel)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.XPLevel), instance.GetType());
		System.Int32 tmp48 = instance.level;
		ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp48, dest);
		System.Int32 tmp49 = instance.xpRequired;
		if((System.Int32)tmp49 != (System.Int32)0) {
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp49, dest);
		}
		ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
	}
	/// <summary>
	/// Has no case for field 1, so a field 1 in the stream falls to default and is kept as
	/// extension data.
	/// </summary>
	private static com.torvinex.panda.proto.XPLevel Read(com.torvinex.panda.proto.XPLevel instance, ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 2:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.XPLevel(); ProtoReader.NoteObject(instance, source); }
						System.Int32 tmp50 = source.ReadInt32();
						instance.level = tmp50;
						continue;
					}
					
				case 3:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.XPLevel(); ProtoReader.NoteObject(instance, source); }
						System.Int32 tmp51 = source.ReadInt32();
						// A missing field 3 leaves xpRequired as it was.
						instance.xpRequired = tmp51;
						continue;
					}
					
				default:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.XPLevel(); ProtoReader.NoteObject(instance, source); }
						source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
						continue;
					}
			}
		}
		// An empty XPLevel message still yields a new object.
		if((object)instance == null) {
			instance = new com.torvinex.panda.proto.XPLevel();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	/// <summary>
	/// amount is written unconditionally, so an amount of 0 still costs two bytes: header
	/// (1&lt;&lt;3)|0 = 8 and the value 0.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.XpRewardNotificationTO instance, ProtoWriter dest)
	{
		if ((object)instance.GetType() != (object)typeof(com.torvinex.panda.proto.XpRewardNotificationTO)) TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.XpRewardNotificationTO), instance.GetType());
		System.Int32 tmp52 = instance.amount;
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp52, dest);
		ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, dest);
	}
	/// <summary>
	/// Reads the single amount field; every other field number is kept as extension data.
	/// </summary>
	private static com.torvinex.panda.proto.XpRewardNotificationTO Read(com.torvinex.panda.proto.XpRewardNotificationTO instance, ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.XpRewardNotificationTO(); ProtoReader.NoteObject(instance, source); }
						System.Int32 tmp53 = source.ReadInt32();
						instance.amount = tmp53;
						continue;
					}
					
				default:
					{
						if((object)instance == null) { instance = new com.torvinex.panda.proto.XpRewardNotificationTO(); ProtoReader.NoteObject(instance, source); }
						source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
						continue;
					}
			}
		}
		// An empty message returns a default XpRewardNotificationTO rather than null.
		if((object)instance == null) {
			instance = new com.torvinex.panda.proto.XpRewardNotificationTO();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
}
