/*
 * Represents a tile endpoint with indexed action, button and value rows, and keeps a local cache
 * of their labels, states, values, icons, disable flags and three four-slot text arrays. Simpl+
 * builds it by calling RegisterDisables first, because each Register method only accepts an index
 * below the count of the matching disable list. RegisterAction, RegisterButton and RegisterValue
 * then grow the parallel lists and send each label to the host. The Update methods write the cache
 * and push the change to the host under fixed command numbers. Incoming presses, holds, toggles
 * and slider values arrive through UpdateIndexedBinaryState and UpdateIndexedIntegerValue and are
 * raised on the Simpl+ delegates.
 */
using System;
using System.Collections.Generic;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.Ccd.SimplProtocol.Enums;

namespace Zenvatix.Ccd.SimplHost
{
	public class BasicEndpoint : AEndpoint, IIndexedBinaryUpdateable, IIndexedIntegerUpdateable
	{
		#region Delegates
		/// <summary>
		/// Raised with the button index and 1 or 0 when a hold report (command 2) arrives.
		/// </summary>
		public SPlusIndexIntegerDelegate ButtonStateChanged { get; set; }

		/// <summary>
		/// Raised with the value index and 1 or 0 when a toggle report (command 3) arrives.
		/// </summary>
		public SPlusIndexIntegerDelegate ToggleStateChanged { get; set; }

		/// <summary>
		/// Raised with the value index and new value when a slider report (command 8) arrives; both
		/// are cut to 16 bits.
		/// </summary>
		public SPlusIndexIntegerDelegate ValueChanged { get; set; }

		/// <summary>
		/// Raised with the action index for command 1, or with TILE_ACT_INDEX for a tile press
		/// (command 7).
		/// </summary>
		public SPlusIntegerDelegate ActionTriggered { get; set; }
		#endregion
		#region Declarations
		/// <summary>
		/// ButtonLabels and ButtonStates are parallel lists: RegisterUpdater keeps them the same
		/// length and pads gaps with "Undefined" and false.
		/// </summary>
		public List<string> ButtonLabels = new List<string>();
		public List<bool> ButtonStates = new List<bool>();
		/// <summary>
		/// ValueLabels, ValueHasToggles, ValueStates and Values are parallel lists that the
		/// four-list RegisterUpdater grows together.
		/// </summary>
		public List<string> ValueLabels = new List<string>();
		public List<bool> ValueHasToggles = new List<bool>();
		public List<bool> ValueStates = new List<bool>();
		public List<UInt16> Values = new List<UInt16>();
		/// <summary>
		/// Icons grows alongside ActionLabels, so an action index is also its icon index.
		/// </summary>
		public List<string> ActionLabels = new List<string>();
		public List<string> Icons = new List<string>();
		/// <summary>
		/// The three disable lists are sized only by RegisterDisables, and their counts cap the
		/// index each Register method accepts.
		/// </summary>
		public List<bool> ActionDisable = new List<bool>();
		public List<bool> ToggleDisable = new List<bool>();
		public List<bool> ValueDisable = new List<bool>();
		/// <summary>
		/// The static MAX_TEXTBOXES is set before any instance exists, so each text array holds 4
		/// slots, which RegisterText fills with empty strings in the constructor.
		/// </summary>
		public string[] TextBoxOne = new string[MAX_TEXTBOXES];
		public string[] TextBoxTwo = new string[MAX_TEXTBOXES];
		public string[] TextBoxThree = new string[MAX_TEXTBOXES];
		private static int MAX_TEXTBOXES = 4;
		private string _tileIcon;
		private string _tileStatus;
		private string _tileTitle;
		private string _actionHeader;
		private string _buttonHeader;
		private string _valueHeader;
		private int _tileLocale;
		#endregion

		#region Functions
		public BasicEndpoint()
			: base()
		{
			RegisterText();
		}

		#endregion

		#region Properties
		/// <summary>
		/// Reported through ActionTriggered for a tile press in place of an action index, so Simpl+
		/// can tell the tile apart from lower action indexes.
		/// </summary>
		public static uint TILE_ACT_INDEX = 300;

		internal string GetTileIcon()
		{
			return _tileIcon;
		}

		internal void SetTileIcon(string value)
		{
			_tileIcon = value;
		}

		internal string GetTileStatus()
		{
			return _tileStatus;
		}

		internal void SetTileStatus(string value)
		{
			_tileStatus = value;
		}

		internal string GetTileTitle()
		{
			return _tileTitle;
		}

		internal void SetTileTitle(string value)
		{
			_tileTitle = value;
		}

