/*
 * Carries the setup of a climate tile as a protobuf-style message. Its fields are a title and
 * three header labels, a units string, lower and upper range bounds, supported mode, fan and
 * schedule enums, a boost label, a tile location and a step size, plus lists of mode, fan and
 * schedule labels. CalculateSize and WriteTo cover the same sixteen fields with the same tags and
 * flags, though in different orders. MergeFrom reads the fields back in whatever order they
 * arrive. Several properties travel under differently named enum members, so the mapping between
 * them is set only by the calls in these three methods.
 */
using System.Collections.Generic;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.ProtobufLight;

namespace Zenvatix.Ccd.SimplProtocol.Messages
{
	public class TstatInfoMessage : MessageBase
	{
		/// <summary>
		/// Field numbers 8 and 15 have no member, so tags with those numbers are skipped by
		/// MergeFrom's default branch.
		/// </summary>
		private enum Fields
		{
			ClimateTitle = 1,
			ClimateHeaderLabel = 2,
			FloorHeatingHeaderLabel = 3,
			HumidityHeaderLabel = 4,
			ClimateUnits = 5,
			TempLowerBounds = 6,
			TempUpperBounds = 7,
			ClimateSupportedModes = 9,
			ClimateModeLabel = 10,
			ClimateSupportedFans = 11,
			ClimateFanLabel = 12,
			ClimateSupportedSchedules = 13,
			ClimateScheduleLabel = 14,
			ClimateBoostLabel = 16,
			TstatTileLocation = 17,
			StepSizeX10 = 18
		}

        /// <summary>
        /// Every string gets a non-null default and every list is created, because the size, write
        /// and read methods use them directly.
        /// </summary>
        public TstatInfoMessage()
        {
            ClimateModeLabels = new List<string>();
            ClimateFanLabels = new List<string>();
            ClimateScheduleLabels = new List<string>();
            Title = string.Empty;
            Icon = "icClimateRegular";
            ClimateHeader = string.Empty;
            FloorHeatingHeader = string.Empty;
            HumidityHeader = string.Empty;
            ClimateUnits = string.Empty;
            ClimateBoostLabel = string.Empty;
        }

        public List<string> ClimateModeLabels { get; set; }
        public List<string> ClimateFanLabels { get; set; }
        public List<string> ClimateScheduleLabels { get; set; }
        public TstatMode ClimateSupportedModes { get; set; }
        public TstatFan ClimateSupportedFans { get; set; }
        public TstatSchedule ClimateSupportedSchedules { get; set; }
        public string Title { get; set; }
        public string Icon { get; set; }
        public string ClimateHeader { get; set; }
        public string FloorHeatingHeader { get; set; }
        public string HumidityHeader { get; set; }
        public string ClimateUnits { get; set; }
        /// <summary>
        /// RangeLowerBounds and RangeUpperBounds travel under the TempLowerBounds and
        /// TempUpperBounds field numbers, 6 and 7.
        /// </summary>
        public int RangeLowerBounds { get; set; }
        public int RangeUpperBounds { get; set; }
        public string ClimateBoostLabel { get; set; }
        /// <summary>
        /// Travels under field number 17, the TstatTileLocation member.
        /// </summary>
        public int TileLocation { get; set; }

        public int StepSizeX10 { get; set; }

		public override int MessageFieldKey
		{
			get { return 22; }
		}

		/// <summary>
		/// Each term must use the same field number and flag as the matching WriteTo call. The
		/// order here differs from WriteTo, which is harmless for a sum, but a new field has to be
		/// added to both places by hand. Each label list adds one string entry per item.
		/// </summary>
		public override int CalculateSize()
		{
			int size = 0;
			size += StringSize((int)Fields.ClimateTitle, Title, true);
			size += StringSize((int)Fields.ClimateHeaderLabel, ClimateHeader, true);
			size += StringSize((int)Fields.FloorHeatingHeaderLabel, FloorHeatingHeader, true);
			size += StringSize((int)Fields.HumidityHeaderLabel, HumidityHeader, true);
            size += EnumSize((int)Fields.ClimateSupportedModes, ClimateSupportedModes, true);
            size += EnumSize((int)Fields.ClimateSupportedFans, ClimateSupportedFans, true);
            size += EnumSize((int)Fields.ClimateSupportedSchedules, ClimateSupportedSchedules, true);
			size += StringSize((int)Fields.ClimateUnits, ClimateUnits, true);
			size += Int32Size((int)Fields.TempLowerBounds, RangeLowerBounds, true);
			size += Int32Size((int)Fields.TempUpperBounds, RangeUpperBounds, true);
			size += StringSize((int)Fields.ClimateBoostLabel, ClimateBoostLabel, true);
		    size += Int32Size((int) Fields.TstatTileLocation, TileLocation, true);
            size += Int32Size((int) Fields.StepSizeX10, StepSizeX10, true); 
            foreach (var mode in ClimateModeLabels)
                size += StringSize((int)Fields.ClimateModeLabel, mode, true);
            foreach (var fan in ClimateFanLabels)
                size += StringSize((int)Fields.ClimateFanLabel, fan, true);
            foreach (var schedule in ClimateScheduleLabels)
                size += StringSize((int)Fields.ClimateScheduleLabel, schedule, true);
            return size;
		}

