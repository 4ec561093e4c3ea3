/*
 * Holds one named boolean state for the object identified by UniqueId, and converts it to and from
 * protobuf wire format through the MessageBase helpers. CalculateSize and WriteTo go through the
 * same three fields with the same field numbers and unpacked flags, so the reported size describes
 * the bytes that are written. MergeFrom reads fields in whatever order they arrive until the given
 * length is used up.
 */
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    #region NamedBinaryState

    public class NamedBinaryStateMessage: MessageBase
    {
        /// <summary>
        /// The unique id representing this object.(1) 
        /// </summary>
        [ProtobufField(1, ProtobufDataTypes.UInt32, Packed = false)]
        public uint UniqueId;

        /// <summary>
        /// Name of the boolean value.(2) 
        /// </summary>
        [ProtobufField(2, ProtobufDataTypes.String, Packed = false)]
        public string BinaryName = string.Empty;

        /// <summary>
        /// True sets the boolean true.(3) 
        /// </summary>
        [ProtobufField(3, ProtobufDataTypes.Bool, Packed = false)]
        public bool State;

        public override int MessageFieldKey {
            get { return (int) MessageId.NamedBinaryStateMessage; }
        }


        public override int CalculateSize()
        {
            var size = 0;

            // The total is a sum of per-field sizes that use the same field numbers and packed
            // flags as the WriteTo calls; an edit to one method needs the matching edit in the
            // other.
            size += UInt32Size(1, UniqueId, usePacked: false);

            size += StringSize(2, BinaryName, usePacked: false);

            size += BoolSize(3, State, usePacked: false);

            return size;
        }

        /// <summary>
        /// Maps wire field numbers to names for the MergeFrom switch; the values must equal the
        /// numbers in the attributes, CalculateSize and WriteTo, or values land in the wrong field.
        /// </summary>
        private enum Fields
        {
            UniqueId = 1,
            BinaryName = 2,
            State = 3
        }

        public override void MergeFrom(ProtobufInput input, int length)
        {
            // endPosition marks where this message's bytes end, so reading stops there and does
            // not run into data that follows in the same input.
            var endPosition = input.MessagePosition + length;
            Fields tag;
            while (input.MessagePosition < endPosition)
            {
                var uintTag = input.ReadTag();

                // A protobuf tag keeps the wire type in its low three bits; for example tag 24
                // shifts right by 3 to field 3, State, with wire type 0.
                tag = (Fields)(uintTag >> 3);
                // Protobuf never uses field number 0, so a zero here ends the loop even if bytes
                // remain before endPosition, and those bytes stay unread.
                if (tag == 0) break;     // If there's nothing here we're done

                // Only fields found in the input are assigned, so any field that is absent keeps
                // the value it had before MergeFrom was called.
                switch (tag)
                {
                    case Fields.UniqueId:
                        UniqueId = input.ReadUInt32();
                        break;

                    case Fields.BinaryName:
                        BinaryName = input.ReadString();
                        break;

                    case Fields.State:
                        State = input.ReadBool();
                        break;

                    default:
                        // Unknown field numbers are skipped rather than rejected, so input that
                        // carries extra fields still parses.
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
            WriteString(output, 2, BinaryName, usePacked: false);
            WriteBool(output, 3, State, usePacked: false);
        }
    }

    #endregion NamedBinaryState
}
