using System;
using System.Collections.Generic;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.Ccd.SimplProtocol.Enums;

namespace Zenvatix.Ccd.SimplHost
{
	/// <summary>
	/// Keypad endpoint. Plain binary feedback reports an action index. Indexed feedback reports a
	/// command index together with a state index.
	/// </summary>
	public class KeypadEndpoint : AEndpoint, IBinaryUpdateable, IIndexedBinaryUpdateable
	{
		#region Delegates
		public SPlusIntegerDelegate ActionTriggered { get; set; }

		public SPlusIndexIntegerDelegate IndexedActionTriggered { get; set; }
		#endregion

		#region Declarations
		public List<string> ButtonLabels = new List<string>();
		public List<bool> ButtonStates = new List<bool>();
		public List<string> Icons = new List<string>();
		private string _textHeader;
		private string _headerLabel;
		private string _tileLabel;
		private string _footerLabel;
		private string _tileIcon;
		private string _secondaryIcon;
		private string _tileStatus;
		private string _tileSubtitle;
		private string _keyOneLabel;
		private string _keyTwoLabel;
		private int _tileLocation;
		private int _dpadConfig;
		private int _selectEnabled;
		private int _backEnabled;
		#endregion

		#region Functions
		public KeypadEndpoint()
			: base()
		{
		}
		#endregion

		#region Properties
		internal string GetTextHeader()
		{
			return _textHeader;
		}

		internal void SetTextHeader(string value)
		{
			_textHeader = value;
		}

		internal string GetHeaderLabel()
		{
			return _headerLabel;
		}

		internal void SetHeaderLabel(string value)
		{
			_headerLabel = value;
		}

		internal string GetTileLabel()
		{
			return _tileLabel;
		}

		internal void SetTileLabel(string value)
		{
			_tileLabel = value;
		}

		internal string GetFooterLabel()
		{
			return _footerLabel;
		}

		internal void SetFooterLabel(string value)
		{
			_footerLabel = value;
		}

		internal string GetTileIcon()
		{
			return _tileIcon;
		}

		internal void SetTileIcon(string value)
		{
			_tileIcon = value;
		}

		internal string GetSecondaryIcon()
		{
			return _secondaryIcon;
		}

		internal void SetSecondaryIcon(string value)
		{
			_secondaryIcon = value;
		}

		internal string GetTileStatus()
		{
			return _tileStatus;
		}

		internal void SetTileStatus(string value)
		{
			_tileStatus = value;
		}

		internal string GetTileSubtitle()
		{
			return _tileSubtitle;
		}

		internal void SetTileSubtitle(string value)
		{
			_tileSubtitle = value;
		}

		internal string GetKeyOneLabel()
		{
			return _keyOneLabel;
		}

		internal void SetKeyOneLabel(string value)
		{
			_keyOneLabel = value;
		}

		internal string GetKeyTwoLabel()
		{
			return _keyTwoLabel;
		}

		internal void SetKeyTwoLabel(string value)
		{
			_keyTwoLabel = value;
		}

		internal int GetTileLocation()
		{
			return _tileLocation;
		}

		internal void SetTileLocationValue(int value)
		{
			_tileLocation = value;
		}

		internal int GetDpadConfig()
		{
			return _dpadConfig;
		}

		internal void SetDpadConfig(int value)
		{
			_dpadConfig = value;
		}

		internal int GetSelectEnabled()
		{
			return _selectEnabled;
		}

		internal void SetSelectEnabled(int value)
		{
			_selectEnabled = value;
		}

		internal int GetBackEnabled()
		{
			return _backEnabled;
		}

		internal void SetBackEnabled(int value)
		{
			_backEnabled = value;
		}
		#endregion

		internal override EndpointType GetEndpointType()
		{
			return EndpointType.Keypad;
		}

		#region S+ for building endpoint
		public void SetLabels(SimplSharpString icon
							, SimplSharpString title)
		{
			SetTileIcon(icon.ToString());
			SetTileSubtitle(title.ToString());

		}

