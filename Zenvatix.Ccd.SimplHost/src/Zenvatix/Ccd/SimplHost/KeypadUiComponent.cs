/*
 * A keypad UI component that keeps a list of function labels. RegisterKeypad fills the list, and
 * ReportSetup puts it into the setup message. Each binary update is forwarded to the ButtonPressed
 * delegate as a button number.
 */
using System.Collections.Generic;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.Ccd.SimplProtocol.Messages;
using Zenvatix.Ccd.SimplHome;
using Zenvatix.Ccd.SimplHost;
using Zenvatix.Ccd.SimplHost.Orphanages;
using Zenvatix.Ccd.SimplHome.Devices;

namespace Zenvatix.Ccd.SimplHost
{
    public class KeypadUiComponent : AUiComponent, IBinaryUpdateable, IRegisterInitialSetup
    {
        public delegate void UpdateStateDelegate(ushort num);

        public List<string> AvailableValues = new List<string>();

        UpdateStateDelegate UpdateKeypadDelegate;
        public UpdateStateDelegate ButtonPressed
        {
            get { return UpdateKeypadDelegate; }
            set { UpdateKeypadDelegate = value; }
        }

        public override UiComponentType UiCpType
        {
            get { return UiComponentType.Keypad; }
        }

        public KeypadUiComponent()
        {
        }


        public void RegisterKeypad(SimplSharpString func1, SimplSharpString func2)
        {
            // Empty labels are skipped, so ("Arm", "") adds only "Arm", and two empty labels add
            // nothing.
            if (!string.IsNullOrEmpty(func1.ToString()))
                AvailableValues.Add(func1.ToString());
            if (!string.IsNullOrEmpty(func2.ToString()))
                AvailableValues.Add(func2.ToString());
        }

        public UiComponentInfoMessage ReportSetup(UiComponentInfoMessage uinfo)
        {
            // The message receives this same list object rather than a copy, so later
            // RegisterKeypad calls also show up in it.
            uinfo.AvailableValues = AvailableValues;
            return uinfo;
        }

        public override void UpdateData()
        {
            base.UpdateData();
        }


        public void UpdateBinaryState(uint index, bool state)
        {
            // Only the index is passed on and the state is ignored, so a press and a release both
            // fire ButtonPressed; it must be assigned before any update arrives.
            ButtonPressed((ushort)(index));
        }
    }
}
