using System;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    public partial class ActionTriggerMessage: MessageBase
    {
        enum fieldKeys { UniqueId = 1, ActionIndex = 2 }

        /// <summary>
        /// Key that identifies this message type in the protocol, so it must stay unique among the
        /// message classes and unchanged once clients use it.
        /// </summary>
        public override int MessageFieldKey { get {return 49;} }

        /// <summary>
        /// The System Id of the Source.
        /// </summary>
        public uint UniqueId;
        /// <summary>
        /// The Data Index itself.
        /// </summary>
        public uint ActionIndex;

        /// <summary>
        /// Calculate the encoded size.
        /// </summary>
        /// <returns>The size in number of bytes.</returns>
        public override int CalculateSize()
        {
            // The size is the sum of each field's tagged encoding, and it must match what WriteTo
            // emits for the same field numbers.
            int size = 0;
            size += UInt32Size(1, UniqueId, false);
            size += UInt32Size(2, ActionIndex, false);
            return size;
        }

        /// <summary>
        /// Merge from input.
        /// </summary>
        public override void MergeFrom(ProtobufInput input, int length)
        {
            // Decoding stops at the byte where this message's own length runs out, so the fields
            // of whatever follows are not read into it.
            int end = input.MessagePosition + length;
            while (input.MessagePosition < end)
            {
                // A tag holds the field number above its three low wire-type bits. For example,
                // tag 0x12 shifts to field 2.
                uint fieldKey = input.ReadTag() >> 3;
                // Field number 0 is never valid, so a zero tag ends decoding early.
                if (fieldKey == 0)
                    break;
                switch (fieldKey)
                {
                    default:
                        // Unknown fields are skipped rather than rejected, so a peer can add
                        // fields without breaking this reader.
                        input.ConsumeUnknownField();
                        break;
                    case (uint)fieldKeys.UniqueId:
                        UniqueId = input.ReadUInt32();
                        break;
                    case (uint)fieldKeys.ActionIndex:
                        ActionIndex = input.ReadUInt32();
                        break;
                }
            }
        }

        /// <summary>
        /// Write the object fields to the specified output..
        /// </summary>
        /// <param name="output">The output object</param>
        public override void WriteTo(ProtobufOutput output)
        {
            WriteUInt32(output, (int)fieldKeys.UniqueId, UniqueId, false);
            WriteUInt32(output, (int)fieldKeys.ActionIndex, ActionIndex, false);
        }
    }
}
