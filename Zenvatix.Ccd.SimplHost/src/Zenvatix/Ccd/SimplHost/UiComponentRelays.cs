using Crestron.SimplSharp;
using System.Collections.Generic;
using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.Ccd.SimplProtocol.Messages;
using System;

namespace Zenvatix.Ccd.SimplHost
{
    /// <summary>
    /// The on screen BUTTON component with Status
    /// </summary>
    public class StatusButtonUiComponent : AUiComponent, IUiComponentLabel, IBinaryUpdateable
    {
        /// <summary>
        /// Delegate views component when a BUTTON is pressed
        /// </summary>
        public delegate void UpdateStateDelegate();

        /// <summary>
        /// Delegate views component when a BUTTON is pressed
        /// </summary>
        public UpdateStateDelegate ButtonPressed { get; set; }

		private string currentImage;
		private string currentText;
		private string currentStatus;
		private string currentButtonText;

        #region AUiComponent

        /// <summary>
        /// Implementation of AUiComponent.UiCpType
        /// </summary>
        public override UiComponentType UiCpType
        {
            get { return UiComponentType.StatusButton; }
        }

        /// <summary>
        /// Implementation of AUiComponent.UpdateData()
        /// </summary>
        public override void UpdateData()
        {
            // The string indices here are shared with the panel layout: 5 icon, 4 label, 7 status,
            // 28 button text. The Update methods below use the same indices, so both must change
            // together.
            ReportStringState((uint)ModularConstants.Icon,
                this.currentImage);

            ReportStringState((uint)ModularConstants.Label,
                this.currentText);
            
            ReportStringState((uint)ModularConstants.Status,
                this.currentStatus);

            ReportStringState((uint)ModularConstants.ButtonLabel,
                this.currentButtonText);

            // Base refresh runs after this component's own states are sent.
            base.UpdateData();
        }

        #endregion

        /// <summary>
        /// Programatically update icon
        /// </summary>
        /// <param name="icon">Icon to update with</param>
        public void UpdateStatusIcon(SimplSharpString icon)
        {
            this.currentImage = icon.ToString();
            ReportStringState((uint)ModularConstants.Icon,
                this.currentImage);
        }

        /// <summary>
        /// Progrtamaticaly update label
        /// </summary>
        /// <param name="label">Label to update with</param>
        public void UpdateLabel(SimplSharpString label)
        {
            this.currentText = label.ToString();
            ReportStringState((uint)ModularConstants.Label,
                this.currentText);
        }

        /// <summary>
        /// Progrtamaticaly update status
        /// </summary>
        /// <param name="status">Status to update with</param>
        public void UpdateStatus(SimplSharpString status)
        {
            this.currentStatus = status.ToString();
            ReportStringState((uint)ModularConstants.Status,
                this.currentStatus);
        }

        /// <summary>
        /// Progrtamaticaly update BUTTON's label
        /// </summary>
        /// <param name="btnLabel">Label to update with</param>
        public void UpdateButtonLabel(SimplSharpString btnLabel)
        {
            this.currentButtonText = btnLabel.ToString();
            ReportStringState((uint)ModularConstants.ButtonLabel,
                this.currentButtonText);
        }

        /// <summary>
        /// Delegate receives state change from ComponentController instance
        /// </summary>
        /// <param name="index">0 = index of s#+ object: IBinaryUpdateable</param>
        /// <param name="state">New-State of BUTTON Object</param>
        public void UpdateBinaryState(uint index, bool state)
        {
            // A binary change to true from the panel fires the press handler, whatever the index.
            // The release does not fire it, and no state is cached here.
            if (state)
            {
                SendButtonPressed();
            }
        }

        private void SendButtonPressed()
        {
            // The delegate is copied to a local first so a concurrent reassignment to null between
            // the check and the call cannot cause a null invocation.
            UpdateStateDelegate handler = ButtonPressed;
            if (handler != null)
            {
                handler();
            }
        }
    }

