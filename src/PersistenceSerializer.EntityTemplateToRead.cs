/*
 * Rebuilds an EntityTemplateTo from protobuf input by reading field headers one at a time from a
 * ProtoReader and assigning each recognised field number to its matching member, as a 32-bit
 * integer, a single-precision float or a string. The object is created lazily: it stays null until
 * the first field arrives, then it is created and registered with the reader through NoteObject.
 * If the caller passes an existing instance, that instance is filled in place instead.
 * Unrecognised field numbers are kept on the object as extension data rather than dropped. An
 * input with no fields still yields a new, empty object, so the method never returns null.
 */
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Reads one EntityTemplateTo message. When instance is non-null it is updated in place, so
	/// members whose field numbers do not appear keep their current values. When it is null, a new
	/// object is made only once it is needed. Either way, the same object is returned. A field that
	/// appears more than once overwrites the earlier value, because every case assigns directly
	/// without checking for a prior value. Example: with instance null and input holding field 3 =
	/// 5 and field 20 = 100, the result is a new object with level 5, HP 100 and every other member
	/// at its default.
	/// </summary>
	private static com.torvinex.panda.proto.EntityTemplateTo Read(com.torvinex.panda.proto.EntityTemplateTo instance, ProtoReader source)
	{ int fieldNumber;
	  // ReadFieldHeader yields the next field number, and 0 once the current message ends, which
	  // stops the loop. The switch then dispatches on that number. The numbers are not contiguous:
	  // 9, 19, 28 and 29 have no case, so they fall to default along with anything above 74.
	  while ((fieldNumber = source.ReadFieldHeader()) > 0)
	  { switch (fieldNumber)
	    { case 1:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          // The new object is registered with the reader before any member is set on it and
	          // before it is stored in instance. Every case repeats this create-and-register step,
	          // so whichever field arrives first is the one that creates the object.
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          // From here on instance is non-null for the rest of the loop. The null guard in
	          // later cases is skipped, and all further fields land on this same object.
	          instance = created; }
	        // Strings are assigned only when ReadString returns a non-null reference; the object
	        // cast makes this a plain reference check. A null result leaves whatever id the object
	        // already held, which matters when the caller passed in a pre-filled instance.
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.id = value; }
	        break; }
	      case 2:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        // type follows the same non-null rule as id, so a null ReadString result keeps the
	        // previous type.
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.type = value; }
	        break; }
	      case 3:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        // Integer members such as level are assigned unconditionally with whatever ReadInt32
	        // returns, including 0. Unlike strings, an integer field present in the input always
	        // replaces the old value.
	        instance.level = source.ReadInt32();
	        break; }
	      case 4:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        instance.tileWidth = source.ReadInt32();
	        break; }
	      case 5:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        instance.tileHeight = source.ReadInt32();
	        break; }
	      case 6:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.purchaseResource = value; }
	        break; }
	      case 7:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        // purchasePrice (field 7) is an integer amount read independently of purchaseResource
	        // (field 6). The two can arrive in either order, since each case touches only its own
	        // member.
	        instance.purchasePrice = source.ReadInt32();
	        break; }
	      case 8:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        instance.sortOrder = source.ReadInt32();
	        break; }
	      // Field number 9 has no case here, so a field 9 in the input goes to the default branch
	      // and is kept as extension data. prefab starts at 10.
	      case 10:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.prefab = value; }
	        break; }
	      case 11:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.baseSprite = value; }
	        break; }
	      case 12:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.groundSprite = value; }
	        break; }
	      case 13:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.shadowSprite = value; }
	        break; }
	      case 14:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.overlaySprite = value; }
	        break; }
	      case 15:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.destroySprite = value; }
	        break; }
	      case 16:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        // Float members read with ReadSingle, such as spriteScale, are also assigned
	        // unconditionally, so an input value of 0 replaces any previous scale.
	        instance.spriteScale = source.ReadSingle();
	        break; }
	      case 17:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.sheet = value; }
	        break; }
	      case 18:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.groundSheet = value; }
	        break; }
	      // Field 19 is also absent from the switch; HP is read as field 20.
	      case 20:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        // HP is held as a 32-bit integer, while the combat values that follow (movement,
	        // attack timing, ranges, damage) are read as floats.
	        instance.HP = source.ReadInt32();
	        break; }
	      case 21:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        instance.moveTilePerSec = source.ReadSingle();
	        break; }
	      case 22:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        instance.secondsPerAttack = source.ReadSingle();
	        break; }
	      case 23:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        instance.attackRangeTiles = source.ReadSingle();
	        break; }
	      case 24:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        instance.minAttackRangeTiles = source.ReadSingle();
	        break; }
	      case 25:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        instance.damagePerHit = source.ReadSingle();
	        break; }
	      case 26:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.buffAppliedOnAttack = value; }
	        break; }
	      case 27:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        instance.scoreValue = source.ReadSingle();
	        break; }
	      // Fields 28 and 29 have no case and go to extension data. nameKey begins the run of text
	      // keys at field 30.
	      case 30:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.nameKey = value; }
	        break; }
	      case 31:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.descKey = value; }
	        break; }
	      case 32:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.upgradeResource = value; }
	        break; }
	      case 33:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        // upgradePrice follows the same pattern as purchasePrice: an integer amount, with its
	        // resource string carried separately in field 32.
	        instance.upgradePrice = source.ReadInt32();
	        break; }
	      case 34:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        // prefTargetDmgMult and the self multiplier in case 35 are read as 32-bit integers,
	        // whereas huntTargetDamageMultiplier in case 60 is read as a float. The read call used
	        // for each field number must match the wire type the writer emits for it.
	        instance.prefTargetDmgMult = source.ReadInt32();
	        break; }
	      case 35:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        instance.attackDamageSelfMultiplier = source.ReadInt32();
	        break; }
	      case 36:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        instance.splashDamageTiles = source.ReadSingle();
	        break; }
	      case 37:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        // hideInShop is read as a 32-bit integer rather than a bool, so whatever integer was
	        // written for field 37 is stored unchanged.
	        instance.hideInShop = source.ReadInt32();
	        break; }
	      case 38:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.unlockTokenRequired = value; }
	        break; }
	      case 39:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        instance.buffApplyTime = source.ReadSingle();
	        break; }
	      case 40:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        instance.projectileHeight = source.ReadSingle();
	        break; }
	      case 41:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        instance.spawnedObjectRadius = source.ReadSingle();
	        break; }
	      case 42:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        // transportedTroopQuantity (field 42) is an integer count. The troop id string arrives
	        // separately in field 43 and the variation id in field 58.
	        instance.transportedTroopQuantity = source.ReadInt32();
	        break; }
	      case 43:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.transportedTroopId = value; }
	        break; }
	      case 44:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        instance.knockbackForce = source.ReadSingle();
	        break; }
	      case 45:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        instance.knockbackTime = source.ReadSingle();
	        break; }
	      case 46:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.soundPrefix = value; }
	        break; }
	      case 47:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.damageType = value; }
	        break; }
	      case 48:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.damageResistance = value; }
	        break; }
	      case 49:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        // tags, like the other string members, holds the text exactly as read; no splitting or
	        // parsing happens in this method.
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.tags = value; }
	        break; }
	      case 50:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        instance.secondaryDamage = source.ReadSingle();
	        break; }
	      case 51:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        instance.secondarySplashTiles = source.ReadSingle();
	        break; }
	      case 52:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.variantImage = value; }
	        break; }
	      case 53:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.variantName = value; }
	        break; }
	      case 54:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.variantIcon = value; }
	        break; }
	      case 55:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        instance.secondaryChance = source.ReadSingle();
	        break; }
	      case 56:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        instance.negatedDamage = source.ReadSingle();
	        break; }
	      case 57:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.onlyDamageTargetTypes = value; }
	        break; }
	      case 58:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.transportedTroopVariationId = value; }
	        break; }
	      case 59:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.huntTargetsWithHuntTags = value; }
	        break; }
	      case 60:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        instance.huntTargetDamageMultiplier = source.ReadSingle();
	        break; }
	      case 61:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.huntTags = value; }
	        break; }
	      case 62:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.extraElementalDamages = value; }
	        break; }
	      case 63:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.extraElementalDamageSplashes = value; }
	        break; }
	      case 64:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.passiveBuffId = value; }
	        break; }
	      case 65:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        // The passive buff values in fields 64 to 72 are each read independently. A template
	        // can carry a passiveBuffId with no range or timings in the input, in which case those
	        // members keep their existing or default values.
	        instance.passiveBuffRange = source.ReadSingle();
	        break; }
	      case 66:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        instance.passiveBuffTime = source.ReadSingle();
	        break; }
	      case 67:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.passiveBuffTargetType = value; }
	        break; }
	      case 68:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        // passiveBuffCap is the only integer in the passive buff group. The range, time,
	        // delay, cooldown, cast stop time and health threshold around it are all floats.
	        instance.passiveBuffCap = source.ReadInt32();
	        break; }
	      case 69:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        instance.passiveBuffDelay = source.ReadSingle();
	        break; }
	      case 70:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        instance.passiveBuffCooldown = source.ReadSingle();
	        break; }
	      case 71:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        instance.passiveBuffCastStopTime = source.ReadSingle();
	        break; }
	      case 72:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        instance.passiveBuffHealthThreshold = source.ReadSingle();
	        break; }
	      case 73:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        var target = instance; var value = source.ReadString(); if ((object) value != null) { target.groundEffectPrefab = value; }
	        break; }
	      case 74:
	      { if ((instance == null))
	        { var created = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(created, source);
	          instance = created; }
	        // honourRequiredToBuy, field 74, is the highest field number handled; any higher
	        // number goes to default.
	        instance.honourRequiredToBuy = source.ReadInt32();
	        break; }
	      // Every field number without a case lands here: 9, 19, 28, 29, anything above 74, and
	      // any other number not listed.
	      default:
	        // The object is created here too, because unknown data needs a non-null target. If the
	        // very first field is unknown, this branch is what creates the object.
	        if ((instance == null))
	        { var unknownFieldTarget = new com.torvinex.panda.proto.EntityTemplateTo();
	          ProtoBuf.ProtoReader.NoteObject(unknownFieldTarget, source);
	          instance = unknownFieldTarget; }
	        // AppendExtensionData consumes the unread field and keeps it with the object rather
	        // than discarding it. The reader then sits past that field, and the loop continues
	        // with the next header.
	        source.AppendExtensionData(instance);
	        break;
	    } }
	  // Reached with instance still null only when the caller passed null and the input contained
	  // no fields at all, for example a zero-length message.
	  if ((instance == null))
	  { var emptyInstance = new com.torvinex.panda.proto.EntityTemplateTo();
	    // The empty object is registered with the reader just as in every case above, so the
	    // result is handled the same way whether or not fields were present.
	    ProtoBuf.ProtoReader.NoteObject(emptyInstance, source);
	    instance = emptyInstance; }
	  // The result is never null: it is either the caller's object, updated, or one created during
	  // or after the loop.
	  return instance; }
}
