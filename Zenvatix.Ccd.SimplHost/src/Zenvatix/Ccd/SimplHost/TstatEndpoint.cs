/*
 * Holds the cached state of one thermostat endpoint and relays values between its callers and the
 * host returned by EndpointRegistry.GetHost. On the way out, each public Update method stores a
 * value through the matching private setter and then sends it to the host as a binary, integer or
 * string value, keyed by InstanceId, UniqueId and a TstatConstants index. On the way in,
 * UpdateBinaryState and UpdateIntegerValue map a TstatConstants index to one of the UpdateDelegate
 * properties and invoke it through FireEventIfListening. The setup calls (SetLabels,
 * SetUnitsRange, SetTileLocation, SetStepSize and the Register methods) only fill fields and lists
 * and send nothing to the host.
 */
using System;
using System.Collections.Generic;
using Zenvatix.Ccd.SimplHome.Devices;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplProtocol.Enums;
using midaLio;

namespace Zenvatix.Ccd.SimplHost
{
	/// <summary>
	/// Implements the TstatEndpoint and its unique methods
	/// </summary>
	public class TstatEndpoint : AEndpoint, IBinaryUpdateable, IIntegerUpdateable
	{
	
		#region Fields

		/// <summary>
		/// Bitmap for TstatModes of the Endpoint
		/// </summary>
		internal TstatMode ModeFlags;

		/// <summary>
		/// Bitmap for TstatFans of the Endpoint
		/// </summary>
		internal TstatFan FanFlags;

		/// <summary>
		/// Bitmap for TstatSchedules of the Endpoint
		/// </summary>
		internal TstatSchedule ScheduleFlags;

		/// <summary>
		/// Bool for state of FloorToggleButton
		/// </summary>
		public bool FlButtonState;

		/// <summary>
		/// Bool for state of HumidityToggleButton
		/// </summary>
		public bool HumButtonState;
		#endregion Fields

		#region Properties
		/// <summary>
		/// List of all Tstat Mode labels connected to Endpoint
		/// </summary>
		public List<string> ModeLabels = new List<string>();
		/// <summary>
		/// List of all Tstat Fan labels connected to Endpoint
		/// </summary>
		public List<string> FanLabels = new List<string>();
		/// <summary>
		/// List of all Tstat Schedule labels connected to Endpoint
		/// </summary>
		public List<string> ScheduleLabels = new List<string>();
		/// <summary>
		/// List of all Tstat Icons connected to Endpoint
		/// </summary>
		public List<string> Icons = new List<string>();
		#endregion Properties

		#region Events
		/// <summary>
		/// Event where thermostat mode should be changed
		/// </summary>
		public UpdateDelegate StatModeRequested { get; set; }
		/// <summary>
		/// Event where thermostat fan should be changed
		/// </summary>
		public UpdateDelegate StatFanRequested { get; set; }
		/// <summary>
		/// Event where thermostat schedule should be changed
		/// </summary>
		public UpdateDelegate StatScheduleRequested { get; set; }
		/// <summary>
		/// Event where cool set point should be changed
		/// </summary>
		public UpdateDelegate CoolSetPointValueRequested { get; set; }
		/// <summary>
		/// Event where heat set point should be changed
		/// </summary>
		public UpdateDelegate HeatSetPointValueRequested { get; set; }
		/// <summary>
		/// Event where auto set point should be changed
		/// </summary>
		public UpdateDelegate AutoSetPointValueRequested { get; set; }
		/// <summary>
		/// Event that fires when Floor Toggle Button has changed
		/// </summary>
		public UpdateDelegate FloorToggleStateChanged { get; set; }
		/// <summary>
		/// Event that fires when Humidity Toggle Button has changed
		/// </summary>
		public UpdateDelegate HumToggleStateChanged { get; set; }
		/// <summary>
		/// Event that fires when Humidity Value has changed
		/// </summary>
		public UpdateDelegate HumValueChanged { get; set; }
		/// <summary>
		/// Event that fires when when boost is triggered
		/// </summary>
		public UpdateDelegate BoostTriggered { get; set; }

		/// <summary>
		/// Delegate for any of the events that fire
		/// </summary>
		public delegate void UpdateDelegate(ushort value);
		#endregion Events

