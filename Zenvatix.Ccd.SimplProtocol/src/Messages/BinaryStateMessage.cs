using System;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    public partial class BinaryStateMessage: MessageBase
    {
        enum fieldKeys { UniqueId = 1, BinaryIndex = 2, State = 3 }

        /// <summary>
        /// Key that identifies this message type in the protocol.
        /// </summary>
        public override int MessageFieldKey { get {return 16;} }

        /// <summary>
        /// The System Id of the Source.
        /// </summary>
        public uint UniqueId;
        /// <summary>
        /// The Data Index itself.
        /// </summary>
        public uint BinaryIndex;
        /// <summary>
        /// The State value.
        /// </summary>
        public bool State;

        /// <summary>
        /// Calculate the encoded size.
        /// </summary>
        /// <returns>The size in number of bytes.</returns>
        public override int CalculateSize()
        {
            // Three fields: the source id, the index, and the state, each under its own field
            // number from 1 to 3.
            int size = 0;
            size += UInt32Size(1, UniqueId, false);
            size += UInt32Size(2, BinaryIndex, false);
            size += BoolSize(3, State, false);
            return size;
        }

        /// <summary>
        /// Merge from input.
        /// </summary>
        public override void MergeFrom(ProtobufInput input, int length)
        {
            // Decoding stays within this message's length, so the next message's bytes are not
            // read.
            int end = input.MessagePosition + length;
            while (input.MessagePosition < end)
            {
                uint fieldKey = input.ReadTag() >> 3;
                if (fieldKey == 0)
                    break;
                switch (fieldKey)
                {
                    default:
                        input.ConsumeUnknownField();
                        break;
                    case (uint)fieldKeys.UniqueId:
                        UniqueId = input.ReadUInt32();
                        break;
                    case (uint)fieldKeys.BinaryIndex:
                        BinaryIndex = input.ReadUInt32();
                        break;
                    case (uint)fieldKeys.State:
                        // A state that is absent keeps its current value, which is false on a new
                        // object.
                        State = input.ReadBool();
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
            WriteUInt32(output, (int)fieldKeys.BinaryIndex, BinaryIndex, false);
            WriteBool(output, (int)fieldKeys.State, State, false);
        }
    }
}
