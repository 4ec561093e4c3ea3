/*
 * Connects a SIMPL program's signals to a RaiseLowerUiComponent held in G_EP. The DISABLE and HIDE
 * digital inputs set the component's enable and visibility state. The LABEL and FORMAT strings and
 * the VALUEFB analog input are forwarded only when they differ from cached copies. In the other
 * direction, the component calls ONVALUECHANGED through its ValueChanged delegate, which drives
 * VALUESET and updates the same value cache, so a value looped back as feedback is not pushed into
 * the component again. Every handler dereferences G_EP, so each relies on
 * LogosSimplSharpInitialize having created it first.
 */
using System;
using Crestron.SimplSharp;                          	// For Basic SIMPL# Classes
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Zenvatix.Ccd.SimplHost;

namespace UserModule_SIMPL_HOME_MODULAR___RAISE_AND_LOWER_V4_06
{
    public class UserModuleClass_SIMPL_HOME_MODULAR___RAISE_AND_LOWER_V4_06 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        /// <summary>
        /// Signal indexes: digital inputs, analog and serial inputs, analog outputs and parameters
        /// each have their own index list, and these constants are also the keys used in the
        /// m_*List tables.
        /// </summary>
        private const uint DISABLE__DigitalInput__ = 0;
        private const uint HIDE__DigitalInput__ = 1;
        /// <summary>
        /// LABEL, FORMAT and VALUEFB share one index sequence (0, 1, 2), while VALUESET starts
        /// again at 0 in the output sequence.
        /// </summary>
        private const uint LABEL__AnalogSerialInput__ = 0;
        private const uint FORMAT__AnalogSerialInput__ = 1;
        private const uint VALUEFB__AnalogSerialInput__ = 2;
        private const uint VALUESET__AnalogSerialOutput__ = 0;
        private const uint MINVALUE__Parameter__ = 10;
        private const uint MAXVALUE__Parameter__ = 11;
        private const uint STEPVALUE__Parameter__ = 12;
        Crestron.Logos.SplusObjects.DigitalInput DISABLE;
        Crestron.Logos.SplusObjects.DigitalInput HIDE;
        Crestron.Logos.SplusObjects.StringInput LABEL;
        Crestron.Logos.SplusObjects.StringInput FORMAT;
        Crestron.Logos.SplusObjects.AnalogInput VALUEFB;
        Crestron.Logos.SplusObjects.AnalogOutput VALUESET;
        UShortParameter MINVALUE;
        UShortParameter MAXVALUE;
        UShortParameter STEPVALUE;
        RaiseLowerUiComponent G_EP;
        /// <summary>
        /// Holds the last value either reported by the component or received as feedback. Because
        /// it starts at 0, a VALUEFB of 0 arriving before any change equals the cache and is not
        /// forwarded.
        /// </summary>
        ushort G_IVALUECACHE = 0;
        /// <summary>
        /// The string caches are allocated with the same 40-character capacity as the LABEL and
        /// FORMAT inputs, so any received value fits.
        /// </summary>
        CrestronString G_CACHEDLABELSTR;
        CrestronString G_CACHEDFORMATSTR;
        SplusNVRAM _SplusNVRAM;
        /// <summary>
        /// A rising edge on DISABLE sends 1 to UpdateEnableState, and the release handler sends 0,
        /// so the component always follows the current level of the input.
        /// </summary>
        object DISABLE_OnPush_0(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                // Exceptions go to ObjectCatchHandler instead of reaching the signal dispatcher.
                // The finally block hands the event args back whether or not the call succeeded.
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 106;
                ((AUiComponent)(G_EP)).UpdateEnableState((ushort)(1)); 
                
            }
                catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
    object DISABLE_OnRelease_1(Object __EventInfo__)
    { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 111;
            ((AUiComponent)(G_EP)).UpdateEnableState((ushort)(0)); 
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    /// <summary>
    /// HIDE mirrors DISABLE: a push sends 1 to UpdateVisibilityState and a release sends 0.
    /// </summary>
    object HIDE_OnPush_2(Object __EventInfo__)
    { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 116;
            ((AUiComponent)(G_EP)).UpdateVisibilityState((ushort)(1)); 
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    object HIDE_OnRelease_3(Object __EventInfo__)
    { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 121;
            ((AUiComponent)(G_EP)).UpdateVisibilityState((ushort)(0)); 
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    object LABEL_OnChange_4(Object __EventInfo__)
    { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 126;
            // Repeated identical strings are dropped. For example, if "Volume" arrives twice, only
            // the first call reaches UpdateLabel.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LABEL != G_CACHEDLABELSTR))  ) ) 
                { 
                __context__.SourceCodeLine = 128;
                // The cache is updated before the component call, so if UpdateLabel throws, the
                // same string will not be retried on its next arrival.
                G_CACHEDLABELSTR  .UpdateValue ( LABEL  ) ; 
                __context__.SourceCodeLine = 129;
                G_EP.UpdateLabel( ((CrestronString)LABEL).ToSimplSharpString() ) ; 
                } 
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
/// <summary>
/// Runs when the component reports a value through the delegate set in FunctionMain, not from a
/// signal event, so it uses the delegate start code. It has no catch clause, so exceptions
/// propagate back to the component's caller.
/// </summary>
public void ONVALUECHANGED ( ushort VALUE )
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 135;
        // For example, the component reports 25: VALUESET becomes 25 and the cache becomes 25. If
        // the program routes VALUESET back into VALUEFB, the check in VALUEFB_OnChange_5 sees 25
        // == 25 and skips UpdateValue, which avoids an echo loop.
        VALUESET  .Value = (ushort) ( VALUE ) ; 
        __context__.SourceCodeLine = 136;
        G_IVALUECACHE = (ushort) ( VALUE ) ; 
        
        
    }
    finally { ObjectFinallyHandler(); }
    }
object VALUEFB_OnChange_5(Object __EventInfo__)
    { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 141;
            // Only feedback that differs from the last known value reaches the component. The
            // cache then takes the new value, so later reports from ONVALUECHANGED are compared
            // against it.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( VALUEFB  .UshortValue != G_IVALUECACHE ))  ) ) 
                { 
                __context__.SourceCodeLine = 143;
                G_EP.UpdateValue( (ushort) ( VALUEFB  .UshortValue )) ; 
                __context__.SourceCodeLine = 144;
                G_IVALUECACHE = (ushort) ( VALUEFB  .UshortValue ) ; 
                } 
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    object FORMAT_OnChange_6(Object __EventInfo__)
    { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 150;
            // Same pattern as LABEL: identical FORMAT strings are dropped, and the cache is set
            // before UpdateFormat is called.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (FORMAT != G_CACHEDFORMATSTR))  ) ) 
                { 
                __context__.SourceCodeLine = 152;
                G_CACHEDFORMATSTR  .UpdateValue ( FORMAT  ) ; 
                __context__.SourceCodeLine = 153;
                G_EP.UpdateFormat( ((CrestronString)FORMAT).ToSimplSharpString() ) ; 
                } 
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
/// <summary>
/// The delegate is assigned before RegisterSetup and RegisterModule, so it is already in place when
/// the component is configured. The min, max and step parameters are passed as given, with no range
/// check here.
/// </summary>
public override object FunctionMain (  object __obj__ )
    { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            __context__.SourceCodeLine = 163;
            G_EP.ValueChanged = new RaiseLowerUiComponent.UpdateValueDelegate(ONVALUECHANGED);
            __context__.SourceCodeLine = 165;
            // For example, MINVALUE 0, MAXVALUE 100 and STEPVALUE 5 are passed as (0, 100, 5).
            G_EP.RegisterSetup( (ushort)( MINVALUE.Value ), (ushort)( MAXVALUE.Value ), (ushort)( STEPVALUE.Value )) ; 
            __context__.SourceCodeLine = 166;
            ((AUiComponent)(G_EP)).RegisterModule( base.GetSymbolInstanceName().ToSimplSharpString() ) ; 
            
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
        
    }

/// <summary>
/// Builds every signal and parameter object, adds each to the base class lists by its index
/// constant, and then attaches the change handlers. Each wrapper is created with false as its
/// second argument.
/// </summary>
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    
    G_CACHEDLABELSTR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 40, this );
    G_CACHEDFORMATSTR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 40, this );
    