		#region Private properties
		/// <summary>
		/// Cached values for this endpoint, each read and written only through the Get/Set pairs
		/// below, so an Update method can store a value and then send the stored copy.
		/// </summary>
		private string Icon;
		private string TileStatus;
		private string TstatStatus;
		private string Title;
		private string ClHeader;
		private string FlHeader;
		private string HumHeader;
		private string Units;
		private string BoostLabel;
		private int RangeMin;
		private int RangeMax;
		private int DemandLevel;
		private string BoostIcon;
		private string ModeText;
		private int TileLocation;
		private int StepSize;
		private int RoomTemp;
		/// <summary>
		/// Mode, Fan and Schedule hold the single current value cast from the ushort passed to
		/// UpdateMode, UpdateFan or UpdateSchedule, separate from ModeFlags, FanFlags and
		/// ScheduleFlags, which sum the registered options.
		/// </summary>
		private TstatMode Mode;
		private TstatFan Fan;
		private TstatSchedule Schedule;
		/// <summary>
		/// Set points are stored exactly as UpdateSetPoint receives them, with no scaling.
		/// </summary>
		private int HeatSetPoint;
		private int CoolSetPoint;
		private int AutoSetPoint;
		private string ModeLabel;
		private string FanLabel;
		private string ScheduleLabel;
		private string ToggleOneLabel;
		private string ToggleTwoLabel;
		private string RsLwLabel;
		#endregion Private properties

		/// <summary>
		/// The label lists start empty from their initializers, and the flag fields start at zero
		/// until the Register methods add to them.
		/// </summary>
		public TstatEndpoint(){}

		#region Private Methods

		#region analog_scaler utility methods
		/// <summary>
		/// Plain accessors with no validation: each setter overwrites its field and sends nothing,
		/// so only the public Update methods reach the host.
		/// </summary>
		internal string GetIcon() { return Icon; }

		internal void SetIcon(string value) { Icon = value; }

		internal string GetTileStatus() { return TileStatus; }

		internal void SetTileStatus(string value) { TileStatus = value; }

		internal string GetTstatStatus() { return TstatStatus; }

		internal void SetTstatStatus(string value) { TstatStatus = value; }

		internal string GetTitle() { return Title; }

		internal void SetTitle(string value) { Title = value; }

		internal string GetClHeader() { return ClHeader; }

		internal void SetClHeader(string value) { ClHeader = value; }

		internal string GetFlHeader() { return FlHeader; }

		internal void SetFlHeader(string value) { FlHeader = value; }

		internal string GetHumHeader() { return HumHeader; }

		internal void SetHumHeader(string value) { HumHeader = value; }

		internal string GetUnits() { return Units; }

		internal void SetUnits(string value) { Units = value; }

		internal string GetBoostLabel() { return BoostLabel; }

		internal void SetBoostLabel(string value) { BoostLabel = value; }

		internal int GetRangeMin() { return RangeMin; }

		internal void SetRangeMin(int value) { RangeMin = value; }

		internal int GetRangeMax() { return RangeMax; }

		internal void SetRangeMax(int value) { RangeMax = value; }

		internal int GetDemandLevel() { return DemandLevel; }

		internal void SetDemandLevel(int value) { DemandLevel = value; }

		internal string GetBoostIcon() { return BoostIcon; }

		internal void SetBoostIcon(string value) { BoostIcon = value; }

		internal string GetModeText() { return ModeText; }

		internal void SetModeText(string value) { ModeText = value; }

		internal int GetTileLocation() { return TileLocation; }

		/// <summary>
		/// Called only by the public SetTileLocation, which widens its ushort argument to int.
		/// </summary>
		internal void SetTileLocation2(int value) { TileLocation = value; }

		internal int GetStepSize() { return StepSize; }

		/// <summary>
		/// Called only by the public SetStepSize, which widens its ushort argument to int.
		/// </summary>
		internal void SetStepSize2(int value) { StepSize = value; }

		internal int GetRoomTemp() { return RoomTemp; }

		internal void SetRoomTemp(int value) { RoomTemp = value; }

		internal TstatMode GetMode() { return Mode; }

		internal void SetMode(TstatMode value) { Mode = value; }

		internal TstatFan GetFan() { return Fan; }

		internal void SetFan(TstatFan value) { Fan = value; }

		internal TstatSchedule GetSchedule() { return Schedule; }

		internal void SetSchedule(TstatSchedule value) { Schedule = value; }

		internal int GetHeatSetPoint() { return HeatSetPoint; }

		internal void SetHeatSetPoint(int value) { HeatSetPoint = value; }

		internal int GetCoolSetPoint() { return CoolSetPoint; }

		internal void SetCoolSetPoint(int value) { CoolSetPoint = value; }

		internal int GetAutoSetPoint() { return AutoSetPoint; }

		internal void SetAutoSetPoint(int value) { AutoSetPoint = value; }

		internal string GetModeLabel() { return ModeLabel; }

		internal void SetModeLabel(string value) { ModeLabel = value; }

