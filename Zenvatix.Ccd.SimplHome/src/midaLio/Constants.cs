/*
 * Declares an empty marker class in its own namespace, three numeric constants and the device
 * interfaces. ISimplHomePairedDevice covers setup by id, presence, identity and type strings,
 * connection status and a Command handler. Each of the other interfaces has a single method that
 * accepts one kind of incoming value: binary, integer, string, indexed, named, component, area,
 * zone, action, or the values of the odd-named Rcb and Swpe. A device class implements only the
 * interfaces for the values it handles.
 */
using System;

namespace midaLio
{
	internal sealed class ModuleMarker
	{
		public ModuleMarker ()
		{
		}
	}
}

namespace Zenvatix.Ccd.SimplHome.Devices
{
    public static class Constants
    {
		public const int SCRIPTED_MAX_EVENTS = 10;
		public const double LIGHT_CCT_STEP = 1.0;
        public const int NVX_MULTIVIEW_WINDOWS_COUNT = 6;

    }

    public interface ISimplHomePairedDevice : IDisposable 
    {
        /// <summary>
        /// Command is a settable property that holds a delegate rather than an event, so any holder
        /// of the device can replace or clear the handler.
        /// </summary>
        EventHandler<SimplHomeDeviceEventArgs> Command { get; set; } 
	    void SetupDevice(uint id);
	    bool IsPresent { get; set; }
	    uint SimplDeviceId { get; set; }
	    string SimplType { get; set; }
	    string SimplSubType { get; set; }
	    void UpdateConnectionStatus(bool state);
        void ResetRandomisedUpdateQuery();
    }

	public interface IActionUpdateable
	{
		void UpdateActionTrigger(uint index);
	}

	public interface IAreaUpdateable
	{
		void UpdateAreaValue(uint index, uint state, string passcode);
	}

	public interface IBinaryUpdateable
	{
		void UpdateBinaryState(uint index, bool state);
	}

	public interface IComponentBinaryUpdateable
	{
		void UpdateComponentBinary(string layoutId, uint componentIndex, uint commandIndex, bool state);
	}

	public interface IComponentIntegerUpdateable
	{
		void UpdateComponentInteger(string layoutId, uint componentIndex, uint commandIndex, uint value);
	}

	public interface IComponentStringUpdateable
	{
		void UpdateComponentString(string layoutId, uint componentIndex, uint commandIndex, string value);
	}

	public interface IIndexedBinaryUpdateable
	{
		/// <summary>
		/// The command index comes before the state index, and the indexed integer and string
		/// variants use the same order.
		/// </summary>
		void UpdateIndexedBinaryState(uint cmd, uint stateIndex, bool state);
	}

	public interface IIndexedIntegerUpdateable
	{
		void UpdateIndexedIntegerValue(uint cmd, uint index, uint value);
	}

	public interface IIndexedStringUpdateable
	{
		void UpdateIndexedStringValue(uint cmdIndex, uint stringIndex, string value);
	}

	public interface IIntegerUpdateable
	{
		void UpdateIntegerValue(uint index, uint value);
	}

	public interface INamedBinaryUpdateable
	{
		void UpdateNamedBinaryState(string name, bool state);
	}

	public interface INamedCommandTriggerable
	{
		/// <summary>
		/// Parameters arrive as a list of strings next to the command name.
		/// </summary>
		void TriggerNamedCommand(string cmd, System.Collections.Generic.List<string> paramList);
	}

	public interface INamedIntegerUpdateable
	{
		void UpdateNamedIntegerValue(string name, uint value);
	}

	public interface INamedStringUpdateable
	{
		void UpdateNamedStringValue(string name, string value);
	}

	public interface IRcbUpdateable
	{
	    void UpdateRcbValue(uint index, uint value, uint time, bool isAbsolute, bool isRampEnd);
	}

	public interface ISwpeUpdateable
	{
		void UpdateSwpeValue(uint index, uint value);
	}

	public interface IStringUpdateable
	{
		void UpdateStringValue(uint index, string value);
	}

	public interface IZoneUpdateable
	{
		/// <summary>
		/// The area index comes first and the zone index second.
		/// </summary>
		void UpdateBypassZone(uint indexArea, uint indexZone, uint state);
	}
}