    DISABLE = new Crestron.Logos.SplusObjects.DigitalInput( DISABLE__DigitalInput__, this );
    m_DigitalInputList.Add( DISABLE__DigitalInput__, DISABLE );
    
    HIDE = new Crestron.Logos.SplusObjects.DigitalInput( HIDE__DigitalInput__, this );
    m_DigitalInputList.Add( HIDE__DigitalInput__, HIDE );
    
    VALUEFB = new Crestron.Logos.SplusObjects.AnalogInput( VALUEFB__AnalogSerialInput__, this );
    m_AnalogInputList.Add( VALUEFB__AnalogSerialInput__, VALUEFB );
    
    VALUESET = new Crestron.Logos.SplusObjects.AnalogOutput( VALUESET__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( VALUESET__AnalogSerialOutput__, VALUESET );
    
    LABEL = new Crestron.Logos.SplusObjects.StringInput( LABEL__AnalogSerialInput__, 40, this );
    m_StringInputList.Add( LABEL__AnalogSerialInput__, LABEL );
    
    FORMAT = new Crestron.Logos.SplusObjects.StringInput( FORMAT__AnalogSerialInput__, 40, this );
    m_StringInputList.Add( FORMAT__AnalogSerialInput__, FORMAT );
    
    MINVALUE = new UShortParameter( MINVALUE__Parameter__, this );
    m_ParameterList.Add( MINVALUE__Parameter__, MINVALUE );
    
    MAXVALUE = new UShortParameter( MAXVALUE__Parameter__, this );
    m_ParameterList.Add( MAXVALUE__Parameter__, MAXVALUE );
    
    STEPVALUE = new UShortParameter( STEPVALUE__Parameter__, this );
    m_ParameterList.Add( STEPVALUE__Parameter__, STEPVALUE );
    
    
    DISABLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLE_OnPush_0, false ) );
    DISABLE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( DISABLE_OnRelease_1, false ) );
    HIDE.OnDigitalPush.Add( new InputChangeHandlerWrapper( HIDE_OnPush_2, false ) );
    HIDE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( HIDE_OnRelease_3, false ) );
    LABEL.OnSerialChange.Add( new InputChangeHandlerWrapper( LABEL_OnChange_4, false ) );
    VALUEFB.OnAnalogChange.Add( new InputChangeHandlerWrapper( VALUEFB_OnChange_5, false ) );
    FORMAT.OnSerialChange.Add( new InputChangeHandlerWrapper( FORMAT_OnChange_6, false ) );
    // SplusNVRAM declares no fields, so this module keeps nothing in nonvolatile memory.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    NVRAM = _SplusNVRAM;
    
    
}

