/*
 * Encodes and decodes an area record: a name, a numeric id and a repeated list of nested zone
 * messages. CalculateSize and WriteTo walk the same three fields with the same field numbers and
 * flags, so the counted size follows what WriteTo emits. MergeFrom reads tags back in any order
 * and fills the same members. The constructor gives AreaName and Zones non-null starting values,
 * which the loops over Zones rely on.
 */
using System.Collections.Generic;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    public partial class AreaInfoMessage: MessageBase
    {
        /// <summary>
        /// Protobuf field numbers shared by WriteTo and MergeFrom; CalculateSize repeats them as
        /// the literals 1 to 3, so renumbering here means editing those literals too.
        /// </summary>
        enum fieldKeys { AreaName = 1, AreaId = 2, Zones = 3 }

        public override int MessageFieldKey { get {return 36;} }

        private string m_AreaName;
        /// <summary>
        /// The display name for the area tile.
        /// </summary>
        public string AreaName
        {
            get { return m_AreaName; }
            set { m_AreaName = value; }
        }
        private uint m_AreaId;
        public uint AreaId
        {
            get { return m_AreaId; }
            set { m_AreaId = value; }
        }
        private List<ZoneInfoMessage> m_Zones;
        public List<ZoneInfoMessage> Zones
        {
            get { return m_Zones; }
            set { m_Zones = value; }
        }

        public AreaInfoMessage()
        {
            AreaName = string.Empty;
            Zones = new List<ZoneInfoMessage>();
        }

        /// <summary>
        /// Calculate the encoded size.
        /// </summary>
        /// <returns>The size in number of bytes.</returns>
        public override int CalculateSize()
        {
            int size = 0;
            size += StringSize(1, AreaName, true);
            size += UInt32Size(2, AreaId, true);
            // Each zone is counted as its own nested entry with its own tag. A null Zones list
            // throws here, and also in WriteTo and MergeFrom.
            foreach (var __item in Zones)
            {
                size += MessageSize(3, __item, true);
            }
            return size;
        }

        /// <summary>
        /// Merge from input.
        /// </summary>
        public override void MergeFrom(ProtobufInput input, int length)
        {
            int end = input.MessagePosition + length;
            while (input.MessagePosition < end)
            {
                // The low three bits of a tag hold the wire type and are dropped. For example, tag
                // 26 >> 3 gives field 3, Zones.
                uint fieldKey = input.ReadTag() >> 3;
                if (fieldKey == 0)
                    break;
                switch (fieldKey)
                {
                    default:
                        input.ConsumeUnknownField();
                        break;
                    case (uint)fieldKeys.AreaName:
                        AreaName = input.ReadString();
                        break;
                    case (uint)fieldKeys.AreaId:
                        AreaId = input.ReadUInt32();
                        break;
                    // Each occurrence appends a new zone. Merging into an instance that already
                    // holds zones keeps the old ones and adds the new ones after them.
                    case (uint)fieldKeys.Zones:
                        var __tVal = new ZoneInfoMessage();
                        input.ReadMessage(__tVal);
                        Zones.Add(__tVal);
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
            WriteString(output, (int)fieldKeys.AreaName, AreaName, true);
            WriteUInt32(output, (int)fieldKeys.AreaId, AreaId, true);
            foreach (var item in Zones)
            {
                WriteMessage(output, (int)fieldKeys.Zones, item, true);
            }
        }
    }
}