		internal string GetFanLabel() { return FanLabel; }

		internal void SetFanLabel(string value) { FanLabel = value; }

		internal string GetScheduleLabel() { return ScheduleLabel; }

		internal void SetScheduleLabel(string value) { ScheduleLabel = value; }

		internal string GetToggleOneLabel() { return ToggleOneLabel; }

		internal void SetToggleOneLabel(string value) { ToggleOneLabel = value; }

		internal string GetToggleTwoLabel() { return ToggleTwoLabel; }

		internal void SetToggleTwoLabel(string value) { ToggleTwoLabel = value; }

		internal string GetRsLwLabel() { return RsLwLabel; }

		internal void SetRsLwLabel(string value) { RsLwLabel = value; }
		#endregion analog_scalers utility methods

		/// <summary>
		/// Overrides the AEndpoint member, so every instance reports EndpointType.Tstat.
		/// </summary>
		internal override EndpointType GetEndpointType()
		{
			return EndpointType.Tstat;
		}
		#endregion Private Methods 

		#region Public Functions
		/// <summary>
		/// Converts each SimplSharpString with ToString and caches it. Nothing is sent to the host
		/// here, so these values matter only where the getters are later read.
		/// </summary>
		public void SetLabels(SimplSharpString icon, SimplSharpString title, SimplSharpString clHeader, SimplSharpString flHeader, SimplSharpString humHeader, SimplSharpString boostLabel)
		{
			SetIcon(icon.ToString());
			SetTitle(title.ToString());
			SetClHeader(clHeader.ToString());
			SetFlHeader(flHeader.ToString());
			SetHumHeader(humHeader.ToString());
			SetBoostLabel(boostLabel.ToString());
		}

		/// <summary>
		/// tempUnits 0 selects "Celsius" and 1 selects "Fahrenheit". Any other value logs an error
		/// and leaves the previous Units untouched, but the range is still stored: for example, (2,
		/// 10, 30) keeps the old units and sets RangeMin to 10 and RangeMax to 30.
		/// </summary>
		public void SetUnitsRange (ushort tempUnits, ushort rangeMin, ushort rangeMax)
		{
			if (tempUnits == 0)
				SetUnits("Celsius");
			else if (tempUnits == 1)
				SetUnits("Fahrenheit");
			else
				ErrorLog.Error("The entered Units are not supported");

			SetRangeMin(rangeMin);
			SetRangeMax(rangeMax);
		}

		public void SetTileLocation (ushort tileLocale)
		{
			SetTileLocation2(tileLocale);
		}

		public void SetStepSize (ushort stepSize)
		{
			SetStepSize2(stepSize);
		}

		/// <summary>
		/// Adds bitValue to ModeFlags by integer addition and appends the label, so labels stay in
		/// call order. Registering 1 and then 4 gives flags of 5, with the two labels at indexes 0
		/// and 1. The sum equals the bitwise union only while each call supplies a distinct single
		/// bit.
		/// </summary>
		public void RegisterMode (ushort bitValue, SimplSharpString label)
		{
			ModeFlags = (TstatMode)((int)ModeFlags + bitValue);
			ModeLabels.Add(label.ToString());
		}

		/// <summary>
		/// Uses the same accumulation as RegisterMode, applied to FanFlags and FanLabels.
		/// </summary>
		public void RegisterFan (ushort bitValue, SimplSharpString label)
		{
			FanFlags = (TstatFan)((int)FanFlags + bitValue);
			FanLabels.Add(label.ToString());
		}

		/// <summary>
		/// Uses the same accumulation as RegisterMode, applied to ScheduleFlags and ScheduleLabels.
		/// </summary>
		public void RegisterSchedule (ushort bitValue, SimplSharpString label)
		{
			ScheduleFlags = (TstatSchedule)((int)ScheduleFlags + bitValue);
			ScheduleLabels.Add(label.ToString());
		}

		#region Update Functions
		/// <summary>
		/// Only a state of exactly 1 counts as on; 0, 2 or any other value stores false and sends
		/// false. The cached FlButtonState is set before the send.
		/// </summary>
		public void UpdateFloorState (ushort state)
		{
			FlButtonState = (state == 1);
			EndpointRegistry.GetHost().SendBinaryState(this.InstanceId,this.UniqueId,(uint)TstatConstants.FloorState,(state == 1));
		}

		/// <summary>
		/// Uses the same rule as UpdateFloorState: only 1 is true. The result is cached in
		/// HumButtonState and sent on the HumidityState index.
		/// </summary>
		public void UpdateHumState (ushort state)
		{
			HumButtonState = (state == 1);
			EndpointRegistry.GetHost().SendBinaryState(this.InstanceId,this.UniqueId,(uint)TstatConstants.HumidityState,(state == 1));
		}

