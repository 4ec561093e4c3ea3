/*
 * Abstract base for device events that carries a superset of fields: device id, index, command
 * index, a bool state, an unsigned value, strings and a string array. Derived args and handlers
 * fill in only the fields they need, and no field is validated.
 */
using System;

namespace Zenvatix.Ccd.SimplHome.Devices
{
	public abstract class SimplHomeDeviceEventArgs : EventArgs
	{ 
        private uint _deviceId;
        private uint _index;
		private uint _commandIndex;
		private bool _state;
		private uint _value;
		private string _stringValue;
		private string _propertyName;
		/// <summary>
		/// The array reference is stored and returned as it is, so later changes to the caller's
		/// array show through this property.
		/// </summary>
		private string[] _stringParams;
		private string _stringId;

	    /// <summary>
	    /// The constructor is protected, so only subclasses can create instances.
	    /// </summary>
	    protected SimplHomeDeviceEventArgs() {}

	    public uint DeviceId
	    {
	        get { return _deviceId; }
	        set { _deviceId = value; }
	    }

	    public uint Index
	    {
	        get { return _index; }
	        set { _index = value; }
	    }

		public uint CommandIndex
		{
			get { return _commandIndex; }
			set { _commandIndex = value; }
		}

		public bool State 
		{ 
			get { return _state; }
			set { _state = value; } 
		}

		public uint Value
		{
			get { return _value; }
			set { _value = value; } 
		}

		public string StringValue
		{
			get { return _stringValue; }
			set { _stringValue = value; } 
		}

		public string PropertyName
		{
			get { return _propertyName; }
			set { _propertyName = value; } 
		}

        public string[] StringParams
        {
            get { return _stringParams; }
            set { _stringParams = value; } 
        }

        public string StringId
        {
            get { return _stringId; }
            set { _stringId = value; }
        }
    }
}
