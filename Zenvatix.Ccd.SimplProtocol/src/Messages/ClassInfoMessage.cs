/*
 * Pairs a class name with a repeated list of nested property-definition messages. CalculateSize
 * and WriteTo cover the same two fields with matching field numbers and flags. MergeFrom reads
 * them back, creating a new PropertyInfoMessage for every field-2 entry and appending it. The
 * constructor's empty string and empty list keep the loops from meeting null.
 */
using System.Collections.Generic;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    public partial class ClassInfoMessage: MessageBase
    {
        /// <summary>
        /// Field numbers. CalculateSize hard-codes 1 and 2, which must track these values.
        /// </summary>
        enum fieldKeys { ClassName = 1, PropertyDefinitions = 2 }

        public override int MessageFieldKey { get {return 48;} }

        private string m_ClassName;
        /// <summary>
        /// The class name for the layout file to load for the AV distribution.
        /// </summary>
        public string ClassName
        {
            get { return m_ClassName; }
            set { m_ClassName = value; }
        }
        private List<PropertyInfoMessage> m_PropertyDefinitions;
        /// <summary>
        /// Property definitions for the SIMPL layout file.
        /// </summary>
        public List<PropertyInfoMessage> PropertyDefinitions
        {
            get { return m_PropertyDefinitions; }
            set { m_PropertyDefinitions = value; }
        }

        public ClassInfoMessage()
        {
            ClassName = string.Empty;
            PropertyDefinitions = new List<PropertyInfoMessage>();
        }

        /// <summary>
        /// Calculate the encoded size.
        /// </summary>
        /// <returns>The size in number of bytes.</returns>
        public override int CalculateSize()
        {
            int size = 0;
            size += StringSize(1, ClassName, true);
            foreach (var __item in PropertyDefinitions)
            {
                // Each property definition is counted as its own nested entry, and the total is
                // the sum over the list. An empty list adds nothing.
                size += MessageSize(2, __item, false);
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
                // For example, tag 18 >> 3 gives field 2, PropertyDefinitions, and tag 10 >> 3
                // gives field 1, ClassName.
                uint fieldKey = input.ReadTag() >> 3;
                if (fieldKey == 0)
                    break;
                switch (fieldKey)
                {
                    default:
                        input.ConsumeUnknownField();
                        break;
                    case (uint)fieldKeys.ClassName:
                        ClassName = input.ReadString();
                        break;
                    // A fresh instance per entry keeps the definitions independent. Existing
                    // definitions are kept, so merging into a used instance adds to them.
                    case (uint)fieldKeys.PropertyDefinitions:
                        var __tVal = new PropertyInfoMessage();
                        input.ReadMessage(__tVal);
                        PropertyDefinitions.Add(__tVal);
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
            WriteString(output, (int)fieldKeys.ClassName, ClassName, true);
            foreach (var item in PropertyDefinitions)
            {
                WriteMessage(output, (int)fieldKeys.PropertyDefinitions, item, false);
            }
        }
    }
}
