/*
 * Keeps the state of a raise/lower widget: a value range and step, a label, a number format and a
 * current value. Values move in two directions. UpdateValue comes from the program side and caches
 * and reports the value. UpdateIntegerValue comes from the UI side, caches the value and raises
 * ValueChanged without reporting it back. UpdateData sends the value, label and format again.
 */
using System;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.Ccd.SimplProtocol.Messages;

namespace Zenvatix.Ccd.SimplHost
{
    public class RaiseLowerUiComponent : AUiComponent, IIntegerUpdateable, IUiComponentLabel, IUiComponentValue, IRegisterInitialSetup
    {
        public override UiComponentType UiCpType
        {
            get { return UiComponentType.RaiseLower; }
        }

        public delegate void UpdateValueDelegate(ushort value);

        /// <summary>
        /// Subscribers receive the value cut to 16 bits, whatever width the incoming uint had.
        /// </summary>
        private UpdateValueDelegate _valueChanged;

        public UpdateValueDelegate ValueChanged
        {
            get { return _valueChanged; }
            set { _valueChanged = value; }
        }

        private string _label;
        private string _numberPattern;
        private uint _valueCurrent;
        private int _valueMin;
        private int _valueMax;
        private int _valueStep;

        public RaiseLowerUiComponent() { }


        /// <summary>
        /// The range and step are stored only for ReportSetup and zero until this runs.
        /// </summary>
        public void RegisterSetup(ushort valMin, ushort valMax, ushort valStep)
        {
            _valueMin = Convert.ToInt32(valMin);
            _valueMax = Convert.ToInt32(valMax);
            _valueStep = Convert.ToInt32(valStep);
        }

        public UiComponentInfoMessage ReportSetup(UiComponentInfoMessage uinfo)
        {
            uinfo.ValueMin = _valueMin;
            uinfo.ValueMax = _valueMax;
            uinfo.ValueStep = _valueStep;
            return uinfo;
        }

        public override void UpdateData()
        {
            // Unset label and format go out as null.
            ReportIntegerState((uint)ModularConstants.Value, _valueCurrent);
            ReportStringState((uint)ModularConstants.Label, _label);
            ReportStringState((uint)ModularConstants.Format, _numberPattern);
            base.UpdateData();
        }

        public void UpdateLabel(SimplSharpString label)
        {
            _label = label.ToString();
            ReportStringState((uint)ModularConstants.Label, _label);
        }

        public void UpdateFormat(SimplSharpString format)
        {
            _numberPattern = format.ToString();
            ReportStringState((uint)ModularConstants.Format, _numberPattern);
        }

        public void UpdateValue(ushort value)
        {
            _valueCurrent = value;
            ReportIntegerState((uint)ModularConstants.Value, _valueCurrent);
        }

        public void UpdateIntegerValue(uint index, uint value)
        {
            // The full uint is cached, but the callback gets it cast to ushort, so 70000 arrives
            // as 4464. The index argument plays no part.
            _valueCurrent = value;
            // Copying the delegate first means the null check and the call use the same reference.
            var cb = ValueChanged;
            if (cb != null)
                cb((ushort)value);
        }

    }


}
