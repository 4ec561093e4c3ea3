/*
 * Bridges a media source device between the host and the S+ side. The outbound methods
 * UpdatePower, UpdateMute and UpdateVolume cache the state in internal fields and push it to the
 * host through EndpointRegistry.GetHost(), keyed by InstanceId and UniqueId. The inbound methods
 * UpdateBinaryState, UpdateIntegerValue and UpdateStringValue map a SourceConstants index to one
 * of the public delegate properties and invoke it. An index that has no case is ignored, and so is
 * a delegate that is still null. RegisterSupported builds the list of supported values that other
 * code reads through GetSupportedValues.
 */
using System;
using System.Collections.Generic;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.Ccd.SimplHome.Devices;
using midaLio;

namespace Zenvatix.Ccd.SimplHost
{
    public class SourceEndpoint : AEndpoint, IBinaryUpdateable, IIntegerUpdateable, IStringUpdateable
    {
		/// <summary>
		/// Holds the values added through RegisterSupported, in the order they were added. Nothing
		/// in this class removes entries from it.
		/// </summary>
		private List<int> _supportedList = new List<int>();
		
		
		/// <summary>
		/// Cached copies of the last outbound power, mute and volume state. They are internal, so
		/// other code in this assembly can read them without a round trip to the host.
		/// </summary>
		internal bool powerOn;
		internal bool muteOn;
		/// <summary>
		/// Holds the 0–100 value that UpdateVolume computes, not the raw 0–65535 input.
		/// </summary>
		internal uint volumeLevel;
		
		public SourceEndpoint() : base() {}

		/// <summary>
		/// Each property stays null until the S+ side assigns a handler. The report helpers skip a
		/// null handler, so an unassigned event is dropped without error.
		/// </summary>
		public SPlusEmptyDelegate BackTriggered { get; set; }
		public SPlusEmptyDelegate MenuTriggered { get; set; }
		public SPlusEmptyDelegate ExitTriggered { get; set; }
		public SPlusEmptyDelegate HomeTriggered { get; set; }
		public SPlusEmptyDelegate PageUpTriggered { get; set; }
		public SPlusEmptyDelegate PageDownTriggered { get; set; }
		public SPlusEmptyDelegate PageUpPressTriggered { get; set; }
		public SPlusEmptyDelegate PageDownPressTriggered { get; set; }
		public SPlusEmptyDelegate PageReleaseTriggered { get; set; }
		public SPlusEmptyDelegate SelectTriggered { get; set; }
		public SPlusEmptyDelegate ArrowKeyUpTriggered { get; set; }
		public SPlusEmptyDelegate ArrowKeyDownTriggered { get; set; }
		public SPlusEmptyDelegate ArrowKeyLeftTriggered { get; set; }
		public SPlusEmptyDelegate ArrowKeyRightTriggered { get; set; }
		public SPlusEmptyDelegate ArrowKeyUpPressTriggered { get; set; }
		public SPlusEmptyDelegate ArrowKeyDownPressTriggered { get; set; }
		public SPlusEmptyDelegate ArrowKeyLeftPressTriggered { get; set; }
		public SPlusEmptyDelegate ArrowKeyRightPressTriggered { get; set; }
		public SPlusEmptyDelegate ArrowKeyReleaseTriggered { get; set; }
		public SPlusEmptyDelegate ChannelUpTriggered { get; set; }
		public SPlusEmptyDelegate ChannelDownTriggered { get; set; }
		public SPlusEmptyDelegate ChannelUpPressTriggered { get; set; }
		public SPlusEmptyDelegate ChannelDownPressTriggered { get; set; }
		public SPlusEmptyDelegate ChannelReleaseTriggered { get; set; }
		public SPlusEmptyDelegate ReverseScanTriggered { get; set; }
		public SPlusEmptyDelegate PlayTriggered { get; set; }
		public SPlusEmptyDelegate ForwardScanTriggered { get; set; }
		public SPlusEmptyDelegate ReverseSkipTriggered { get; set; }
		public SPlusEmptyDelegate PauseTriggered { get; set; }
		public SPlusEmptyDelegate ForwardSkipTriggered { get; set; }
		public SPlusEmptyDelegate StopTriggered { get; set; }
		public SPlusEmptyDelegate ReplayTriggered { get; set; }
		public SPlusEmptyDelegate RecordTriggered { get; set; }
		public SPlusEmptyDelegate LiveTriggered { get; set; }
		public SPlusEmptyDelegate DvrTriggered { get; set; }
		public SPlusEmptyDelegate GuideTriggered { get; set; }
		public SPlusEmptyDelegate InfoTriggered { get; set; }
		public SPlusEmptyDelegate LastTriggered { get; set; }
		public SPlusEmptyDelegate ColourButtonRedTriggered { get; set; }
		public SPlusEmptyDelegate ColourButtonGreenTriggered { get; set; }
		public SPlusEmptyDelegate ColourButtonYellowTriggered { get; set; }
		public SPlusEmptyDelegate ColourButtonBlueTriggered { get; set; }
		/// <summary>
		/// This is an integer delegate, not an empty one. It receives a single digit from
		/// UpdateStringValue or the raw value from UpdateIntegerValue.
		/// </summary>
		public SPlusIntegerDelegate KeypadNumberTriggered { get; set; }
		public SPlusEmptyDelegate DashTriggered { get; set; }
		public SPlusEmptyDelegate ClearTriggered { get; set; }
		public SPlusEmptyDelegate EnterTriggered { get; set; }
		/// <summary>
		/// MuteStateChanged and PowerStateChanged receive 1 or 0, converted from the boolean state
		/// in UpdateBinaryState.
		/// </summary>
		public SPlusIntegerDelegate MuteStateChanged { get; set; }
		public SPlusEmptyDelegate MuteToggleTriggered { get; set; }
		public SPlusIntegerDelegate PowerStateChanged { get; set; }
		public SPlusEmptyDelegate PowerToggleTriggered { get; set; }
		public SPlusEmptyDelegate VolumeUpPressTriggered { get; set; }
		public SPlusEmptyDelegate VolumeDownPressTriggered { get; set; }
		public SPlusEmptyDelegate VolumeReleaseTriggered { get; set; }
		public SPlusIntegerDelegate VolumeChanged { get; set; }

