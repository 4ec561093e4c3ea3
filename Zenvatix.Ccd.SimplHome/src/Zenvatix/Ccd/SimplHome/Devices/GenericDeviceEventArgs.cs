/*
 * Adds a Cmd selector to the shared device event fields. The enum lists query and action kinds,
 * plus plain, indexed, named and component variants of binary, integer and string updates.
 */
using System;

namespace Zenvatix.Ccd.SimplHome.Devices
{
    public class GenericDeviceEventArgs : SimplHomeDeviceEventArgs
	{
		public enum Command
		{
			Query,
			StringValue,
			BinaryState,
			IntegerValue,
			IndexedBinaryState,
			IndexedIntegerValue,
			IndexedStringValue,
            NamedBinaryState,
            NamedIntegerValue,
            NamedStringValue,
            NamedCommand,
            Action,
            IndexedAction,
            ComponentBinaryState,
            ComponentIntegerValue,
            ComponentStringValue
		};

		private Command _cmd;

		public GenericDeviceEventArgs()
		{
		}

		/// <summary>
		/// Cmd is Query until it is set, because Query is the first enum member, with value 0.
		/// </summary>
		public Command Cmd 
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
	}
}
