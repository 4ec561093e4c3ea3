/*
 * Carries one string value addressed by a unique id, a string index and a command index, and
 * converts it to and from protobuf-style wire bytes. CalculateSize and WriteTo emit the four
 * numbered fields, and MergeFrom reads them back in any order and skips field numbers it does not
 * know. The empty string is left off the wire and is also the value a new instance starts with, so
 * an empty StringValue survives a round trip unchanged.
 */
namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    using global::System;
    using Zenvatix.ProtobufLight;

    public class IndexedStringValueMessage : MessageBase
    {
        /// <summary>
        /// Wire field numbers; the switch in MergeFrom maps each decoded tag to one of these.
        /// </summary>
        enum Field
        {
            UniqueId = 1,
            StringIndex = 2,
            StringValue = 3,
            CommandIndex = 4
        }

        public uint UniqueId;
        public uint StringIndex;
        public uint CommandIndex;
        /// <summary>
        /// Starts as empty so a message decoded without field 3 still holds a non-null string.
        /// </summary>
        public string StringValue = string.Empty;

        public IndexedStringValueMessage() { }

        public override int MessageFieldKey
        {
            get { return 40; }
        }

        public override int CalculateSize()
        {
            var size = 0;
            size += UInt32Size(1, UniqueId, false);
            size += UInt32Size(2, StringIndex, false);
            // Only the string is packed, so a null or empty value adds nothing; the three uint
            // fields are always counted, even when zero.
            size += StringSize(3, this.StringValue, true);
            size += UInt32Size(4, this.CommandIndex, false);

            return size;
        }

        public override void MergeFrom(ProtobufInput input, int length)
        {
            var endPosition = input.MessagePosition + length;
            while (input.MessagePosition < endPosition)
            {
                // A tag holds the field number above three wire-type bits; for example, tag 26
                // shifted right by 3 gives field 3, StringValue.
                var field = (Field)(input.ReadTag() >> 3);
                if (field == 0)
                    break;
                switch (field)
                {
                    case Field.UniqueId:
                        UniqueId = input.ReadUInt32();
                        break;
                    case Field.StringIndex:
                        StringIndex = input.ReadUInt32();
                        break;
                    case Field.StringValue:
                        StringValue = input.ReadString();
                        break;
                    case Field.CommandIndex:
                        CommandIndex = input.ReadUInt32();
                        break;
                    default:
                        input.ConsumeUnknownField();
                        break;
                }
            }
        }

        public override void WriteTo(ProtobufOutput output)
        {
            this.WriteUInt32(output, 1, this.UniqueId, false);
            this.WriteUInt32(output, 2, this.StringIndex, false);
            this.WriteUInt32(output, 4, this.CommandIndex, false);
            // Field 4 is written before field 3 here while CalculateSize adds them in the other
            // order; the byte total is the same either way, and MergeFrom accepts fields in any
            // order.
            this.WriteString(output, 3, this.StringValue, true);
        }

        public override string ToString()
        {
            return string.Format("IndexedStringValue - ID:{0}, Idx:{1}, Value:{2}, CommandIdx:{3}",
                UniqueId, StringIndex, StringValue, CommandIndex);
        }
    }
}
