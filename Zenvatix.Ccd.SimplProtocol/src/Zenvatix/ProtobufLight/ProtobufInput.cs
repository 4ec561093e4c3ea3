using System;
using System.Text;

namespace Zenvatix.ProtobufLight
{
    /// <summary>
    /// Reads protobuf wire format from a byte array: tags (field number shifted left by 3 over the
    /// wire type), varints, and length-delimited strings and nested messages.
    /// </summary>
    public class ProtobufInput
    {
        private readonly byte[] m_buffer;
        private int m_position;
        // End of the input, or of the nested message ReadMessage is reading.
        private int m_limit;
        // Kept so ConsumeUnknownField knows the wire type of the field to skip.
        private uint m_lastTag;

        /// <summary>
        /// Reads <paramref name="length"/> bytes from <paramref name="offset"/>, but never past the end
        /// of the buffer.
        /// </summary>
        public ProtobufInput(byte[] buffer, int offset, int length)
        {
            m_buffer = buffer;
            m_position = offset;
            m_limit = Math.Min(offset + length, buffer.Length);
        }

        /// <summary>
        /// Index in the buffer of the next byte to read. MergeFrom adds its length to find its end.
        /// </summary>
        public int MessagePosition
        {
            get { return m_position; }
        }

        /// <summary>
        /// Returns 0 at the end of the input or of the nested message being read.
        /// </summary>
        public uint ReadTag()
        {
            m_lastTag = m_position >= m_limit ? 0 : (uint)ReadRawVarint();
            return m_lastTag;
        }

        public int ReadLength()
        {
            return (int)ReadRawVarint();
        }

        public uint ReadUInt32()
        {
            return (uint)ReadRawVarint();
        }

        /// <summary>
        /// A negative value arrives as a 10-byte varint; its low 32 bits are the value.
        /// </summary>
        public int ReadInt32()
        {
            return (int)ReadRawVarint();
        }

        public bool ReadBool()
        {
            return ReadRawVarint() != 0;
        }

        public int ReadEnum()
        {
            return ReadInt32();
        }

        public string ReadString()
        {
            int length = ReadLength();
            string value = Encoding.UTF8.GetString(m_buffer, m_position, length);
            m_position += length;
            return value;
        }

        /// <summary>
        /// Reads a length, then lets the message read that many bytes; ReadTag returns 0 at their end.
        /// </summary>
        public void ReadMessage(IProtobufSerialisable message)
        {
            int length = ReadLength();
            int outerLimit = m_limit;
            m_limit = m_position + length;
            message.MergeFrom(this, length);
            m_limit = outerLimit;
        }

        /// <summary>
        /// Skips the value of the field whose tag was read last, whatever its wire type.
        /// </summary>
        public void ConsumeUnknownField()
        {
            switch ((WireFormat.WireType)(m_lastTag & 7))
            {
                case WireFormat.WireType.Varint:
                    ReadRawVarint();
                    break;
                case WireFormat.WireType.Fixed64:
                    m_position += 8;
                    break;
                case WireFormat.WireType.LengthDelimited:
                    int length = ReadLength();
                    m_position += length;
                    break;
                case WireFormat.WireType.StartGroup:
                    uint endTag = (m_lastTag & ~7u) | (uint)WireFormat.WireType.EndGroup;
                    while (ReadTag() != 0 && m_lastTag != endTag)
                        ConsumeUnknownField();
                    break;
                case WireFormat.WireType.EndGroup:
                    break;
                case WireFormat.WireType.Fixed32:
                    m_position += 4;
                    break;
                default:
                    throw new InvalidOperationException("Invalid wire type in tag " + m_lastTag);
            }
        }

        private ulong ReadRawVarint()
        {
            ulong result = 0;
            for (int shift = 0; shift < 64; shift += 7)
            {
                byte b = m_buffer[m_position++];
                result |= (ulong)(b & 0x7F) << shift;
                if ((b & 0x80) == 0)
                    return result;
            }
            throw new InvalidOperationException("Varint longer than 10 bytes");
        }
    }
}