    /// <summary>
    /// Status Navigation Button to other pages with status system influence
    /// </summary>
    public class StatusNavUiComponent : AUiComponentButton, IUiComponentIcon, IUiComponentLabel, IRegisterInitialSetup
    {
        private string currentImage;

        private string currentText;

        private string currentStatus;
		
		private readonly List<string> _linkedLayouts = new List<string>();

        public override UiComponentType UiCpType
        {
            get { return UiComponentType.StatusNav; }
        }

        public string Icon
        {
            get { return currentImage; }
            set { currentImage = value; }
        }

        public string Label
        {
            get { return currentText; }
            set { currentText = value; }
        }

        public string Status
        {
            get { return currentStatus; }
            set { currentStatus = value; }
        }

        /// <summary>
        /// Implementation of IRegisterInitialSetup.RegisterLinkedLayout(SimplSharpString linkedLayout)
        /// </summary>
        public void RegisterLinkedLayout(SimplSharpString linkedLayout)
        {
            // Layout names are lowercased on registration, so "Kitchen" and "kitchen" become the
            // same entry. Duplicates are kept, not removed.
            _linkedLayouts.Add(linkedLayout.ToString().ToLower());
        }

        /// <summary>
        /// Implementation of IRegisterInitialSetup.ReportSetup()
        /// </summary>
        public UiComponentInfoMessage ReportSetup(UiComponentInfoMessage uinfo)
        {
            // The message gets this component's list itself, not a copy, so later registrations
            // also show up in the reported setup.
            uinfo.AvailableValues = _linkedLayouts;
            return uinfo;
        }

        public override void UpdateData()
        {
            // Label, icon and status are sent only once a layout is attached.
            if (this.GetLayout() != null)
            {
                ReportStringState((uint)ModularConstants.Label,
                    this.Label);

                ReportStringState((uint)ModularConstants.Icon,
                    this.Icon);

                ReportStringState(8,
                    this.Status);
            }

            base.UpdateData();
        }

        public void UpdateIcon(SimplSharpString icon)
        {
            this.Icon = icon.ToString();
            ReportStringState((uint)ModularConstants.Icon,
                 this.Icon);
        }

        public void UpdateLabel(SimplSharpString label)
        {
            this.Label = label.ToString();
            ReportStringState((uint)ModularConstants.Label,
                 this.Label);
        }

        public void UpdateStatus(SimplSharpString status)
        {
            this.Status = status.ToString();
            // Status goes out on string index 8 here, while the status button uses index 7 for its
            // status.
            ReportStringState(8,
                 this.Status);
        }
    }

    public class SubheaderUiComponent : AUiComponent, IUiComponentLabel
    {
        private string currentText;

        /// <summary>
        /// Implementation of AUiComponent.UiCpType
        /// </summary>
        public override UiComponentType UiCpType
        {
            get { return UiComponentType.Subheader; }
        }

        public override void UpdateData()
        {
            // Visibility is reported before the label. The base UpdateData is not called, so
            // anything it reports is not sent for this component.
            ReportBinaryState((uint)ModularConstants.VisibilityState,
                this.CurrentVisState);
            ReportStringState((uint)ModularConstants.Label,
                this.currentText);
        }

        public void UpdateLabel(SimplSharpString label)
        {
            this.currentText = label.ToString();
            ReportStringState((uint)ModularConstants.Label,
                this.currentText);
        }
    }

    public class TextDisplayUiComponent : AUiComponent, IUiComponentLabel
    {
        private string currentText;

		private string currentLine1Text;

		private string currentLine2Text;

		private string currentLine3Text;

        #region AUiComponent

        /// <summary>
        /// Implementation of AUiComponent.UiCpType
        /// </summary>
        public override UiComponentType UiCpType
        {
            get { return UiComponentType.TextDisplay; }
        }

