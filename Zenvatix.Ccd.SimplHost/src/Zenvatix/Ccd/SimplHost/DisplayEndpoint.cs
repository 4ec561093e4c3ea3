/*
 * Display endpoint that pushes power, mute, volume and input changes from Simpl+ to the host and
 * turns device reports into Simpl+ delegate calls. Outgoing updates use binary indexes 4 and 5 and
 * integer indexes 8 to 10. Incoming reports use the same numbers for power, mute, volume and
 * selected input, plus 6, 7 and 11 for volume up, down and release. Mute, volume and video input
 * are cached in public fields, while power and audio input are only sent. Debug sets the flag that
 * each LogDebugIf call receives.
 */
using System;
using System.Collections.Generic;
using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.Ccd.SimplProtocol.Enums;

namespace Zenvatix.Ccd.SimplHost
{
	public class DisplayEndpoint : AEndpoint, IBinaryUpdateable, IIntegerUpdateable
	{
		#region Delegates
		#region Input Deletgates
		public SPlusIntegerDelegate PowerStateChanged { get; set; }

		public SPlusIntegerDelegate MuteStateChanged { get; set; }

		public SPlusEmptyDelegate VolumeUpTriggered { get; set; }

		public SPlusEmptyDelegate VolumeDownTriggered { get; set; }

		public SPlusEmptyDelegate VolumeReleaseTriggered { get; set; }
		#endregion

		#region Outpt Delegates
		public SPlusIntegerDelegate OutputVolumeChanged { get; set; }

		public SPlusIntegerDelegate SelectedInputChanged { get; set; }
		#endregion
		#endregion

		#region Declarations
		public bool MuteState;
		public UInt32 VolumeLevel;
		public UInt32 VideoInput;
		private bool _IsFiltered = false;
		/// <summary>
		/// Holds feature numbers from RegisterSupported in call order; duplicates are kept.
		/// </summary>
		private List<int> _Supported = new List<int>();
		#endregion

		#region Functions
		public DisplayEndpoint()
			: base()
		{
		}
		#endregion

		#region Properties
		public List<int> SupportedFeatures { get { return _Supported; } }
		#endregion

		internal override EndpointType GetEndpointType()
		{
			return EndpointType.Display;
		}

		#region S+ for building endpoint
		public void RegisterSupported(UInt16 supValue)
		{
			// Zero is skipped, so inputs left at 0 add nothing to the list.
			if (supValue == 0) return;
			_Supported.Add(supValue);
		}
		#endregion

		#region S+ For Debugging
		public void Debug(UInt16 isOn)
		{
			// Any nonzero value sets the flag; 0 clears it.
			_IsFiltered = isOn > 0;
		}
		#endregion

		#region body functions

		/// <summary>
		/// Update the display for power state changes
		/// </summary>
		/// <param name="state">1 if ON, 0 if OFF</param>
		public void UpdatePower(UInt16 state)
		{
			midaLio.JalriNex.LogDebugIf(_IsFiltered, "Display Endpoint", "UpdatePower", "State {0}", new object[] { state });
			//Send to all devices
			midaLio.EndpointRegistry.GetHost().SendBinaryState(InstanceId, UniqueId, 4, (state == 1));
		}

		/// <summary>
		/// Update the display for Mute state changes
		/// </summary>
		/// <param name="state">1 if ON, 0 if OFF</param>
		public void UpdateMute(UInt16 state)
		{
			midaLio.JalriNex.LogDebugIf(_IsFiltered, "Display Endpoint", "UpdateMute", "State {0}", new object[] { state });
			// Only 1 counts as muted; any other number is unmuted.
			MuteState = (state == 1);
			//Send to all devices
			midaLio.EndpointRegistry.GetHost().SendBinaryState(InstanceId, UniqueId, 5, (state == 1));
		}

		/// <summary>
		/// Update the display for Volume changes
		/// </summary>
		public void UpdateVolume(UInt16 value)
		{
			midaLio.JalriNex.LogDebugIf(_IsFiltered, "Display Endpoint", "UpdateVolume", "Value {0}", new object[] { value });
			VolumeLevel = value;
			midaLio.EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, 8, value);
		}

		/// <summary>
		/// Update the display for current source
		/// </summary>
		public void UpdateVideoInput(UInt16 value)
		{
			midaLio.JalriNex.LogDebugIf(_IsFiltered, "Display Endpoint", "UpdateVideoInput", "Value {0}", new object[] { value });
			VideoInput = value;
			midaLio.EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, 9, value);
		}

		public void UpdateAudioInput(UInt16 value)
		{
			midaLio.JalriNex.LogDebugIf(_IsFiltered, "Display Endpoint", "UpdateAudioInput", "Value {0}", new object[] { value });
			midaLio.EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, 10, value);
		}

		/// <summary>
		/// Feedback when a state changes
		/// </summary>
		public void UpdateBinaryState(uint index, bool state)
		{
			midaLio.JalriNex.LogDebugIf(_IsFiltered, this.GetType().Name, "ReportState", "Index = {0} and State = {1}", new object[] { index, state });
			// Indexes other than 4, 5, 6, 7 and 11 return without calling any delegate.
			switch (index)
			{
				default:
					return;
				case 4:
					DisplaySendBool(PowerStateChanged, state);
					break;
				case 5:
					DisplaySendBool(MuteStateChanged, state);
					break;
				case 6:
					DisplaySendEvent(VolumeUpTriggered);
					break;
				case 7:
					DisplaySendEvent(VolumeDownTriggered);
					break;
				case 11:
					DisplaySendEvent(VolumeReleaseTriggered);
					break;
			}
		}

		/// <summary>
		/// Feedback when an integer value changes
		/// </summary>
		public void UpdateIntegerValue(uint index, uint value)
		{
			midaLio.JalriNex.LogDebugIf(_IsFiltered, this.GetType().Name, "ReportValue", "Index = {0} and Value = {1}", new object[] { index, value });
			// Only 8, for output volume, and 9, for selected input, are forwarded; other indexes
			// return.
			switch (index)
			{
				default:
					return;
				case 8:
					DisplaySendInt(OutputVolumeChanged, value);
					break;
				case 9:
					DisplaySendInt(SelectedInputChanged, value);
					break;
			}
		}

		/// <summary>
		/// Send Integer event
		/// </summary>
		private void DisplaySendInt(SPlusIntegerDelegate sIntDel, uint value)
		{
			// The uint is cut to 16 bits, so 70000 arrives as 4464.
			if (sIntDel != null)
				sIntDel((ushort)value);
		}

		/// <summary>
		/// Send Bool event
		/// </summary>
		private void DisplaySendBool(SPlusIntegerDelegate sBoolDel, bool value)
		{
			// true becomes 1 and false becomes 0.
			if (sBoolDel != null)
				sBoolDel((ushort)(value ? 1 : 0));
		}

		/// <summary>
		/// Send SimplSharp Event
		/// </summary>
		private void DisplaySendEvent(SPlusEmptyDelegate sPlusEvtDel)
		{
			// Empty delegates carry no data, so the volume up, down and release events only signal
			// that a report arrived.
			if (sPlusEvtDel != null)
				sPlusEvtDel();
		}
		#endregion
	}
}