		public void SetTileLocation(UInt16 tileLocale)
		{
			SetTileLocationValue(tileLocale);
		}

		/// <summary>
		/// Configuration before dynamic buttons are registered
		/// </summary>
		/// <param name="dpadConfig">Directional pad configuration</param>
		/// <param name="selectEnabled">0 for hide, 1 if available</param>
		/// <param name="backEnabled">0 for hide, 1 if available</param>
		/// <param name="keyOne">Label of the first key</param>
		/// <param name="keyTwo">Label of the second key</param>
		public void ConfigureMenuAction(UInt16 dpadConfig
										, UInt16 selectEnabled
										, UInt16 backEnabled
										, SimplSharpString keyOne
										, SimplSharpString keyTwo)
		{
			SetDpadConfig(dpadConfig);
			SetSelectEnabled(selectEnabled);
			SetBackEnabled(backEnabled);
			SetKeyOneLabel(keyOne.ToString());
			SetKeyTwoLabel(keyTwo.ToString());
		}


		/// <summary>
		/// Used to configure the button labels, each one needs a unique index assigned starting at 0
		/// </summary>
		/// <param name="index">unique number for button for layout reference</param>
		/// <param name="label">button label</param>
		public void RegisterButton(UInt16 index, SimplSharpString label)
		{
			// Unlike BasicEndpoint, this takes any index. Gaps fill with "Undefined" and empty
			// icons, and the label is always sent.
			RegisterUpdater<string>(ButtonLabels, index, label.ToString(), Icons, string.Empty);
			while (ButtonStates.Count < ButtonLabels.Count) ButtonStates.Add(false);

			midaLio.EndpointRegistry.GetHost().SendIndexedStringValue(InstanceId, UniqueId, (uint)KeypadConstants.ButtonLabels, index, label.ToString());
		}
		#endregion

		#region Helpers

