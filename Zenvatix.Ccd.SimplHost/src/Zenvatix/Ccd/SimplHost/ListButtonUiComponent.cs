/*
 * A list-button UI component that collects entries from registration calls, marking navigation
 * entries with a "nav" prefix, and hands that list over in the setup message. Its label is
 * reported when it is set and again on every UpdateData. An incoming string value is looked up in
 * the list, and its 1-based position is passed to ListButtonValueChanged.
 */
using System;
using System.Collections.Generic;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplProtocol;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.Ccd.SimplProtocol.Messages;
using Zenvatix.Ccd.SimplHome;
using Zenvatix.Ccd.SimplHost;
using Zenvatix.Ccd.SimplHost.Orphanages;
using Zenvatix.Ccd.SimplHome.Devices;

namespace Zenvatix.Ccd.SimplHost
{
    public class ListButtonUiComponent : AUiComponent, IUiComponentLabel, IRegisterInitialSetup, IStringUpdateable
    {
        string ComponentLabel;

        public delegate void UpdateValueDelegate(ushort value);

        public List<string> AvailableValues = new List<string>();

        UpdateValueDelegate UpdateValueDelegateInst;
        public UpdateValueDelegate ListButtonValueChanged
        {
            get { return UpdateValueDelegateInst; }
            set { UpdateValueDelegateInst = value; }
        }

        public override UiComponentType UiCpType
        {
            get { return UiComponentType.List; }
        }

        public ListButtonUiComponent()
        {
        }

        /// <param name="str">string to be added to list</param>
        /// <param name="nav">0 if not a nav button or 1 if is a nav button</param>
        public void AddValueToAvailables(SimplSharpString str, ushort nav)
        {
            bool isNav = nav == 1;
            // Only nav == 1 adds the prefix, so ("Home", 1) is stored as "navHome"; any other
            // value, including 2, stores the plain string.
            string value = isNav ? "nav" + str.ToString() : str.ToString();
            AvailableValues.Add(value);
        }

        public UiComponentInfoMessage ReportSetup(UiComponentInfoMessage uinfo)
        {
            uinfo.AvailableValues = AvailableValues;
            return uinfo;
        }

        public override void UpdateData()
        {
            // The stored label is reported again before the base refresh, so a label set earlier
            // is re-sent; until UpdateLabel runs it is null.
            ReportStringState((uint)ModularConstants.Label, ComponentLabel);
            base.UpdateData();
        }

        /// <summary>
        /// Updates user interface with custom label
        /// </summary>
        /// <param name="label">Label to be sent to Toolbox</param>
        public void UpdateLabel(SimplSharpString label)
        {
            ComponentLabel = label.ToString();
            ReportStringState((uint)ModularConstants.Label, ComponentLabel);
        }

        /// <summary>
        /// The command index is not used; only the string value picks the entry.
        /// </summary>
        public void UpdateStringValue(uint index, string value)
        {
            // IndexOf gives -1 for a miss, so adding 1 yields 0 for "not found" and a 1-based
            // position otherwise. With ["A", "navB"], the value "navB" gives 2, while "B" gives 0
            // and is ignored. If the list holds a duplicate, the first match wins.
            int localIndex = AvailableValues.IndexOf(value) + 1;
            if (localIndex == 0) return;

            // The delegate is copied to a local so the null check and the call see the same
            // delegate.
            var d = ListButtonValueChanged;
            if (d != null)
                d((ushort)localIndex);
        }
    }
}