        /// <summary>
        /// Implementation of AUiComponent.UpdateData()
        /// </summary>
        public override void UpdateData()
        {
            // Indices 25, 26 and 27 hold the three lines in order and must match the UpdateLine
            // methods.
            ReportStringState((uint)ModularConstants.Label,
                this.currentText);

            ReportStringState((uint)ModularConstants.Line1Label,
                this.currentLine1Text);

            ReportStringState((uint)ModularConstants.Line2Label,
                this.currentLine2Text);

			ReportStringState((uint)ModularConstants.Line3Label,
                this.currentLine3Text);

            base.UpdateData();
        }

        #endregion

        /// <summary>
        /// Progrtamaticaly update label
        /// </summary>
        /// <param name="label">Label to update with</param>
        public void UpdateLabel(SimplSharpString label)
        {
            this.currentText = label.ToString();
            ReportStringState((uint)ModularConstants.Label,
                this.currentText);
        }

        /// <summary>
        /// Progrtamaticaly update line one txt
        /// </summary>
        /// <param name="label">Label to update line one with</param>
        public void UpdateLineOne(SimplSharpString label)
        {
            this.currentLine1Text = label.ToString();
            ReportStringState((uint)ModularConstants.Line1Label,
                this.currentLine1Text);
        }

        /// <summary>
        /// Progrtamaticaly update line two txt
        /// </summary>
        /// <param name="label">Label to update line two with</param>
        public void UpdateLineTwo(SimplSharpString label)
        {
            this.currentLine2Text = label.ToString();
            ReportStringState((uint)ModularConstants.Line2Label,
                this.currentLine2Text);
        }

		/// <summary>
		/// Progrtamaticaly update line three txt
		/// </summary>
		/// <param name="label">Label to update line three with</param>
		public void UpdateLineThree(SimplSharpString label)
		{
			this.currentLine3Text = label.ToString();
			ReportStringState((uint)ModularConstants.Line3Label,
			               this.currentLine3Text);
		}
    }

    /// <summary>
    /// The on screen text entry component
    /// </summary>
    public class TextEntryUiComponent : AUiComponent, IUiComponentLabel, IStringUpdateable, IRegisterInitialSetup
    {
        /// <summary>
        /// Delegate alerts text entry component of changes
        /// </summary>
        public delegate void UpdateDelegate(SimplSharpString input);

        /// <summary>
        /// Delegate alerts text entry component of changes
        /// </summary>
        public UpdateDelegate UpdateTriggered { get; set; }

        private string currentText;

        private string currentErrorText;

        private bool _obscureInput;

        private bool _numericInputOnly;

        #region AUiComponent

        /// <summary>
        /// Implementation of AUiComponent.UiCpType
        /// </summary>
        public override UiComponentType UiCpType
        {
            get { return UiComponentType.TextEntry; }
        }

        #endregion

        #region IRegisterInitialSetup

        public void RegisterSetup(ushort obscureInput, ushort numericInputOnly)
        {
            // Only a value of exactly 1 enables the option; 0 or any other value leaves it off.
            _obscureInput = (obscureInput == 1);
            _numericInputOnly = (numericInputOnly == 1);
        }

        public UiComponentInfoMessage ReportSetup(UiComponentInfoMessage uinfo)
        {
            // The setup message has generic feature flags: feature one carries obscured input and
            // feature two numeric-only input for this component.
            uinfo.EnableFeatureOne = _obscureInput;
            uinfo.EnableFeatureTwo = _numericInputOnly;
            return uinfo;
        }

        #endregion

        public override void UpdateData()
        {
            ReportStringState((uint)ModularConstants.Label,
                this.currentText);

            ReportStringState((uint)ModularConstants.ErrorText,
                this.currentErrorText);

            base.UpdateData();
        }

        /// <summary>
        /// Progrtamaticaly update label
        /// </summary>
        /// <param name="label">Label to update with</param>
        public void UpdateLabel(SimplSharpString label)
        {
            this.currentText = label.ToString();
            ReportStringState((uint)ModularConstants.Label,
                this.currentText);
        }

