/*
 * Encodes and decodes a zone command as four uint fields. CalculateSize and WriteTo pass matching
 * flags, so the size agrees with the bytes written. MergeFrom reads up to a given length and skips
 * unknown fields.
 */
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    /// <summary>
    /// A zone command from the client (e.g. bypass), addressed like AreaValueMessage plus the zone.
    /// </summary>
    public class ZoneValueMessage: MessageBase
    {
        /// <summary>
        /// These are the field numbers on the wire, and they match the literals used in
        /// CalculateSize.
        /// </summary>
        enum fieldKeys { UniqueId = 1, AreaIndex = 2, ZoneIndex = 3, Command = 4 }

        public override int MessageFieldKey { get {return 64;} }

        /// <summary>
        /// The System Id of the security endpoint.
        /// </summary>
        public uint UniqueId;
        /// <summary>
        /// These are public fields that default to 0 until they are set or merged.
        /// </summary>
        public uint AreaIndex;
        public uint ZoneIndex;
        /// <summary>
        /// Command enumerated value
        /// </summary>
        public uint Command;

        public override int CalculateSize()
        {
            int size = 0;
            // The three address fields pass false and Command passes true. WriteTo repeats these
            // flags, so the computed size matches the written bytes.
            size += UInt32Size(1, UniqueId, false);
            size += UInt32Size(2, AreaIndex, false);
            size += UInt32Size(3, ZoneIndex, false);
            size += UInt32Size(4, Command, true);
            return size;
        }

        public override void MergeFrom(ProtobufInput input, int length)
        {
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
                    case (uint)fieldKeys.ZoneIndex:
                        ZoneIndex = input.ReadUInt32();
                        break;
                    case (uint)fieldKeys.Command:
                        // A later field-4 entry overwrites an earlier one. Only the last command
                        // is kept.
                        Command = input.ReadUInt32();
                        break;
                }
            }
        }

        public override void WriteTo(ProtobufOutput output)
        {
            WriteUInt32(output, (int)fieldKeys.UniqueId, UniqueId, false);
            WriteUInt32(output, (int)fieldKeys.AreaIndex, AreaIndex, false);
            WriteUInt32(output, (int)fieldKeys.ZoneIndex, ZoneIndex, false);
            WriteUInt32(output, (int)fieldKeys.Command, Command, true);
        }
    }
}