		internal string GetActionHeader()
		{
			return _actionHeader;
		}

		internal void SetActionHeader(string value)
		{
			_actionHeader = value;
		}

		internal string GetButtonHeader()
		{
			return _buttonHeader;
		}

		internal void SetButtonHeader(string value)
		{
			_buttonHeader = value;
		}

		internal string GetValueHeader()
		{
			return _valueHeader;
		}

		internal void SetValueHeader(string value)
		{
			_valueHeader = value;
		}

		internal int GetTileLocale()
		{
			return _tileLocale;
		}

		internal void SetTileLocaleValue(int value)
		{
			_tileLocale = value;
		}
		#endregion

		internal override EndpointType GetEndpointType()
		{
			return EndpointType.Basic;
		}

		#region Functions

		#region S+ for building endpoint
		/// <summary>
		/// Only caches the five strings; nothing is sent to the host here.
		/// </summary>
		public void SetLabels(SimplSharpString icon
							, SimplSharpString title
							, SimplSharpString actHeader
							, SimplSharpString btnHeader
							, SimplSharpString valHeader)
		{
			SetTileIcon(icon.ToString());
			SetTileTitle(title.ToString());
			SetActionHeader(actHeader.ToString());
			SetButtonHeader(btnHeader.ToString());
			SetValueHeader(valHeader.ToString());
		}

		public void SetTileLocation(UInt16 tileLocale)
		{
			SetTileLocaleValue(tileLocale);
		}

		/// <summary>
		/// An index at or above ActionDisable.Count is dropped without sending, so RegisterDisables
		/// must run first. Re-registering an index replaces its label and keeps its icon.
		/// </summary>
		public void RegisterAction(UInt16 index, SimplSharpString label)
		{
			if (index < ActionDisable.Count)
			{
				RegisterUpdater<string>(ActionLabels, index, label.ToString(), Icons, string.Empty);
				SendRegistration(InstanceId, UniqueId, 16, index, label.ToString());
			}
		}

		/// <summary>
		/// The bound is ToggleDisable.Count. A newly added button starts with state false.
		/// </summary>
		public void RegisterButton(UInt16 index, SimplSharpString label)
		{
			if (index < ToggleDisable.Count)
			{
				RegisterUpdater<bool>(ButtonLabels, index, label.ToString(), ButtonStates, false);
				SendRegistration(InstanceId, UniqueId, 15, index, label.ToString());
			}
		}
		/// <summary>
		/// A toggle of 1 marks the value as having a toggle, which UpdateToggleState requires; any
		/// other number clears the mark, also when an index is registered again. A new value starts
		/// at 0 with state false.
		/// </summary>
		public void RegisterValue(UInt16 index, SimplSharpString label, UInt16 toggle)
		{
			if (index < ValueDisable.Count)
			{
				RegisterUpdater<UInt16, bool>(ValueLabels, index, label.ToString(), Values, ValueStates, ValueHasToggles, toggle == 1);
				SendRegistration(InstanceId, UniqueId, 17, index, label.ToString());
			}
		}

		/// <summary>
		/// When the registry returns no host the send is skipped, so registering before a host
		/// exists only fills the local lists.
		/// </summary>
		private void SendRegistration(UInt16 instanceId, UInt16 uniqeId, uint comp, uint index, string data)
		{
			var server = midaLio.EndpointRegistry.GetHost();
			if (server != null)
			{
				server.SendIndexedStringValue(instanceId, uniqeId, comp, index, data);
			}
		}

		/// <summary>
		/// Packs the three list counts into one mask and XORs it into the base hash: for 2 actions,
		/// 3 buttons and 1 value the mask is 0x020301.
		/// </summary>
		public override int EndpointHash()
		{
			return base.EndpointHash() ^ (ActionLabels.Count << 16 | ButtonLabels.Count << 8 | ValueLabels.Count);
		}

		/// <summary>
		/// Appends false entries, so a second call adds to the earlier counts instead of replacing
		/// them.
		/// </summary>
		public void RegisterDisables(UInt16 actNum, UInt16 togNum, UInt16 valNum)
		{
			for (var i = 0; i < actNum; i++)
				ActionDisable.Add(false);

			for (var i = 0; i < togNum; i++)
				ToggleDisable.Add(false);

			for (var i = 0; i < valNum; i++)
				ValueDisable.Add(false);
		}

		public void RegisterText()
		{
			for (var i = 0; i < MAX_TEXTBOXES; i++)
			{
				TextBoxOne[i] = string.Empty;
				TextBoxTwo[i] = string.Empty;
				TextBoxThree[i] = string.Empty;
			}
		}

