/*
 * Carries a text value addressed by a source id, a layout property name, a component id and a
 * command id. CalculateSize and WriteTo use the same field numbers and flags for all five members,
 * so the counted size follows the written bytes. MergeFrom decodes tags in any order, replacing
 * each member with the last value read. Both strings start empty rather than null.
 */
using System;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    public partial class ComponentStringMessage: MessageBase
    {
        /// <summary>
        /// Field numbers. CalculateSize repeats them as the literals 1 to 5, so the two must change
        /// together.
        /// </summary>
        enum fieldKeys { UniqueId = 1, LayoutId = 2, ComponentId = 3, CommandId = 4, Value = 5 }

        public override int MessageFieldKey { get {return 53;} }

        /// <summary>
        /// The System Id of the Source.
        /// </summary>
        public uint UniqueId;
        /// <summary>
        /// Specific Layout File Property Name
        /// </summary>
        public string LayoutId = string.Empty;
        /// <summary>
        /// The Data Index itself.
        /// </summary>
        public uint ComponentId;
        /// <summary>
        /// The Data Index itself.
        /// </summary>
        public uint CommandId;
        /// <summary>
        /// The Data Text.
        /// </summary>
        public string Value = string.Empty;

        /// <summary>
        /// Calculate the encoded size.
        /// </summary>
        /// <returns>The size in number of bytes.</returns>
        public override int CalculateSize()
        {
            // One entry per member with no repeated fields, so the size depends only on the
            // current values, including the lengths of the two strings.
            int size = 0;
            size += UInt32Size(1, UniqueId, false);
            size += StringSize(2, LayoutId, false);
            size += UInt32Size(3, ComponentId, true);
            size += UInt32Size(4, CommandId, true);
            size += StringSize(5, Value, true);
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
                // For example, tag 42 >> 3 gives field 5, Value, and tag 8 >> 3 gives field 1,
                // UniqueId.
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
                    case (uint)fieldKeys.LayoutId:
                        LayoutId = input.ReadString();
                        break;
                    case (uint)fieldKeys.ComponentId:
                        ComponentId = input.ReadUInt32();
                        break;
                    case (uint)fieldKeys.CommandId:
                        CommandId = input.ReadUInt32();
                        break;
                    // The text replaces any earlier value. If field 5 is absent, Value keeps its
                    // empty default.
                    case (uint)fieldKeys.Value:
                        Value = input.ReadString();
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
            // Written in field-number order, 1 to 5. MergeFrom accepts any order.
            WriteUInt32(output, (int)fieldKeys.UniqueId, UniqueId, false);
            WriteString(output, (int)fieldKeys.LayoutId, LayoutId, false);
            WriteUInt32(output, (int)fieldKeys.ComponentId, ComponentId, true);
            WriteUInt32(output, (int)fieldKeys.CommandId, CommandId, true);
            WriteString(output, (int)fieldKeys.Value, Value, true);
        }
        
        /// <summary>
        /// Log text listing every member by name, with Value printed before the two ids.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Indexed String - String - UniqueId:{0}, LayoutId:{1}, Value:{2}, ComponentId:{3} CommandId:{4}", UniqueId, LayoutId, Value, ComponentId, CommandId);
        }
    }
}
