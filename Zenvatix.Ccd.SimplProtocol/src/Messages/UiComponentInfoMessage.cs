/*
 * Describes one UI component as a message that can nest copies of itself. Its fields are a type,
 * an id and a group id, maximum, minimum and step values, three feature flags, a list of available
 * value strings and a list of sub-components. CalculateSize, WriteTo and MergeFrom handle the same
 * eleven fields. The sub-component list makes each method work on further UiComponentInfoMessage
 * instances through MessageSize, WriteMessage and ReadMessage. The group id, type and id are
 * passed with the flag false and the rest with true.
 */
using System.Collections.Generic;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
	public class UiComponentInfoMessage : MessageBase
	{
		/// <summary>
		/// The group id has field number 11 though it is written first. MergeFrom matches on
		/// numbers, so the write order does not matter to it.
		/// </summary>
		private enum Fields
		{
			UiComponentType = 1,
			UiComponentId = 2,
			MaximumValue = 3,
			MinimumValue = 4,
			StepValue = 5,
			EnableFeatureOne = 6,
			EnableFeatureTwo = 7,
			EnableFeatureThree = 8,
			AvailableValues = 9,
			SubComponents = 10,
			UiComponentGroupId = 11
		}

        /// <summary>
        /// Creates both lists. GroupId is not set here and starts as null, which is what the size
        /// and write helpers receive unless a caller or MergeFrom assigns it.
        /// </summary>
        public UiComponentInfoMessage()
        {
            AvailableValues = new List<string>();
            SubComponents = new List<UiComponentInfoMessage>();
        }

        public UiComponentType UiComponentType { get; set; }

        public uint UiComponentId { get; set; }

        public string GroupId { get; set; }

        public int ValueMax { get; set; }

        public int ValueMin { get; set; }

        public int ValueStep { get; set; }

        public bool EnableFeatureOne { get; set; }

        public bool EnableFeatureTwo { get; set; }

        public bool EnableFeatureThree { get; set; }

        public List<string> AvailableValues { get; set; }

        public List<UiComponentInfoMessage> SubComponents { get; set; }


		public override int MessageFieldKey
		{
			get { return 44; }
		}

		/// <summary>
		/// Each term mirrors a WriteTo call with the same field number and flag. Available values
		/// and sub-components add one entry per item, so empty lists contribute nothing.
		/// </summary>
		public override int CalculateSize()
		{
			int size = 0;
            size += StringSize((int)Fields.UiComponentGroupId, GroupId, false);
            size += EnumSize((int)Fields.UiComponentType, UiComponentType, false);
            size += UInt32Size((int)Fields.UiComponentId, UiComponentId, false);
            size += Int32Size((int)Fields.MaximumValue, ValueMax, true);
            size += Int32Size((int)Fields.MinimumValue, ValueMin, true);
            size += Int32Size((int)Fields.StepValue, ValueStep, true);
            size += BoolSize((int)Fields.EnableFeatureOne, EnableFeatureOne, true);
            size += BoolSize((int)Fields.EnableFeatureTwo, EnableFeatureTwo, true);
            size += BoolSize((int)Fields.EnableFeatureThree, EnableFeatureThree, true);
            foreach (var value in AvailableValues)
                size += StringSize((int)Fields.AvailableValues, value, true);
		    foreach (var component in SubComponents)
                size += MessageSize((int)Fields.SubComponents, component, true);
		    return size;
		}

		public override void MergeFrom (ProtobufInput input, int length)
		{
			// Stops at start plus length. A zero field number ends reading early, and unknown
			// numbers are skipped.
			int pos = input.MessagePosition + length;
			while (input.MessagePosition < pos)
			{
                uint tag = input.ReadTag() >> MessageBase.FIELD_TAG_BIT_SHIFT;
				if (tag == 0)
					break;
				Fields field = (Fields)tag;

				switch (field)
				{
                    case Fields.UiComponentGroupId:
				        GroupId = input.ReadString();
				        break;
                    case Fields.UiComponentType:
                        // Cast without a range check, so an undeclared number is kept.
                        UiComponentType = (UiComponentType)input.ReadEnum();
				        break;
                    case Fields.UiComponentId:
				        UiComponentId = input.ReadUInt32();
				        break;
                    case Fields.MaximumValue:
				        ValueMax = input.ReadInt32();
				        break;
                    case Fields.MinimumValue:
				        ValueMin = input.ReadInt32();
				        break;
                    case Fields.StepValue:
				        ValueStep = input.ReadInt32();
				        break;
                    case Fields.EnableFeatureOne:
				        EnableFeatureOne = input.ReadBool();
				        break;
                    case Fields.EnableFeatureTwo:
				        EnableFeatureTwo = input.ReadBool();
				        break;
                    case Fields.EnableFeatureThree:
				        EnableFeatureThree = input.ReadBool();
				        break;
				    case Fields.AvailableValues:
				        AvailableValues.Add(input.ReadString());
				        break;
                    // Each occurrence creates a new component, fills it through ReadMessage and
                    // appends it in arrival order, so nesting in the input becomes nesting in
                    // SubComponents.
                    case Fields.SubComponents:
				    {
				        var comp = new UiComponentInfoMessage();
				        input.ReadMessage(comp);
				        SubComponents.Add(comp);
				        break;
				    }
					default:
						input.ConsumeUnknownField();
						break;
				}
			}
		}

		/// <summary>
		/// Writes the identity fields first, then the numeric values and flags, then one entry per
		/// available value and one nested message per sub-component.
		/// </summary>
		public override void WriteTo(ProtobufOutput output)
		{
			WriteString(output, (int)Fields.UiComponentGroupId, GroupId, false);
            WriteEnum(output, (int)Fields.UiComponentType, UiComponentType, false);
            WriteUInt32(output, (int)Fields.UiComponentId, UiComponentId, false);
            WriteInt32(output, (int)Fields.MaximumValue, ValueMax, true);
            WriteInt32(output, (int)Fields.MinimumValue, ValueMin, true);
            WriteInt32(output, (int)Fields.StepValue, ValueStep, true);
            WriteBool(output, (int)Fields.EnableFeatureOne, EnableFeatureOne, true);
            WriteBool(output, (int)Fields.EnableFeatureTwo, EnableFeatureTwo, true);
            WriteBool(output, (int)Fields.EnableFeatureThree, EnableFeatureThree, true);
            foreach (var value in AvailableValues)
                WriteString(output, (int)Fields.AvailableValues, value, true);
		    foreach (var component in SubComponents)
                WriteMessage(output, (int)Fields.SubComponents, component, true);
		}
	}
}
