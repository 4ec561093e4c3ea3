namespace Zenvatix.ProtobufLight
{
    public static class WireFormat
    {
        /// <summary>
        /// The low 3 bits of a tag.
        /// </summary>
        public enum WireType
        {
            Varint = 0,
            Fixed64 = 1,
            LengthDelimited = 2,
            StartGroup = 3,
            EndGroup = 4,
            Fixed32 = 5
        }
    }
}
