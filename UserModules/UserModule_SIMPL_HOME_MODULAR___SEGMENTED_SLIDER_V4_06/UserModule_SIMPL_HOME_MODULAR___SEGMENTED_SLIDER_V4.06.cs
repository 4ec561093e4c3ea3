/*
 * Connects a control program's signals to one SegmentedSliderUiComponent instance in both
 * directions. LogosSplusInitialize builds the signals and attaches the handlers,
 * LogosSimplSharpInitialize creates the component, and FunctionMain hooks up the slider callback
 * and then registers the five configured values and the instance name. Incoming disable, hide,
 * label and feedback signals are forwarded to the component. Slider moves come back through
 * ONSLIDERVALUECHANGED to the analog output. Two caches, one for the value and one for the label,
 * keep unchanged or echoed values from being pushed to the component again.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Zenvatix.Ccd.SimplHost;

namespace UserModule_SIMPL_HOME_MODULAR___SEGMENTED_SLIDER_V4_06
{
    public class UserModuleClass_SIMPL_HOME_MODULAR___SEGMENTED_SLIDER_V4_06 : Crestron.Logos.SplusObjects.SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        /// <summary>
        /// Last slider value either sent out by ONSLIDERVALUECHANGED or pushed in from feedback;
        /// SEGSLIDERVALUEFB_OnChange_5 compares against it to skip echoes.
        /// </summary>
        ushort G_ISLIDERCACHE = 0;
        /// <summary>
        /// Last label forwarded to the component, sized at 40 ASCII characters like LABEL, so an
        /// identical label is not resent.
        /// </summary>
        CrestronString G_CACHEDLABELSTR;
        
        /// <summary>
        /// Slot indices each signal is created with and registered under in LogosSplusInitialize;
        /// an index and its list entry must use the same constant.
        /// </summary>
        private const uint DISABLE__DigitalInput__ = 0;
        private const uint HIDE__DigitalInput__ = 1;
        private const uint LABEL__AnalogSerialInput__ = 0;
        private const uint SEGSLIDERVALUEFB__AnalogSerialInput__ = 1;
        private const uint SEGSLIDERVALUESET__AnalogSerialOutput__ = 0;
        private const uint AVAILABLEVALUEONE__Parameter__ = 10;
        private const uint AVAILABLEVALUETWO__Parameter__ = 11;
        private const uint AVAILABLEVALUETHREE__Parameter__ = 12;
        private const uint AVAILABLEVALUEFOUR__Parameter__ = 13;
        private const uint AVAILABLEVALUEFIVE__Parameter__ = 14;
        /// <summary>
        /// Stays null until LogosSimplSharpInitialize runs; every handler below calls it without a
        /// null check.
        /// </summary>
        SegmentedSliderUiComponent G_EP = null;
        
        
        DigitalInput DISABLE;
        DigitalInput HIDE;
        StringInput LABEL;
        AnalogInput SEGSLIDERVALUEFB;
        AnalogOutput SEGSLIDERVALUESET;
        StringParameter AVAILABLEVALUEONE;
        StringParameter AVAILABLEVALUETWO;
        StringParameter AVAILABLEVALUETHREE;
        StringParameter AVAILABLEVALUEFOUR;
        StringParameter AVAILABLEVALUEFIVE;
        
        SplusNVRAM _SplusNVRAM;
        
        
        private object DISABLE_OnPush_0(object __EventInfo__)
        {
            SignalEventArgs lEventInfo = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(lEventInfo);
                __context__.SourceCodeLine = 115;
                // DISABLE's push and release pass 1 and 0, so the component's enable state follows
                // the input level.
                G_EP.UpdateEnableState ( (ushort)( 1 ) ) ; 
                
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(lEventInfo); }
            return this;
            
        }
        
    private object DISABLE_OnRelease_1(object __EventInfo__)
    {
        SignalEventArgs lEventInfo = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(lEventInfo);
            __context__.SourceCodeLine = 120;
            G_EP.UpdateEnableState ( (ushort)( 0 ) ) ; 
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(lEventInfo); }
        return this;
        
    }
    
private object HIDE_OnPush_2(object __EventInfo__)
    {
        SignalEventArgs lEventInfo = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(lEventInfo);
            __context__.SourceCodeLine = 125;
            // HIDE maps to visibility the same way: push sends 1, release sends 0.
            G_EP.UpdateVisibilityState ( (ushort)( 1 ) ) ; 
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(lEventInfo); }
        return this;
        
    }
    
private object HIDE_OnRelease_3(object __EventInfo__)
    {
        SignalEventArgs lEventInfo = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(lEventInfo);
            __context__.SourceCodeLine = 130;
            G_EP.UpdateVisibilityState ( (ushort)( 0 ) ) ; 
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(lEventInfo); }
        return this;
        
    }
    
private object LABEL_OnChange_4(object __EventInfo__)
    {
        SignalEventArgs lEventInfo = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(lEventInfo);
            __context__.SourceCodeLine = 135;
            // Forwards only a changed label: if "Den" arrives twice, the second event fails this
            // test and the component is not called.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ((CrestronString)LABEL != G_CACHEDLABELSTR))  ) ) 
                { 
                __context__.SourceCodeLine = 137;
                // The cache is updated before the component call, so it matches the input even if
                // UpdateLabel throws.
                G_CACHEDLABELSTR  .UpdateValue ( (CrestronString)LABEL  ) ; 
                __context__.SourceCodeLine = 138;
                G_EP.UpdateLabel ( ((CrestronString)LABEL).ToSimplSharpString() ) ; 
                } 
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(lEventInfo); }
        return this;
        
    }
    
/// <summary>
/// Assigned to the component's SliderValueChanged in FunctionMain and called from the component
/// side, which is why it starts its context with the delegate variant instead of from a signal
/// event. It has no catch, so an exception reaches the caller.
/// </summary>
public void ONSLIDERVALUECHANGED ( ushort VALUE ) 
    { 
    try 
        { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 144;
        SEGSLIDERVALUESET  .Value = (ushort) ( VALUE ) ; 
        __context__.SourceCodeLine = 145;
        // Recording the sent value lets the matching feedback be ignored: sending 3 sets the cache
        // to 3, and feedback of 3 then skips UpdateValue.
        G_ISLIDERCACHE = (ushort) ( VALUE ) ; 
        
        
        }
        
    finally { ObjectFinallyHandler(); }
    }

object SEGSLIDERVALUEFB_OnChange_5 ( Object __EventInfo__ )
    {
    SignalEventArgs lEventInfo = (SignalEventArgs)__EventInfo__;
    try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode(lEventInfo);
        __context__.SourceCodeLine = 150;
        // Only feedback that differs from the cache reaches the component. Example: the cache
        // holds 3 and feedback is 5, so the component gets 5 and the cache becomes 5.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (SEGSLIDERVALUEFB  .UshortValue != G_ISLIDERCACHE))  ) ) 
            { 
            __context__.SourceCodeLine = 152;
            G_EP.UpdateValue ( (ushort)( SEGSLIDERVALUEFB  .UshortValue ) ) ; 
            __context__.SourceCodeLine = 153;
            G_ISLIDERCACHE = (ushort) ( SEGSLIDERVALUEFB  .UshortValue ) ; 
            } 
        
        }
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(lEventInfo); }
    return this;
    
    }
    
public override object FunctionMain (  object __obj__ ) 
    { 
    try
        {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        __context__.SourceCodeLine = 163;
        // The callback is attached before setup and registration, so it is in place by the time
        // the component is configured.
        G_EP.SliderValueChanged = ONSLIDERVALUECHANGED;
        __context__.SourceCodeLine = 165;
        // The five string parameters are passed in fixed order, one through five, as the slider's
        // available values.
        G_EP.RegisterSetup( ((CrestronString)AVAILABLEVALUEONE).ToSimplSharpString() , ((CrestronString)AVAILABLEVALUETWO).ToSimplSharpString() , ((CrestronString)AVAILABLEVALUETHREE).ToSimplSharpString() , ((CrestronString)AVAILABLEVALUEFOUR).ToSimplSharpString() , ((CrestronString)AVAILABLEVALUEFIVE).ToSimplSharpString() ) ; 
        __context__.SourceCodeLine = 166;
        // The module instance name identifies this instance to the component.
        G_EP.RegisterModule( GetSymbolInstanceName().ToSimplSharpString() ) ; 
        
        
        }
        
    catch (Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    
    }
    
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    
    // Its capacity matches LABEL's 40 characters, so copying the input into the cache cannot
    // overflow it.
    G_CACHEDLABELSTR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 40, this );
    
    DISABLE = new Crestron.Logos.SplusObjects.DigitalInput( DISABLE__DigitalInput__, this );
    m_DigitalInputList.Add( DISABLE__DigitalInput__, DISABLE );
    
    HIDE = new Crestron.Logos.SplusObjects.DigitalInput( HIDE__DigitalInput__, this );
    m_DigitalInputList.Add( HIDE__DigitalInput__, HIDE );
    
    SEGSLIDERVALUEFB = new Crestron.Logos.SplusObjects.AnalogInput( SEGSLIDERVALUEFB__AnalogSerialInput__, this );
    m_AnalogInputList.Add( SEGSLIDERVALUEFB__AnalogSerialInput__, SEGSLIDERVALUEFB );
    
    SEGSLIDERVALUESET = new Crestron.Logos.SplusObjects.AnalogOutput( SEGSLIDERVALUESET__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( SEGSLIDERVALUESET__AnalogSerialOutput__, SEGSLIDERVALUESET );
    
    LABEL = new Crestron.Logos.SplusObjects.StringInput( LABEL__AnalogSerialInput__, 40, this );
    m_StringInputList.Add( LABEL__AnalogSerialInput__, LABEL );
    
    AVAILABLEVALUEONE = new Crestron.Logos.SplusObjects.StringParameter( AVAILABLEVALUEONE__Parameter__, this );
    m_ParameterList.Add( AVAILABLEVALUEONE__Parameter__, AVAILABLEVALUEONE );
    
    AVAILABLEVALUETWO = new Crestron.Logos.SplusObjects.StringParameter( AVAILABLEVALUETWO__Parameter__, this );
    m_ParameterList.Add( AVAILABLEVALUETWO__Parameter__, AVAILABLEVALUETWO );
    
    AVAILABLEVALUETHREE = new Crestron.Logos.SplusObjects.StringParameter( AVAILABLEVALUETHREE__Parameter__, this );
    m_ParameterList.Add( AVAILABLEVALUETHREE__Parameter__, AVAILABLEVALUETHREE );
    
    AVAILABLEVALUEFOUR = new Crestron.Logos.SplusObjects.StringParameter( AVAILABLEVALUEFOUR__Parameter__, this );
    m_ParameterList.Add( AVAILABLEVALUEFOUR__Parameter__, AVAILABLEVALUEFOUR );
    
    AVAILABLEVALUEFIVE = new Crestron.Logos.SplusObjects.StringParameter( AVAILABLEVALUEFIVE__Parameter__, this );
    m_ParameterList.Add( AVAILABLEVALUEFIVE__Parameter__, AVAILABLEVALUEFIVE );
    
    
    // Handlers are attached only after all signals exist, and each handler depends on G_EP, which
    // is created in LogosSimplSharpInitialize.
    DISABLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLE_OnPush_0, false ) );
    DISABLE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( DISABLE_OnRelease_1, false ) );
    HIDE.OnDigitalPush.Add( new InputChangeHandlerWrapper( HIDE_OnPush_2, false ) );
    HIDE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( HIDE_OnRelease_3, false ) );
    LABEL.OnSerialChange.Add( new InputChangeHandlerWrapper( LABEL_OnChange_4, false ) );
    SEGSLIDERVALUEFB.OnAnalogChange.Add( new InputChangeHandlerWrapper( SEGSLIDERVALUEFB_OnChange_5, false ) );
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    // NVRAM gets a structure with no fields, so this module persists nothing.
    NVRAM = _SplusNVRAM;
    
}

public override void LogosSimplSharpInitialize()
{
    G_EP = new SegmentedSliderUiComponent();
    
    
}

public UserModuleClass_SIMPL_HOME_MODULAR___SEGMENTED_SLIDER_V4_06 ( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}

[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) { }
    
}

/// <summary>
/// Returns 1 for null and 0 otherwise, giving an integer result instead of a bool.
/// </summary>
public int IsNull (  object obj )
    { 
    return (obj == null) ? 1 : 0;
    
    }
    
    /// <summary>
    /// Wraps CEvent so that Reset, Set and Wait report success as 1 or 0 instead of a bool.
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
     /// Wraps CMutex the same way: WaitForMutex returns 1 or 0.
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
