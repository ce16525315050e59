/*
 * Contracts for receipt validation. The request pairs a ReceiptType with required receipt text.
 * The response reports a ValidationResultType, retry and bug flags, and two reward counts. All
 * members are tagged for protobuf-net, and each class keeps unrecognized tags in its extension
 * object.
 */
using ProtoBuf;
using System.ComponentModel;

namespace com.torvinex.panda.proto
{
    [ProtoContract(Name=@"ReqValidateReceipt")]
    public class ReqValidateReceipt : IExtensible
    {
        /// <summary>
        /// The initializer matches the DefaultValue attribute, so UnknownPurchaseType is omitted
        /// when writing and restored when the tag is absent. If the two differed, a round trip
        /// would change the value.
        /// </summary>
        private ReceiptType _receiptType = ReceiptType.UnknownPurchaseType;
        private string _receiptData;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = false, Name = @"receiptType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(ReceiptType.UnknownPurchaseType)]
        public ReceiptType receiptType
        {
            get { return _receiptType; }
            set { _receiptType = value; }
        }

        /// <summary>
        /// Required string at tag 2 with no initializer, so it is null until set.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"receiptData", DataFormat = DataFormat.Default)]
        public string receiptData
        {
            get { return _receiptData; }
            set { _receiptData = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name=@"RespValidateReceipt")]
    public class RespValidateReceipt : IExtensible
    {
        /// <summary>
        /// The result enum goes out as the varint of its underlying value, and it is skipped while
        /// it equals UnknownValidationResultType.
        /// </summary>
        private ValidationResultType _result = ValidationResultType.UnknownValidationResultType;
        /// <summary>
        /// Both flags default to false and are written only when true.
        /// </summary>
        private bool _retry = false;
        private bool _bug = false;
        /// <summary>
        /// The counts are ints sent as TwosComplement varints. A count of 100 takes one byte, a
        /// count of 0 is omitted, and a negative count takes ten bytes.
        /// </summary>
        private int _currencyRewarded = 0;
        private int _onyxRewarded = 0;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(ValidationResultType.UnknownValidationResultType)]
        public ValidationResultType result
        {
            get { return _result; }
            set { _result = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"retry", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool retry
        {
            get { return _retry; }
            set { _retry = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"bug", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool bug
        {
            get { return _bug; }
            set { _bug = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"currencyRewarded", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int currencyRewarded
        {
            get { return _currencyRewarded; }
            set { _currencyRewarded = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"onyxRewarded", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int onyxRewarded
        {
            get { return _onyxRewarded; }
            set { _onyxRewarded = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
