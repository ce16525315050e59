/*
 * Wraps a single required string in a protobuf-net record, with an extension store so unknown
 * fields survive a read and write.
 */
using ProtoBuf;
namespace com.torvinex.panda.proto
{
    [ProtoContract(Name = @"TerritoryWarWhitelistedClanTemplate")]
    public class TerritoryWarWhitelistedClanTemplate : IExtensible
    {

        private string _clanId;
        /// <summary>
        /// No initializer or DefaultValue, so it starts null.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"clanId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string clanId
        {
            get { return _clanId; }
            set { _clanId = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
