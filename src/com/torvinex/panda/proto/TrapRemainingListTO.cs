/*
 * Wraps a list of BuildingTrapRemainingTO entries under tag 1; BattleResultTO holds one of these,
 * or null, as trapsRemaining. protobuf-net fills the getter-only list in place while reading, so
 * an empty list and a missing tag read back identically.
 */
namespace com.torvinex.panda.proto {
  using System.Collections.Generic;
  using ProtoBuf;

  [ProtoContract(Name = @"TrapRemainingListTO")]
  public class TrapRemainingListTO : global::ProtoBuf.IExtensible {
    private readonly List<com.torvinex.panda.proto.BuildingTrapRemainingTO> _trapsRemaining = new List<com.torvinex.panda.proto.BuildingTrapRemainingTO>();
    private global::ProtoBuf.IExtension extensionObject;
    public TrapRemainingListTO() {}

    [global::ProtoBuf.ProtoMember(1, Name=@"trapsRemaining", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<com.torvinex.panda.proto.BuildingTrapRemainingTO> trapsRemaining {
      get { return _trapsRemaining; }
    }
      
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