        public void UpdateErrorText(SimplSharpString text)
        {
            this.currentErrorText = text.ToString();

            ReportStringState((uint)ModularConstants.ErrorText,
                this.currentErrorText);
        }

        /// <summary>
        /// Implementation of IStringUpdateable.UpdateStringValue(uint index, string value);
        /// </summary>
        public void UpdateStringValue(uint index, string value)
        {
            // Copied to a local so the null check and the call see the same delegate. The index is
            // ignored: any string input from the panel is passed on as entry text.
            UpdateDelegate handler = UpdateTriggered;
            if (handler != null)
            {
                handler(new SimplSharpString(value));
            }
        }
    }

    /// <summary>
    /// The on screen temperature controller component
    /// </summary>
    public class ThermostatUiComponent : AUiComponent, IIntegerUpdateable, IRegisterInitialSetup
    {
        /// <summary>
        /// Delegate broadcasts update to heat setpoint change
        /// </summary>
        public delegate void UpdateValueDelegate(ushort value);

        private uint _currentMode;

        private string currentTitle;

        private string currentTempLabel;

        private string _currentTempUnits;

        private string currentTopLeftIcon;

        private string currentModeIcon;

        private uint currentCompositeTempVal;

        private uint currentheatSetpoint;

        private uint currentcoolSetpoint;

        private uint currentautoSetpoint;

        private int _maxValue;

        private int _minValue;

        private int _stepVal;

        /// <summary>
        /// Changes reported from touchpanel through ComponentController to library object
        /// </summary>
        public UpdateValueDelegate HeatPointChanged { get; set; }

        /// <summary>
        /// Cange in user input from touchpanel through ComponentController to library object
        /// </summary>
        public UpdateValueDelegate CoolPointChanged { get; set; }

        /// <summary>
        /// Change in user input from touchpanel through ComponentController to library object
        /// </summary>
        public UpdateValueDelegate AutoPointChanged { get; set; }

        #region Data-loadable overrides

        /// <summary>
        /// Implementation of AUiComponent.UiCpType
        /// </summary>
        public override UiComponentType UiCpType
        {
            get { return UiComponentType.ThermostatControl; }
        }

        #endregion

        #region IRegisterInitialSetup

        /// <summary>
        /// Implementation of IRegisterInitialSetup.RegisterSetup(ushort valMin, ushort valMax, ushort valStep)
        /// </summary>
        public void RegisterSetup(ushort valMin, ushort valMax, ushort valStep)
        {
            // The range is stored as given, with no check that min is at most max or that the step
            // is nonzero; the panel receives these values unchanged.
            _minValue = valMin;
            _maxValue = valMax;
            _stepVal = valStep;
        }

        public UiComponentInfoMessage ReportSetup(UiComponentInfoMessage uinfo)
        {
            uinfo.ValueMax = _maxValue;
            uinfo.ValueMin = _minValue;
            uinfo.ValueStep = _stepVal;
            return uinfo;
        }

        #endregion

        #region AUiComponent

        /// <summary>
        /// Every field is resent in one pass so the panel layout has the full state at once. Fields
        /// never set are sent as their defaults: null strings and zero integers.
        /// </summary>
        public override void UpdateData()
        {
            // Current LoadUi Requires all variables be set concurrently so data will appear at time of update
            ReportStringState((uint)ModularConstants.Title,
                this.currentTitle);

            ReportStringState((uint)ModularConstants.Label,
                this.currentTempLabel);

            ReportStringState((uint)ModularConstants.TopLeftIcon,
                this.currentTopLeftIcon);

            ReportStringState((uint)ModularConstants.TempUnits,
                _currentTempUnits);

            ReportStringState((uint)ModularConstants.ModeIcon,
                this.currentModeIcon);

            ReportIntegerState((uint)ModularConstants.CurrentTemp,
                this.currentCompositeTempVal);

            ReportIntegerState((uint)ModularConstants.HeatPoint,
                this.currentheatSetpoint);

            ReportIntegerState((uint)ModularConstants.CoolPoint,
                this.currentcoolSetpoint);

            ReportIntegerState((uint)ModularConstants.AutoPoint,
                this.currentautoSetpoint);

            ReportIntegerState((uint)ModularConstants.ThermoMode,
                _currentMode);

            base.UpdateData();
        }

