/*
 * Serializes and deserializes three battle message types using protobuf-net primitives: a battle
 * input, an interval-input flag, and a replay that holds a list of inputs, two player states, a
 * float and an id. Each Write method writes a field header and then the value. Nested messages are
 * framed by a StartSubItem/EndSubItem token pair and handled by the matching overload of Write or
 * Read. Each Read method loops over field headers until the reader reports none left, creates its
 * instance on first need and registers it with NoteObject, and keeps unrecognised fields as
 * extension data. Enum members are mapped explicitly to the integers 0 to 8 in both directions,
 * and any other value throws.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer:TypeModel{
 /// <summary>
 /// Writes a BattleInputTO as fields 2 and 10 to 17, followed by any preserved extension data. The
 /// instance must be non-null because GetType is called on it first. An object whose runtime type
 /// is a subclass is rejected by ThrowUnexpectedSubtype, so only the exact type can be written.
 /// </summary>
 static void Write(com.torvinex.panda.proto.BattleInputTO instance,ProtoBuf.ProtoWriter protoWriter){
  if(instance.GetType()!=typeof(com.torvinex.panda.proto.BattleInputTO)){
   TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.BattleInputTO),instance.GetType());}
  // The type tag is written unconditionally, so even UNKNOWN_INPUT goes on the wire as field 2
  // with value 0.
  com.torvinex.panda.proto.BattleInputTypeTO value=instance.type;
  ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.Variant,protoWriter);
  // Each member is written as its listed integer, for example ADD_HERO becomes 8. Any other value
  // reaches ThrowEnumException after the field 2 header has already been emitted.
  switch(value){
   case com.torvinex.panda.proto.BattleInputTypeTO.UNKNOWN_INPUT:{ProtoBuf.ProtoWriter.WriteInt32((int)0,protoWriter);break;}
   case com.torvinex.panda.proto.BattleInputTypeTO.ADD_UNITS:{ProtoBuf.ProtoWriter.WriteInt32((int)1,protoWriter);break;}
   case com.torvinex.panda.proto.BattleInputTypeTO.END_BATTLE:{ProtoBuf.ProtoWriter.WriteInt32((int)2,protoWriter);break;}
   case com.torvinex.panda.proto.BattleInputTypeTO.ADD_DONATED_UNITS:{ProtoBuf.ProtoWriter.WriteInt32((int)3,protoWriter);break;}
   case com.torvinex.panda.proto.BattleInputTypeTO.ADD_BONUS_UNITS:{ProtoBuf.ProtoWriter.WriteInt32((int)4,protoWriter);break;}
   case com.torvinex.panda.proto.BattleInputTypeTO.SELECT_COLLECTABLE:{ProtoBuf.ProtoWriter.WriteInt32((int)5,protoWriter);break;}
   case com.torvinex.panda.proto.BattleInputTypeTO.ADD_UNITS_WITH_DIRECTION:{ProtoBuf.ProtoWriter.WriteInt32((int)6,protoWriter);break;}
   case com.torvinex.panda.proto.BattleInputTypeTO.INTERVAL_INPUT:{ProtoBuf.ProtoWriter.WriteInt32((int)7,protoWriter);break;}
   case com.torvinex.panda.proto.BattleInputTypeTO.ADD_HERO:{ProtoBuf.ProtoWriter.WriteInt32((int)8,protoWriter);break;}
   default:ProtoBuf.ProtoWriter.ThrowEnumException(protoWriter,value);break;}
  // Payload fields 10 to 17 are each written only when non-null. Nothing here checks them against
  // the type tag, so an input carrying several payloads writes all of them.
  com.torvinex.panda.proto.AddUnitTO ADD_UNIT_ITEM=instance.addUnit;
  if(ADD_UNIT_ITEM!=null){
   // WireType.String marks the payload as length-delimited. StartSubItem opens that frame and
   // returns a token that must reach the matching EndSubItem, which closes the frame around
   // whatever the nested Write emitted.
   ProtoBuf.ProtoWriter.WriteFieldHeader(10,ProtoBuf.WireType.String,protoWriter);
   ProtoBuf.SubItemToken ADD_UNIT_ITEM_token=ProtoBuf.ProtoWriter.StartSubItem(ADD_UNIT_ITEM,protoWriter);
   {
    // Overload resolution on the static type AddUnitTO selects that type's Write method, not this
    // one. Each payload block below dispatches the same way through its own field type.
    Write(ADD_UNIT_ITEM,protoWriter);
   }
   ProtoBuf.ProtoWriter.EndSubItem(ADD_UNIT_ITEM_token,protoWriter);
  }
  com.torvinex.panda.proto.EndBattleTO END_BATTLE_ITEM=instance.endBattle;
  if(END_BATTLE_ITEM!=null){
   ProtoBuf.ProtoWriter.WriteFieldHeader(11,ProtoBuf.WireType.String,protoWriter);
   ProtoBuf.SubItemToken END_BATTLE_ITEM_token=ProtoBuf.ProtoWriter.StartSubItem(END_BATTLE_ITEM,protoWriter);
   {
    Write(END_BATTLE_ITEM,protoWriter);
   }
   ProtoBuf.ProtoWriter.EndSubItem(END_BATTLE_ITEM_token,protoWriter);
  }
  com.torvinex.panda.proto.AddDonatedUnitsTO ADD_DONATED_UNITS_ITEM=instance.addDonatedUnits;
  if(ADD_DONATED_UNITS_ITEM!=null){
   ProtoBuf.ProtoWriter.WriteFieldHeader(12,ProtoBuf.WireType.String,protoWriter);
   ProtoBuf.SubItemToken ADD_DONATED_UNITS_ITEM_token=ProtoBuf.ProtoWriter.StartSubItem(ADD_DONATED_UNITS_ITEM,protoWriter);
   {
    Write(ADD_DONATED_UNITS_ITEM,protoWriter);
   }
   ProtoBuf.ProtoWriter.EndSubItem(ADD_DONATED_UNITS_ITEM_token,protoWriter);
  }
  com.torvinex.panda.proto.AddBonusUnitsTO ADD_BONUS_UNITS_ITEM=instance.addBonusUnits;
  if(ADD_BONUS_UNITS_ITEM!=null){
   ProtoBuf.ProtoWriter.WriteFieldHeader(13,ProtoBuf.WireType.String,protoWriter);
   ProtoBuf.SubItemToken ADD_BONUS_UNITS_ITEM_token=ProtoBuf.ProtoWriter.StartSubItem(ADD_BONUS_UNITS_ITEM,protoWriter);
   {
    Write(ADD_BONUS_UNITS_ITEM,protoWriter);
   }
   ProtoBuf.ProtoWriter.EndSubItem(ADD_BONUS_UNITS_ITEM_token,protoWriter);
  }
  com.torvinex.panda.proto.SelectCollectableTO SELECT_COLLECTABLE_ITEM=instance.selectCollectable;
  if(SELECT_COLLECTABLE_ITEM!=null){
   ProtoBuf.ProtoWriter.WriteFieldHeader(14,ProtoBuf.WireType.String,protoWriter);
   ProtoBuf.SubItemToken SELECT_COLLECTABLE_ITEM_token=ProtoBuf.ProtoWriter.StartSubItem(SELECT_COLLECTABLE_ITEM,protoWriter);
   {
    Write(SELECT_COLLECTABLE_ITEM,protoWriter);
   }
   ProtoBuf.ProtoWriter.EndSubItem(SELECT_COLLECTABLE_ITEM_token,protoWriter);
  }
  com.torvinex.panda.proto.AddUnitFromDragTO ADD_UNIT_FROM_DRAG_ITEM=instance.addUnitFromDrag;
  if(ADD_UNIT_FROM_DRAG_ITEM!=null){
   ProtoBuf.ProtoWriter.WriteFieldHeader(15,ProtoBuf.WireType.String,protoWriter);
   ProtoBuf.SubItemToken ADD_UNIT_FROM_DRAG_ITEM_token=ProtoBuf.ProtoWriter.StartSubItem(ADD_UNIT_FROM_DRAG_ITEM,protoWriter);
   {
    Write(ADD_UNIT_FROM_DRAG_ITEM,protoWriter);
   }
   ProtoBuf.ProtoWriter.EndSubItem(ADD_UNIT_FROM_DRAG_ITEM_token,protoWriter);
  }
  com.torvinex.panda.proto.BattleIntervalInputTO INTERVAL_INPUT_ITEM=instance.intervalInput;
  if(INTERVAL_INPUT_ITEM!=null){
   ProtoBuf.ProtoWriter.WriteFieldHeader(16,ProtoBuf.WireType.String,protoWriter);
   ProtoBuf.SubItemToken INTERVAL_INPUT_ITEM_token=ProtoBuf.ProtoWriter.StartSubItem(INTERVAL_INPUT_ITEM,protoWriter);
   {
    Write(INTERVAL_INPUT_ITEM,protoWriter);
   }
   ProtoBuf.ProtoWriter.EndSubItem(INTERVAL_INPUT_ITEM_token,protoWriter);
  }
  com.torvinex.panda.proto.AddHeroTO ADD_HERO_ITEM=instance.addHero;
  if(ADD_HERO_ITEM!=null){
   ProtoBuf.ProtoWriter.WriteFieldHeader(17,ProtoBuf.WireType.String,protoWriter);
   ProtoBuf.SubItemToken ADD_HERO_ITEM_token=ProtoBuf.ProtoWriter.StartSubItem(ADD_HERO_ITEM,protoWriter);
   {
    Write(ADD_HERO_ITEM,protoWriter);
   }
   ProtoBuf.ProtoWriter.EndSubItem(ADD_HERO_ITEM_token,protoWriter);
  }
  // Extension data is appended after the known fields, so unknown fields captured by Read are
  // written back out and survive a read-then-write round trip.
  ProtoBuf.ProtoWriter.AppendExtensionData(instance,protoWriter);
 }
 /// <summary>
 /// Reads a BattleInputTO, merging into the given instance when one is passed. With null it builds
 /// a new object, which is created only when the first field arrives or, for an empty message, at
 /// the end.
 /// </summary>
 static com.torvinex.panda.proto.BattleInputTO Read(com.torvinex.panda.proto.BattleInputTO instance,ProtoBuf.ProtoReader protoReader){
  // Declared outside the loop, so if field 2 appears twice the last valid value wins. If field 2
  // never appears, obj.type is left as the object already had it.
  com.torvinex.panda.proto.BattleInputTypeTO val=default(com.torvinex.panda.proto.BattleInputTypeTO);
  int fieldNumber;
  // ReadFieldHeader returns 0 when the current message or sub-item has no more fields, which ends
  // the loop.
  while((fieldNumber=protoReader.ReadFieldHeader())>0){
   ProtoBuf.SubItemToken token;
   switch(fieldNumber){
    case 2:{
     // This lazy-creation block appears in every case so that whichever field comes first
     // allocates the object and registers it with the reader through NoteObject before anything is
     // stored on it.
     if(instance==null){
      com.torvinex.panda.proto.BattleInputTO newobj=new com.torvinex.panda.proto.BattleInputTO();
      ProtoBuf.ProtoReader.NoteObject(newobj,protoReader);
      instance=newobj;
     }
     com.torvinex.panda.proto.BattleInputTO obj=instance;
     // The wire integer maps back explicitly: 6 becomes ADD_UNITS_WITH_DIRECTION, while 9 or -1
     // goes to ThrowEnumException.
     int enumValue=protoReader.ReadInt32();
     switch(enumValue){
      case 0:{val=com.torvinex.panda.proto.BattleInputTypeTO.UNKNOWN_INPUT;break;}
      case 1:{val=com.torvinex.panda.proto.BattleInputTypeTO.ADD_UNITS;break;}
      case 2:{val=com.torvinex.panda.proto.BattleInputTypeTO.END_BATTLE;break;}
      case 3:{val=com.torvinex.panda.proto.BattleInputTypeTO.ADD_DONATED_UNITS;break;}
      case 4:{val=com.torvinex.panda.proto.BattleInputTypeTO.ADD_BONUS_UNITS;break;}
      case 5:{val=com.torvinex.panda.proto.BattleInputTypeTO.SELECT_COLLECTABLE;break;}
      case 6:{val=com.torvinex.panda.proto.BattleInputTypeTO.ADD_UNITS_WITH_DIRECTION;break;}
      case 7:{val=com.torvinex.panda.proto.BattleInputTypeTO.INTERVAL_INPUT;break;}
      case 8:{val=com.torvinex.panda.proto.BattleInputTypeTO.ADD_HERO;break;}
      default:protoReader.ThrowEnumException(typeof(com.torvinex.panda.proto.BattleInputTypeTO),enumValue);break;}
     obj.type=val;
     break;
    }
    case 10:{
     if(instance==null){
      com.torvinex.panda.proto.BattleInputTO newobj=new com.torvinex.panda.proto.BattleInputTO();
      ProtoBuf.ProtoReader.NoteObject(newobj,protoReader);
      instance=newobj;
     }
     com.torvinex.panda.proto.BattleInputTO obj=instance;
     // The existing addUnit is passed into Read, so a second field 10 in the same stream merges
     // into the first object rather than replacing it. When the field is absent from the object,
     // Read creates a new one.
     com.torvinex.panda.proto.AddUnitTO ADD_UNIT_ITEM_local=instance.addUnit;
     token=ProtoBuf.ProtoReader.StartSubItem(protoReader);
     com.torvinex.panda.proto.AddUnitTO ADD_UNIT_ITEM_context_local=Read(ADD_UNIT_ITEM_local,protoReader);
     ProtoBuf.ProtoReader.EndSubItem(token,protoReader);
     // The field is assigned only when Read returned a non-null object.
     if(ADD_UNIT_ITEM_context_local!=null){
      obj.addUnit=ADD_UNIT_ITEM_context_local;
     }
     break;
    }
    case 11:{
     if(instance==null){
      com.torvinex.panda.proto.BattleInputTO newobj=new com.torvinex.panda.proto.BattleInputTO();
      ProtoBuf.ProtoReader.NoteObject(newobj,protoReader);
      instance=newobj;
     }
     com.torvinex.panda.proto.BattleInputTO obj=instance;
     com.torvinex.panda.proto.EndBattleTO END_BATTLE_ITEM_local=instance.endBattle;
     token=ProtoBuf.ProtoReader.StartSubItem(protoReader);
     com.torvinex.panda.proto.EndBattleTO END_BATTLE_ITEM_context_local=Read(END_BATTLE_ITEM_local,protoReader);
     ProtoBuf.ProtoReader.EndSubItem(token,protoReader);
     if(END_BATTLE_ITEM_context_local!=null){
      obj.endBattle=END_BATTLE_ITEM_context_local;
     }
     break;
    }
    case 12:{
     if(instance==null){
      com.torvinex.panda.proto.BattleInputTO newobj=new com.torvinex.panda.proto.BattleInputTO();
      ProtoBuf.ProtoReader.NoteObject(newobj,protoReader);
      instance=newobj;
     }
     com.torvinex.panda.proto.BattleInputTO obj=instance;
     com.torvinex.panda.proto.AddDonatedUnitsTO ADD_DONATED_UNITS_ITEM_local=instance.addDonatedUnits;
     token=ProtoBuf.ProtoReader.StartSubItem(protoReader);
     com.torvinex.panda.proto.AddDonatedUnitsTO ADD_DONATED_UNITS_ITEM_context_local=Read(ADD_DONATED_UNITS_ITEM_local,protoReader);
     ProtoBuf.ProtoReader.EndSubItem(token,protoReader);
     if(ADD_DONATED_UNITS_ITEM_context_local!=null){
      obj.addDonatedUnits=ADD_DONATED_UNITS_ITEM_context_local;
     }
     break;
    }
    case 13:{
     if(instance==null){
      com.torvinex.panda.proto.BattleInputTO newobj=new com.torvinex.panda.proto.BattleInputTO();
      ProtoBuf.ProtoReader.NoteObject(newobj,protoReader);
      instance=newobj;
     }
     com.torvinex.panda.proto.BattleInputTO obj=instance;
     com.torvinex.panda.proto.AddBonusUnitsTO ADD_BONUS_UNITS_ITEM_local=instance.addBonusUnits;
     token=ProtoBuf.ProtoReader.StartSubItem(protoReader);
     com.torvinex.panda.proto.AddBonusUnitsTO ADD_BONUS_UNITS_ITEM_context_local=Read(ADD_BONUS_UNITS_ITEM_local,protoReader);
     ProtoBuf.ProtoReader.EndSubItem(token,protoReader);
     if(ADD_BONUS_UNITS_ITEM_context_local!=null){
      obj.addBonusUnits=ADD_BONUS_UNITS_ITEM_context_local;
     }
     break;
    }
    case 14:{
     if(instance==null){
      com.torvinex.panda.proto.BattleInputTO newobj=new com.torvinex.panda.proto.BattleInputTO();
      ProtoBuf.ProtoReader.NoteObject(newobj,protoReader);
      instance=newobj;
     }
     com.torvinex.panda.proto.BattleInputTO obj=instance;
     com.torvinex.panda.proto.SelectCollectableTO SELECT_COLLECTABLE_ITEM_local=instance.selectCollectable;
     token=ProtoBuf.ProtoReader.StartSubItem(protoReader);
     com.torvinex.panda.proto.SelectCollectableTO SELECT_COLLECTABLE_ITEM_context_local=Read(SELECT_COLLECTABLE_ITEM_local,protoReader);
     ProtoBuf.ProtoReader.EndSubItem(token,protoReader);
     if(SELECT_COLLECTABLE_ITEM_context_local!=null){
      obj.selectCollectable=SELECT_COLLECTABLE_ITEM_context_local;
     }
     break;
    }
    case 15:{
     if(instance==null){
      com.torvinex.panda.proto.BattleInputTO newobj=new com.torvinex.panda.proto.BattleInputTO();
      ProtoBuf.ProtoReader.NoteObject(newobj,protoReader);
      instance=newobj;
     }
     com.torvinex.panda.proto.BattleInputTO obj=instance;
     com.torvinex.panda.proto.AddUnitFromDragTO ADD_UNIT_FROM_DRAG_ITEM_local=instance.addUnitFromDrag;
     token=ProtoBuf.ProtoReader.StartSubItem(protoReader);
     com.torvinex.panda.proto.AddUnitFromDragTO ADD_UNIT_FROM_DRAG_ITEM_context_local=Read(ADD_UNIT_FROM_DRAG_ITEM_local,protoReader);
     ProtoBuf.ProtoReader.EndSubItem(token,protoReader);
     if(ADD_UNIT_FROM_DRAG_ITEM_context_local!=null){
      obj.addUnitFromDrag=ADD_UNIT_FROM_DRAG_ITEM_context_local;
     }
     break;
    }
    case 16:{
     if(instance==null){
      com.torvinex.panda.proto.BattleInputTO newobj=new com.torvinex.panda.proto.BattleInputTO();
      ProtoBuf.ProtoReader.NoteObject(newobj,protoReader);
      instance=newobj;
     }
     com.torvinex.panda.proto.BattleInputTO obj=instance;
     com.torvinex.panda.proto.BattleIntervalInputTO INTERVAL_INPUT_ITEM_local=instance.intervalInput;
     token=ProtoBuf.ProtoReader.StartSubItem(protoReader);
     com.torvinex.panda.proto.BattleIntervalInputTO INTERVAL_INPUT_ITEM_context_local=Read(INTERVAL_INPUT_ITEM_local,protoReader);
     ProtoBuf.ProtoReader.EndSubItem(token,protoReader);
     if(INTERVAL_INPUT_ITEM_context_local!=null){
      obj.intervalInput=INTERVAL_INPUT_ITEM_context_local;
     }
     break;
    }
    case 17:{
     if(instance==null){
      com.torvinex.panda.proto.BattleInputTO newobj=new com.torvinex.panda.proto.BattleInputTO();
      ProtoBuf.ProtoReader.NoteObject(newobj,protoReader);
      instance=newobj;
     }
     com.torvinex.panda.proto.BattleInputTO obj=instance;
     com.torvinex.panda.proto.AddHeroTO ADD_HERO_ITEM_local=instance.addHero;
     token=ProtoBuf.ProtoReader.StartSubItem(protoReader);
     com.torvinex.panda.proto.AddHeroTO ADD_HERO_ITEM_context_local=Read(ADD_HERO_ITEM_local,protoReader);
     ProtoBuf.ProtoReader.EndSubItem(token,protoReader);
     if(ADD_HERO_ITEM_context_local!=null){
      obj.addHero=ADD_HERO_ITEM_context_local;
     }
     break;
    }
    // Field numbers with no case here, such as 1, 3 to 9 or 18 and above, are stored as extension
    // data on the instance instead of being dropped or rejected.
    default:{
     if(instance==null){
      com.torvinex.panda.proto.BattleInputTO newobj=new com.torvinex.panda.proto.BattleInputTO();
      ProtoBuf.ProtoReader.NoteObject(newobj,protoReader);
      instance=newobj;
     }
     protoReader.AppendExtensionData(instance);
     break;}}}
  // A message with no fields still yields a fresh, registered object, so this method never returns
  // null.
  if(instance==null){
   com.torvinex.panda.proto.BattleInputTO newobj=new com.torvinex.panda.proto.BattleInputTO();
   ProtoBuf.ProtoReader.NoteObject(newobj,protoReader);
   instance=newobj;
  }
  return instance;}
 /// <summary>
 /// Writes a bare BattleInputTypeTO as field 1 with the same explicit 0 to 8 mapping that
 /// BattleInputTO uses for its field 2. Values outside the nine members throw after the header is
 /// written.
 /// </summary>
 static void Write(com.torvinex.panda.proto.BattleInputTypeTO value,ProtoBuf.ProtoWriter protoWriter){
  ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,protoWriter);
  switch(value){
   case com.torvinex.panda.proto.BattleInputTypeTO.UNKNOWN_INPUT:{ProtoBuf.ProtoWriter.WriteInt32((int)0,protoWriter);break;}
   case com.torvinex.panda.proto.BattleInputTypeTO.ADD_UNITS:{ProtoBuf.ProtoWriter.WriteInt32((int)1,protoWriter);break;}
   case com.torvinex.panda.proto.BattleInputTypeTO.END_BATTLE:{ProtoBuf.ProtoWriter.WriteInt32((int)2,protoWriter);break;}
   case com.torvinex.panda.proto.BattleInputTypeTO.ADD_DONATED_UNITS:{ProtoBuf.ProtoWriter.WriteInt32((int)3,protoWriter);break;}
   case com.torvinex.panda.proto.BattleInputTypeTO.ADD_BONUS_UNITS:{ProtoBuf.ProtoWriter.WriteInt32((int)4,protoWriter);break;}
   case com.torvinex.panda.proto.BattleInputTypeTO.SELECT_COLLECTABLE:{ProtoBuf.ProtoWriter.WriteInt32((int)5,protoWriter);break;}
   case com.torvinex.panda.proto.BattleInputTypeTO.ADD_UNITS_WITH_DIRECTION:{ProtoBuf.ProtoWriter.WriteInt32((int)6,protoWriter);break;}
   case com.torvinex.panda.proto.BattleInputTypeTO.INTERVAL_INPUT:{ProtoBuf.ProtoWriter.WriteInt32((int)7,protoWriter);break;}
   case com.torvinex.panda.proto.BattleInputTypeTO.ADD_HERO:{ProtoBuf.ProtoWriter.WriteInt32((int)8,protoWriter);break;}
   default:ProtoBuf.ProtoWriter.ThrowEnumException(protoWriter,value);break;}}
 /// <summary>
 /// Reads one varint and maps it to a member. Every listed case overwrites the incoming value, so
 /// the parameter matters only on the ThrowEnumException path.
 /// </summary>
 static com.torvinex.panda.proto.BattleInputTypeTO Read(com.torvinex.panda.proto.BattleInputTypeTO value,ProtoBuf.ProtoReader protoReader){
  int enumValue=protoReader.ReadInt32();
  switch(enumValue){
   case 0:{value=com.torvinex.panda.proto.BattleInputTypeTO.UNKNOWN_INPUT;break;}
   case 1:{value=com.torvinex.panda.proto.BattleInputTypeTO.ADD_UNITS;break;}
   case 2:{value=com.torvinex.panda.proto.BattleInputTypeTO.END_BATTLE;break;}
   case 3:{value=com.torvinex.panda.proto.BattleInputTypeTO.ADD_DONATED_UNITS;break;}
   case 4:{value=com.torvinex.panda.proto.BattleInputTypeTO.ADD_BONUS_UNITS;break;}
   case 5:{value=com.torvinex.panda.proto.BattleInputTypeTO.SELECT_COLLECTABLE;break;}
   case 6:{value=com.torvinex.panda.proto.BattleInputTypeTO.ADD_UNITS_WITH_DIRECTION;break;}
   case 7:{value=com.torvinex.panda.proto.BattleInputTypeTO.INTERVAL_INPUT;break;}
   case 8:{value=com.torvinex.panda.proto.BattleInputTypeTO.ADD_HERO;break;}
   default:protoReader.ThrowEnumException(typeof(com.torvinex.panda.proto.BattleInputTypeTO),enumValue);break;}
  return value;}
 /// <summary>
 /// Writes a BattleIntervalInputTO. The status flag is always written as field 1, even when false,
 /// so the encoded message is never empty before extension data is added. As with the other
 /// writers, the instance must be non-null and of the exact type.
 /// </summary>
 static void Write(com.torvinex.panda.proto.BattleIntervalInputTO instance,ProtoBuf.ProtoWriter protoWriter){
  if(instance.GetType()!=typeof(com.torvinex.panda.proto.BattleIntervalInputTO)){
   TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.BattleIntervalInputTO),instance.GetType());}
  bool value=instance.status;
  ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,protoWriter);
  ProtoBuf.ProtoWriter.WriteBoolean(value,protoWriter);
  ProtoBuf.ProtoWriter.AppendExtensionData(instance,protoWriter);
 }
 /// <summary>
 /// Reads a BattleIntervalInputTO. Field 1 sets status, and a repeated field 1 leaves the last
 /// value read. Other fields become extension data, and an empty message produces a new object.
 /// </summary>
 static com.torvinex.panda.proto.BattleIntervalInputTO Read(com.torvinex.panda.proto.BattleIntervalInputTO instance,ProtoBuf.ProtoReader protoReader){
  int fieldNumber;
  while((fieldNumber=protoReader.ReadFieldHeader())>0){
   switch(fieldNumber){
    case 1:{
     if(instance==null){
      com.torvinex.panda.proto.BattleIntervalInputTO newobj=new com.torvinex.panda.proto.BattleIntervalInputTO();
      ProtoBuf.ProtoReader.NoteObject(newobj,protoReader);
      instance=newobj;
     }
     instance.status=protoReader.ReadBoolean();
     break;
    }
    default:{
     if(instance==null){
      com.torvinex.panda.proto.BattleIntervalInputTO newobj=new com.torvinex.panda.proto.BattleIntervalInputTO();
      ProtoBuf.ProtoReader.NoteObject(newobj,protoReader);
      instance=newobj;
     }
     protoReader.AppendExtensionData(instance);
     break;}}}
  if(instance==null){
   com.torvinex.panda.proto.BattleIntervalInputTO newobj=new com.torvinex.panda.proto.BattleIntervalInputTO();
   ProtoBuf.ProtoReader.NoteObject(newobj,protoReader);
   instance=newobj;
  }
  return instance;}
 /// <summary>
 /// Writes a BattleReplayTO. Each list element is written as its own field 1 entry, followed by the
 /// two player states as fields 2 and 3, ltCushion as field 4 and replayId as field 5.
 /// </summary>
 static void Write(com.torvinex.panda.proto.BattleReplayTO instance,ProtoBuf.ProtoWriter protoWriter){
  if(instance.GetType()!=typeof(com.torvinex.panda.proto.BattleReplayTO)){
   TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.BattleReplayTO),instance.GetType());}
  // A null list and an empty list both write nothing for field 1.
  System.Collections.Generic.List<com.torvinex.panda.proto.BattleInputTO> GENERATE_REPLAY_ITEM_local=instance.battleInputs;
  if(GENERATE_REPLAY_ITEM_local!=null){
   System.Collections.Generic.List<com.torvinex.panda.proto.BattleInputTO>.Enumerator enumerator_local=GENERATE_REPLAY_ITEM_local.GetEnumerator();
   while(enumerator_local.MoveNext()){
    // Each element goes to Write(BattleInputTO), which calls GetType on it, so the list's elements
    // are expected to be non-null.
    com.torvinex.panda.proto.BattleInputTO elem=enumerator_local.Current;
    com.torvinex.panda.proto.BattleInputTO tmp=elem;
    // The list is not packed. Three inputs produce three separate field 1 headers, each followed
    // by its own length-delimited sub-message, in list order.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.String,protoWriter);
    ProtoBuf.SubItemToken GENERATE_REPLAY_ITEM_token_local=ProtoBuf.ProtoWriter.StartSubItem(tmp,protoWriter);
    {
     Write(tmp,protoWriter);
    }
    ProtoBuf.ProtoWriter.EndSubItem(GENERATE_REPLAY_ITEM_token_local,protoWriter);
   }}
  // The defender state is field 2 and the attacker state is field 3. Each is skipped when null and
  // otherwise written through the PlayerStateTO overload inside its own sub-item frame.
  com.torvinex.panda.proto.PlayerStateTO instance_defenderState=instance.defenderState;
  if(instance_defenderState!=null){
   ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.String,protoWriter);
   ProtoBuf.SubItemToken instance_defenderState_token=ProtoBuf.ProtoWriter.StartSubItem(instance_defenderState,protoWriter);
   {
    Write(instance_defenderState,protoWriter);
   }
   ProtoBuf.ProtoWriter.EndSubItem(instance_defenderState_token,protoWriter);
  }
  com.torvinex.panda.proto.PlayerStateTO instance_attackerState=instance.attackerState;
  if(instance_attackerState!=null){
   ProtoBuf.ProtoWriter.WriteFieldHeader(3,ProtoBuf.WireType.String,protoWriter);
   ProtoBuf.SubItemToken instance_attackerState_token=ProtoBuf.ProtoWriter.StartSubItem(instance_attackerState,protoWriter);
   {
    Write(instance_attackerState,protoWriter);
   }
   ProtoBuf.ProtoWriter.EndSubItem(instance_attackerState_token,protoWriter);
  }
  // ltCushion is written only when it differs from 1. A reader that finds no field 4 keeps
  // whatever value the object already holds, so a value of 1 round-trips only if the object starts
  // with 1.
  float value=instance.ltCushion;
  if(value!=1){
   // Fixed32 stores the float as four bytes. For example, 0.5 is written as field 4 followed by
   // those four bytes and is read back with ReadSingle.
   ProtoBuf.ProtoWriter.WriteFieldHeader(4,ProtoBuf.WireType.Fixed32,protoWriter);
   ProtoBuf.ProtoWriter.WriteSingle(value,protoWriter);
  }
  // Both null and "" are skipped, so after a round trip the reader cannot tell them apart. The
  // object keeps its existing replayId in either case.
  string value1=instance.replayId;
  if(value1!=null){
   if(value1!=""){
    ProtoBuf.ProtoWriter.WriteFieldHeader(5,ProtoBuf.WireType.String,protoWriter);
    ProtoBuf.ProtoWriter.WriteString(value1,protoWriter);
   }
  }
  ProtoBuf.ProtoWriter.AppendExtensionData(instance,protoWriter);
 }
 /// <summary>
 /// Reads a BattleReplayTO, merging into a non-null instance when one is given. Unknown fields are
 /// kept as extension data, and an empty message yields a new registered object.
 /// </summary>
 static com.torvinex.panda.proto.BattleReplayTO Read(com.torvinex.panda.proto.BattleReplayTO instance,ProtoBuf.ProtoReader protoReader){
  int fieldNumber;
  while((fieldNumber=protoReader.ReadFieldHeader())>0){
   switch(fieldNumber){
    case 1:{
     if(instance==null){
      com.torvinex.panda.proto.BattleReplayTO newobj=new com.torvinex.panda.proto.BattleReplayTO();
      ProtoBuf.ProtoReader.NoteObject(newobj,protoReader);
      instance=newobj;
     }
     System.Collections.Generic.List<com.torvinex.panda.proto.BattleInputTO> GENERATE_REPLAY_ITEM_local=instance.battleInputs;
     if(GENERATE_REPLAY_ITEM_local==null){
      GENERATE_REPLAY_ITEM_local=new System.Collections.Generic.List<com.torvinex.panda.proto.BattleInputTO>();
     }
     // The current field number is remembered so that TryReadFieldHeader consumes only consecutive
     // field 1 headers within this case. If another field interrupts the run, the loop ends, and a
     // later field 1 re-enters this case.
     int field=protoReader.FieldNumber;
     do{
      System.Collections.Generic.List<com.torvinex.panda.proto.BattleInputTO> add_local=GENERATE_REPLAY_ITEM_local;
      ProtoBuf.SubItemToken GENERATE_REPLAY_ITEM_token_local=ProtoBuf.ProtoReader.StartSubItem(protoReader);
      // Each entry is read from null, so every field 1 sub-message becomes a new BattleInputTO
      // added to the list. Entries are never merged into existing items.
      com.torvinex.panda.proto.BattleInputTO GENERATE_REPLAY_ITEM_context_local=Read((com.torvinex.panda.proto.BattleInputTO)null,protoReader);
      ProtoBuf.ProtoReader.EndSubItem(GENERATE_REPLAY_ITEM_token_local,protoReader);
      // Elements are appended in wire order. Read(BattleInputTO) never returns null, so no null
      // entry is added here.
      add_local.Add(GENERATE_REPLAY_ITEM_context_local);
     }while(protoReader.TryReadFieldHeader(field));
     break;
    }
    case 2:{
     if(instance==null){
      com.torvinex.panda.proto.BattleReplayTO newobj=new com.torvinex.panda.proto.BattleReplayTO();
      ProtoBuf.ProtoReader.NoteObject(newobj,protoReader);
      instance=newobj;
     }
     com.torvinex.panda.proto.BattleReplayTO obj=instance;
     // The existing defenderState is passed in so that a repeated field 2 merges into it. The same
     // applies to attackerState with field 3 below.
     com.torvinex.panda.proto.PlayerStateTO instance_defenderState_local=instance.defenderState;
     ProtoBuf.SubItemToken instance_defenderState_token=ProtoBuf.ProtoReader.StartSubItem(protoReader);
     com.torvinex.panda.proto.PlayerStateTO instance_defenderState_context_local=Read(instance_defenderState_local,protoReader);
     ProtoBuf.ProtoReader.EndSubItem(instance_defenderState_token,protoReader);
     if(instance_defenderState_context_local!=null){
      obj.defenderState=instance_defenderState_context_local;
     }
     break;
    }
    case 3:{
     if(instance==null){
      com.torvinex.panda.proto.BattleReplayTO newobj=new com.torvinex.panda.proto.BattleReplayTO();
      ProtoBuf.ProtoReader.NoteObject(newobj,protoReader);
      instance=newobj;
     }
     com.torvinex.panda.proto.BattleReplayTO obj=instance;
     com.torvinex.panda.proto.PlayerStateTO instance_attackerState_local=instance.attackerState;
     ProtoBuf.SubItemToken instance_attackerState_token=ProtoBuf.ProtoReader.StartSubItem(protoReader);
     com.torvinex.panda.proto.PlayerStateTO instance_attackerState_context_local=Read(instance_attackerState_local,protoReader);
     ProtoBuf.ProtoReader.EndSubItem(instance_attackerState_token,protoReader);
     if(instance_attackerState_context_local!=null){
      obj.attackerState=instance_attackerState_context_local;
     }
     break;
    }
    case 4:{
     if(instance==null){
      com.torvinex.panda.proto.BattleReplayTO newobj=new com.torvinex.panda.proto.BattleReplayTO();
      ProtoBuf.ProtoReader.NoteObject(newobj,protoReader);
      instance=newobj;
     }
     // Any value read here is stored, including 1. A repeated field 4 leaves the last value read.
     instance.ltCushion=protoReader.ReadSingle();
     break;
    }
    case 5:{
     if(instance==null){
      com.torvinex.panda.proto.BattleReplayTO newobj=new com.torvinex.panda.proto.BattleReplayTO();
      ProtoBuf.ProtoReader.NoteObject(newobj,protoReader);
      instance=newobj;
     }
     com.torvinex.panda.proto.BattleReplayTO obj=instance;
     // The id is assigned only when ReadString returns non-null. An empty string read from the
     // wire is stored as "".
     string value=protoReader.ReadString();
     if(value!=null){
      obj.replayId=value;
     }
     break;
    }
    default:{
     if(instance==null){
      com.torvinex.panda.proto.BattleReplayTO newobj=new com.torvinex.panda.proto.BattleReplayTO();
      ProtoBuf.ProtoReader.NoteObject(newobj,protoReader);
      instance=newobj;
     }
     protoReader.AppendExtensionData(instance);
     break;}}}
  // This guarantees a non-null result even when the message contains no fields at all.
  if(instance==null){
   com.torvinex.panda.proto.BattleReplayTO newobj=new com.torvinex.panda.proto.BattleReplayTO();
   ProtoBuf.ProtoReader.NoteObject(newobj,protoReader);
   instance=newobj;
  }
  return instance;}
}