		internal override EndpointType GetEndpointType() { return EndpointType.Source; }
		
		/// <summary>
		/// Returns the live list itself rather than a copy, so a later RegisterSupported call also
		/// shows up in a list a caller already holds.
		/// </summary>
		internal List<int> GetSupportedValues()
		{
			return _supportedList;
		}

		
		/* Events */
		
		public void RegisterSupported(ushort supValue)
		{
			// A value of 0 is not added. Any other value is appended, and a duplicate is appended
			// again because List allows repeats.
			if (supValue != 0)
			{
				_supportedList.Add(supValue);
			}
		}
		

		bool isDebugging = false;
		public void Debug(ushort isOn)
		{
            // Any nonzero input turns debug logging on. Only 0 turns it off.
            isDebugging = isOn > 0;
		}


		public void UpdatePower(ushort state)
		{
            // Logging is gated by isDebugging, which Debug sets.
            JalriNex.LogDebugIf(isDebugging, "SourceEndpoint", "UpdatePower", "State {0}", new object[] { state });

            // Only 1 counts as on, so 2 or any other nonzero value clears powerOn and sends false.
            // The host is sent index 4 together with that boolean.
            powerOn = state == 1;

			EndpointRegistry.GetHost().SendBinaryState(InstanceId, UniqueId, 4, state == 1);
		}
		public void UpdateMute(ushort state)
		{
            JalriNex.LogDebugIf(isDebugging, "SourceEndpoint", "UpdateMute", "State {0}", new object[] { state });

            // Same rule as power: only 1 means muted. Mute goes out on the MuteSet index, the one
            // the update snapshot and an incoming mute state use.
            muteOn = state == 1;

			EndpointRegistry.GetHost().SendBinaryState(InstanceId, UniqueId, (uint)SourceConstants.MuteSet, state == 1);
		}

		public void UpdateVolume(ushort value)
		{
            JalriNex.LogDebugIf(isDebugging, "SourceEndpoint", "UpdateVolume", "Value {0}", new object[] { value });

            // The ushort is promoted to int before the multiply, so 65535 × 100 fits without
            // overflow. Integer division truncates: 65535 gives 100, 32768 gives 3276800 / 65535 =
            // 50, and 655 gives 0.
            uint valueRange = (uint)(value * 100 / 0xFFFF);
			volumeLevel = valueRange;
		
            // Goes to the host on index 8 as the scaled 0–100 value.
            EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, 8, valueRange);
		}
		