        #endregion

        /// <summary>
        /// Programatically Update current mode - no controller notifications
        /// </summary>
        /// <param name="value">Mode value</param>
        public void UpdateMode(ushort value)
        {
            _currentMode = value;
            ReportIntegerState((uint)ModularConstants.ThermoMode,
                           _currentMode);
        }

        /// <summary>
        /// Programatically updates Top label on thermo panel
        /// </summary>
        /// <param name="title">String to be displayed as thermostat title</param>
        public void UpdateTitle(SimplSharpString title)
        {
            this.currentTitle = title.ToString();
			ReportStringState((uint)ModularConstants.Title,
                           this.currentTitle);
        }

        /// <summary>
        /// Programatically updates the label near slider on thermo panel
        /// </summary>
        /// <param name="label">String to be displayed as Current Temperature label</param>
        public void UpdateTempLabel(SimplSharpString label)
        {
            // Update hvacPanel state
            this.currentTempLabel = label.ToString();
            ReportStringState((uint)ModularConstants.Label,
                this.currentTempLabel);
        }

        /// <summary>
        /// Programatically Update temp units of the hvac control - no controller notifications
        /// </summary>
        /// <param name="value">0 = Celcius, 1 = Fahrenheit</param>
        public void UpdateTempUnits(ushort value)
        {
            // Only 0 selects Celsius; 1 and any other value select Fahrenheit. The panel receives
            // the unit name as text, not the number.
            if (value == 0)
                _currentTempUnits = @"Celsius";
            else
                _currentTempUnits = @"Fahrenheit";

            ReportStringState((uint)ModularConstants.TempUnits,
                           _currentTempUnits);
        }

        /// <summary>
        /// Programatically updates the top left icon displayed on thermo panel
        /// </summary>
        /// <param name="TopLeftIcon">String to reference icon</param>
        public void UpdateTopLeftIcon(SimplSharpString TopLeftIcon)
        {
            this.currentTopLeftIcon = TopLeftIcon.ToString();
            ReportStringState((uint)ModularConstants.TopLeftIcon,
                this.currentTopLeftIcon);
        }

        /// <summary>
        /// Programatically updates the icon shown next to temperature slider on hvac panel
        /// </summary>
        /// <param name="modeIcon">String to reference icon</param>
        public void UpdateModeIcon(SimplSharpString modeIcon)
        {
            this.currentModeIcon = modeIcon.ToString();

            ReportStringState((uint)ModularConstants.ModeIcon,
                this.currentModeIcon);
        }

        /// <summary>
        /// Programatically updates the value of Composit Global Temperature on thermo panel
        /// </summary>
        /// <param name="value">Value to be displayed as tempurature</param>
        public void UpdateTempValue(ushort value)
        {
            this.currentCompositeTempVal = value;
            ReportIntegerState((uint)ModularConstants.CurrentTemp,
                this.currentCompositeTempVal);
        }

        /// <summary>
        /// Programatically updates the temperature on heat setpoint - no controller notifications
        /// </summary>
        /// <param name="heatValue">value to be displayed as setpoint</param>
        public void UpdateHeatSetpoint(ushort heatValue)
        {
            currentheatSetpoint = heatValue;

            ReportIntegerState((uint)ModularConstants.HeatPoint,
                currentheatSetpoint);
        }

