/*
 * Provides the base for every protocol message: each subclass supplies its field key, its encoded
 * size, and how it reads and writes its fields, and BuildPacket turns a message into a
 * length-prefixed byte array. The helpers come in pairs, a size function and a write function per
 * wire type, so a subclass must call matching pairs with the same field number and flag in
 * CalculateSize and WriteTo. The usePacked flag makes a helper skip a null value; for strings it
 * also skips the empty string.
 */
namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    using System;
    using Zenvatix.ProtobufLight;

    public abstract class MessageBase : IProtobufSerialisable
    {
        /// <summary>
        /// Field number this message is tagged with when it is nested inside another message, as
        /// MessageWrapper does.
        /// </summary>
        public abstract int MessageFieldKey { get; }

        /// <summary>
        /// A tag shifted right by this many bits gives its field number.
        /// </summary>
        public const int FIELD_TAG_BIT_SHIFT = 3;

        /// <summary>
        /// Must return exactly the number of bytes WriteTo produces, because BuildPacket allocates
        /// its buffer from this value.
        /// </summary>
        public abstract int CalculateSize();

        /// <summary>
        /// length is the number of bytes that belong to this message; the subclasses read tags
        /// until the input position reaches the starting position plus length.
        /// </summary>
        public abstract void MergeFrom(ProtobufInput input, int length);

        public abstract void WriteTo(ProtobufOutput output);

        protected MessageBase() { }

        public byte[] BuildPacket()
        {
            int contentSize = CalculateSize();
            // The packet is the encoded content length followed by the content, so the total is
            // the size of that length prefix plus contentSize.
            int fullSize = ProtobufUtil.ComputeLengthSize(contentSize) + contentSize;

            // The array is exactly fullSize bytes, so any difference between what CalculateSize
            // counts and what WriteTo writes shows up here.
            byte[] data = new byte[fullSize];
            var output = new ProtobufOutput(data, 0);

            // The prefix is written before the content, matching the layout counted in fullSize.
            output.WriteLength(contentSize);
            WriteTo(output);

            return data;
        }

        public static int StringSize(int field, string str, bool usePacked)
        {
            // For strings, usePacked means that both null and empty are left out. Without it a
            // string is always counted, including an empty one.
            if (usePacked && (string.IsNullOrEmpty(str)))
                return 0;

            return ProtobufUtil.ComputeTagSize(field) + ProtobufUtil.ComputeStringSize(str);
        }

        public static int Int32Size(int field, int? val, bool usePacked)
        {
            // For value types passed as non-null arguments usePacked never skips anything; with
            // usePacked false, a null val throws InvalidOperationException from val.Value.
            if (usePacked && (val == null))
                return 0;

            return ProtobufUtil.ComputeTagSize(field) + ProtobufUtil.ComputeInt32Size(val.Value);
        }

        public static int UInt32Size(int field, uint? val, bool usePacked)
        {
            if (usePacked && (val == null))
                return 0;

            return ProtobufUtil.ComputeTagSize(field) + ProtobufUtil.ComputeUInt32Size(val.Value);
        }

        public static int BoolSize(int field, bool? val, bool usePacked)
        {
            if (usePacked && (val == null))
                return 0;

            // A bool is sized as the varint 1 or 0, which always takes one byte after the tag.
            return ProtobufUtil.ComputeTagSize(field) + ProtobufUtil.ComputeUInt32Size((val.Value ? 1u : 0u));
        }

        public int EnumSize(int field, int? val, bool usePacked)
        {
            if (usePacked && (val == null))
                return 0;

            return ProtobufUtil.ComputeTagSize(field) + ProtobufUtil.ComputeInt32Size(val.Value);
        }

        public int EnumSize<T>(int field, T val, bool usePacked)
        {
            // For an enum T the boxed value is never null, so this check only skips for reference
            // types or a null nullable T.
            if (usePacked && (val == null))
                return 0;

            // Convert.ToInt32 reads the enum's numeric value; an underlying value outside the int
            // range throws OverflowException.
            return ProtobufUtil.ComputeTagSize(field) + ProtobufUtil.ComputeInt32Size(Convert.ToInt32(val));
        }

        public static int MessageSize(int field, MessageBase msg, bool usePacked)
        {
            if (usePacked && (msg == null))
                return 0;

            return ProtobufUtil.ComputeTagSize(field) + ProtobufUtil.ComputeMessageSize(msg);
        }

        public int BytesSize(int field, byte[] data, bool usePacked)
        {
            if (usePacked && (data == null))
                return 0;

            return ProtobufUtil.ComputeTagSize(field) + ProtobufUtil.ComputeBytesSize(data);
        }

        public void WriteString(ProtobufOutput output, int field, string str, bool usePacked)
        {
            if (usePacked && (string.IsNullOrEmpty(str)))
                return;

            // Strings, nested messages and byte arrays use the length-delimited wire type, while
            // numbers, bools and enums below use varint.
            output.WriteTag(field, WireFormat.WireType.LengthDelimited);
            output.WriteString(str);
        }

        public void WriteInt32(ProtobufOutput output, int field, int? val, bool usePacked)
        {
            if (usePacked && (val == null))
                return;

            output.WriteTag(field, WireFormat.WireType.Varint);
            output.WriteInt32(val.Value);
        }

        public void WriteUInt32(ProtobufOutput output, int field, uint? val, bool usePacked)
        {
            if (usePacked && (val == null))
                return;

            output.WriteTag(field, WireFormat.WireType.Varint);
            output.WriteUInt32(val.Value);
        }

        public void WriteBool(ProtobufOutput output, int field, bool? val, bool usePacked)
        {
            if (usePacked && (val == null))
                return;

            output.WriteTag(field, WireFormat.WireType.Varint);
            // Written as unsigned 1 or 0, the same value BoolSize counts.
            output.WriteUInt32(val.Value ? 1u : 0u);
        }

        public void WriteEnum(ProtobufOutput output, int field, int? val, bool usePacked)
        {
            if (usePacked && (val == null))
                return;

            output.WriteTag(field, WireFormat.WireType.Varint);
            // The value is written by WriteEnum but measured by ComputeInt32Size in EnumSize, so
            // the two must encode an int the same way for the sizes to agree.
            output.WriteEnum(val.Value);
        }

        public void WriteEnum<T>(ProtobufOutput output, int field, T val, bool usePacked)
        {
            if (usePacked && (val == null))
                return;

            output.WriteTag(field, WireFormat.WireType.Varint);
            output.WriteEnum(Convert.ToInt32(val));
        }

        public void WriteMessage(ProtobufOutput output, int field, MessageBase msg, bool usePacked)
        {
            if (usePacked && (msg == null))
                return;

            output.WriteTag(field, WireFormat.WireType.LengthDelimited);
            output.WriteMessage(msg);
        }

        public void WriteBytes(ProtobufOutput output, int field, byte[] data, bool usePacked)
        {
            if (usePacked && (data == null))
                return;

            output.WriteTag(field, WireFormat.WireType.LengthDelimited);
            output.WriteBytes(data);
        }
    }
}
