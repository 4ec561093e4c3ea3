/*
 * Encodes and decodes one security zone in protobuf wire format: name, zone and area ids, type,
 * bypass support and a list of integer states. CalculateSize and WriteTo use the same field order
 * and flags, so the computed size matches the written bytes. MergeFrom reads up to a given length
 * and skips unknown fields. It adds one state for each field-6 entry it meets.
 */
using System.Collections.Generic;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    /// <summary>
    /// One security zone, nested in AreaInfoMessage.Zones.
    /// </summary>
    public class ZoneInfoMessage: MessageBase
    {
        /// <summary>
        /// These are the field numbers used on the wire, and the methods below depend on these
        /// exact values.
        /// </summary>
        enum fieldKeys { ZoneName = 1, ZoneId = 2, AreaId = 3, Type = 4, SupportsBypass = 5, States = 6 }

        public override int MessageFieldKey { get {return 63;} }

        private string m_ZoneName;
        public string ZoneName
        {
            get { return m_ZoneName; }
            set { m_ZoneName = value; }
        }
        private uint m_ZoneId;
        public uint ZoneId
        {
            get { return m_ZoneId; }
            set { m_ZoneId = value; }
        }
        private uint m_AreaId;
        public uint AreaId
        {
            get { return m_AreaId; }
            set { m_AreaId = value; }
        }
        private uint m_Type;
        public uint Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }
        private bool m_SupportsBypass;
        public bool SupportsBypass
        {
            get { return m_SupportsBypass; }
            set { m_SupportsBypass = value; }
        }
        private List<int> m_States;
        /// <summary>
        /// The active states. A zone that never had a state change passes null, sent as no states.
        /// </summary>
        public List<int> States
        {
            get { return m_States; }
            // Replaces null with an empty list so the loops in CalculateSize and WriteTo always
            // have something to iterate.
            set { m_States = value ?? new List<int>(); }
        }

        public ZoneInfoMessage()
        {
            // Starts the name as empty rather than null and the state list as empty.
            ZoneName = string.Empty;
            States = new List<int>();
        }

        public override int CalculateSize()
        {
            int size = 0;
            size += StringSize(1, ZoneName, true);
            size += UInt32Size(2, ZoneId, true);
            size += UInt32Size(3, AreaId, true);
            size += UInt32Size(4, Type, true);
            size += BoolSize(5, SupportsBypass, true);
            // Each state is its own field-6 entry.
            foreach (var __item in States)
            {
                size += Int32Size(6, __item, true);
            }
            return size;
        }

        public override void MergeFrom(ProtobufInput input, int length)
        {
            int end = input.MessagePosition + length;
            while (input.MessagePosition < end)
            {
                // The low 3 bits of the tag hold the wire type, so shifting right by 3 leaves the
                // field number. For example, tag 0x30 gives field 6.
                uint fieldKey = input.ReadTag() >> 3;
                if (fieldKey == 0)
                    break;
                switch (fieldKey)
                {
                    default:
                        input.ConsumeUnknownField();
                        break;
                    case (uint)fieldKeys.ZoneName:
                        ZoneName = input.ReadString();
                        break;
                    case (uint)fieldKeys.ZoneId:
                        ZoneId = input.ReadUInt32();
                        break;
                    case (uint)fieldKeys.AreaId:
                        AreaId = input.ReadUInt32();
                        break;
                    case (uint)fieldKeys.Type:
                        Type = input.ReadUInt32();
                        break;
                    case (uint)fieldKeys.SupportsBypass:
                        SupportsBypass = input.ReadBool();
                        break;
                    case (uint)fieldKeys.States:
                        // Each state is added to the existing list and the list is not cleared
                        // first, so merging twice duplicates the states.
                        States.Add(input.ReadInt32());
                        break;
                }
            }
        }

        public override void WriteTo(ProtobufOutput output)
        {
            // Passes true for every field, just as CalculateSize does. A mismatch would break the
            // length prefix a parent writes.
            WriteString(output, (int)fieldKeys.ZoneName, ZoneName, true);
            WriteUInt32(output, (int)fieldKeys.ZoneId, ZoneId, true);
            WriteUInt32(output, (int)fieldKeys.AreaId, AreaId, true);
            WriteUInt32(output, (int)fieldKeys.Type, Type, true);
            WriteBool(output, (int)fieldKeys.SupportsBypass, SupportsBypass, true);
            foreach (var item in States)
            {
                WriteInt32(output, (int)fieldKeys.States, item, true);
            }
        }
    }
}
