/*
 * Pairs a facebookId with a clide value as a two-field protobuf-net message, tags 1 and 2.
 */
namespace com.torvinex.panda.proto
{
	using global::System;
	using global::System.Collections.Generic;

	[global::ProtoBuf.ProtoContract()]
	public partial class FacebookClideTO : object, global::ProtoBuf.IExtensible
	{

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"facebookId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string facebookId
		{
			get
			{
				return this._facebookId;
			}

			set
			{
				this._facebookId = value;
			}
		}

		/// <summary>
		/// Both strings declare an empty default, so an empty value is omitted like null when
		/// serializing, and the reader gets null for either.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"clide", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string clide
		{
			get
			{
				return this._clide;
			}

			set
			{
				this._clide = value;
			}
		}
		private string _facebookId;
		private string _clide;
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Unknown fields land in extensionObject, which is created lazily and only when
		/// createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
