/*
 * Bundles two script texts with lists of property definitions, action labels, event labels and
 * class definitions, encoded as protobuf fields 1 to 6. The two strings are single fields. The
 * other four are repeated, one record per list element, and property and class definitions are
 * nested PropertyInfoMessage and ClassInfoMessage bodies. The constructor creates every list and
 * sets both strings to empty, so CalculateSize, WriteTo and MergeFrom run without null checks.
 * When reading, each record is routed by its field number, and repeated ones are appended in the
 * order read.
 */
using System.Collections.Generic;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{


    public class ScriptedInfoMessage : MessageBase
    {
        #region Enums

        /// <summary>
        /// UIScript is 1 and each later member is one higher, ending at ClassDefinitions 6. The
        /// attributes and every size, write and read call take their numbers from here, so
        /// reordering members changes the wire format.
        /// </summary>
        private enum Fields
        {
            UIScript = 1,
            TranslationScript,
            PropertyDefinitions,
            ActionLabels,
            EventLabels,
            ClassDefinitions
        }

        #endregion

        #region Default Constructor
        public ScriptedInfoMessage()
            : base()
        {
            // Empty strings rather than null give the string size and write calls a value even
            // when no script was set.
            UiScript = string.Empty;
            TranslationScript = string.Empty;
            // All four lists must exist before MergeFrom appends to them or CalculateSize and
            // WriteTo iterate over them.
            PropertyDefinitions = new List<PropertyInfoMessage>();
            ActionLabels = new List<string>();
            EventLabels = new List<string>();
            ClassDefinitions = new List<ClassInfoMessage>();
        }
        #endregion

        #region Fields
        /// <summary>
        /// The plugin definition in text.(1)        
        /// </summary>
        [ProtobufField((int)Fields.UIScript, ProtobufDataTypes.String, Packed = true)]
        public string UiScript { get; set; }

        /// <summary>
        /// The plugin translation in text.(2)        
        /// </summary>
        [ProtobufField((int)Fields.TranslationScript, ProtobufDataTypes.String, Packed = true)]
        public string TranslationScript { get; set; }

        /// <summary>
        /// Property definitions(3)
        /// </summary>
        [ProtobufField((int)Fields.PropertyDefinitions, ProtobufDataTypes.Message)]
        public List<PropertyInfoMessage> PropertyDefinitions { get; set; }

        /// <summary>
        /// Action definitions.(4)        
        /// </summary>
        [ProtobufField((int)Fields.ActionLabels, ProtobufDataTypes.String, Packed = false)]
        public List<string> ActionLabels { get; set; }

        /// <summary>
        /// Event definitions.(5)        
        /// </summary>
        [ProtobufField((int)Fields.EventLabels, ProtobufDataTypes.String, Packed = false)]
        public List<string> EventLabels { get; set; }

        /// <summary>
        /// Class Definitions (6)        
        /// </summary>
        [ProtobufField((int)Fields.ClassDefinitions, ProtobufDataTypes.Message)]
        public List<ClassInfoMessage> ClassDefinitions { get; set; }
        #endregion

        public override int MessageFieldKey
        {
            get { return (int)MessageId.ScriptedInfoMessage; }
        }

        public override int CalculateSize()
        {
            var size = 0;

            // Both script strings use packed true and the lists packed false, exactly as in
            // WriteTo; a flag changed on one side only makes the size and the written bytes
            // disagree.
            size += StringSize((int)Fields.UIScript, UiScript, true);

            size += StringSize((int)Fields.TranslationScript, TranslationScript, true);

            // Each property definition adds its nested size under field 3; an empty list adds
            // nothing.
            foreach (PropertyInfoMessage item in PropertyDefinitions)
            {
                size += MessageSize((int)Fields.PropertyDefinitions, item, false);
            }

            foreach (string label in ActionLabels)
            {
                size += StringSize((int)Fields.ActionLabels, label, false);
            }

            foreach (string label in EventLabels)
            {
                size += StringSize((int)Fields.EventLabels, label, false);
            }

            // Class definitions are summed the same way under field 6, as separate nested entries.
            foreach (ClassInfoMessage item in ClassDefinitions)
            {
                size += MessageSize((int)Fields.ClassDefinitions, item, false);
            }

            return size;
        }


        public override void MergeFrom(ProtobufInput input, int length)
        {
            // The end is the current input position plus the caller-supplied length, so nested
            // reads of field 3 and 6 bodies advance the same position that this loop checks.
            var endPosition = input.MessagePosition + length;

            Fields tag;
            while (input.MessagePosition < endPosition)
            {
                var uintTag = input.ReadTag();

                // For example, tag 26 shifts right by 3 to field 3, PropertyDefinitions, with wire
                // type 2.
                tag = (Fields)(uintTag >> 3);
                // Protobuf has no field 0, so the loop stops here and any remaining bytes before
                // endPosition stay unread.
                if (tag == 0) break;     // If there's nothing here we're done

                switch (tag)
                {
                    case Fields.UIScript:
                        // A later field 1 record replaces an earlier one; only the last script
                        // text is kept.
                        UiScript = input.ReadString();
                        break;

                    case Fields.TranslationScript:
                        TranslationScript = input.ReadString();
                        break;

                    case Fields.PropertyDefinitions:
                        // A new PropertyInfoMessage for each record, with its constructor
                        // defaults, so fields missing from that record keep those defaults and
                        // entries never share an object.
                        var propertyInfo = new PropertyInfoMessage();
                        input.ReadMessage(propertyInfo);
                        PropertyDefinitions.Add(propertyInfo);
                        break;

                    case Fields.ActionLabels:
                        // Labels are appended in wire order, so repeated reads into one instance
                        // accumulate them.
                        ActionLabels.Add(input.ReadString());
                        break;

                    case Fields.EventLabels:
                        EventLabels.Add(input.ReadString());
                        break;

                    case Fields.ClassDefinitions:
                        // Handled like field 3: a new ClassInfoMessage for each record, filled by
                        // input.ReadMessage and then appended.
                        var classInfo = new ClassInfoMessage();
                        input.ReadMessage(classInfo);
                        ClassDefinitions.Add(classInfo);
                        break;

                    default:
                        // Unknown fields are skipped so the remaining known fields still get read.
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
            // Fields are written in number order 1 to 6, the same order CalculateSize sums them;
            // MergeFrom routes by field number and does not depend on this order.
            WriteString(output, (int)Fields.UIScript, UiScript, usePacked: true);

            WriteString(output, (int)Fields.TranslationScript, TranslationScript, usePacked: true);

            foreach (PropertyInfoMessage propInfo in PropertyDefinitions)
            {
                WriteMessage(output, (int)Fields.PropertyDefinitions, propInfo, false);
            }

            foreach (string label in ActionLabels)
            {
                WriteString(output, (int)Fields.ActionLabels, label, usePacked: false);
            }

            foreach (string label in EventLabels)
            {
                WriteString(output, (int)Fields.EventLabels, label, usePacked: false);
            }

            foreach (ClassInfoMessage classInfo in ClassDefinitions)
            {
                WriteMessage(output, (int)Fields.ClassDefinitions, classInfo, false);
            }

        }
    }
}
