/*
 * Announces the start of a territory war. It carries two optional nested messages, clanWar and
 * territoryWar. A sender may omit either one, and it stays null after reading, so check both
 * before use.
 */
using ProtoBuf;
using System.ComponentModel;
namespace com.torvinex.panda.proto
{
  [ProtoContract(Name="TerritoryWarStartNotificationTO")]
  public class TerritoryWarStartNotificationTO : IExtensible
  {
    private ClanWarTO _clanWar = null;
    private TerritoryWarTO _territoryWar = null;
    private IExtension extensionObject;

    /// <summary>
    /// Tags are scoped to each message, so this clanWar at tag 1 does not conflict with clanWar at
    /// tag 2 in the finished notification.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = "clanWar", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ClanWarTO clanWar
    {
      get
      {
        return this._clanWar;
      }
      set
      {
        this._clanWar = value;
      }
    }

    [ProtoMember(2, IsRequired = false, Name = "territoryWar", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public TerritoryWarTO territoryWar
    {
      get
      {
        return this._territoryWar;
      }
      set
      {
        this._territoryWar = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
