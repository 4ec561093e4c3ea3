/*
 * Holds a named command and zero or more string parameters for the object identified by UniqueId,
 * and converts it to and from protobuf. Params is a repeated field. CalculateSize and WriteTo emit
 * one field 3 entry for each list element, and MergeFrom appends one element for each field 3
 * entry it reads. The constructor must create the list before any of these methods run.
 */
using System;
using System.Collections.Generic;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    public class NamedCommandMessage : MessageBase
    {

        /// <summary>
        /// The unique id representing this object.(1) 
        /// </summary>
        [ProtobufField(1, ProtobufDataTypes.UInt32, Packed = false)]
        public uint UniqueId;

        /// <summary>
        /// Name of the command.(2) 
        /// </summary>
        [ProtobufField(2, ProtobufDataTypes.String, Packed = false)]
        public string CommandName = string.Empty;

        /// <summary>
        /// Param strings to be sent along with the command.(3)
        /// </summary>
        [ProtobufField(3)]
        public List<string> Params;

        public NamedCommandMessage(): base()
        {
            // Without this list, CalculateSize and WriteTo would throw in their foreach and
            // MergeFrom would throw on Add. Params is a public field, so assigning null to it
            // later has the same effect.
            Params = new List<string>();
        }


        public override int MessageFieldKey {
            get { return (int)MessageId.NamedCommandMessage; }
        }


        public override int CalculateSize()
        {
            var size = 0;

            size += UInt32Size(1, UniqueId, usePacked: false);

            size += StringSize(2, CommandName, usePacked: false);

            // An empty Params list adds nothing to the size; three parameters add three separately
            // tagged strings.
            foreach (var item in Params)
            {
                size += StringSize(3, item, usePacked: false);

            }

            return size;
        }

        /// <summary>
        /// Public, unlike the Fields enums of the sibling messages; the values still have to match
        /// the literal numbers used in the size and write calls.
        /// </summary>
        public enum Fields
        {
            UniqueId = 1,
            CommandName = 2,
            Params = 3
        }

        public override void MergeFrom(ProtobufInput input, int length)
        {
            var endPosition = input.MessagePosition + length;

            Fields tag;
            while (input.MessagePosition < endPosition)
            {
                var uintTag = input.ReadTag();

                // For example, tag 26 shifts right by 3 to field 3, Params, with wire type 2.
                tag = (Fields)(uintTag >> 3);
                if (tag == 0) break;     // If there's nothing here we're done

                switch (tag)
                {
                    case Fields.UniqueId:
                        UniqueId = input.ReadUInt32();
                        break;

                    case Fields.CommandName:
                        CommandName = input.ReadString();
                        break;

                    case Fields.Params:
                        // Appends rather than replaces, so reading into an instance that already
                        // holds parameters, or calling MergeFrom twice, keeps the old entries and
                        // adds the new ones after them.
                        Params.Add(input.ReadString());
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
            WriteString(output, 2, CommandName, usePacked: false);

            // Entries are written in list order and MergeFrom appends them in the order read, so
            // parameter order survives a round trip.
            foreach (var item in Params)
            {
                WriteString(output, 3, item, usePacked:false);
            }

        }
    }
}
