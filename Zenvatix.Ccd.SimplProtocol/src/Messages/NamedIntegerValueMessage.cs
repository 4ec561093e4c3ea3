/*
 * Holds one named unsigned integer value for the object identified by UniqueId, and converts it to
 * and from protobuf. CalculateSize and WriteTo cover the same three unpacked fields in the same
 * order. MergeFrom assigns only the fields it finds and skips unknown ones. ToString gives a
 * one-line text form of the three values.
 */
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    public class NamedIntegerValueMessage: MessageBase
    {
        /// <summary>
        /// The unique id representing this object.(1) 
        /// </summary>
        [ProtobufField(1, ProtobufDataTypes.UInt32, Packed=false)] public uint UniqueId;

        /// <summary>
        /// Name of the integer object.(2) 
        /// </summary>
        [ProtobufField(2, ProtobufDataTypes.String, Packed = false)]
        public string IntegerName = string.Empty;

        /// <summary>
        /// The value of the integer. (3) 
        /// </summary>
        [ProtobufField(3, ProtobufDataTypes.UInt32, Packed = false)]
        public uint Value;

        public override int MessageFieldKey {
            get { return (int) MessageId.NamedIntegerValueMessage; }
        }


        public override int CalculateSize()
        {
            var size = 0;

            // Uses the same field numbers and unpacked flags as WriteTo, so the sum describes what
            // that method writes.
            size += UInt32Size(1, UniqueId, usePacked: false);

            size += StringSize(2, IntegerName, usePacked: false);

            size += UInt32Size(3, Value, usePacked: false);

            return size;
        }

        /// <summary>
        /// The numbers here drive the read switch and must match the literals 1 to 3 used in the
        /// attributes, CalculateSize and WriteTo.
        /// </summary>
        private enum Fields
        {
            UniqueId = 1,
            IntegerName = 2,
            Value = 3
        }

        public override void MergeFrom(ProtobufInput input, int length)
        {
            // Reading is bounded by the caller-supplied length, measured from the current input
            // position.
            var endPosition = input.MessagePosition + length;
            Fields tag;
            while (input.MessagePosition < endPosition)
            {
                var uintTag = input.ReadTag();

                // For example, tag 24 shifts right by 3 to field 3, Value, with wire type 0.
                tag = (Fields)(uintTag >> 3);
                // Protobuf never uses field 0, so a zero ends the loop early and leaves any bytes
                // before endPosition unread.
                if (tag == 0) break;     // If there's nothing here we're done

                switch (tag)
                {
                    case Fields.UniqueId:
                        UniqueId = input.ReadUInt32();
                        break;

                    case Fields.IntegerName:
                        IntegerName = input.ReadString();
                        break;

                    case Fields.Value:
                        Value = input.ReadUInt32();
                        break;

                    default:
                        // Unrecognised fields are skipped, so extra fields in the input do not
                        // stop parsing.
                        input.ConsumeUnknownField();
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the message fields to the ProtobufOutput 
        /// </summary>
        /// <param name="output">The ProtobufOutput class</param>
        public override void WriteTo(ProtobufOutput output)
        {
            WriteUInt32(output, 1, UniqueId, usePacked: false);
            WriteString(output, 2, IntegerName, usePacked: false);
            WriteUInt32(output, 3, Value, usePacked: false);
        }

        /// <summary>
        /// For UniqueId 5, IntegerName "Level" and Value 40 this yields "NamedIntegerValue - ID:5,
        /// Idx:Level, Value:40"; the Idx slot shows IntegerName.
        /// </summary>
        public override string ToString()
        {
            return string.Format("NamedIntegerValue - ID:{0}, Idx:{1}, Value:{2}",
                UniqueId, IntegerName, Value);
        }

    }
}
