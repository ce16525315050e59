/*
 * Carries a troopType string and an integer productionBuildingId as a protobuf-net message under
 * tags 1 and 2.
 */
namespace com.torvinex.panda.proto
{
	using global::System;
	using global::System.Collections.Generic;

	[global::ProtoBuf.ProtoContract()]
	public partial class FinishTrainingTroopAuditChange : object, global::ProtoBuf.IExtensible
	{

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"troopType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string troopType
		{
			get
			{
				return this._troopType;
			}

			set
			{
				this._troopType = value;
			}
		}

		/// <summary>
		/// Without IsRequired, a building id of 0 counts as the default and is omitted, so a reader
		/// cannot tell id 0 from a missing field; both decode to 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"productionBuildingId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int productionBuildingId
		{
			get
			{
				return this._productionBuildingId;
			}

			set
			{
				this._productionBuildingId = value;
			}
		}
		private string _troopType;
		private int _productionBuildingId = default(int);
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
    }
}