        #region SourceContractHandler Members

        /// <summary>
        /// For every case except Power and MuteSet, the state argument is not read. A true or a
        /// false update on those indices fires the same empty delegate.
        /// </summary>
        public void UpdateBinaryState(uint index, bool state)
        {
            switch ((SourceConstants)index)
            {
                case SourceConstants.Back: ReportEventBinary(BackTriggered); break;
                case SourceConstants.ChannelDown: ReportEventBinary(ChannelDownTriggered); break;
                case SourceConstants.ChannelDownPress: ReportEventBinary(ChannelDownPressTriggered); break;
                case SourceConstants.ChannelRelease: ReportEventBinary(ChannelReleaseTriggered); break;
                case SourceConstants.ChannelUp: ReportEventBinary(ChannelUpTriggered); break;
                case SourceConstants.ChannelUpPress: ReportEventBinary(ChannelUpPressTriggered); break;
                case SourceConstants.Clear: ReportEventBinary(ClearTriggered); break;
                case SourceConstants.ColourButtonBlue: ReportEventBinary(ColourButtonBlueTriggered); break;
                case SourceConstants.ColourButtonGreen: ReportEventBinary(ColourButtonGreenTriggered); break;
                case SourceConstants.ColourButtonRed: ReportEventBinary(ColourButtonRedTriggered); break;
                case SourceConstants.ColourButtonYellow: ReportEventBinary(ColourButtonYellowTriggered); break;
                case SourceConstants.Dash: ReportEventBinary(DashTriggered); break;
                case SourceConstants.DVR: ReportEventBinary(DvrTriggered); break;
                case SourceConstants.Enter: ReportEventBinary(EnterTriggered); break;
                case SourceConstants.Exit: ReportEventBinary(ExitTriggered); break;
                case SourceConstants.ForwardScan: ReportEventBinary(ForwardScanTriggered); break;
                case SourceConstants.ForwardSkip: ReportEventBinary(ForwardSkipTriggered); break;
                case SourceConstants.Guide: ReportEventBinary(GuideTriggered); break;
                case SourceConstants.Home: ReportEventBinary(HomeTriggered); break;
                case SourceConstants.Info: ReportEventBinary(InfoTriggered); break;
                case SourceConstants.Last: ReportEventBinary(LastTriggered); break;
                case SourceConstants.Live: ReportEventBinary(LiveTriggered); break;
                case SourceConstants.Menu: ReportEventBinary(MenuTriggered); break;
                case SourceConstants.Play: ReportEventBinary(PlayTriggered); break;
                case SourceConstants.Select: ReportEventBinary(SelectTriggered); break;                
                case SourceConstants.Stop: ReportEventBinary(StopTriggered); break;
                case SourceConstants.ArrowUp: ReportEventBinary(ArrowKeyUpTriggered); break;
                case SourceConstants.ArrowDown: ReportEventBinary(ArrowKeyDownTriggered); break;
                case SourceConstants.ArrowLeft: ReportEventBinary(ArrowKeyLeftTriggered); break;
                case SourceConstants.ArrowRight: ReportEventBinary(ArrowKeyRightTriggered); break;
                case SourceConstants.ArrowUpPress: ReportEventBinary(ArrowKeyUpPressTriggered); break;
                case SourceConstants.ArrowDownPress: ReportEventBinary(ArrowKeyDownPressTriggered); break;
                case SourceConstants.ArrowLeftPress: ReportEventBinary(ArrowKeyLeftPressTriggered); break;
                case SourceConstants.ArrowRightPress: ReportEventBinary(ArrowKeyRightPressTriggered); break;
                case SourceConstants.ArrowKeyRelease: ReportEventBinary(ArrowKeyReleaseTriggered); break;
                case SourceConstants.PageDown: ReportEventBinary(PageDownTriggered); break;
                case SourceConstants.PageDownPress: ReportEventBinary(PageDownPressTriggered); break;
                case SourceConstants.PageRelease: ReportEventBinary(PageReleaseTriggered); break;
                case SourceConstants.PageUp: ReportEventBinary(PageUpTriggered); break;
                case SourceConstants.PageUpPress: ReportEventBinary(PageUpPressTriggered); break;
                case SourceConstants.Pause: ReportEventBinary(PauseTriggered); break;
                // Power and MuteSet are the only binary cases that forward the state, as 1 for
                // true and 0 for false.
                case SourceConstants.Power: ReportEventInteger(PowerStateChanged, state); break;
                case SourceConstants.PowerToggled: ReportEventBinary(PowerToggleTriggered); break;
                case SourceConstants.Record: ReportEventBinary(RecordTriggered); break;
                case SourceConstants.Replay: ReportEventBinary(ReplayTriggered); break;
                case SourceConstants.ReverseScan: ReportEventBinary(ReverseScanTriggered); break;
                case SourceConstants.ReverseSkip: ReportEventBinary(ReverseSkipTriggered); break;
                case SourceConstants.VolumeUpPress: ReportEventBinary(VolumeUpPressTriggered); break;
                case SourceConstants.VolumeDownPress: ReportEventBinary(VolumeDownPressTriggered); break;
                case SourceConstants.VolumeRelease: ReportEventBinary(VolumeReleaseTriggered); break;
                case SourceConstants.MuteSet: ReportEventInteger(MuteStateChanged, state); break;
                case SourceConstants.MuteToggled: ReportEventBinary(MuteToggleTriggered); break;
            }
        }
        #endregion


