/*
 * Describes one property: its name, its kind, an integer range with a step, and a list of string
 * values, encoded as protobuf fields 1 to 6. The constructor sets defaults, and a reader keeps
 * them for any field absent from the input, because MergeFrom assigns only the fields it meets.
 * CalculateSize and WriteTo mirror each other field by field. The five single fields use packed
 * true, while each list entry is its own field 6 with packed false. ScriptedInfoMessage embeds
 * instances of this type as its field 3.
 */
using System.Collections.Generic;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
    public class PropertyInfoMessage : MessageBase
    {
        #region Enumerations
        /// <summary>
        /// Only PropertyName has an explicit value and the rest count up from it: PropType is 2,
        /// RangeMin 3, RangeMax 4, RangeStep 5 and ListValues 6. Inserting a member in the middle
        /// would renumber every later field.
        /// </summary>
        public enum Fields
        {
            PropertyName = 1,
            PropType,
            RangeMin,
            RangeMax,
            RangeStep,
            ListValues
        }

        /// <summary>
        /// With no explicit values, Binary is 0 up to ObjectList 4; MergeFrom maps read numbers
        /// onto these, so reordering members changes what stored numbers mean.
        /// </summary>
        public enum PropertyType
        {
            Binary,
            Integer,
            String,
            List,
            ObjectList
        }
        #endregion

        //Default Constructor
        public PropertyInfoMessage()
            : base()
        {
            //Initialize any string or list types to Empty
            PropertyName = string.Empty;
            // Binary is the zero value of the enum, so this matches the default the property would
            // have anyway.
            PropType = PropertyType.Binary; 
            RangeMin = 0;
            // The default range runs from 0 to 65535 (ushort.MaxValue widened to int) with step 1,
            // and it stays so unless fields 3 to 5 are read.
            RangeMax = ushort.MaxValue;
            RangeStep = 1;
            ListValues = new List<string>();
        }

        #region Fields
        /// <summary>
        /// Property Name (1) 
        /// </summary>
        [ProtobufField((int)Fields.PropertyName, ProtobufDataTypes.String, WireType.LengthDelim)]
        public string PropertyName { get; set; }

        /// <summary>
        /// Property Type (2) 
        /// </summary>
        [ProtobufField((int)Fields.PropType, ProtobufDataTypes.Enum, WireType.Varint)]
        public PropertyType PropType { get; set; }

        /// <summary>
        /// Range Min (3) 
        /// </summary>
        [ProtobufField((int)Fields.RangeMin, ProtobufDataTypes.Int32, WireType.Varint)]
        public int RangeMin { get; set; }

        /// <summary>
        /// Range Max(4) 
        /// </summary>
        [ProtobufField((int)Fields.RangeMax, ProtobufDataTypes.Int32, WireType.Varint)]
        public int RangeMax { get; set; }

        /// <summary>
        /// Range Step(5) 
        /// </summary>
        [ProtobufField((int)Fields.RangeStep, ProtobufDataTypes.Int32, WireType.Varint)]
        public int RangeStep { get; set; }

        /// <summary>
        /// List Values list(6) 
        /// </summary>
        [ProtobufField((int)Fields.ListValues, ProtobufDataTypes.String, WireType.LengthDelim)]
        public List<string> ListValues { get; set; }
        #endregion //Fields

        /// <summary>
        /// Gets the message key of the message to determine in which order the message data should be read.
        /// </summary>
        /// <returns>A int</returns>
        public override int MessageFieldKey
        {
            get { return ((int)MessageId.PropertyInfoMessage); }
        }


        public override int CalculateSize()
        {
            var size = 0;

            // Flags and field numbers here must match the WriteTo calls one for one; the single
            // fields pass true.
            size += StringSize((int) Fields.PropertyName, PropertyName, true);
            
            size += EnumSize((int) Fields.PropType, PropType, true);

            size += Int32Size((int)Fields.RangeMin, RangeMin, true);

            size += Int32Size((int)Fields.RangeMax, RangeMax, true);

            size += Int32Size((int)Fields.RangeStep, RangeStep, true);

            // Each list string is sized as a separate field 6 entry with packed false, as WriteTo
            // writes it; an empty list adds nothing.
            foreach (var item in ListValues)
            {
                size += StringSize((int)Fields.ListValues, item, false);
            }
                
            return size;
        }

        public override void MergeFrom(ProtobufInput input, int length)
        {
            // The length comes from the caller and is counted from the current input position.
            var endPosition = input.MessagePosition + length;

            Fields tag;
            while (input.MessagePosition < endPosition)
            {
                var uintTag = input.ReadTag();

                // For example, tag 50 shifts right by 3 to field 6, ListValues, and its low bits
                // give wire type 2.
                tag = (Fields)(uintTag >> 3);
               
                // Field number 0 is not used in protobuf, so the loop ends and any bytes left
                // before endPosition are not read.
                if (tag == 0) break;     // If there's nothing here we're done

                switch (tag)
                {
                    case Fields.PropertyName:
                        PropertyName = input.ReadString();
                        break;

                    case Fields.PropType:
                        // The cast does no range check, so an unlisted number such as 9 is stored
                        // as an unnamed PropertyType value rather than rejected.
                        PropType = (PropertyType)input.ReadEnum();
                        break;

                    case Fields.RangeMin:
                        RangeMin = input.ReadInt32();
                        break;

                    case Fields.RangeMax:
                        RangeMax = input.ReadInt32();
                        break;

                    case Fields.RangeStep:
                        RangeStep = input.ReadInt32();
                        break;

                    case Fields.ListValues:
                        // Appends to the constructor's list, so the values keep their wire order
                        // and add to any already present.
                        ListValues.Add(input.ReadString());
                        break;

                    default:
                        // Unknown fields are skipped, so extra fields do not stop the rest of the
                        // property from being read.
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
            // Fields go out in number order, the same order CalculateSize sums them; MergeFrom
            // routes by field number, so it does not rely on this order.
            WriteString(output, (int)Fields.PropertyName, PropertyName, usePacked: true);
            
            WriteEnum(output, (int)Fields.PropType, PropType, usePacked: true);

            WriteInt32(output, (int) Fields.RangeMin, RangeMin, true);

            WriteInt32(output, (int) Fields.RangeMax, RangeMax, true);

            WriteInt32(output, (int) Fields.RangeStep, RangeStep, true);

            foreach (var item in ListValues)
            {
                WriteString(output, (int) Fields.ListValues, item, false);
            }
            
        }


    }
}
