/*
 * A button component that shows a label and an icon and passes presses to SIMPL+. Label and icon
 * changes are stored and reported through the layout. Linked layout names collected by
 * RegisterLinkedLayout go out in the setup message built by ReportSetup. Any binary update from
 * the host fires ButtonPressed.
 */
using Crestron.SimplSharp;
using System;
using System.Collections.Generic;
using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.Ccd.SimplProtocol.Messages;

namespace Zenvatix.Ccd.SimplHost
{
    public class ActionButtonUiComponent : AUiComponentButton, IUiComponentIcon, IUiComponentLabel, Zenvatix.Ccd.SimplHome.Devices.IBinaryUpdateable, IRegisterInitialSetup
    {
        List<string> _popBtnLinkedLayouts = new List<string>();

        // Register driver support for receiving button commands

        public ActionButtonUiComponent.UpdateStateDelegate ButtonPressed { get; set; }

        /* Crestron Home UI Driver -- Properties/Functions */

        public override UiComponentType UiCpType => UiComponentType.ActionButton;

        public string Icon { get; set; }

        public string Label { get; set; }

        public void RegisterLinkedLayout(SimplSharpString linkedLayout)
        {
            // Names are lowercased on entry, so "Lobby" and "lobby" are both stored as "lobby",
            // and a repeated name is added again.
            _popBtnLinkedLayouts.Add(linkedLayout.ToString().ToLower());
        }

        public UiComponentInfoMessage ReportSetup(UiComponentInfoMessage uinfo)
        {
            // The message gets this component's own list rather than a copy, so later
            // registrations also show in it.
            uinfo.AvailableValues = _popBtnLinkedLayouts;
            return uinfo;
        }

        /// <summary>
        /// Updates the data.
        /// </summary>
        public override void UpdateData()
        {
            // Label and icon are sent first, then the base call sends visibility and enable state.
            if (GetLayout() != null)
            {
                ReportStringState((uint)ModularConstants.Label, Label);
                ReportStringState((uint)ModularConstants.Icon, Icon);
            }

            base.UpdateData();
        }


        public void UpdateIcon(SimplSharpString icon)
        {
            Icon = icon.ToString();

            ReportStringState((uint)ModularConstants.Icon, Icon);
        }

        public void UpdateLabel(SimplSharpString label)
        {
            Label = label.ToString();

            ReportStringState((uint)ModularConstants.Label, Label);
        }

        /// <summary>
        /// Neither index nor state is examined, so every binary update raises ButtonPressed once,
        /// whatever its value.
        /// </summary>
        public void UpdateBinaryState(uint index, bool state)
        {
            var f = ButtonPressed;

            if (f != null)
            {
                f();
            }
        }

        public delegate void UpdateStateDelegate();
    }
}
