/*
 * Describes one feature flag as a protobuf-net message: a string id, four integer fields, a
 * macroConditions string and a start and end time as 64-bit integers. All eight fields are
 * optional and carry tags 1 to 8. Null strings and zero numbers are left off the wire, so a
 * template that only sets id encodes to that field alone. The class holds data only and evaluates
 * none of its values.
 */
namespace com.torvinex.panda.proto
{
	using global::System;
	using global::System.Collections.Generic;

	[global::ProtoBuf.ProtoContract()]
	public partial class FeatureFlagTemplate : object, global::ProtoBuf.IExtensible
	{

		/// <summary>
		/// Id has no declared default, so unlike macroConditions an empty id is still written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string id
		{
			get
			{
				return this._id;
			}

			set
			{
				this._id = value;
			}
		}

		/// <summary>
		/// These four fields are plain ints, not bools; any value is stored, and only 0 is left off
		/// the wire because it equals the default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"enabledDevBuild", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(int))]
        public int enabledDevBuild
		{
			get
			{
				return this._enabledDevBuild;
			}

			set
			{
				this._enabledDevBuild = value;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"enabledFullReleaseBuild", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(int))]
        public int enabledFullReleaseBuild
		{
			get
			{
				return this._enabledFullReleaseBuild;
			}

			set
			{
				this._enabledFullReleaseBuild = value;
			}
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"enabledDebugUserDev", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(int))]
        public int enabledDebugUserDev
		{
			get
			{
				return this._enabledDebugUserDev;
			}

			set
			{
				this._enabledDebugUserDev = value;
			}
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"enabledDebugUserFullRelease", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(int))]
        public int enabledDebugUserFullRelease
		{
			get
			{
				return this._enabledDebugUserFullRelease;
			}

			set
			{
				this._enabledDebugUserFullRelease = value;
			}
		}

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"macroConditions", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string macroConditions
		{
			get
			{
				return this._macroConditions;
			}

			set
			{
				this._macroConditions = value;
			}
		}

		/// <summary>
		/// TwosComplement writes a plain varint: a positive value such as 1000 takes two bytes,
		/// while any negative value takes ten, since no zigzag encoding is applied.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
		public long startTime
		{
			get
			{
				return this._startTime;
			}

			set
			{
				this._startTime = value;
			}
		}

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
		public long endTime
		{
			get
			{
				return this._endTime;
			}

			set
			{
				this._endTime = value;
			}
		}
		private string _id;
        private int _enabledDevBuild;
        private int _enabledFullReleaseBuild;
        private int _enabledDebugUserDev;
        private int _enabledDebugUserFullRelease;
		private string _macroConditions;
		private long _startTime;
		private long _endTime;
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
