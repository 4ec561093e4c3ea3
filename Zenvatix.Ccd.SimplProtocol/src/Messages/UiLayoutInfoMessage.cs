/*
 * Encodes and decodes one layout and its components in protobuf wire format. CalculateSize and
 * WriteTo go through the fields in the same order with the same flags, so the size that a parent
 * writes as a length prefix matches the bytes that follow. MergeFrom reads up to a given length,
 * skips fields it does not know, and appends one component per field-5 entry.
 */
using System.Collections.Generic;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    /// <summary>
    /// One layout of a modular tile with its components, nested in ModularInfoMessage.Layouts.
    /// </summary>
    public class UiLayoutInfoMessage : MessageBase
    {
        /// <summary>
        /// These are the field numbers used on the wire. Changing one breaks compatibility with the
        /// peer.
        /// </summary>
        private enum Fields
        {
            StringId = 1,
            Name = 2,
            Title = 3,
            Subtitle = 4,
            Components = 5
        }

        public UiLayoutInfoMessage()
        {
            // Components starts empty because all three serialisation methods loop over it. A null
            // assigned through the setter would not be replaced.
            Components = new List<UiComponentInfoMessage>();
        }

        public string StringId { get; set; }

        public string Name { get; set; }

        public string Title { get; set; }

        public string Subtitle { get; set; }

        public List<UiComponentInfoMessage> Components { get; set; }

        public override int MessageFieldKey
        {
            // Reported as this message's field key (50).
            get { return 50; }
        }

        public override int CalculateSize()
        {
            int size = 0;
            // StringId alone passes false. WriteTo must pass the same flag, or the computed size
            // will not match the bytes written.
            size += StringSize((int)Fields.StringId, StringId, false);
            size += StringSize((int)Fields.Name, Name, true);
            size += StringSize((int)Fields.Title, Title, true);
            size += StringSize((int)Fields.Subtitle, Subtitle, true);
            foreach (var component in Components)
                size += MessageSize((int)Fields.Components, component, true);
            return size;
        }

        public override void MergeFrom(ProtobufInput input, int length)
        {
            // The end is absolute: the current buffer index plus this message's length.
            int pos = input.MessagePosition + length;
            while (input.MessagePosition < pos)
            {
                uint tag = input.ReadTag() >> MessageBase.FIELD_TAG_BIT_SHIFT;
                // ReadTag returns 0 at the end of the nested message, which also stops the loop.
                if (tag == 0)
                    break;
                switch ((Fields)tag)
                {
                    case Fields.StringId:
                        StringId = input.ReadString();
                        break;
                    case Fields.Name:
                        Name = input.ReadString();
                        break;
                    case Fields.Title:
                        Title = input.ReadString();
                        break;
                    case Fields.Subtitle:
                        Subtitle = input.ReadString();
                        break;
                    case Fields.Components:
                    {
                        // Each field-5 entry becomes a new component that is read inside its own
                        // length limit. Merging into an existing list appends to it.
                        var comp = new UiComponentInfoMessage();
                        input.ReadMessage(comp);
                        Components.Add(comp);
                        break;
                    }
                    default:
                        // Skips an unknown field by the wire type of its tag, so newer senders
                        // still parse.
                        input.ConsumeUnknownField();
                        break;
                }
            }
        }

        public override void WriteTo(ProtobufOutput output)
        {
            WriteString(output, (int)Fields.StringId, StringId, false);
            WriteString(output, (int)Fields.Name, Name, true);
            WriteString(output, (int)Fields.Title, Title, true);
            WriteString(output, (int)Fields.Subtitle, Subtitle, true);
            foreach (var component in Components)
                WriteMessage(output, (int)Fields.Components, component, true);
        }
    }
}