        /// <summary>
        /// Programatically updates the temperature on cool setpoint - no controller notifications
        /// </summary>
        /// <param name="coolValue">value to be displayed as setpoint</param>
        public void UpdateCoolSetpoint(ushort coolValue)
        {
            currentcoolSetpoint = coolValue;

            ReportIntegerState((uint)ModularConstants.CoolPoint,
                currentcoolSetpoint);
        }

        /// <summary>
        /// Programatically updates the temperature on auto setpoint - no controller notifications
        /// </summary>
        /// <param name="autoValue">value to be displayed as setpoint</param>
        public void UpdateAutoSetpoint(ushort autoValue)
        {
            currentautoSetpoint = autoValue;

            ReportIntegerState((uint)ModularConstants.AutoPoint,
                currentautoSetpoint);
        }

        /// <summary>
        /// Implementation of IIntegerUpdateable.UpdateIntegerValue(uint index, uint value)
        /// </summary>
        public void UpdateIntegerValue(uint index, uint value)
        {
            UpdateValueDelegate HandlerFunc;
            // Panel input indices match the integer state indices used in UpdateData: 15 heat, 16
            // cool, 17 auto. Changing one side without the other routes user input to the wrong
            // setpoint delegate.
            switch (index)
            {
                case 15:
                    HandlerFunc = HeatPointChanged;
                    break;
                case 16:
                    HandlerFunc = CoolPointChanged;
                    break;
                case 17:
                    HandlerFunc = AutoPointChanged;
                    break;
                default:
                    HandlerFunc = null;
                    break;
            }
            if (HandlerFunc != null)
            {
                // Truncates to the low 16 bits: a panel value above 65535 wraps, e.g. 65546
                // reaches the handler as 10. Only indices 15, 16 and 17 reach a handler; any other
                // index is dropped with no notification.
                HandlerFunc((ushort)value);
            }
        }
    }

    /// <summary>
    /// A UiComponent ToggleButton passed between Asynch Server and Client
    /// </summary>
    public class ToggleButtonUiComponent : AUiComponent, IUiComponentIcon, IUiComponentLabel, IUiComponentState, IBinaryUpdateable
    {

        /// <summary>
        /// Delegate instance for SIMPL+ NVT-side event invocation
        /// </summary>
        public delegate void UpdateStateDelegate(ushort state);

        /// <summary>
        /// Delegate event invocation
        /// </summary>
        public UpdateStateDelegate ButtonToggled { get; set; }

        #region Data-loadable overrides

        private string currentIcon;

        private string currentLabel;

        private bool currentState;

        private string currentSecLabel;

        /// <summary>
        /// Implementation of AUiComponent.UiCpType
        /// </summary>
        public override UiComponentType UiCpType
        {
            get { return UiComponentType.ToggleButton; }
        }

        /// <summary>
        /// Implementation of AUiComponent.UpdateData()
        /// </summary>
        public override void UpdateData()
        {
            // The binary state is sent first, then the icon and the two labels, each on the same
            // index used by its Update method.
            ReportBinaryState((uint)ModularConstants.ToggleButtonState,
                this.currentState);

            ReportStringState((uint)ModularConstants.Icon,
                this.currentIcon);

            ReportStringState((uint)ModularConstants.Label,
                this.currentLabel);

            ReportStringState((uint)ModularConstants.SecLabel,
                this.currentSecLabel);

            base.UpdateData();
        }
        #endregion

        #region Accessors for Dynamic updates

        /// <summary>
        /// Accessor for programatically updating the icon image
        /// </summary>
        /// <param name="icon">SimpleString being delegated to UI Layout</param>
        public void UpdateIcon(SimplSharpString icon)
        {
            this.currentIcon = icon.ToString();
            ReportStringState((uint)ModularConstants.Icon,
                this.currentIcon);
        }

        /// <summary>
        /// Accessor for programatically updating the button label
        /// </summary>
        /// <param name="label">SimpleString being delegated to UI Layout</param>
        public void UpdateLabel(SimplSharpString label)
        {
            this.currentLabel = label.ToString();
            ReportStringState((uint)ModularConstants.Label,
                this.currentLabel);
        }

