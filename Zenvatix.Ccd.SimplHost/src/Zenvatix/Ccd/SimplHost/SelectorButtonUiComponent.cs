/*
 * Drives a selector button UI component whose choice is a 1-based number into a list of available
 * strings. AddValueToAvailables builds that list, and ReportSetup places it in the setup message.
 * UpdateString turns a number into the chosen string and reports the number, and UpdateData
 * resends the string, the label and the number. Numbers coming in through UpdateIntegerValue are
 * applied locally first and then handed to the SelectorButtonValueChanged delegate.
 */
using System.Collections.Generic;
using System;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplProtocol;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.Ccd.SimplProtocol.Messages;
using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.Ccd.SimplHost.Orphanages;


namespace Zenvatix.Ccd.SimplHost
{
    public class

    SelectorButtonUiComponent : AUiComponentButton, IIntegerUpdateable, IUiComponentLabel, IUiComponentString, IRegisterInitialSetup
    {
        public override UiComponentType UiCpType { get { return UiComponentType.Selector; } }
        public SelectorButtonUiComponent()
        {
        }

        private string labelText;
        private string currentString;
        private uint currentStringIndex;
        public List<string> AvailableValues = new List<string>();

        private UpdateValueDelegate m_SelectorButtonValueChanged;
        public UpdateValueDelegate SelectorButtonValueChanged
        {
        get { return m_SelectorButtonValueChanged; }
        set { m_SelectorButtonValueChanged = value; }
        }
        public UiComponentInfoMessage ReportSetup(UiComponentInfoMessage uinfo)
        {
            uinfo.AvailableValues = AvailableValues;
            return uinfo;
        }

        public void AddValueToAvailables(SimplSharpString str)
        {
            // Empty strings are skipped, so they never take a position in the numbering of
            // choices.
            if (!string.IsNullOrEmpty(str.ToString()))
            {
                AvailableValues.Add(str.ToString());
            }
        }

        public override void UpdateData()
        {
            // label text and indexed integer value for selected button
            this.ReportStringState((uint)ModularConstants.StringValue, currentString);
            this.ReportStringState((uint)ModularConstants.Label, labelText);
            this.ReportIntegerState((uint)ModularConstants.Value, currentStringIndex);
            base.UpdateData();
        }

 
        public void UpdateLabel(SimplSharpString label)
        {
                labelText = label.ToString();
                // Send info.
                this.ReportStringState((uint)ModularConstants.Label, labelText);

        }


        public void UpdateString(ushort value)
        {
            currentStringIndex = value;
            // Accepts 0 up to Count. For example, with three values, 4 returns here without
            // changing the stored string and without reporting, although currentStringIndex
            // already holds 4.
            if (AvailableValues.Count < value)
            {
                return;
            }
            // Choices are numbered from 1, so 2 stores the second entry of AvailableValues; 0
            // stores an empty string.
            currentString = value == 0 ? string.Empty : AvailableValues[value - 1];
            this.ReportIntegerState((uint)ModularConstants.Value, value);
        }

        public void UpdateIntegerValue(uint index, uint value)
        {
            // The delegate is called even when UpdateString rejected the number as out of range,
            // and the index argument is ignored.
            UpdateString((ushort)value);
            UpdateValueDelegate handler = SelectorButtonValueChanged;
            if (null != handler) handler((ushort)value);


        }


        public delegate void UpdateValueDelegate(ushort value);
    }
}
