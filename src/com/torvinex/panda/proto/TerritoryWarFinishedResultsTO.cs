/*
 * Holds the nested results of a finished territory war: a repeated list of per-clan results and a
 * single maxTerritoryPoints integer. It is carried as field 5 of the finished notification.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
namespace com.torvinex.panda.proto
{
  [ProtoContract(Name="TerritoryWarFinishedResultsTO")]
  public class TerritoryWarFinishedResultsTO : IExtensible
  {
    private readonly List<TerritoryWarFinishedClanResultTO> _clanResults = new List<TerritoryWarFinishedClanResultTO>();
    /// <summary>
    /// With DefaultValue(0), a value of 0 is not written, and a missing field reads back as 0. So 0
    /// and absent cannot be told apart.
    /// </summary>
    private int _maxTerritoryPoints = 0;
    private IExtension extensionObject;

    [ProtoMember(1, Name = "clanResults", DataFormat = DataFormat.Default)]
    public List<TerritoryWarFinishedClanResultTO> clanResults
    {
      get
      {
        return this._clanResults;
      }
    }

    /// <summary>
    /// TwosComplement encodes the value as a plain varint. A negative value such as -1 takes ten
    /// bytes.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name = "maxTerritoryPoints", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int maxTerritoryPoints
    {
      get
      {
        return this._maxTerritoryPoints;
      }
      set
      {
        this._maxTerritoryPoints = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