        /// <summary>
        /// Accessor for programatically updating the secondary label
        /// </summary>
        /// <param name="secLabel">SimpleString being delegated to UI Layout</param>
        /// <remarks>For the new design, Secondary label is used as a state indicator that will display when the toggle is activated.</remarks>
        public void UpdateSecLabel(SimplSharpString secLabel)
        {
            this.currentSecLabel = secLabel.ToString();
            ReportStringState((uint)ModularConstants.SecLabel,
                this.currentSecLabel);
        }

        /// <summary>
        /// Accessor for programatically updating the current state
        /// </summary>
        /// <param name="state">0 = off, 1 = on</param>
        public void UpdateState(ushort state)
        {
            // Only exactly 1 means on; 0, 2 or any other value is treated as off.
            this.currentState = (state == 1);
            ReportBinaryState((uint)ModularConstants.ToggleButtonState,
                this.currentState);
        }
        
        #endregion

        #region IBinaryUpdateable

        /// <summary>
        /// Interface member from IBinaryUpdateable
        /// </summary>
        /// <param name="index"></param>
        /// <param name="state"></param>
        public void UpdateBinaryState(uint index, bool state)
        {
            // The panel's state is cached before notifying, so UpdateData after this resends the
            // user's choice. The index is ignored, so every binary input counts as this toggle.
            this.currentState = state;
            SendButtonToggled(state);
        }

        #endregion

        private void SendButtonToggled(bool newState)
        {
            UpdateStateDelegate HandlerFunc = ButtonToggled;
            if (HandlerFunc != null)
            {
                // Maps the panel's bool to the ushort form the control program uses: true becomes
                // 1, false becomes 0.
                HandlerFunc((ushort)(newState == true ? 1 : 0));
            }
        }
    }

    /// <summary>
    /// A UiComponent Slider passed between Asynch Server and Client
    /// </summary>
    public class ToggleSliderUiComponent : AUiComponent, IBinaryUpdateable, IIntegerUpdateable, IUiComponentLabel, IUiComponentState, IUiComponentValue, IRegisterInitialSetup
    {
        /// <summary>
        /// Delegate instance for SIMPL+ NVT-side event invocation
        /// </summary>
        public delegate void UpdateStateDelegate(ushort state);

        /// <summary>
        /// Delegate instance for SIMPL+ NVT-side event invocation
        /// </summary>
        public delegate void UpdateValueDelegate(ushort value);

        /// <summary>
        /// Delegate event invocation
        /// </summary>
        public UpdateStateDelegate SliderToggled { get; set; }

        /// <summary>
        /// Delegate event invocation
        /// </summary>
        public UpdateValueDelegate SliderValueChanged { get; set; }

        #region Data-loadable overrides

        private uint currentValue;

        private string currentLabel;

        private string currentSecLevel;

        private bool currentState;

        private int _maxValue;

        private int _minValue;

        private int _stepVal;

        /// <summary>
        /// Implementation of AUiComponent.UiCpType
        /// </summary>
        public override UiComponentType UiCpType
        {
            get { return UiComponentType.ToggleSlider; }
        }
        #endregion

        #region IRegisterInitialSetup

        /// <summary>
        /// Implementation of IRegisterInitialSetup.RegisterSetup(ushort valMin, ushort valMax, ushort valStep)
        /// </summary>
        public void RegisterSetup(ushort valMin, ushort valMax, ushort valStep)
        {
            // Widening from ushort to int cannot overflow, so every input maps directly, e.g.
            // 65535 stays 65535.
            _minValue = System.Convert.ToInt32(valMin);
            _maxValue = System.Convert.ToInt32(valMax);
            _stepVal = System.Convert.ToInt32(valStep);
        }

