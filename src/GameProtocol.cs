/*
 * Describes one call message for protobuf-net: result, method name, callback path, packet count
 * and string arguments, with tags 1 to 5 fixing the wire layout. Fields this class does not
 * declare are kept, so they survive a read and rewrite.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace GameProtocolNet
{
	[Serializable, ProtoContract(Name = @"GameProtocol")]
	public class GameProtocol : global::ProtoBuf.IExtensible
	{
		private int _packetCnt;
		/// <summary>
		/// Holds fields whose tags this class does not declare; created on demand through
		/// GetExtensionObject.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		private string _result = "";
		private string _callMethod = "";
		private string _callBackPath = "";
		/// <summary>
		/// Readonly and never null, so deserialization adds items to this list.
		/// </summary>
		private readonly List<string> _args = new List<string>();

		[DefaultValue("")]
		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string result
		{
			get { return _result; }
			set { _result = value; }
		}

		public bool HasResult()
		{
			// Both null and "" count as absent, matching the "" default that is left off the wire.
			return !string.IsNullOrEmpty(_result);
		}

		[DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name = @"callMethod", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string callMethod
		{
			get { return _callMethod; }
			set { _callMethod = value; }
		}

		[ProtoMember(3, IsRequired = false, Name = @"callBackPath", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string callBackPath
		{
			get { return _callBackPath; }
			set { _callBackPath = value; }
		}

		public bool HasCallBackPath()
		{
			return !string.IsNullOrEmpty(_callBackPath);
		}

		/// <summary>
		/// TwosComplement writes a plain varint, so a negative count takes ten bytes.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name = @"packetCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int packetCnt
		{
			get { return _packetCnt; }
			set { _packetCnt = value; }
		}

		[ProtoMember(5, Name = @"args", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> args
		{
			get { return _args; }
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
