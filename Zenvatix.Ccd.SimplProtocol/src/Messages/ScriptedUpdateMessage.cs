/*
 * Holds an update for the object identified by UniqueId: a list of object instance strings plus
 * one nested GenericUpdateMessage of property values, encoded as protobuf fields 1 to 3. The
 * constructor creates the list and the nested message so the size and write methods have values to
 * work with. MergeFrom appends instance strings and replaces the nested message with each field 3
 * record it reads.
 */
using System.Collections.Generic;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    public class ScriptedUpdateMessage : MessageBase
    {
        public ScriptedUpdateMessage()
            : base()
        {
            // Required because CalculateSize and WriteTo iterate over this list and MergeFrom
            // appends to it.
            ObjectInstances = new List<string>();
            // Gives PropertyValues an instance, so a message built and written without any read
            // still passes an object to MessageSize and WriteMessage.
            PropertyValues = new GenericUpdateMessage();
        }

        /// <summary>
        /// The unique id representing this object.(1) 
        /// </summary>
        [ProtobufField(1, ProtobufDataTypes.UInt32, Packed = false)] public uint UniqueId;

        /// <summary>
        /// Object addresses(2) 
        /// </summary>
        [ProtobufField(2, ProtobufDataTypes.String, Packed = true)]
        public List<string> ObjectInstances { get; set; }

        /// <summary>
        /// Property Values (3) 
        /// </summary>
        [ProtobufField(3, ProtobufDataTypes.Message, Packed = true)]
        public GenericUpdateMessage PropertyValues { get; set; }

        public override int MessageFieldKey
        {
            get { return (int)MessageId.ScriptedUpdateMessage; }
        }

        public override int CalculateSize()
        {
            var size = 0;

            size += UInt32Size(1, UniqueId, usePacked: false);

            // Each address is its own field 2 entry, sized with packed true to match WriteTo; an
            // empty list adds nothing.
            foreach (var addr in ObjectInstances)
            {
                size += StringSize(2, addr, usePacked: true);
            }

            // PropertyValues is a single nested message, sized once under field 3 with the same
            // flag WriteMessage uses.
            size += MessageSize(3, PropertyValues, usePacked: true);

            return size;
        }

        private enum Fields
        {
            UniqueId = 1,
            /// <summary>
            /// Counts up from UniqueId = 1, so ObjectInstances is 2 and PropertyValues is 3, which
            /// are the literals used in the size and write calls.
            /// </summary>
            ObjectInstances,
            PropertyValues,
        }

        public override void MergeFrom(ProtobufInput input, int length)
        {
            var endPosition = input.MessagePosition + length;
            Fields tag;
            while (input.MessagePosition < endPosition)
            {
                var uintTag = input.ReadTag();

                // For example, tag 18 shifts right by 3 to field 2, ObjectInstances, with wire
                // type 2.
                tag = (Fields)(uintTag >> 3);
                if (tag == 0) break;     // If there's nothing here we're done

                switch (tag)
                {
                    case Fields.UniqueId:
                        UniqueId = input.ReadUInt32();
                        break;

                    case Fields.ObjectInstances:
                        // Appends in wire order, keeping any entries already in the list.
                        ObjectInstances.Add(input.ReadString());
                        break;

                    case Fields.PropertyValues:
                        // A new GenericUpdateMessage replaces the current one for each field 3
                        // record. If several arrive, only the last is kept and earlier property
                        // values are dropped, not merged.
                        var inputmsg = new GenericUpdateMessage();
                        input.ReadMessage(inputmsg);
                        PropertyValues = inputmsg;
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

            foreach (var item in ObjectInstances)
            {
                // Each instance string becomes a separate field 2 record, in list order.
                WriteString(output, 2, item, usePacked: true);
            }

            // Written after the list, as one nested field 3 record.
            WriteMessage(output, 3, PropertyValues, usePacked: true);
        }



    }
}
