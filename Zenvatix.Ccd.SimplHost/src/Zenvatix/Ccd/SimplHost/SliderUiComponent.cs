/*
 * Represents a slider control with a label and a value. The outbound calls UpdateValue and
 * UpdateLabel store the new value or label and report it right away. UpdateData reports both again
 * before the base class runs. An inbound UpdateIntegerValue stores the value and hands it to the
 * SliderValueChanged callback without reporting it back. RegisterSetup records the range and step
 * that ReportSetup later writes into an info message.
 */
using System;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.Ccd.SimplProtocol.Messages;
using Zenvatix.Ccd.SimplHome.Devices;

namespace Zenvatix.Ccd.SimplHost
{
    public class SliderUiComponent : AUiComponent, IIntegerUpdateable, IUiComponentLabel, IUiComponentValue, IRegisterInitialSetup
    {
        public SliderUiComponent()
            : base()
        {

        }
        string _label;
        uint _sliderValue;
        /// <summary>
        /// Until RegisterSetup runs, the minimum, maximum and step all stay at the int default of
        /// 0, and ReportSetup passes those zeros on.
        /// </summary>
        int _valueMax;
        int _valueMin;
        int _valueStep;

        public delegate void UpdateValueDelegate(ushort value);
        UpdateValueDelegate _sliderValueChanged;
        public UpdateValueDelegate SliderValueChanged { get { return _sliderValueChanged; } set { _sliderValueChanged = value; } }

        public override UiComponentType UiCpType
        {
            get { return UiComponentType.Slider; }
        }

        /// <summary>
        /// The ushort arguments are widened to int and stored as given, with no ordering or range
        /// checks between them.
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

        /// <summary>
        /// The value and label are reported before base.UpdateData runs. This sends the current
        /// slider state even when it has not changed since the last report.
        /// </summary>
        public override void UpdateData()
        {
            ReportIntegerState((uint)ModularConstants.Value, _sliderValue);
            ReportStringState((uint)ModularConstants.Label, _label);
            base.UpdateData();
        }

        public void UpdateLabel(SimplSharpString label)
        {
            _label = label.ToString();
            ReportStringState((uint)ModularConstants.Label, _label);
        }

        public void UpdateValue(ushort value)
        {
            this._sliderValue = value;
            ReportIntegerState((uint)ModularConstants.Value, _sliderValue);
        }

        /// <summary>
        /// The index is not read, so any integer update sets the slider. The ushort cast keeps the
        /// low 16 bits, so 70000 reaches the callback as 4464, while _sliderValue keeps 70000.
        /// </summary>
        public void UpdateIntegerValue(uint index, uint value)
        {
            this._sliderValue = value;

            if (this.SliderValueChanged != null)
            {
                this.SliderValueChanged((ushort)value);
            }
        }
    }
}
