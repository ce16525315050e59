/*
 * Wraps a list of BuildingTheftTO entries as its own protobuf message under tag 1. The list is
 * created once and has no setter, so protobuf-net fills it through the getter when reading. An
 * empty list writes no bytes, so it reads back the same as a missing tag.
 */
namespace com.torvinex.panda.proto {
  using System.Collections.Generic;
  using ProtoBuf;

  [ProtoContract(Name = @"BuildingTheftsTO")]
  public class BuildingTheftsTO : global::ProtoBuf.IExtensible {
    private readonly List<com.torvinex.panda.proto.BuildingTheftTO> _thefts = new List<com.torvinex.panda.proto.BuildingTheftTO>();
    private global::ProtoBuf.IExtension extensionObject;
    public BuildingTheftsTO() {}

    [global::ProtoBuf.ProtoMember(1, Name=@"thefts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<com.torvinex.panda.proto.BuildingTheftTO> thefts {
      get { return _thefts; }
    }
      
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