public override void LogosSimplSharpInitialize()
{
    // Creates the single component instance that all handlers and FunctionMain work with.
    G_EP = new RaiseLowerUiComponent();
    
}

public UserModuleClass_SIMPL_HOME_MODULAR___RAISE_AND_LOWER_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}

/// <summary>
/// Returns an int rather than a bool: 1 for null and 0 otherwise.
/// </summary>
public int IsNull(Object obj)
{
    return (obj == null) ? 1 : 0;
}

[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
    
}

/// <summary>
/// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of a bool. For example, Wait(100)
/// returns 0 when base.Wait(100) returns false.
/// </summary>
public class __CEvent__ : CEvent
{
    public __CEvent__() : base() {}
    public new void Close() { base.Close(); }
    
    public new int Reset() { return base.Reset() ? 1 : 0; }
    
    public new int Set() { return base.Set() ? 1 : 0; }
    
    
    public new int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
}

/// <summary>
/// Wraps CMutex in the same way: WaitForMutex gives 1 or 0, and Close and ReleaseMutex pass
/// straight through.
/// </summary>
public class __CMutex__ : CMutex
{
    public __CMutex__() : base() {}
    public new void Close() { base.Close(); }
    
    public new void ReleaseMutex() { base.ReleaseMutex(); }
    
    public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
}

}
}
