/*
 * Carries a zone's index, name, numeric state and passcode on top of the shared device event
 * fields. Unlike the area args, it has no force-update flag.
 */
namespace Zenvatix.Ccd.SimplHome.Devices
{
    public class ZoneStateEventArgs : SimplHomeDeviceEventArgs
	{
		private uint _zoneIndex;
		private string _zoneName;
		private uint _currentState;
		private string _passcode;

		public ZoneStateEventArgs()
		{
		}

		public uint ZoneIndex
		{
			get { return _zoneIndex; }
			set { _zoneIndex = value; } 
		}

		public string ZoneName
		{
			get { return _zoneName; }
			set { _zoneName = value; } 
		}

		public uint CurrentState
		{
			get { return _currentState; }
			set { _currentState = value; } 
		}

		/// <summary>
		/// The Password property is backed by the _passcode field.
		/// </summary>
		public string Password
		{
			get { return _passcode;}
			set { _passcode = value; } 
		}
	}
}
