/*
 * Carries security settings as a protobuf-style message: a security id, a keypad flag, two extra
 * key labels and an arrow-key setting, plus repeated lists of areas, button labels and icons, LED
 * labels and colours, command numbers and alpha keys. CalculateSize adds up the encoded size of
 * each field. WriteTo emits the same fields with the same tags and flags. MergeFrom reads them
 * back by field number within a length-bounded span. The constructor creates every list, so the
 * loops in all three methods run without null checks, and MergeFrom appends to those lists rather
 * than clearing them.
 */
using System;
using System.Collections.Generic;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
	public class SecurityInfoMessage : MessageBase
	{
		/// <summary>
		/// Wire field numbers for this message. Numbers 1 and 8 have no member, so a tag with
		/// either value reaches the default branch in MergeFrom and is skipped.
		/// </summary>
		private enum Fields
		{
			SecurityId = 2,
			AreaInfo = 3,
			ButtonLabel = 4,
			ButtonIcon = 5,
			LedLabel = 6,
			LedColour = 7,
			AlphaKeys = 9,
			CommandList = 10,
			KeypadPresent = 11,
			LeftKeyLabel = 12,
			RightKeyLabel = 13,
			ArrowSetup = 14
		}

	    /// <summary>
	    /// Creates every list up front, because CalculateSize and WriteTo iterate them and
	    /// MergeFrom adds to them. Setting one of these properties to null later would make foreach
	    /// throw NullReferenceException.
	    /// </summary>
	    public SecurityInfoMessage()
	    {
	        Areas = new List<AreaInfoMessage>();
	        ButtonLabels = new List<string>();
	        ButtonIcons = new List<int>();
	        LedLabels = new List<string>();
	        LedColours = new List<int>();
	        CommandList = new List<uint>();
	        AlphaKeys = new List<string>();
	        LeftExtraKeyLabel = string.Empty;
	        RightExtraKeyLabel = string.Empty;
	    }

        public List<string> ButtonLabels { get; set; }

	    public List<int> ButtonIcons { get; set; }

	    public List<string> LedLabels { get; set; }

	    public List<int> LedColours { get; set; }

        public List<uint> CommandList { get; set; }

	    public List<AreaInfoMessage> Areas { get; set; }

		public uint SecurityId { get; set; }

        [ObsoleteAttribute("This doesn't appear to have any purpose?  It's not used", true)]
		public int KeypadBitVal { get; set; }

		public bool KeypadPresent { get; set; }

        public string LeftExtraKeyLabel { get; set; }

        public string RightExtraKeyLabel { get; set; }

	    public List<string> AlphaKeys { get; set; }

        public SecurityArrowKeys ArrowKeySetup { get; set; }

		//-----------------------------------------------------------------
		public override int MessageFieldKey
		{
			get { return 34; }
		}
		/// <summary>
		/// Sums the encoded size of each field, using the same tag and flag as the matching call in
		/// WriteTo. The terms may come in any order, but a field added to one method must be added
		/// to the other with identical arguments. Repeated fields cost one entry per item, so empty
		/// lists add nothing.
		/// </summary>
		public override int CalculateSize()
		{
			int size = 0;
            size += UInt32Size((int)Fields.SecurityId, SecurityId, true);
		    size += BoolSize((int) Fields.KeypadPresent, KeypadPresent, true);
		    size += StringSize((int) Fields.LeftKeyLabel, LeftExtraKeyLabel, true);
		    size += StringSize((int) Fields.RightKeyLabel, RightExtraKeyLabel, true);
		    size += EnumSize((int) Fields.ArrowSetup, ArrowKeySetup, true);

		    foreach (var area in Areas)
		        size += MessageSize((int) Fields.AreaInfo, area, true);
		    foreach (var bl in ButtonLabels)
		        size += StringSize((int) Fields.ButtonLabel, bl, true);
		    foreach (var led in LedLabels)
		        size += StringSize((int) Fields.LedLabel, led, true);
		    foreach (var icon in ButtonIcons) 
                size += Int32Size((int)Fields.ButtonIcon, icon, true);
		    foreach (var colour in LedColours)
                size += Int32Size((int)Fields.LedColour, colour, true);
		    foreach (var command in CommandList) 
                size += UInt32Size((int)Fields.CommandList, command, true);
		    foreach (var key in AlphaKeys)
		        size += StringSize((int) Fields.AlphaKeys, key, true);
	        return size;
		}

		//-----------------------------------------------------------------
		public override void MergeFrom (ProtobufInput input, int length)
		{
			// End offset of this message: reading stops once the position reaches start plus
			// length, so bytes beyond it are left for the enclosing data.
			int pos = input.MessagePosition + length;
			while (input.MessagePosition < pos)
			{
                // Shifting off the low bits of the tag leaves the field number. A zero result ends
                // the loop early.
                uint tag = input.ReadTag() >> MessageBase.FIELD_TAG_BIT_SHIFT;
				if (tag == 0)
					break;
				// Any number can be cast to the enum; values without a matching case fall to the
				// default branch.
				Fields field = (Fields)tag;

				switch (field)
				{
                    case Fields.SecurityId:
				        SecurityId = input.ReadUInt32();
				        break;
                    case Fields.KeypadPresent:
				        KeypadPresent = input.ReadBool();
				        break;
                    case Fields.LeftKeyLabel:
				        LeftExtraKeyLabel = input.ReadString();
				        break;
                    case Fields.RightKeyLabel:
				        RightExtraKeyLabel = input.ReadString();
				        break;
				    // Each occurrence builds a fresh AreaInfoMessage, fills it through ReadMessage
				    // and appends it, so repeated area fields give one list entry each, in arrival
				    // order.
				    case Fields.AreaInfo:
				    {
				        var ai = new AreaInfoMessage();
				        input.ReadMessage(ai);
				        Areas.Add(ai);
				        break;
				    }
                    case Fields.ButtonLabel:
				        ButtonLabels.Add(input.ReadString());
				        break;
                    case Fields.LedLabel:
				        LedLabels.Add(input.ReadString());
				        break;
                    case Fields.ButtonIcon:
				        ButtonIcons.Add(input.ReadInt32());
				        break;
                    case Fields.LedColour:
				        LedColours.Add(input.ReadInt32());
				        break;
                    case Fields.CommandList:
                        CommandList.Add(input.ReadUInt32());
				        break;
                    case Fields.AlphaKeys:
				        AlphaKeys.Add(input.ReadString());
				        break;
                    case Fields.ArrowSetup:
				        // The raw enum number is cast without a range check, so an undeclared
				        // number is stored as is.
				        ArrowKeySetup = (SecurityArrowKeys)input.ReadEnum();
				        break;
					// Unrecognised fields are consumed so that the next ReadTag starts at the
					// following field.
					default:
						input.ConsumeUnknownField();
						break;
				}
			}
		}

		//-----------------------------------------------------------------
		public override void WriteTo(ProtobufOutput output)
		{
            // Scalar fields go first, then each list as a run of entries with the same tag.
            // MergeFrom does not depend on this order because it dispatches on each tag.
            WriteUInt32(output, (int)Fields.SecurityId, SecurityId, true);
            WriteBool(output, (int)Fields.KeypadPresent, KeypadPresent, true);
			WriteString(output, (int)Fields.LeftKeyLabel, LeftExtraKeyLabel, true);
			WriteString(output, (int)Fields.RightKeyLabel, RightExtraKeyLabel, true);
            WriteEnum(output, (int)Fields.ArrowSetup, ArrowKeySetup, true);

            foreach (var area in Areas)
                WriteMessage(output, (int)Fields.AreaInfo, area, true);
            foreach (var bl in ButtonLabels)
                WriteString(output, (int)Fields.ButtonLabel, bl, true);
            foreach (var led in LedLabels)
                WriteString(output, (int)Fields.LedLabel, led, true);
            foreach (var icon in ButtonIcons) 
                WriteInt32(output, (int)Fields.ButtonIcon, icon, true);
            foreach (var colour in LedColours)
                WriteInt32(output, (int)Fields.LedColour, colour, true);
            foreach (var command in CommandList)
                WriteUInt32(output, (int)Fields.CommandList, command, true);
            foreach (var key in AlphaKeys)
                WriteString(output, (int)Fields.AlphaKeys, key, true); 
		}
	}
}
