using System;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    public partial class AreaValueMessage: MessageBase
    {
        enum fieldKeys { UniqueId = 1, AreaIndex = 2, Command = 3, Password = 4 }

        /// <summary>
        /// Key that identifies this message type in the protocol.
        /// </summary>
        public override int MessageFieldKey { get {return 21;} }

        /// <summary>
        /// The System Id of the Source.
        /// </summary>
        public uint UniqueId;
        /// <summary>
        /// The Data Index itself.
        /// </summary>
        public uint AreaIndex;
        /// <summary>
        /// Command enumerated value
        /// </summary>
        public uint Command;
        /// <summary>
        /// The Data Text.
        /// </summary>
        public string Password = string.Empty;

        /// <summary>
        /// Calculate the encoded size.
        /// </summary>
        /// <returns>The size in number of bytes.</returns>
        public override int CalculateSize()
        {
            int size = 0;
            size += UInt32Size(1, UniqueId, false);
            size += UInt32Size(2, AreaIndex, false);
            size += UInt32Size(3, Command, true);
            size += StringSize(4, Password, true);
            return size;
        }

        /// <summary>
        /// Merge from input.
        /// </summary>
        public override void MergeFrom(ProtobufInput input, int length)
        {
            // Reading is limited to this message's length, so the next message on the stream is
            // left unread.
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
                    case (uint)fieldKeys.AreaIndex:
                        AreaIndex = input.ReadUInt32();
                        break;
                    case (uint)fieldKeys.Command:
                        Command = input.ReadUInt32();
                        break;
                    // Each field arriving more than once overwrites the earlier value, so the last
                    // occurrence wins.
                    case (uint)fieldKeys.Password:
                        Password = input.ReadString();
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
            WriteUInt32(output, (int)fieldKeys.AreaIndex, AreaIndex, false);
            WriteUInt32(output, (int)fieldKeys.Command, Command, true);
            WriteString(output, (int)fieldKeys.Password, Password, true);
        }

        /// <summary>
        /// Used for logging. The Password field appears masked in the output as Value.
        /// </summary>
        public override string ToString()
        {
            return string.Format("AreaValue - ID:{0}, Idx:{1}, Cmd:{2}, Value:{3}", UniqueId, AreaIndex, Command, string.IsNullOrEmpty(Password) ? string.Empty : "***");
        }
    }
}
