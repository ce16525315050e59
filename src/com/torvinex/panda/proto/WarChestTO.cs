/*
 * Wraps a single repeated field of ResourceChestTO entries. An empty list writes nothing for field
 * 1 and reads back as an empty list rather than null.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace com.torvinex.panda.proto
{
  [ProtoContract(Name="WarChestTO")]
  public class WarChestTO : IExtensible
  {
    private readonly List<ResourceChestTO> _resources = new List<ResourceChestTO>();
    private IExtension extensionObject;

    [ProtoMember(1, Name = "resources", DataFormat = DataFormat.Default)]
    public List<ResourceChestTO> resources
    {
      get
      {
        return this._resources;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
