using System;
using System.Text;

namespace Zenvatix.ProtobufLight
{
    /// <summary>
    /// Writes protobuf wire format into a byte array that is already sized to fit.
    /// </summary>
    public class ProtobufOutput
    {
        private readonly byte[] m_buffer;
        private int m_position;

        public ProtobufOutput(byte[] buffer, int offset)
        {
            m_buffer = buffer;
            m_position = offset;
        }

        public void WriteTag(int field, WireFormat.WireType type)
        {
            WriteRawVarint((uint)((field << 3) | (int)type));
        }

        public void WriteLength(int length)
        {
            WriteRawVarint((uint)length);
        }

        public void WriteUInt32(uint value)
        {
            WriteRawVarint(value);
        }

        /// <summary>
        /// A negative value is sign-extended to 64 bits, so it takes 10 bytes.
        /// </summary>
        public void WriteInt32(int value)
        {
            WriteRawVarint((ulong)(long)value);
        }

        public void WriteEnum(int value)
        {
            WriteInt32(value);
        }

        /// <summary>
        /// UTF-8 with a length prefix; null is written as an empty string.
        /// </summary>
        public void WriteString(string value)
        {
            WriteBytes(Encoding.UTF8.GetBytes(value ?? string.Empty));
        }

        public void WriteBytes(byte[] data)
        {
            WriteLength(data.Length);
            Array.Copy(data, 0, m_buffer, m_position, data.Length);
            m_position += data.Length;
        }

        public void WriteMessage(IProtobufSerialisable message)
        {
            WriteLength(message.CalculateSize());
            message.WriteTo(this);
        }

        private void WriteRawVarint(ulong value)
        {
            while (value > 0x7F)
            {
                m_buffer[m_position++] = (byte)(value | 0x80);
                value >>= 7;
            }
            m_buffer[m_position++] = (byte)value;
        }
    }
}
