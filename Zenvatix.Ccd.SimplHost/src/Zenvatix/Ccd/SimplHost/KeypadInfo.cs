/*
 * Gathers keypad setup values from registration calls (LED labels and colours, function buttons,
 * left and right extra keys, ten alpha keys, arrow key layout) and exposes them through read-only
 * properties. RegisterKeypad registers the module under a security id and hands it to the
 * orphanage holder. Key presses travel out through the KeypadStateChanged delegate, while text and
 * LED updates go to the keypad set by ConnectParent. UpdateKeypadText and UpdateLedStates use that
 * keypad, so ConnectParent must be called before either of them.
 */
using System.Collections.Generic;
using System.Linq;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.Ccd.SimplProtocol.Messages;
using Zenvatix.Ccd.SimplHome;
using Zenvatix.Ccd.SimplHost.Orphanages;
using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.Ccd.SimplHost;
using midaLio;

namespace Zenvatix.Ccd.SimplHost
{
	public class KeypadInfo : ASecurityModule
	{
        private IKeypadCommand _parentKeypad;
        /// <summary>
        /// Label and colour lists grow together, one entry each per RegisterLedSetup call, so index
        /// i in one lines up with index i in the other.
        /// </summary>
        List<string> _ledLabels = new List<string>();
        /// <summary>
        /// Likewise, button labels and icons are appended in pairs by RegisterFunctionButtons.
        /// </summary>
        List<string> _bttnLabels = new List<string>();
        List<int> _ledColours = new List<int>();
        List<int> _bttnIcons = new List<int>();
        /// <summary>
        /// Exactly ten slots, all empty at first; RegisterAlphaKeys overwrites one slot per call.
        /// </summary>
        string[] _alphaKeys = new string[10] { "", "", "", "", "", "", "", "", "", "" };
        private string LeftLabel;
        private string RightLabel;
        private UpdateKeyDelegate UpdateKeypressDelegate;
        SecurityArrowKeys _arrowKeys;

        /// <summary>
        /// Represents <c>KeypadStateChanged</c> method
        /// </summary>
        /// <param name="idx">Button index that triggered event</param>
        /// <param name="value">Button state</param>
		public delegate void UpdateKeyDelegate(ushort idx, ushort value, ushort cmdIdx);

		public KeypadInfo()
		{}

        /// <summary>
        /// Gets or sets the button state delegate for this <c>KeypadInfo</c> class
        /// </summary>
        /// <value>Will delegate the button state to the <c>KeypadStateChanged</c> method</value>
        public UpdateKeyDelegate KeypadStateChanged
        {
            get { return UpdateKeypressDelegate; }
            set { UpdateKeypressDelegate = value; }
        }

        public List<string> LedLabels { get { return _ledLabels; } }
        public List<string> BttnLabels { get { return _bttnLabels; } }
        public List<int> LedColours { get { return _ledColours; } }
        public List<int> BttnIcons { get { return _bttnIcons; } }

        /// <summary>
        /// ToList builds a new list on each read, so changes to the returned list never reach the
        /// array.
        /// </summary>
        public List<string> AlphaKeys { get { return _alphaKeys.ToList(); } }
        public string LeftExtraKeypadLabel { get { return LeftLabel; } }
        public string RightExtraKeypadLabel { get { return RightLabel; } }

        public SecurityArrowKeys ArrowKeySetup { get { return _arrowKeys; } }

        /// <summary>
        /// registers keypads and registers itself with the host for updates
        /// </summary>
		public void RegisterKeypad(ushort secId)
		{
            RegisterSecurityModule(secId);

            OrphanageHolder.Instance.Register(this);
		}

		public void ConnectParent(IKeypadCommand kpCmd)
		{
            _parentKeypad = kpCmd;
		}

        #region Set Methods
        public void RegisterArrowKeySetup(ushort arrowKeySetup)
        {
            _arrowKeys = (SecurityArrowKeys)arrowKeySetup;
        }

        public void RegisterLedSetup(SimplSharpString ledLabel, ushort ledColour)
        {
            _ledLabels.Add(ledLabel.ToString());
            _ledColours.Add(ledColour);
        }

        public void RegisterFunctionButtons(SimplSharpString bttnLabel, ushort bttnIcon)
        {
            _bttnLabels.Add(bttnLabel.ToString());
            _bttnIcons.Add(bttnIcon);
        }

        public void RegisterLeftExtraKey(SimplSharpString leftExtraKeyLabel)
        {
            LeftLabel = leftExtraKeyLabel.ToString();
        }

        public void RegisterRightExtraKey(SimplSharpString rightExtraKeyLabel)
        {
            RightLabel = rightExtraKeyLabel.ToString();
        }

        public void RegisterAlphaKeys(ushort idx, SimplSharpString alphaKeyinput)
        {
            string val = alphaKeyinput.ToString();
            // The index wraps modulo 10, so idx 12 writes slot 2 and idx 10 writes slot 0,
            // replacing whatever was there.
            int index = idx % 10;
            // A null or empty input is stored as an empty string.
            _alphaKeys[index] = string.IsNullOrEmpty(val) ? string.Empty : val;
        }
        #endregion

        #region UI Methods
        public void UpdateKeypress(uint index, bool state, uint cmdIndex)
        {
            // The delegate is copied to a local so the null check and the call use the same
            // reference.
            UpdateKeyDelegate d = KeypadStateChanged;
            // The state is sent as 1 or 0, and both indexes are cut to 16 bits, so an index of
            // 65537 arrives as 1.
            if (d != null) d((ushort)index, (ushort)(state ? 1 : 0), (ushort)cmdIndex);
        }

        /// <summary>
        /// Updates LED text to Keypad device
        /// </summary>
        /// <param name="text">Text to be updated</param>
        public void UpdateKeypadText(SimplSharpString text)
        {
            _parentKeypad.UpdateKeypadText(text.ToString());
        }

        /// <summary>
        /// Updates LED light states to Keypad device
        /// </summary>
        /// <param name="index">LED index</param>
        /// <param name="value">LED state</param>
        public void UpdateLedStates(ushort index, ushort value)
        {
            _parentKeypad.UpdateLedStates(index, value);
        }
        #endregion
	}
}