        #region SourceContractHandler Members

        /// <summary>
        /// Only KeypadNumber and VolumeSet are handled. The value goes to the delegate through the
        /// uint overload, which keeps its low 16 bits.
        /// </summary>
        public void UpdateIntegerValue(uint index, uint value)
        {
            JalriNex.LogDebugIf(isDebugging, "SourceEndpoint", "ReportValue", "Index = {0} and Value = {1}", new object[] { index, value });
            
            switch ((SourceConstants)index)
            {
                case SourceConstants.KeypadNumber: ReportEventInteger(KeypadNumberTriggered, value); break;
                // The incoming volume is passed on as received. It is not rescaled, and
                // volumeLevel is not updated.
                case SourceConstants.VolumeSet: ReportEventInteger(VolumeChanged, value); break;
            }
            
        }
        #endregion

        #region SourceContractHandler Members


        /// <summary>
        /// Only SetChannel is handled. Any other index is logged and then ignored.
        /// </summary>
        public void UpdateStringValue(uint index, string value)
        {
            JalriNex.LogDebugIf(isDebugging, "SourceEndpoint", "ReportStringValue", "Index = {0} and StringValue = {1}", new object[] { index, value });

            switch ((SourceConstants)index)
            {
                case SourceConstants.SetChannel:

                    // Each character that passes Char.IsNumber fires KeypadNumberTriggered once,
                    // in order, with keyCharacter - '0' as its value. For example, "12-3" fires 1,
                    // 2 and 3, and the dash is skipped.
                    foreach (var keyCharacter in value)
                    {
                        if (Char.IsNumber(keyCharacter))
                        {
                            ReportEventInteger(KeypadNumberTriggered, (uint)(keyCharacter - '0'));
                        }
                    }
                    
                    break;

            }
        }

        #endregion

        #region Report Event Support


        /// <summary>
        /// Casting to ushort keeps the low 16 bits, so 65536 arrives as 0 and 70000 arrives as
        /// 4464.
        /// </summary>
        private void ReportEventInteger(SPlusIntegerDelegate del, uint intValue)
        {
            if (del != null)
            {
                del((ushort)intValue);
            }
        }

        /// <summary>
        /// Turns the boolean into the 1/0 form the integer delegates expect: true gives 1 and false
        /// gives 0.
        /// </summary>
        private void ReportEventInteger(SPlusIntegerDelegate del, bool boolValue)
        {

            if (del != null)
            {
                del(boolValue == true ? (ushort)1 : (ushort)0);
            }

        }


        /// <summary>
        /// Invokes the empty delegate only when a handler has been assigned. Otherwise nothing
        /// happens.
        /// </summary>
        private void ReportEventBinary(SPlusEmptyDelegate del)
        {
            if (del != null)
            {
                del();
            }
        }

        #endregion

    }
}