		/// <summary>
		/// Caches the value as an int, then sends the same ushort on the RoomTemp index.
		/// </summary>
		public void UpdateRoomTemp (ushort value)
		{
			SetRoomTemp(value);
			EndpointRegistry.GetHost().SendIntegerValue(this.InstanceId,this.UniqueId,(uint)TstatConstants.RoomTemp,value);
		}

		/// <summary>
		/// Unlike the other integer updates, this caches nothing. The value goes straight to the
		/// host on the HumValue index, so no getter reflects it.
		/// </summary>
		public void UpdateHumValue (ushort value)
		{
			EndpointRegistry.GetHost().SendIntegerValue(this.InstanceId,this.UniqueId,(uint)TstatConstants.HumValue,value);
		}

		/// <summary>
		/// The ushort is cast to TstatMode without a range check, so a value with no named member
		/// is still cached and sent unchanged.
		/// </summary>
		public void UpdateMode(ushort value)
		{
			SetMode((TstatMode)value);
			EndpointRegistry.GetHost().SendIntegerValue(this.InstanceId,this.UniqueId,(uint)TstatConstants.Mode,value);
		}

		public void UpdateFan(ushort value)
		{
			SetFan((TstatFan)value);
			EndpointRegistry.GetHost().SendIntegerValue(this.InstanceId,this.UniqueId,(uint)TstatConstants.Fan,value);
		}

		public void UpdateSchedule(ushort value)
		{
			SetSchedule((TstatSchedule)value);
			EndpointRegistry.GetHost().SendIntegerValue(this.InstanceId,this.UniqueId,(uint)TstatConstants.Schedule,value);
		}

		/// <summary>
		/// mode chooses which set point is cached and which index is sent: ModeHeat goes to
		/// HeatPoint, ModeCool to CoolPoint and ModeAuto to AutoPoint. Any other mode value matches
		/// no case, so the call stores and sends nothing. tempX10 is stored and sent unchanged.
		/// </summary>
		public void UpdateSetPoint(ushort mode, ushort tempX10)
		{
			switch ((TstatMode)mode)
			{
				case TstatMode.ModeHeat:
					SetHeatSetPoint(tempX10);
					EndpointRegistry.GetHost().SendIntegerValue(this.InstanceId,this.UniqueId,(uint)TstatConstants.HeatPoint,tempX10);
					break;
				case TstatMode.ModeCool:
					SetCoolSetPoint(tempX10);
					EndpointRegistry.GetHost().SendIntegerValue(this.InstanceId,this.UniqueId,(uint)TstatConstants.CoolPoint,tempX10);
					break;
				case TstatMode.ModeAuto:
					SetAutoSetPoint(tempX10);
					EndpointRegistry.GetHost().SendIntegerValue(this.InstanceId,this.UniqueId,(uint)TstatConstants.AutoPoint,tempX10);
					break;
			}
		}

		/// <summary>
		/// Caches the level as an int and sends the same value on the DemandState index.
		/// </summary>
		public void UpdateDemandState(ushort value)
		{
			SetDemandLevel(value);
			EndpointRegistry.GetHost().SendIntegerValue(this.InstanceId,this.UniqueId,(uint)TstatConstants.DemandState,value);
		}

		/// <summary>
		/// Sends the copy read back through GetBoostIcon, which is the string just stored. The
		/// string updates below follow the same convert, cache, then send order.
		/// </summary>
		public void UpdateBoostIcon(SimplSharpString value)
		{
			SetBoostIcon(value.ToString());
			EndpointRegistry.GetHost().SendStringValue(this.InstanceId, this.UniqueId, (uint)TstatConstants.BoostIcon, GetBoostIcon());
		}

		public void UpdateTileStatus(SimplSharpString value)
		{
			SetTileStatus(value.ToString());
			// The tile status is sent on the TileStatus index.
			EndpointRegistry.GetHost().SendStringValue(this.InstanceId, this.UniqueId, (uint)TstatConstants.TileStatus, GetTileStatus());
		}

		public void UpdateTstatStatus(SimplSharpString value)
		{
			SetTstatStatus(value.ToString());
			// The thermostat status is sent on the TstatStatus index, the same index the update
			// snapshot uses for it.
			EndpointRegistry.GetHost().SendStringValue(this.InstanceId, this.UniqueId, (uint)TstatConstants.TstatStatus, GetTstatStatus());
		}

