/*
 * Carries an area's index, name, numeric state, passcode and force-update flag on top of the
 * shared device event fields. Every property is a plain get/set with no validation.
 */
namespace Zenvatix.Ccd.SimplHome.Devices
{
	public class AreaStateEventArgs : SimplHomeDeviceEventArgs
	{
		private uint _areaIndex;
		private string _areaName;
		private uint _currentState;
		private string _passcode;
		private bool _forceUpdate;

		public AreaStateEventArgs()
		{
		}

		public uint AreaIndex 
		{ 
			get { return _areaIndex; }
			set { _areaIndex = value; } 
		}

		public string AreaName 
		{ 
			get { return _areaName; }
			set { _areaName = value; } 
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

		public bool ForceUpdate
		{
			get { return _forceUpdate; }
			set { _forceUpdate = value; }
		}
	}
}
