/*
 * Computes encoded sizes in bytes with the same rules ProtobufOutput uses to write. Tags, lengths
 * and uint values cost one byte per started group of 7 bits. Strings, byte arrays and nested
 * messages cost a length prefix plus their body.
 */
using System.Text;

namespace Zenvatix.ProtobufLight
{
    /// <summary>
    /// Encoded sizes in bytes, matching what ProtobufOutput writes.
    /// </summary>
    public static class ProtobufUtil
    {
        public static int ComputeLengthSize(int length)
        {
            return ComputeRawVarintSize((uint)length);
        }

        /// <summary>
        /// The wire type sits in the low 3 bits, so only the field number decides the size.
        /// </summary>
        public static int ComputeTagSize(int field)
        {
            // Field 15 shifts to 120 and takes 1 byte, while field 16 shifts to 128 and takes 2
            // bytes.
            return ComputeRawVarintSize((uint)(field << 3));
        }

        public static int ComputeUInt32Size(uint value)
        {
            return ComputeRawVarintSize(value);
        }

        public static int ComputeInt32Size(int value)
        {
            // Negative values count as 10 bytes, matching the sign-extended form that WriteInt32
            // produces.
            return value < 0 ? 10 : ComputeRawVarintSize((uint)value);
        }

        public static int ComputeStringSize(string value)
        {
            // Null counts as an empty string, as it does in WriteString. For example, "é" is 2
            // UTF-8 bytes, so it costs 1 + 2 = 3 bytes.
            int length = Encoding.UTF8.GetByteCount(value ?? string.Empty);
            return ComputeLengthSize(length) + length;
        }

        public static int ComputeBytesSize(byte[] data)
        {
            return ComputeLengthSize(data.Length) + data.Length;
        }

        public static int ComputeMessageSize(IProtobufSerialisable message)
        {
            // WriteMessage calls CalculateSize again, so the message must not change between
            // sizing and writing.
            int length = message.CalculateSize();
            return ComputeLengthSize(length) + length;
        }

        private static int ComputeRawVarintSize(uint value)
        {
            int size = 1;
            // For 300, one shift leaves 2 and a second leaves 0, so the size is 2 bytes. A uint
            // never needs more than 5 bytes.
            while ((value >>= 7) != 0)
                size++;
            return size;
        }
    }
}
