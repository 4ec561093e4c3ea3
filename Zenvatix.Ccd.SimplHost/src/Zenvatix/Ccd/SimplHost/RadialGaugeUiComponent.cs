/*
 * Keeps the state of a radial gauge widget and reports it through the base component. The state
 * covers a value range and step, two flags for the extra labels, a current value, a main label,
 * three line labels and a colour reference. RegisterSetup stores the range and flags, and
 * ReportSetup copies them into a UiComponentInfoMessage. Each Update method caches its value and
 * reports it at once under its ModularConstants key. UpdateData sends every cached value again, so
 * a client that connects later gets the full picture.
 */
using System;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.Ccd.SimplProtocol.Messages;

namespace Zenvatix.Ccd.SimplHost
{
    public class RadialGaugeUiComponent : AUiComponent, IUiComponentLabel, IUiComponentValue, IRegisterInitialSetup
    {
        public override UiComponentType UiCpType
        {
            get { return UiComponentType.RadialGauge; }
        }

        /// <summary>
        /// Range and step arrive as ushort and are widened to int, so 0 to 65535 fits unchanged and
        /// stays zero until RegisterSetup runs.
        /// </summary>
        private int _valueMax;
        private int _valueMin;
        private int _valueStep;
        private bool _labelTwoInUse;
        private bool _labelThreeInUse;
        private string _labelOne;
        private string _labelTwo;
        private string _labelThree;
        private uint _colourRef;
        private string _label;
        private uint _valueCurrent;

        public RadialGaugeUiComponent()
        {

        }

        public void RegisterSetup(ushort valMin, ushort valMax, ushort valStep, ushort labelTwoInUse, ushort labelThreeInUse)
        {
            _valueMin = valMin;
            _valueMax = valMax;
            _valueStep = valStep;
            // Only exactly 1 counts as in use: 1 gives true, while 0 or 2 give false.
            _labelTwoInUse = labelTwoInUse == 1;
            _labelThreeInUse = labelThreeInUse == 1;
        }

        public UiComponentInfoMessage ReportSetup(UiComponentInfoMessage uinfo)
        {
            uinfo.ValueMin = _valueMin;
            uinfo.ValueMax = _valueMax;
            uinfo.ValueStep = _valueStep;
            // The label-two flag travels as EnableFeatureOne and the label-three flag as
            // EnableFeatureTwo.
            uinfo.EnableFeatureOne = _labelTwoInUse;
            uinfo.EnableFeatureTwo = _labelThreeInUse;
            return uinfo;
        }

        /// <summary>
        /// Called by clients whom want to update this widget after it has been first created.
        /// </summary>
        public override void UpdateData()
        {
            // Fields that were never set go out as their defaults, null for the strings and 0 for
            // the value and colour.
            ReportIntegerState((uint)ModularConstants.Value, _valueCurrent);
            ReportStringState((uint)ModularConstants.Label, _label);
            ReportStringState((uint)ModularConstants.Line1Label, _labelOne);
            ReportStringState((uint)ModularConstants.Line2Label, _labelTwo);
            ReportStringState((uint)ModularConstants.Line3Label, _labelThree);
            ReportIntegerState((uint)ModularConstants.Colour, _colourRef);
            // The base update runs after this component's own values have been reported.
            base.UpdateData();
        }

        public void UpdateLabel(SimplSharpString label)
        {
            _label = label.ToString();
            ReportStringState((uint)ModularConstants.Label, _label);
        }

        public void UpdateLabelOne(SimplSharpString label)
        {
            _labelOne = label.ToString();
            ReportStringState((uint)ModularConstants.Line1Label, _labelOne);
        }

        public void UpdateLabelTwo(SimplSharpString label)
        {
            _labelTwo = label.ToString();
           ReportStringState((uint)ModularConstants.Line2Label, _labelTwo);
        }

        public void UpdateLabelThree(SimplSharpString label)
        {
            _labelThree = label.ToString();
            ReportStringState((uint)ModularConstants.Line3Label, _labelThree);
        }

        public void UpdateColour(ushort num)
        {
            // The ushort is widened to int before the UiColours check; an undefined number is
            // dropped silently, so the previous colour stays and nothing is reported.
            var iValue = Convert.ToInt32(num);
            if (Enum.IsDefined(typeof(UiColours), iValue))
            {
                _colourRef = num;
                ReportIntegerState((uint)ModularConstants.Colour, _colourRef);
            }
        }

        public void UpdateValue(ushort value)
        {
            // The ushort is widened to the uint field, so 500 is stored and reported as 500.
            _valueCurrent = value;
            ReportIntegerState((uint)ModularConstants.Value, _valueCurrent);
        }

    }

}
