using System;

namespace Zenvatix.ProtobufLight
{
    public enum ProtobufDataTypes
    {
        UInt32,
        Int32,
        Bool,
        Enum,
        String,
        Message
    }

    /// <summary>
    /// Wire type named in a field's attribute; same values as WireFormat.WireType.
    /// </summary>
    public enum WireType
    {
        Varint = 0,
        LengthDelim = 2
    }

    /// <summary>
    /// Marks a message member with its field number and type. It documents the encoding and does
    /// not drive it: CalculateSize, WriteTo and MergeFrom are written out by hand.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class ProtobufFieldAttribute : Attribute
    {
        public ProtobufFieldAttribute(int field)
        {
            Field = field;
        }

        public ProtobufFieldAttribute(int field, ProtobufDataTypes dataType)
            : this(field)
        {
            DataType = dataType;
        }

        public ProtobufFieldAttribute(int field, ProtobufDataTypes dataType, WireType wireType)
            : this(field, dataType)
        {
            WireType = wireType;
        }

        public int Field { get; private set; }

        public ProtobufDataTypes DataType { get; private set; }

        public WireType WireType { get; private set; }

        public bool Packed { get; set; }
    }
}
