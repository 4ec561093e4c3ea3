/*
 * Drives a segmented slider UI component that holds a label, a current value and a list of segment
 * labels, and reports them through the base class's report methods. RegisterSetup supplies the
 * segment labels, and ReportSetup places them in the setup message. UpdateData resends the value
 * and the label before the base class's own data. Values set locally go out through UpdateValue,
 * while values coming in through UpdateIntegerValue are handed to the SliderValueChanged delegate.
 */
using System.Collections.Generic;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplProtocol;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.Ccd.SimplProtocol.Messages;
using Zenvatix.Ccd.SimplHome.Devices;


namespace Zenvatix.Ccd.SimplHost
{
    public class
    
SegmentedSliderUiComponent: AUiComponent, IIntegerUpdateable, IUiComponentLabel, IUiComponentValue, IRegisterInitialSetup
    {
        public override UiComponentType UiCpType { get { return UiComponentType.SegmentedSlider; } }
        public SegmentedSliderUiComponent()
        {
        }

        private string labelText;
        private uint currentValue;


        private UpdateValueDelegate m_SliderValueChanged;
        public UpdateValueDelegate SliderValueChanged
        {
        get { return m_SliderValueChanged; }
        set { m_SliderValueChanged = value; }
        }

       private List<string> SliderValues = new List<string>();
       /// <summary>
       /// All five labels are appended on each call, so calling it twice leaves ten entries.
       /// </summary>
       public void RegisterSetup(SimplSharpString valueOne, SimplSharpString valueTwo, SimplSharpString valueThree, SimplSharpString valueFour, SimplSharpString valueFive)
       {
           SliderValues.Add(valueOne.ToString());
           SliderValues.Add(valueTwo.ToString());
           SliderValues.Add(valueThree.ToString());
           SliderValues.Add(valueFour.ToString());
           SliderValues.Add(valueFive.ToString());
       }
       public UiComponentInfoMessage ReportSetup(UiComponentInfoMessage uinfo)
       {
           // The message receives the list itself, so later RegisterSetup calls also change what
           // the message holds.
           uinfo.AvailableValues = SliderValues;
           return uinfo;
       }
 


        public override void UpdateData()
        {
            // label text and indexed integer value for selected button
            this.ReportIntegerState((uint)ModularConstants.Value, currentValue);
            this.ReportStringState((uint)ModularConstants.Label, labelText);
            base.UpdateData();
        }

 
        public void UpdateLabel(SimplSharpString label)
        {
                labelText = label.ToString();
                // Send info.
                this.ReportStringState((uint)ModularConstants.Label, labelText);

        }

        public void	UpdateValue(ushort  value)
        {
            currentValue = value;
            this.ReportIntegerState((uint)ModularConstants.Value, currentValue);
        }

        public void UpdateIntegerValue(uint index, uint value)
        {
            // The index is ignored and the value is not reported back. The value is stored so
            // UpdateData resends it, and it reaches the delegate cut to 16 bits.
            currentValue = value;
            UpdateValueDelegate handler = SliderValueChanged;
            if (null != handler) handler((ushort)value);


        }


        public delegate void UpdateValueDelegate(ushort value);
    }
}