		/// <summary>
		/// Keep the list updated with the labels, and the update list up to date if there are no labels for the index yet.
		/// </summary>
		private void RegisterUpdater<T>(List<string> labels, int index, string label, List<T> datalist, T defaultVal)
		{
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

		#region body functions
		/// <summary>
		/// Update the tile to show an icon
		/// </summary>
		public void UpdateIcon(UInt16 actIndex, SimplSharpString icon)
		{
			if (actIndex < Icons.Count)
			{
				//Update local cache
				Icons[actIndex] = icon.ToString();

				//Update informational device
				midaLio.EndpointRegistry.GetHost().SendIndexedStringValue(InstanceId, UniqueId, (uint)KeypadConstants.ButtonIcons, actIndex, icon.ToString());
			}
		}

		/// <summary>
		/// Update the Button to show popup Visible
		/// </summary>
		public void UpdateKeypadVisState(UInt16 state)
		{
			//State 0 = Closed, 1 = Open
			midaLio.EndpointRegistry.GetHost().SendBinaryState(InstanceId, UniqueId, (uint)KeypadConstants.KeypadVisUpdate, state == 1);
		}

		/// <summary>
		/// Update a button label
		/// </summary>
		public void UpdateButtonLabel(UInt16 actIndex, SimplSharpString label)
		{
			// Only relabels buttons that are already registered; it never grows the list.
			if (actIndex < ButtonLabels.Count)
			{
				//Update local cache
				ButtonLabels[actIndex] = label.ToString();

				//Update informational devices
				midaLio.EndpointRegistry.GetHost().SendIndexedStringValue(InstanceId, UniqueId, (uint)KeypadConstants.ButtonLabels, actIndex, label.ToString());
			}
		}

		/// <summary>
		/// Update the tile and choose to display an icon in the tile
		/// </summary>
		public void UpdateTileIcon(SimplSharpString icon)
		{
			SetTileIcon(icon.ToString());
			//Update all the devices
			midaLio.EndpointRegistry.GetHost().SendStringValue(InstanceId, UniqueId, (uint)KeypadConstants.TileIcon, icon.ToString());
		}

		/// <summary>
		/// Update the tile and choose to display an icon from common icon set
		/// </summary>
		public void UpdateSecIcon(SimplSharpString secIcon)
		{
			SetSecondaryIcon(secIcon.ToString());
			//Update all the devices
			midaLio.EndpointRegistry.GetHost().SendStringValue(InstanceId, UniqueId, (uint)KeypadConstants.TileSecIcon, secIcon.ToString());
		}

		/// <summary>
		/// Update the tile and show status at header bar
		/// </summary>
		public void UpdateTileStatus(SimplSharpString status)
		{
			SetTileStatus(status.ToString());
			//Update all the devices
			midaLio.EndpointRegistry.GetHost().SendStringValue(InstanceId, UniqueId, (uint)KeypadConstants.TileStatus, status.ToString());
		}

		/// <summary>
		/// Update the tile and show header row with text
		/// </summary>
		public void UpdateTextHeader(SimplSharpString msg)
		{
			SetTextHeader(msg.ToString());
			//Update all the devices
			midaLio.EndpointRegistry.GetHost().SendStringValue(InstanceId, UniqueId, (uint)KeypadConstants.TextHeader, msg.ToString());
		}

		/// <summary>
		/// Update the tile and show three rows to display header text
		/// </summary>
		/// <param name="line">Three rows starting at Line 0 for first line</param>
		public void UpdateTextBox(UInt16 line, SimplSharpString msg)
		{
			// Only lines 0–2 exist and map to string indexes 14–16, cached as the header, tile and
			// footer labels that the update snapshot sends. Other line numbers are dropped.
			switch (line)
			{
				default:
					return;
				case 0:
					SetHeaderLabel(msg.ToString());
					midaLio.EndpointRegistry.GetHost().SendStringValue(InstanceId, UniqueId, (uint)KeypadConstants.TextLine1, msg.ToString());
					break;
				case 1:
					SetTileLabel(msg.ToString());
					midaLio.EndpointRegistry.GetHost().SendStringValue(InstanceId, UniqueId, (uint)KeypadConstants.TextLine2, msg.ToString());
					break;
				case 2:
					SetFooterLabel(msg.ToString());
					midaLio.EndpointRegistry.GetHost().SendStringValue(InstanceId, UniqueId, (uint)KeypadConstants.TextLine3, msg.ToString());
					break;
			}
		}

		/// <summary>
		/// Update a button state
		/// </summary>
		public void UpdateState(UInt16 btnIndex, UInt16 state)
		{
			// ButtonStates is filled as buttons are registered, so this check keeps out every index
			// that has not been registered.
			if (btnIndex < ButtonStates.Count)
			{
				ButtonStates[btnIndex] = state == 1;

				midaLio.EndpointRegistry.GetHost().SendIndexedBinaryState(InstanceId, UniqueId, 6, btnIndex, state == 1);
			}
		}

		/// <summary>
		/// When the tile button is pressed or hold changes
		/// </summary>
		public void UpdateBinaryState(uint index, bool state)
		{
			// Each binary event counts as a press, whatever the state.
			IndexedActionButtonPressed(index);
		}

		/// <summary>
		/// Called when a state is updated from the feedback object
		/// </summary>
		public void UpdateIndexedBinaryState(uint cmdIndex, uint stateIndex, bool state)
		{
			// cmdIndex arrives as the first handler argument and stateIndex as the second. The
			// callee's parameter names are in the opposite order.
			IndexedActionButtonPressed(cmdIndex, stateIndex);
		}

		/// <summary>
		/// When the tile button is pressed
		/// </summary>
		private void IndexedActionButtonPressed(uint index)
		{
			var handler = ActionTriggered;
			if (handler != null) handler((ushort)index);
		}

		/// <summary>
		/// When the tile button is pressed
		/// </summary>
		private void IndexedActionButtonPressed(uint index, uint cmdIndex)
		{
			var handler = IndexedActionTriggered;
			if (handler != null) handler((ushort)index, (ushort)cmdIndex);
		}
		#endregion
	}
}