        public UiComponentInfoMessage ReportSetup(UiComponentInfoMessage uinfo)
        {
            uinfo.ValueMin = _minValue; 
            uinfo.ValueMax = _maxValue;
            uinfo.ValueStep = _stepVal; 
            return uinfo;
        }

        #endregion

        /// <summary>
        /// Implementation of AUiComponent.UpdateData()
        /// </summary>
        public override void UpdateData()
        {
            // String indices 4 and 34 carry the label and the secondary label, as on the toggle
            // button. The slider value goes on integer index 8.
            ReportBinaryState((uint)ModularConstants.ToggleButtonState,
                this.currentState);

            ReportStringState((uint)ModularConstants.Label,
                this.currentLabel);

            ReportStringState((uint)ModularConstants.SecLabel,
                this.currentSecLevel);

            ReportIntegerState((uint)ModularConstants.Value,
                this.currentValue);

            base.UpdateData();
        }

        #region Accessors for Dynamic updates

        /// <summary>
        /// Accessor for programatically updating the button label
        /// </summary>
        /// <param name="label">SimpleString being delegated to UI Layout</param>
        public void UpdateLabel(SimplSharpString label)
        {
            this.currentLabel = label.ToString();
            ReportStringState((uint)ModularConstants.Label,
                this.currentLabel);
        }

        /// <summary>
        /// Accessor for programatically updating the secondary label
        /// </summary>
        /// <param name="secLabel">SimpleString being delegated to UI Layout</param>
        /// <remarks>For the new design, Secondary label is used as a state indicator that will display when the toggle is activated.</remarks>
        public void UpdateSecLabel(SimplSharpString secLabel)
        {
            this.currentSecLevel = secLabel.ToString();
            ReportStringState((uint)ModularConstants.SecLabel,
                this.currentSecLevel);
        }

        /// <summary>
        /// Accessor for programatically updating the current state
        /// </summary>
        /// <param name="state">0 = off, 1 = on</param>
        public void UpdateState(ushort state)
        {
            // Only exactly 1 means on; any other value, including 2, is off.
            this.currentState = (state == 1);
            ReportBinaryState((uint)ModularConstants.ToggleButtonState,
                this.currentState);
        }

        /// <summary>
        /// Accessor for programatically updating the current value
        /// </summary>
        /// <param name="value">slider value</param>
        public void UpdateValue(ushort value)
        {
            this.currentValue = value;
            ReportIntegerState((uint)ModularConstants.Value,
                this.currentValue);
        }
        #endregion

        #region IBinaryUpdateable

        /// <summary>
        /// Interface member from IBinaryUpdateable
        /// </summary>
        /// <param name="index"></param>
        /// <param name="state"></param>
        public void UpdateBinaryState(uint index, bool state)
        {
            // The cached state follows the panel so a later UpdateData reports what the user
            // chose; the state is not reported back here. The index is ignored, so any binary
            // index from the panel toggles this component.
            this.currentState = state;
            SendSliderToggled(state);
        }

        #endregion

        private void SendSliderToggled(bool newState)
        {
            UpdateStateDelegate HandlerFunc = SliderToggled;
            if (HandlerFunc != null)
            {
                HandlerFunc((ushort)(newState == true ? 1 : 0));
            }
        }

        #region IIntegerUpdateable

        /// <summary>
        /// Interface member from IIntegerUpdateable
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        public void UpdateIntegerValue(uint index, uint value)
        {
            // The slider value is cached before the handler runs, so a later UpdateData resends
            // the panel's own value even if no handler is attached. Unlike UpdateValue, this path
            // does not echo the value back to the panel.
            this.currentValue = value;
            UpdateValueDelegate HandlerFunc = SliderValueChanged;
            if (HandlerFunc != null)
            {
                // The cast keeps only the low 16 bits, so a value above 65535 wraps, e.g. 65536
                // arrives as 0.
                HandlerFunc((ushort)value);
            }
        }

        #endregion
    }
}