		/// <summary>
		/// Keep the list updated with the labels, and the update list up to date if there are no labels for the index yet.
		/// </summary>
		private void RegisterUpdater<T>(List<string> labels, int index, string label, List<T> datalist, T defaultVal)
		{
			// Pads gaps first. With 1 label and index 3, two "Undefined" entries with default data
			// are added, then the index equals the count and the label is appended with
			// defaultVal. For an existing index only the label is replaced and its data is kept.
			while (index > labels.Count)
			{
				labels.Add("Undefined");
				datalist.Add(default(T));
			}

			if (index == labels.Count)
			{
				labels.Add(label);
				datalist.Add(defaultVal);
			}
			else
			{
				labels[index] = label;
			}
		}

		/// <summary>
		/// See  RegisterUpdater
		/// </summary>
		private void RegisterUpdater<T, U>(List<string> labels, int index, string label, List<T> datlist1, List<U> datalist2, List<bool> datalist3, bool defaultVal)
		{
			// Pads the same way as the one-list version. New entries give the first two data lists
			// their defaults and only the third gets defaultVal. When an index is overwritten, the
			// third list is also reset to defaultVal.
			while (index > labels.Count)
			{
				labels.Add("Undefined");
				datlist1.Add(default(T));
				datalist2.Add(default(U));
				datalist3.Add(false);
			}

			if (index == labels.Count)
			{
				labels.Add(label);
				datlist1.Add(default(T));
				datalist2.Add(default(U));
				datalist3.Add(defaultVal);
			}
			else
			{
				labels[index] = label;
				datalist3[index] = defaultVal;
			}
		}
		#endregion

		/// <summary>
		/// Update the tile to show an icon
		/// </summary>
		public void UpdateIcon(UInt16 btnIndex, SimplSharpString icon)
		{
			// Icons holds one entry per registered action, so indexes of unregistered actions are
			// ignored.
			if (btnIndex < Icons.Count)
			{
				//Update local cache
				Icons[btnIndex] = icon.ToString();
				//Update all the devices
				midaLio.EndpointRegistry.GetHost().SendIndexedStringValue(InstanceId, UniqueId, 11, btnIndex, icon.ToString());
			}
		}

		/// <summary>
		/// Update the tile and choose to display an icon in the tile header
		/// </summary>
		public void UpdateTileIcon(SimplSharpString icon)
		{
			SetTileIcon(icon.ToString());
			//Update all the devices
			midaLio.EndpointRegistry.GetHost().SendStringValue(InstanceId, UniqueId, 9, icon.ToString());
		}

		/// <summary>
		/// Update the tile and show a status message to the user
		/// </summary>
		public void UpdateTileStatus(SimplSharpString status)
		{
			SetTileStatus(status.ToString());
			//Update all the devices
			midaLio.EndpointRegistry.GetHost().SendStringValue(InstanceId, UniqueId, 10, status.ToString());
		}

		/// <summary>
		/// Update the tile to show custom message in one of three rows for endpoint data
		/// </summary>
		public void UpdateTextBoxOne(UInt16 idx, SimplSharpString msg)
		{
			// The cached slot and the host message use the same idx. UpdateTextBoxTwo and
			// UpdateTextBoxThree do the same with their own arrays and command numbers.
			TextBoxOne[idx] = msg.ToString();

			midaLio.EndpointRegistry.GetHost().SendIndexedStringValue(InstanceId, UniqueId, 12, idx, msg.ToString());
		}
		public void UpdateTextBoxTwo(UInt16 idx, SimplSharpString msg)
		{
			TextBoxTwo[idx] = msg.ToString();

			midaLio.EndpointRegistry.GetHost().SendIndexedStringValue(InstanceId, UniqueId, 13, idx, msg.ToString());
		}
		public void UpdateTextBoxThree(UInt16 idx, SimplSharpString msg)
		{
			TextBoxThree[idx] = msg.ToString();

			midaLio.EndpointRegistry.GetHost().SendIndexedStringValue(InstanceId, UniqueId, 14, idx, msg.ToString());
		}

		/// <summary>
		/// Update a button state
		/// </summary>
		public void UpdateState(UInt16 btnIndex, UInt16 state)
		{
			// ButtonStates grows only through RegisterButton, so unregistered buttons are ignored.
			// A state of 1 means on and any other number means off.
			if (btnIndex < ButtonStates.Count)
			{
				ButtonStates[btnIndex] = state == 1;

				midaLio.EndpointRegistry.GetHost().SendIndexedBinaryState(InstanceId, UniqueId, 2, btnIndex, state == 1);
			}
		}

