/*
 * Connects a SIMPL program's thermostat signals to a ThermostatUiComponent held in G_EP, in both
 * directions. Digital, analog and string inputs arrive through the change handlers and go to
 * G_EP's Update methods. Analog and string inputs are first compared with a cached copy and passed
 * on only when they differ. Setpoint changes made on the component come back through three
 * delegates that FunctionMain wires up. These delegates write the analog outputs and refresh the
 * same caches, so a feedback input echoing that value is not sent back. G_EP is created in
 * LogosSimplSharpInitialize, and FunctionMain and every handler dereference it.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_SIMPL_HOME_MODULAR___THERMOSTAT_V4_06
{
    /// <summary>
    /// Each placed module gets one instance with its own caches and component. Signal objects are
    /// built in LogosSplusInitialize and registered in the base class lists under the index
    /// constants below.
    /// </summary>
    public class UserModuleClass_SIMPL_HOME_MODULAR___THERMOSTAT_V4_06 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        
        /// <summary>
        /// Digital input indices 0 to 6. Each is the key under which the matching DigitalInput is
        /// added to m_DigitalInputList, so a value must stay unique within that list.
        /// </summary>
        private const uint DISABLE__DigitalInput__ = 0;
        private const uint HIDE__DigitalInput__ = 1;
        private const uint OFFMODEFB__DigitalInput__ = 2;
        private const uint HEATMODEFB__DigitalInput__ = 3;
        private const uint COOLMODEFB__DigitalInput__ = 4;
        private const uint AUTOMODEFB__DigitalInput__ = 5;
        private const uint DUALMODEFB__DigitalInput__ = 6;
        /// <summary>
        /// Analog and string inputs share one numbering: analog inputs take 0 to 4 and string
        /// inputs take 5 to 8. Each keys its own list, either m_AnalogInputList or
        /// m_StringInputList.
        /// </summary>
        private const uint HEATSETPOINTFB__AnalogSerialInput__ = 0;
        private const uint COOLSETPOINTFB__AnalogSerialInput__ = 1;
        private const uint AUTOSETPOINTFB__AnalogSerialInput__ = 2;
        private const uint CURRENTTEMPERATURE__AnalogSerialInput__ = 3;
        private const uint CURRENTTEMPERATUREUNITS__AnalogSerialInput__ = 4;
        private const uint TITLE__AnalogSerialInput__ = 5;
        private const uint TEMPERATURELABEL__AnalogSerialInput__ = 6;
        private const uint TOPLEFTICON__AnalogSerialInput__ = 7;
        private const uint MODEICON__AnalogSerialInput__ = 8;
        /// <summary>
        /// Output indices for the three setpoint outputs, which only the ON*POINTVALUECHANGED
        /// callbacks write.
        /// </summary>
        private const uint HEATSETPOINT__AnalogSerialOutput__ = 0;
        private const uint COOLSETPOINT__AnalogSerialOutput__ = 1;
        private const uint AUTOSETPOINT__AnalogSerialOutput__ = 2;
        /// <summary>
        /// Parameter indices start at 10 and do not follow the input numbering. They key
        /// m_ParameterList, and FunctionMain reads them once for RegisterSetup.
        /// </summary>
        private const uint MINVALUE__Parameter__ = 10;
        private const uint MAXVALUE__Parameter__ = 11;
        private const uint STEPVALUE__Parameter__ = 12;
        private Crestron.Logos.SplusObjects.DigitalInput DISABLE;
        private Crestron.Logos.SplusObjects.DigitalInput HIDE;
        private Crestron.Logos.SplusObjects.DigitalInput OFFMODEFB;
        private Crestron.Logos.SplusObjects.DigitalInput HEATMODEFB;
        private Crestron.Logos.SplusObjects.DigitalInput COOLMODEFB;
        private Crestron.Logos.SplusObjects.DigitalInput AUTOMODEFB;
        private Crestron.Logos.SplusObjects.DigitalInput DUALMODEFB;
        private Crestron.Logos.SplusObjects.AnalogInput HEATSETPOINTFB;
        private Crestron.Logos.SplusObjects.AnalogInput COOLSETPOINTFB;
        private Crestron.Logos.SplusObjects.AnalogInput AUTOSETPOINTFB;
        private Crestron.Logos.SplusObjects.AnalogInput CURRENTTEMPERATURE;
        private Crestron.Logos.SplusObjects.AnalogInput CURRENTTEMPERATUREUNITS;
        private Crestron.Logos.SplusObjects.StringInput TITLE;
        private Crestron.Logos.SplusObjects.StringInput TEMPERATURELABEL;
        private Crestron.Logos.SplusObjects.StringInput TOPLEFTICON;
        private Crestron.Logos.SplusObjects.StringInput MODEICON;
        private Crestron.Logos.SplusObjects.AnalogOutput HEATSETPOINT;
        private Crestron.Logos.SplusObjects.AnalogOutput COOLSETPOINT;
        private Crestron.Logos.SplusObjects.AnalogOutput AUTOSETPOINT;
        private Crestron.Logos.SplusObjects.UShortParameter MINVALUE;
        private Crestron.Logos.SplusObjects.UShortParameter MAXVALUE;
        private Crestron.Logos.SplusObjects.UShortParameter STEPVALUE;
        /// <summary>
        /// Every handler forwards to this component. It stays null until LogosSimplSharpInitialize
        /// assigns it.
        /// </summary>
        Zenvatix.Ccd.SimplHost.ThermostatUiComponent G_EP;
        /// <summary>
        /// Holds the last heat setpoint, taken either from feedback or from the component's
        /// callback. HEATSETPOINTFB_OnChange_15 skips values equal to it. Because the three
        /// setpoint caches start at 0, a first feedback value of 0 is not forwarded.
        /// </summary>
        ushort G_IHEATSETPOINTCACHE = 0;
        ushort G_ICOOLSETPOINTCACHE = 0;
        ushort G_IAUTOSETPOINTCACHE = 0;
        /// <summary>
        /// The temperature cache also starts at 0, so an initial reading of 0 is dropped. The units
        /// cache instead is set to 65535 in FunctionMain.
        /// </summary>
        ushort G_ICURRENTTEMPCACHE = 0;
        ushort G_ICURRENTTEMPUNITSCACHE = 0;
        /// <summary>
        /// These hold the last forwarded text for each string input. LogosSplusInitialize builds
        /// them as 40-character ASCII strings, the same length as the string inputs they are
        /// compared with.
        /// </summary>
        CrestronString G_CACHEDTITLESTR;
        CrestronString G_CACHEDTEMPLABELLABELONESTR;
        CrestronString G_CACHEDTOPLEFTICONSTR;
        CrestronString G_CACHEDMODEICONSTR;
        /// <summary>
        /// Holds the module's NVRAM structure; SplusNVRAM declares no fields.
        /// </summary>
        private SplusNVRAM _SplusNVRAM;
        
        
        /// <summary>
        /// A DISABLE push sends enable state 1 and its release sends 0, so the component follows
        /// the input level on each edge.
        /// </summary>
        private object DISABLE_OnPush_0(object __EventInfo__)
        {
            // The base class passes SignalEventArgs boxed as object. The same args go to
            // ObjectFinallyHandler in the finally block, which runs whether or not the call threw.
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 115;
                // Nothing is cached here, so every push reaches UpdateEnableState, even a repeated
                // one.
                G_EP.UpdateEnableState( (ushort) ( 1 )) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
    private object DISABLE_OnRelease_1(object __EventInfo__)
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 120;
            G_EP.UpdateEnableState( (ushort) ( 0 )) ; 
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
/// <summary>
/// Works like DISABLE but drives UpdateVisibilityState, with 1 on push and 0 on release.
/// </summary>
private object HIDE_OnPush_2(object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 125;
        G_EP.UpdateVisibilityState( (ushort) ( 1 )) ; 
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

private object HIDE_OnRelease_3(object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 130;
        G_EP.UpdateVisibilityState( (ushort) ( 0 )) ; 
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Mode inputs have push handlers only. Each rising edge sends that input's code to UpdateMode: 20
/// here, 21 for HEATMODEFB, 22 for COOLMODEFB, 23 for AUTOMODEFB and 24 for DUALMODEFB. A release
/// sends nothing.
/// </summary>
private object OFFMODEFB_OnPush_4(object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 135;
        // If two mode inputs rise together, UpdateMode is called once per input, and whichever
        // event runs later sends the last code.
        G_EP.UpdateMode( (ushort)( 20 )) ; 
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Sends 21 on every HEATMODEFB rising edge, including repeats, since no cache is kept.
/// </summary>
private object HEATMODEFB_OnPush_5(object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 140;
        G_EP.UpdateMode( (ushort)( 21 )) ; 
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Sends 22 on every COOLMODEFB rising edge.
/// </summary>
private object COOLMODEFB_OnPush_6(object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 145;
        G_EP.UpdateMode( (ushort)( 22 )) ; 
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Sends 23 on every AUTOMODEFB rising edge.
/// </summary>
private object AUTOMODEFB_OnPush_7(object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 150;
        G_EP.UpdateMode( (ushort)( 23 )) ; 
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Sends 24 on every DUALMODEFB rising edge.
/// </summary>
private object DUALMODEFB_OnPush_8(object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 155;
        G_EP.UpdateMode( (ushort)( 24 )) ; 
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// The component calls this through the HeatPointChanged delegate rather than a signal event, so it
/// uses the delegate start code and takes no event args. There is no catch block, so an exception
/// here returns to the component's call after ObjectFinallyHandler runs.
/// </summary>
public void ONHEATPOINTVALUECHANGED (  ushort  VALUE ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 160;
        // The output is written and the cache is set to the same value. Example: the component
        // reports 72, so HEATSETPOINT and the cache both become 72. If the program feeds 72 back
        // into HEATSETPOINTFB, the feedback handler finds it equal and does not call
        // UpdateHeatSetpoint.
        HEATSETPOINT  .Value = (ushort) ( VALUE ) ; 
        __context__.SourceCodeLine = 161;
        G_IHEATSETPOINTCACHE = (ushort) ( VALUE ) ; 
        
        
    }
        finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Same pattern as the heat callback, reached through CoolPointChanged: COOLSETPOINT and
/// G_ICOOLSETPOINTCACHE both take VALUE, which suppresses the matching COOLSETPOINTFB echo.
/// </summary>
public void ONCOOLPOINTVALUECHANGED (  ushort  VALUE ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 166;
        COOLSETPOINT  .Value = (ushort) ( VALUE ) ; 
        __context__.SourceCodeLine = 167;
        G_ICOOLSETPOINTCACHE = (ushort) ( VALUE ) ; 
        
        
    }
        finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// Same pattern again through AutoPointChanged, for AUTOSETPOINT and G_IAUTOSETPOINTCACHE.
/// </summary>
public void ONAUTOPOINTVALUECHANGED (  ushort  VALUE ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 172;
        AUTOSETPOINT  .Value = (ushort) ( VALUE ) ; 
        __context__.SourceCodeLine = 173;
        G_IAUTOSETPOINTCACHE = (ushort) ( VALUE ) ; 
        
        
    }
        finally { ObjectFinallyHandler(); }
    
    }
    
/// <summary>
/// The string handlers share one pattern. They compare the input with its cached copy and, only on
/// a difference, copy it into the cache and pass it to the component as a .NET string. Sending the
/// same title again produces no UpdateTitle call.
/// </summary>
private object TITLE_OnChange_9(object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 178;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TITLE  != G_CACHEDTITLESTR )) )) { 
            __context__.SourceCodeLine = 180;
            // The cache is updated before the component call. If UpdateTitle throws, the cache
            // already holds the new text, so a repeat of that text is skipped.
            G_CACHEDTITLESTR  .UpdateValue ( TITLE  ) ; 
            __context__.SourceCodeLine = 181;
            G_EP.UpdateTitle( ( (CrestronString)TITLE ).ToSimplSharpString() ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Compares against G_CACHEDTEMPLABELLABELONESTR and forwards changes to UpdateTempLabel.
/// </summary>
private object TEMPERATURELABEL_OnChange_10(object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 187;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TEMPERATURELABEL  != G_CACHEDTEMPLABELLABELONESTR )) )) { 
            __context__.SourceCodeLine = 189;
            G_CACHEDTEMPLABELLABELONESTR  .UpdateValue ( TEMPERATURELABEL  ) ; 
            __context__.SourceCodeLine = 190;
            G_EP.UpdateTempLabel( ( (CrestronString)TEMPERATURELABEL ).ToSimplSharpString() ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Compares against G_CACHEDTOPLEFTICONSTR and forwards changes to UpdateTopLeftIcon.
/// </summary>
private object TOPLEFTICON_OnChange_11(object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 196;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (TOPLEFTICON  != G_CACHEDTOPLEFTICONSTR )) )) { 
            __context__.SourceCodeLine = 198;
            G_CACHEDTOPLEFTICONSTR  .UpdateValue ( TOPLEFTICON  ) ; 
            __context__.SourceCodeLine = 199;
            G_EP.UpdateTopLeftIcon( ( (CrestronString)TOPLEFTICON ).ToSimplSharpString() ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Compares against G_CACHEDMODEICONSTR and forwards changes to UpdateModeIcon.
/// </summary>
private object MODEICON_OnChange_12(object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 205;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (MODEICON  != G_CACHEDMODEICONSTR )) )) { 
            __context__.SourceCodeLine = 207;
            G_CACHEDMODEICONSTR  .UpdateValue ( MODEICON  ) ; 
            __context__.SourceCodeLine = 208;
            G_EP.UpdateModeIcon( ( (CrestronString)MODEICON ).ToSimplSharpString() ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Analog handlers apply the same compare-then-cache pattern to UshortValue. Example: readings 70,
/// 70, 71 produce only UpdateTempValue(70) and UpdateTempValue(71). A first reading of 0 matches
/// the starting cache and is dropped.
/// </summary>
private object CURRENTTEMPERATURE_OnChange_13(object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 214;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( !( CURRENTTEMPERATURE  .UshortValue == G_ICURRENTTEMPCACHE ) ) ) )) { 
            __context__.SourceCodeLine = 216;
            G_ICURRENTTEMPCACHE = (ushort) ( CURRENTTEMPERATURE  .UshortValue ) ; 
            __context__.SourceCodeLine = 217;
            G_EP.UpdateTempValue( (ushort)( CURRENTTEMPERATURE  .UshortValue )) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// The units cache starts at 65535, so any first units value other than 65535, 0 included, differs
/// and reaches UpdateTempUnits.
/// </summary>
private object CURRENTTEMPERATUREUNITS_OnChange_14(object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 223;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( !( CURRENTTEMPERATUREUNITS  .UshortValue == G_ICURRENTTEMPUNITSCACHE ) ) ) )) { 
            __context__.SourceCodeLine = 225;
            G_ICURRENTTEMPUNITSCACHE = (ushort) ( CURRENTTEMPERATUREUNITS  .UshortValue ) ; 
            __context__.SourceCodeLine = 226;
            G_EP.UpdateTempUnits( (ushort)( CURRENTTEMPERATUREUNITS  .UshortValue )) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Besides filtering repeats, this drops any value equal to the last setpoint the component
/// reported through ONHEATPOINTVALUECHANGED. That keeps an output looped back into this input from
/// being sent back to the component.
/// </summary>
private object HEATSETPOINTFB_OnChange_15(object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 233;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( !( HEATSETPOINTFB  .UshortValue == G_IHEATSETPOINTCACHE ) ) ) )) { 
            __context__.SourceCodeLine = 235;
            // As with the strings, the cache changes before the component call, so a failed
            // UpdateHeatSetpoint still marks the value as sent.
            G_IHEATSETPOINTCACHE = (ushort) ( HEATSETPOINTFB  .UshortValue ) ; 
            __context__.SourceCodeLine = 236;
            G_EP.UpdateHeatSetpoint( (ushort)( HEATSETPOINTFB  .UshortValue )) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Same as the heat feedback, using G_ICOOLSETPOINTCACHE and UpdateCoolSetpoint.
/// </summary>
private object COOLSETPOINTFB_OnChange_16(object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 242;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( !( COOLSETPOINTFB  .UshortValue == G_ICOOLSETPOINTCACHE ) ) ) )) { 
            __context__.SourceCodeLine = 244;
            G_ICOOLSETPOINTCACHE = (ushort) ( COOLSETPOINTFB  .UshortValue ) ; 
            __context__.SourceCodeLine = 245;
            G_EP.UpdateCoolSetpoint( (ushort)( COOLSETPOINTFB  .UshortValue )) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Same as the heat feedback, using G_IAUTOSETPOINTCACHE and UpdateAutoSetpoint.
/// </summary>
private object AUTOSETPOINTFB_OnChange_17(object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 251;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( !( AUTOSETPOINTFB  .UshortValue == G_IAUTOSETPOINTCACHE ) ) ) )) { 
            __context__.SourceCodeLine = 253;
            G_IAUTOSETPOINTCACHE = (ushort) ( AUTOSETPOINTFB  .UshortValue ) ; 
            __context__.SourceCodeLine = 254;
            G_EP.UpdateAutoSetpoint( (ushort)( AUTOSETPOINTFB  .UshortValue )) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Runs once at module start, after the signal objects exist, and returns the object it was given.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        __context__.SourceCodeLine = 264;
        // Casting -1 to ushort wraps it to 65535. The units cache therefore begins at a value
        // unlike the 0 start of the other caches.
        G_ICURRENTTEMPUNITSCACHE = (ushort) ( Functions.ToInteger( -( 1 ) ) ) ; 
        __context__.SourceCodeLine = 266;
        // The three delegates are assigned before RegisterSetup and RegisterModule, so they are
        // already in place when the component is registered.
        G_EP.HeatPointChanged = new Zenvatix.Ccd.SimplHost.ThermostatUiComponent.UpdateValueDelegate( ONHEATPOINTVALUECHANGED ) ; 
        __context__.SourceCodeLine = 267;
        G_EP.CoolPointChanged = new Zenvatix.Ccd.SimplHost.ThermostatUiComponent.UpdateValueDelegate( ONCOOLPOINTVALUECHANGED ) ; 
        __context__.SourceCodeLine = 268;
        G_EP.AutoPointChanged = new Zenvatix.Ccd.SimplHost.ThermostatUiComponent.UpdateValueDelegate( ONAUTOPOINTVALUECHANGED ) ; 
        __context__.SourceCodeLine = 270;
        // MINVALUE, MAXVALUE and STEPVALUE are read only here and passed to the component in that
        // order.
        G_EP.RegisterSetup( (ushort)( MINVALUE  .Value ), (ushort)( MAXVALUE  .Value ), (ushort)( STEPVALUE  .Value )) ; 
        __context__.SourceCodeLine = 271;
        // Registers the component under the name GetSymbolInstanceName returns for this module
        // instance, converted to a .NET string.
        G_EP.RegisterModule( GetSymbolInstanceName().ToSimplSharpString() ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__; 
    }
    
    /// <summary>
    /// Creates the caches first, then each signal object, adding it to its base class list under
    /// its index constant. Only then are the handlers attached. The caches must exist before any
    /// string handler compares against them.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        // Each cache is 40 ASCII characters, the same length given to the string inputs below.
        G_CACHEDTITLESTR  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 40, this );
        G_CACHEDTEMPLABELLABELONESTR  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 40, this );
        G_CACHEDTOPLEFTICONSTR  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 40, this );
        G_CACHEDMODEICONSTR  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 40, this );
        
        
        DISABLE = new Crestron.Logos.SplusObjects.DigitalInput( DISABLE__DigitalInput__, this );
        m_DigitalInputList.Add( DISABLE__DigitalInput__, DISABLE );
        
        HIDE = new Crestron.Logos.SplusObjects.DigitalInput( HIDE__DigitalInput__, this );
        m_DigitalInputList.Add( HIDE__DigitalInput__, HIDE );
        
        OFFMODEFB = new Crestron.Logos.SplusObjects.DigitalInput( OFFMODEFB__DigitalInput__, this );
        m_DigitalInputList.Add( OFFMODEFB__DigitalInput__, OFFMODEFB );
        
        HEATMODEFB = new Crestron.Logos.SplusObjects.DigitalInput( HEATMODEFB__DigitalInput__, this );
        m_DigitalInputList.Add( HEATMODEFB__DigitalInput__, HEATMODEFB );
        
        COOLMODEFB = new Crestron.Logos.SplusObjects.DigitalInput( COOLMODEFB__DigitalInput__, this );
        m_DigitalInputList.Add( COOLMODEFB__DigitalInput__, COOLMODEFB );
        
        AUTOMODEFB = new Crestron.Logos.SplusObjects.DigitalInput( AUTOMODEFB__DigitalInput__, this );
        m_DigitalInputList.Add( AUTOMODEFB__DigitalInput__, AUTOMODEFB );
        
        DUALMODEFB = new Crestron.Logos.SplusObjects.DigitalInput( DUALMODEFB__DigitalInput__, this );
        m_DigitalInputList.Add( DUALMODEFB__DigitalInput__, DUALMODEFB );
        
        HEATSETPOINTFB = new Crestron.Logos.SplusObjects.AnalogInput( HEATSETPOINTFB__AnalogSerialInput__, this );
        m_AnalogInputList.Add( HEATSETPOINTFB__AnalogSerialInput__, HEATSETPOINTFB );
        
        COOLSETPOINTFB = new Crestron.Logos.SplusObjects.AnalogInput( COOLSETPOINTFB__AnalogSerialInput__, this );
        m_AnalogInputList.Add( COOLSETPOINTFB__AnalogSerialInput__, COOLSETPOINTFB );
        
        AUTOSETPOINTFB = new Crestron.Logos.SplusObjects.AnalogInput( AUTOSETPOINTFB__AnalogSerialInput__, this );
        m_AnalogInputList.Add( AUTOSETPOINTFB__AnalogSerialInput__, AUTOSETPOINTFB );
        
        CURRENTTEMPERATURE = new Crestron.Logos.SplusObjects.AnalogInput( CURRENTTEMPERATURE__AnalogSerialInput__, this );
        m_AnalogInputList.Add( CURRENTTEMPERATURE__AnalogSerialInput__, CURRENTTEMPERATURE );
        
        CURRENTTEMPERATUREUNITS = new Crestron.Logos.SplusObjects.AnalogInput( CURRENTTEMPERATUREUNITS__AnalogSerialInput__, this );
        m_AnalogInputList.Add( CURRENTTEMPERATUREUNITS__AnalogSerialInput__, CURRENTTEMPERATUREUNITS );
        
        HEATSETPOINT = new Crestron.Logos.SplusObjects.AnalogOutput( HEATSETPOINT__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( HEATSETPOINT__AnalogSerialOutput__, HEATSETPOINT );
        
        COOLSETPOINT = new Crestron.Logos.SplusObjects.AnalogOutput( COOLSETPOINT__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( COOLSETPOINT__AnalogSerialOutput__, COOLSETPOINT );
        
        AUTOSETPOINT = new Crestron.Logos.SplusObjects.AnalogOutput( AUTOSETPOINT__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( AUTOSETPOINT__AnalogSerialOutput__, AUTOSETPOINT );
        
        TITLE = new Crestron.Logos.SplusObjects.StringInput( TITLE__AnalogSerialInput__, 40, this );
        m_StringInputList.Add( TITLE__AnalogSerialInput__, TITLE );
        
        TEMPERATURELABEL = new Crestron.Logos.SplusObjects.StringInput( TEMPERATURELABEL__AnalogSerialInput__, 40, this );
        m_StringInputList.Add( TEMPERATURELABEL__AnalogSerialInput__, TEMPERATURELABEL );
        
        TOPLEFTICON = new Crestron.Logos.SplusObjects.StringInput( TOPLEFTICON__AnalogSerialInput__, 40, this );
        m_StringInputList.Add( TOPLEFTICON__AnalogSerialInput__, TOPLEFTICON );
        
        MODEICON = new Crestron.Logos.SplusObjects.StringInput( MODEICON__AnalogSerialInput__, 40, this );
        m_StringInputList.Add( MODEICON__AnalogSerialInput__, MODEICON );
        
        MINVALUE = new Crestron.Logos.SplusObjects.UShortParameter( MINVALUE__Parameter__, this );
        m_ParameterList.Add( MINVALUE__Parameter__, MINVALUE );
        
        MAXVALUE = new Crestron.Logos.SplusObjects.UShortParameter( MAXVALUE__Parameter__, this );
        m_ParameterList.Add( MAXVALUE__Parameter__, MAXVALUE );
        
        STEPVALUE = new Crestron.Logos.SplusObjects.UShortParameter( STEPVALUE__Parameter__, this );
        m_ParameterList.Add( STEPVALUE__Parameter__, STEPVALUE );
        
        
        // Only DISABLE and HIDE get release handlers; the mode inputs react to pushes only. String
        // inputs attach through OnSerialChange and analog inputs through OnAnalogChange. Every
        // wrapper is built with false.
        DISABLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLE_OnPush_0, false ) );
        DISABLE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( DISABLE_OnRelease_1, false ) );
        HIDE.OnDigitalPush.Add( new InputChangeHandlerWrapper( HIDE_OnPush_2, false ) );
        HIDE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( HIDE_OnRelease_3, false ) );
        OFFMODEFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( OFFMODEFB_OnPush_4, false ) );
        HEATMODEFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( HEATMODEFB_OnPush_5, false ) );
        COOLMODEFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( COOLMODEFB_OnPush_6, false ) );
        AUTOMODEFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( AUTOMODEFB_OnPush_7, false ) );
        DUALMODEFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( DUALMODEFB_OnPush_8, false ) );
        TITLE.OnSerialChange.Add( new InputChangeHandlerWrapper( TITLE_OnChange_9, false ) );
        TEMPERATURELABEL.OnSerialChange.Add( new InputChangeHandlerWrapper( TEMPERATURELABEL_OnChange_10, false ) );
        TOPLEFTICON.OnSerialChange.Add( new InputChangeHandlerWrapper( TOPLEFTICON_OnChange_11, false ) );
        MODEICON.OnSerialChange.Add( new InputChangeHandlerWrapper( MODEICON_OnChange_12, false ) );
        CURRENTTEMPERATURE.OnAnalogChange.Add( new InputChangeHandlerWrapper( CURRENTTEMPERATURE_OnChange_13, false ) );
        CURRENTTEMPERATUREUNITS.OnAnalogChange.Add( new InputChangeHandlerWrapper( CURRENTTEMPERATUREUNITS_OnChange_14, false ) );
        HEATSETPOINTFB.OnAnalogChange.Add( new InputChangeHandlerWrapper( HEATSETPOINTFB_OnChange_15, false ) );
        COOLSETPOINTFB.OnAnalogChange.Add( new InputChangeHandlerWrapper( COOLSETPOINTFB_OnChange_16, false ) );
        AUTOSETPOINTFB.OnAnalogChange.Add( new InputChangeHandlerWrapper( AUTOSETPOINTFB_OnChange_17, false ) );
        // Fills the structure's attribute list and then hands it to the base class through NVRAM.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    /// <summary>
    /// Creates the component that FunctionMain and every handler call.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        G_EP = new Zenvatix.Ccd.SimplHost.ThermostatUiComponent();
        
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and encoding straight to SplusObject.
    /// </summary>
    public UserModuleClass_SIMPL_HOME_MODULAR___THERMOSTAT_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    /// <summary>
    /// Returns an integer flag instead of a bool: 1 for null and 0 otherwise.
    /// </summary>
    public int IsNull ( object obj ){ return (obj == null) ? 1 : 0; }
    
    
    /// <summary>
    /// An NVRAM structure with no fields, so nothing is kept in it.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base ( __caller__ ) {}
        
        
    }
    
    /// <summary>
    /// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of a bool. A Wait that ends
    /// without the event being signalled returns 0.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() {}
        public new void Close() { base.Close(); }
        public new int Reset() { return base.Reset() ? 1 : 0; }
        public new int Set() { return base.Set() ? 1 : 0; }
        public new int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    }
    
    /// <summary>
    /// Wraps CMutex the same way: WaitForMutex returns 1 when the wait succeeds and 0 when it
    /// fails.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() {}
        public new void Close() { base.Close(); }
        public new void ReleaseMutex() { base.ReleaseMutex(); }
        public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    }
}
}
