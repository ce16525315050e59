/*
 * Holds two BuildingTO messages, buildingBefore under tag 1 and buildingAfter under tag 2, so both
 * travel in one protobuf-net message.
 */
namespace com.torvinex.panda.proto
{
	using global::System;
	using global::System.Collections.Generic;

	[global::ProtoBuf.ProtoContract()]
	public partial class FinishUpgradeBuildingAuditChange : object, global::ProtoBuf.IExtensible
	{

		/// <summary>
		/// Each BuildingTO is written as a nested length-prefixed message; a null reference is left
		/// out, and on reading it stays null unless the field is present.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"buildingBefore", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public com.torvinex.panda.proto.BuildingTO buildingBefore
		{
			get
			{
				return this._buildingBefore;
			}

			set
			{
				this._buildingBefore = value;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"buildingAfter", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public com.torvinex.panda.proto.BuildingTO buildingAfter
		{
			get
			{
				return this._buildingAfter;
			}

			set
			{
				this._buildingAfter = value;
			}
		}
		private com.torvinex.panda.proto.BuildingTO _buildingBefore;
		private com.torvinex.panda.proto.BuildingTO _buildingAfter;
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// With createIfMissing false this returns null when no unknown field has been read.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
    }
}