		public override void MergeFrom (ProtobufInput input, int length)
		{
			// Stops at start plus length; a zero field number ends the loop early.
			int pos = input.MessagePosition + length;
			while (input.MessagePosition < pos)
			{
                uint tag = input.ReadTag() >> MessageBase.FIELD_TAG_BIT_SHIFT;
				if (tag == 0)
					break;
				Fields field = (Fields)tag;

				switch (field)
				{
					case Fields.ClimateTitle:
						Title = input.ReadString();
						break;
					case Fields.ClimateHeaderLabel:
						ClimateHeader = input.ReadString();
						break;
					case Fields.FloorHeatingHeaderLabel:
						FloorHeatingHeader = input.ReadString();
						break;
					case Fields.HumidityHeaderLabel:
						HumidityHeader = input.ReadString();
						break;
					case Fields.ClimateUnits:
						ClimateUnits = input.ReadString();
						break;
					case Fields.TempLowerBounds:
						RangeLowerBounds = input.ReadInt32();
						break;
					case Fields.TempUpperBounds:
						RangeUpperBounds = input.ReadInt32();
						break;
                    // The enum numbers are cast without range checks, so values outside the
                    // declared members are kept as numbers.
                    case Fields.ClimateSupportedModes:
				        ClimateSupportedModes = (TstatMode)input.ReadEnum();
				        break;
		            case Fields.ClimateSupportedFans:
				        ClimateSupportedFans = (TstatFan)input.ReadEnum();
				        break;
                    case Fields.ClimateSupportedSchedules:
				        ClimateSupportedSchedules = (TstatSchedule)input.ReadEnum();
				        break;
                    // Label fields append, so each occurrence adds one entry. A second MergeFrom
                    // on the same object extends the lists instead of replacing them.
                    case Fields.ClimateModeLabel:
				        ClimateModeLabels.Add(input.ReadString());
				        break;
                    case Fields.ClimateFanLabel:
				        ClimateFanLabels.Add(input.ReadString());
				        break;
                    case Fields.ClimateScheduleLabel:
				        ClimateScheduleLabels.Add(input.ReadString());
				        break;
					case Fields.ClimateBoostLabel:
						ClimateBoostLabel = input.ReadString();
						break;
				    case Fields.TstatTileLocation:
				        TileLocation = input.ReadInt32();
				        break;
                    case Fields.StepSizeX10:
				        StepSizeX10 = input.ReadInt32();
				        break;
					// Skips the whole unknown field, so the following tag is read from the right
					// position.
					default:
						input.ConsumeUnknownField();
						break;
				}
			}
		}

		/// <summary>
		/// Fixes the byte order of the fields. For example, ClimateUnits is written here before the
		/// three enums although CalculateSize counts it after them, and TileLocation precedes
		/// ClimateBoostLabel. Readers match on field numbers, so only the set of fields, not their
		/// order, has to agree with CalculateSize.
		/// </summary>
		public override void WriteTo(ProtobufOutput output)
		{
			WriteString(output, (int)Fields.ClimateTitle, Title, true);
			WriteString(output, (int)Fields.ClimateHeaderLabel, ClimateHeader, true);
			WriteString(output, (int)Fields.FloorHeatingHeaderLabel, FloorHeatingHeader, true);
			WriteString(output, (int)Fields.HumidityHeaderLabel, HumidityHeader, true);
			WriteString(output, (int)Fields.ClimateUnits, ClimateUnits, true);
			WriteInt32(output, (int)Fields.TempLowerBounds, RangeLowerBounds, true);
			WriteInt32(output, (int)Fields.TempUpperBounds, RangeUpperBounds, true);
            WriteEnum(output, (int)Fields.ClimateSupportedModes, ClimateSupportedModes, true);
            WriteEnum(output, (int)Fields.ClimateSupportedFans, ClimateSupportedFans, true);
            WriteEnum(output, (int)Fields.ClimateSupportedSchedules, ClimateSupportedSchedules, true);
            WriteInt32(output, (int)Fields.TstatTileLocation, TileLocation, true);
			WriteString(output, (int)Fields.ClimateBoostLabel, ClimateBoostLabel, true);
		    WriteInt32(output, (int) Fields.StepSizeX10, StepSizeX10, true); 
            foreach (var mode in ClimateModeLabels)
                WriteString(output, (int)Fields.ClimateModeLabel, mode, true);
            foreach (var fan in ClimateFanLabels)
                WriteString(output, (int)Fields.ClimateFanLabel, fan, true);
            foreach (var schedule in ClimateScheduleLabels)
                WriteString(output, (int)Fields.ClimateScheduleLabel, schedule, true);
		}
	}
}
