/*
 * Carries a warId and a nodeId as a two-field protobuf-net audit message, tags 1 and 2.
 */
namespace com.torvinex.panda.proto
{
	using global::System;
	using global::System.Collections.Generic;

	[global::ProtoBuf.ProtoContract()]
	public partial class FinaliseTerritoryNodeAuditChange : object, global::ProtoBuf.IExtensible
	{

		/// <summary>
		/// Neither string declares a default, so null is the only absent state and an empty string
		/// is still written as a zero-length field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"warId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string warId
		{
			get
			{
				return this._warId;
			}

			set
			{
				this._warId = value;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nodeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string nodeId
		{
			get
			{
				return this._nodeId;
			}

			set
			{
				this._nodeId = value;
			}
		}
		private string _warId;
		private string _nodeId;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
