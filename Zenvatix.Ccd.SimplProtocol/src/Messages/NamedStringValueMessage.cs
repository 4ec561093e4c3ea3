/*
 * Holds one named string value for the object identified by UniqueId, and converts it to and from
 * protobuf. Field 3, StringValue, is sized and written with the packed flag set, as its attribute
 * says, while fields 1 and 2 are unpacked. CalculateSize and WriteTo must keep these flags
 * identical. MergeFrom routes each field by number, skips unknown fields, and ToString formats the
 * three values.
 */
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    public class NamedStringValueMessage : MessageBase
    {
        /// <summary>
        /// The unique id representing this object.(1)      
        /// </summary>
        [ProtobufField(1, ProtobufDataTypes.UInt32, Packed = false)] public uint UniqueId;

        /// <summary>
        /// Name of the string.(2) 
        /// </summary>
        [ProtobufField(2, ProtobufDataTypes.String, Packed = false)]
        public string StringName = string.Empty;

        /// <summary>
        /// The value of the string. (3) 
        /// </summary>
        [ProtobufField(3, ProtobufDataTypes.String, Packed = true)]
        public string StringValue = string.Empty;


        public override int MessageFieldKey {
            get { return (int) MessageId.NamedStringValueMessage; }
        }


        public override int CalculateSize()
        {
            var size = 0;

            // Each call uses the same field number and packed flag as its WriteTo counterpart, so
            // the sizes agree with the written bytes.
            size += UInt32Size(1, UniqueId, usePacked: false);

            size += StringSize(2, StringName, usePacked: false);

            // The packed flag here must match the one in WriteTo for field 3; changing only one
            // side makes the computed size and the written bytes disagree.
            size += StringSize(3, StringValue, usePacked: true);

            
            return size;
        }

        /// <summary>
        /// These numbers route the read switch and must equal the numbers in the attributes and the
        /// size and write calls.
        /// </summary>
        private enum Fields {
            UniqueId= 1,
            StringName = 2,
            StringValue = 3
        }

        public override void MergeFrom(ProtobufInput input, int length)
        {
            var endPosition = input.MessagePosition + length;
            Fields tag;
            while (input.MessagePosition < endPosition)
            {
                var uintTag = input.ReadTag();

                // For example, tag 26 shifts right by 3 to field 3, StringValue, with wire type 2.
                tag = (Fields)(uintTag >> 3);
                // Field number 0 does not occur in protobuf, so the loop stops there and any bytes
                // left before endPosition are not read.
                if (tag == 0) break;     // If there's nothing here we're done

                switch (tag)
                {
                    case Fields.UniqueId:
                        UniqueId = input.ReadUInt32();
                        break;

                    case Fields.StringName:
                        StringName = input.ReadString();
                        break;

                    case Fields.StringValue:
                        // A later field 3 record overwrites an earlier one; only the last value
                        // read is kept.
                        StringValue = input.ReadString();
                        break;

                    default:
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
            WriteString(output, 2, StringName, usePacked: false);
            WriteString(output, 3, StringValue, usePacked: true);
        }

        public override string ToString()
        {
            // The Idx slot in this text shows StringName; for example "NamedStringValue - ID:5,
            // Idx:Title, Value:Hello".
            return string.Format("NamedStringValue - ID:{0}, Idx:{1}, Value:{2}",
                UniqueId, StringName, StringValue);
        }

    }


}