		/// <summary>
		/// Update a toggle state
		/// </summary>
		public void UpdateToggleState(UInt16 valIndex, UInt16 state)
		{
			// Only values registered with a toggle accept a toggle state. The count check runs
			// first, so ValueHasToggles is never read out of range.
			if (valIndex < Values.Count && ValueHasToggles[valIndex])
			{
				ValueStates[valIndex] = state == 1;

				midaLio.EndpointRegistry.GetHost().SendIndexedBinaryState(InstanceId, UniqueId, 3, valIndex, state == 1);
			}
		}

		/// <summary>
		/// Update the current value
		/// </summary>
		public void UpdateValue(UInt16 valIndex, UInt16 value)
		{
			// The host message carries the value index where the other sends carry a command
			// number.
			if (valIndex < Values.Count)
			{
				Values[valIndex] = value;

				midaLio.EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, valIndex, value);
			}
		}

		/// <summary>
		/// Update an action button as disabled
		/// </summary>
		public void UpdateActionDisable(UInt16 actIndex, UInt16 state)
		{
			// Each disable update needs an index below the count that RegisterDisables set.
			if (actIndex < ActionDisable.Count)
			{
				ActionDisable[actIndex] = state == 1;

				midaLio.EndpointRegistry.GetHost().SendIndexedBinaryState(InstanceId, UniqueId, 4, actIndex, state == 1);
			}
		}

		/// <summary>
		/// Update a button as disabled
		/// </summary>
		public void UpdateToggleDisable(UInt16 togIndex, UInt16 state)
		{
			if (togIndex < ToggleDisable.Count)
			{
				ToggleDisable[togIndex] = state == 1;

				midaLio.EndpointRegistry.GetHost().SendIndexedBinaryState(InstanceId, UniqueId, 5, togIndex, state == 1);
			}
		}

		/// <summary>
		/// Update a value button as disabled
		/// </summary>
		public void UpdateValueDisable(UInt16 valIndex, UInt16 state)
		{
			if (valIndex < ValueDisable.Count)
			{
				ValueDisable[valIndex] = state == 1;

				midaLio.EndpointRegistry.GetHost().SendIndexedBinaryState(InstanceId, UniqueId, 6, valIndex, state == 1);
			}
		}

		/// <summary>
		/// When the tile button is pressed or hold changes
		/// Called when a state is updated from the feedback object
		/// </summary>
		public void UpdateIndexedBinaryState(uint cmdIndex, uint index, bool state)
		{
			// Commands 4 to 6 and unknown commands are ignored. Command 7 ignores the index and
			// state and reports TILE_ACT_INDEX. Command 1 reports the index without its state, so
			// both press and release fire ActionTriggered.
			switch (cmdIndex)
			{
				case 7:
					IndexedTileButtonPressed(TILE_ACT_INDEX);
					break;
				case 1:
					IndexedTileButtonPressed(index);
					break;
				case 2:
					IndexedButtonHold(index, state);
					break;
				case 3:
					IndexedToggleSwitched(index, state);
					break;
				case 4:
				case 5:
				case 6:
				default:
					break;
			}
		}

		/// <summary>
		/// When the value slider is adjusted
		/// Called when a state is updated from the feedback object
		/// </summary>
		public void UpdateIndexedIntegerValue(uint cmdIndex, uint index, uint value)
		{
			// Only command 8 is handled; all other commands are dropped.
			switch (cmdIndex)
			{
				case 8:
					IndexedValueSet(index, value);
					break;
				default:
					break;
			}
		}


		#region Feedback
		/// <summary>
		/// The delegate is copied to a local before the null check, so reassigning it between the
		/// check and the call cannot null it.
		/// </summary>
		private void IndexedButtonHold(uint index, bool state)
		{
			var handler = ButtonStateChanged;
			if (handler != null)
				handler((ushort)index, (ushort)(state ? 1 : 0));
		}

		private void IndexedToggleSwitched(uint index, bool state)
		{
			var handler = ToggleStateChanged;
			if (handler != null)
				handler((ushort)index, (ushort)(state ? 1 : 0));
		}

		private void IndexedValueSet(uint index, uint value)
		{
			var handler = ValueChanged;
			if (handler != null)
				handler((ushort)index, (ushort)value);
		}

		/// <summary>
		/// The uint index is cut to 16 bits, which leaves TILE_ACT_INDEX 300 unchanged.
		/// </summary>
		private void IndexedTileButtonPressed(uint index)
		{
			var handler = ActionTriggered;
			if (handler != null) handler((ushort)index);
		}
		#endregion
		#endregion
	}
}
