/*
 * Carries an unsigned integer value addressed by a source id, a layout property name, a component
 * index and a command index. The three encoding members share the five field numbers of the enum.
 * CalculateSize totals the per-field sizes, WriteTo emits fields 1 to 5 in order, and MergeFrom
 * reads them in any order, with the last value for a field winning. ToString renders the members
 * for log output.
 */
using System;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    public partial class ComponentIntegerMessage: MessageBase
    {
        /// <summary>
        /// Field numbers. The literals in CalculateSize must equal these.
        /// </summary>
        enum fieldKeys { UniqueId = 1, LayoutId = 2, ComponentIndex = 3, CommandIndex = 4, Value = 5 }

        public override int MessageFieldKey { get {return 52;} }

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
        public uint ComponentIndex;
        /// <summary>
        /// The Data Index itself.
        /// </summary>
        public uint CommandIndex;
        /// <summary>
        /// The Value itself.
        /// </summary>
        public uint Value;

        /// <summary>
        /// Calculate the encoded size.
        /// </summary>
        /// <returns>The size in number of bytes.</returns>
        public override int CalculateSize()
        {
            // The sum of five per-field sizes. With no repeated fields, the result depends only on
            // the five current values.
            int size = 0;
            size += UInt32Size(1, UniqueId, false);
            size += StringSize(2, LayoutId, false);
            size += UInt32Size(3, ComponentIndex, true);
            size += UInt32Size(4, CommandIndex, true);
            size += UInt32Size(5, Value, false);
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
                // For example, tag 18 >> 3 gives 2, LayoutId. The discarded wire-type bits are not
                // checked against the field's type.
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
                    case (uint)fieldKeys.ComponentIndex:
                        ComponentIndex = input.ReadUInt32();
                        break;
                    case (uint)fieldKeys.CommandIndex:
                        CommandIndex = input.ReadUInt32();
                        break;
                    // Read as an unsigned 32-bit integer. If field 5 appears more than once, only
                    // the last value remains.
                    case (uint)fieldKeys.Value:
                        Value = input.ReadUInt32();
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
            // Fields go out in ascending field number, one entry each.
            WriteUInt32(output, (int)fieldKeys.UniqueId, UniqueId, false);
            WriteString(output, (int)fieldKeys.LayoutId, LayoutId, false);
            WriteUInt32(output, (int)fieldKeys.ComponentIndex, ComponentIndex, false);
            WriteUInt32(output, (int)fieldKeys.CommandIndex, CommandIndex, true);
            WriteUInt32(output, (int)fieldKeys.Value, Value, true);
        }
        
        /// <summary>
        /// LayoutId appears under the Idx label, and Value is printed before the two indices.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Indexed String - Integer - ID:{0}, Idx:{1}, Value:{2}, ComponentIndex:{3} CommandIdx:{4}", UniqueId, LayoutId, Value, ComponentIndex, CommandIndex);
        }
    }
}