		/// <summary>
		/// Sends the label on the ModeLabel index. The fan, schedule and toggle label updates that
		/// follow each use the index with the matching name.
		/// </summary>
		public void UpdateModeLabel(SimplSharpString value)
		{
			SetModeLabel(value.ToString());
			EndpointRegistry.GetHost().SendStringValue(this.InstanceId, this.UniqueId, (byte)TstatConstants.ModeLabel, GetModeLabel());
		}

		public void UpdateFanLabel(SimplSharpString value)
		{
			SetFanLabel(value.ToString());
			EndpointRegistry.GetHost().SendStringValue(this.InstanceId, this.UniqueId, (byte)TstatConstants.FanLabel, GetFanLabel());
		}

		public void UpdateScheduleLabel(SimplSharpString value)
		{
			SetScheduleLabel(value.ToString());
			EndpointRegistry.GetHost().SendStringValue(this.InstanceId, this.UniqueId, (byte)TstatConstants.ScheduleLabel, GetScheduleLabel());
		}

		public void UpdateToggleOneLabel(SimplSharpString value)
		{
			SetToggleOneLabel(value.ToString());
			EndpointRegistry.GetHost().SendStringValue(this.InstanceId, this.UniqueId, (byte)TstatConstants.ToggleOneLabel, GetToggleOneLabel());
		}

		public void UpdateToggleTwoLabel(SimplSharpString value)
		{
			SetToggleTwoLabel(value.ToString());
			EndpointRegistry.GetHost().SendStringValue(this.InstanceId, this.UniqueId, (byte)TstatConstants.ToggleTwoLabel, GetToggleTwoLabel());
		}

		/// <summary>
		/// The RsLw label is sent on the RaiseLowerLabel index.
		/// </summary>
		public void UpdateRsLwLabel(SimplSharpString value)
		{
			SetRsLwLabel(value.ToString());
			EndpointRegistry.GetHost().SendStringValue(this.InstanceId, this.UniqueId, (byte)TstatConstants.RaiseLowerLabel, GetRsLwLabel());
		}
		#endregion Update Functions

		#endregion Public Functions

		/// <summary>
		/// Called through IBinaryUpdateable. The bool becomes 1 or 0 and is routed by index to
		/// BoostTriggered, FloorToggleStateChanged or HumToggleStateChanged, and unknown indexes
		/// are ignored. FlButtonState and HumButtonState are not changed here; only
		/// UpdateFloorState and UpdateHumState set them.
		/// </summary>
		public void UpdateBinaryState(uint index, bool state)
		{
			ushort stateUshort = (ushort)(state ? 1 : 0);

			switch (index)
			{
				case (byte)TstatConstants.BoostState:
					FireEventIfListening(BoostTriggered, stateUshort);
					break;
				case (byte)TstatConstants.FloorState:
					FireEventIfListening(FloorToggleStateChanged, stateUshort);
					break;
				case (byte)TstatConstants.HumidityState:
					FireEventIfListening(HumToggleStateChanged, stateUshort);
					break;
				default:
					break;

			}
		}

		/// <summary>
		/// Routes an incoming value by index to the matching request delegate without caching it.
		/// For example, 240 on the HeatPoint index calls HeatSetPointValueRequested(240), while
		/// HeatSetPoint keeps its old value until UpdateSetPoint is called. Indexes with no case,
		/// such as RoomTemp, are ignored.
		/// </summary>
		public void UpdateIntegerValue(uint index, uint value)
		{
			switch (index)
			{
				case (byte)TstatConstants.Mode:
					FireEventIfListening(StatModeRequested, value);
					break;
				case (byte)TstatConstants.Fan:
					FireEventIfListening(StatFanRequested, value);
					break;
				case (byte)TstatConstants.Schedule:
					FireEventIfListening(StatScheduleRequested, value);
					break;
				case (byte)TstatConstants.HeatPoint:
					FireEventIfListening(HeatSetPointValueRequested, value);
					break;
				case (byte)TstatConstants.CoolPoint:
					FireEventIfListening(CoolSetPointValueRequested, value);
					break;
				case (byte)TstatConstants.AutoPoint:
					FireEventIfListening(AutoSetPointValueRequested, value);
					break;
				case (byte)TstatConstants.HumValue:
					FireEventIfListening(HumValueChanged, value);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// A null delegate means nothing is subscribed, so the call is skipped. The uint is
		/// narrowed to ushort with the default unchecked cast, so values above 65535 wrap: 65536
		/// arrives as 0 and 70000 as 4464.
		/// </summary>
		private void FireEventIfListening(UpdateDelegate fun, uint value)
		{
			if (fun != null)
				fun((ushort)value);
		}
	}
}
