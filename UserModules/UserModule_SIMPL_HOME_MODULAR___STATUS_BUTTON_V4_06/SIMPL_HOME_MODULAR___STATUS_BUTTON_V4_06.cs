/*
 * Connects this module's signals to a StatusButtonUiComponent, in both directions. DISABLE and
 * HIDE pass 1 on push and 0 on release to the component's enable and visibility updates. The four
 * string inputs pass their text on only when it differs from a cached copy. The component's
 * ButtonPressed delegate points at ONBUTTONPRESSED, which pulses BUTTONPRESS. Setup order matters:
 * LogosSplusInitialize builds the signals and attaches handlers, LogosSimplSharpInitialize creates
 * the component, and FunctionMain hooks the callback and registers the component, so G_EP must
 * exist before FunctionMain or any handler runs.
 */
using System;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplHost;
namespace UserModule_SIMPL_HOME_MODULAR___STATUS_BUTTON_V4_06
{
    public class UserModuleClass_SIMPL_HOME_MODULAR___STATUS_BUTTON_V4_06 : SplusObject
    {
        /// <summary>
        /// Static, so one lock object is shared by every instance of this module class in the
        /// program.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        /// <summary>
        /// Each constant is a signal index, used both to build the signal and as its key in the
        /// matching list in LogosSplusInitialize. Digital inputs, string inputs and digital outputs
        /// each count from zero on their own, so equal values in different groups do not clash.
        /// </summary>
        const uint DISABLE__DigitalInput__ = 0;
        const uint HIDE__DigitalInput__ = 1;
        const uint LABEL__AnalogSerialInput__ = 0;
        const uint STATUS__AnalogSerialInput__ = 1;
        const uint BUTTONLABEL__AnalogSerialInput__ = 2;
        const uint STATUSICON__AnalogSerialInput__ = 3;
        const uint BUTTONPRESS__DigitalOutput__ = 0;
        
        Crestron.Logos.SplusObjects.DigitalInput DISABLE;
        Crestron.Logos.SplusObjects.DigitalInput HIDE;
        Crestron.Logos.SplusObjects.StringInput LABEL;
        Crestron.Logos.SplusObjects.StringInput STATUS;
        Crestron.Logos.SplusObjects.StringInput BUTTONLABEL;
        Crestron.Logos.SplusObjects.StringInput STATUSICON;
        Crestron.Logos.SplusObjects.DigitalOutput BUTTONPRESS;
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        }
        
        /// <summary>
        /// Built in LogosSplusInitialize and handed to the base NVRAM property. It declares no
        /// members of its own.
        /// </summary>
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Every input handler, FunctionMain and the button callback dereference this component. It
        /// is assigned only in LogosSimplSharpInitialize.
        /// </summary>
        StatusButtonUiComponent G_EP;
        
        /// <summary>
        /// These four hold the last text forwarded for each string input. Each is sized to 40 ASCII
        /// characters to match its input, so the inequality tests compare like with like.
        /// </summary>
        CrestronString G_CACHEDLABELSTR;
        CrestronString G_CACHEDSTATUSSTR;
        CrestronString G_CACHEDSTATUSICONSTR;
        CrestronString G_CACHEDBUTTONLABELSTR;
        object DISABLE_OnPush_0 ( Object __EventInfo__ )
        
            { 
            try
            {
                SignalEventArgs e = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
                __context__.SourceCodeLine = 72;
                // Push sends 1 and release sends 0, so the component always receives the current
                // level of DISABLE.
                G_EP . UpdateEnableState ( (ushort)( 1 )) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    object DISABLE_OnRelease_1 ( Object __EventInfo__ )
    
        { 
        try
        {
            SignalEventArgs e = (SignalEventArgs)__EventInfo__;
            SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
            __context__.SourceCodeLine = 77;
            G_EP . UpdateEnableState ( (ushort)( 0 )) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __EventInfo__ ); }
        return this;
        
    }
    
object HIDE_OnPush_2 ( Object __EventInfo__ )

    { 
    try
    {
        SignalEventArgs e = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        __context__.SourceCodeLine = 82;
        // HIDE follows the same pattern as DISABLE: 1 while the input is high, 0 after release.
        G_EP . UpdateVisibilityState ( (ushort)( 1 )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __EventInfo__ ); }
    return this;
    
}

object HIDE_OnRelease_3 ( Object __EventInfo__ )

    { 
    try
    {
        SignalEventArgs e = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        __context__.SourceCodeLine = 87;
        G_EP . UpdateVisibilityState ( (ushort)( 0 )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __EventInfo__ ); }
    return this;
    
}

object LABEL_OnChange_4 ( Object __EventInfo__ )

    { 
    try
    {
        SignalEventArgs e = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        __context__.SourceCodeLine = 92;
        // A repeated value is dropped here. Setting LABEL to "Lights" twice gives one
        // UpdateLabel("Lights"): the first change differs from the cache, and the second equals it
        // and does nothing.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LABEL  !=  G_CACHEDLABELSTR ))  ) ) 
            { 
            __context__.SourceCodeLine = 94;
            // The cache is updated before the component call. If UpdateLabel throws, the catch
            // handler runs but the cache already holds the new text, so sending the same text
            // again will not retry the call.
            G_CACHEDLABELSTR  .UpdateValue ( LABEL  ) ; 
            __context__.SourceCodeLine = 95;
            G_EP . UpdateLabel ( LABEL . ToSimplSharpString( ) ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __EventInfo__ ); }
    return this;
    
}

object STATUS_OnChange_5 ( Object __EventInfo__ )

    { 
    try
    {
        SignalEventArgs e = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        __context__.SourceCodeLine = 101;
        // Same filter as LABEL: only a STATUS value that differs from the last one forwarded
        // reaches UpdateStatus.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (STATUS  !=  G_CACHEDSTATUSSTR ))  ) ) 
            { 
            __context__.SourceCodeLine = 103;
            G_CACHEDSTATUSSTR  .UpdateValue ( STATUS  ) ; 
            __context__.SourceCodeLine = 104;
            G_EP . UpdateStatus ( STATUS . ToSimplSharpString( ) ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __EventInfo__ ); }
    return this;
    
}

object STATUSICON_OnChange_6 ( Object __EventInfo__ )

    { 
    try
    {
        SignalEventArgs e = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        __context__.SourceCodeLine = 110;
        // Same filter again, applied to the icon text against its own cache.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (STATUSICON  !=  G_CACHEDSTATUSICONSTR ))  ) ) 
            { 
            __context__.SourceCodeLine = 112;
            G_CACHEDSTATUSICONSTR  .UpdateValue ( STATUSICON  ) ; 
            __context__.SourceCodeLine = 113;
            G_EP . UpdateStatusIcon ( STATUSICON . ToSimplSharpString( ) ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __EventInfo__ ); }
    return this;
    
}

object BUTTONLABEL_OnChange_7 ( Object __EventInfo__ )

    { 
    try
    {
        SignalEventArgs e = (SignalEventArgs)__EventInfo__;
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        __context__.SourceCodeLine = 119;
        // Same filter for the button caption, kept separate from LABEL with its own cache and its
        // own component call.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (BUTTONLABEL  !=  G_CACHEDBUTTONLABELSTR ))  ) ) 
            { 
            __context__.SourceCodeLine = 121;
            G_CACHEDBUTTONLABELSTR  .UpdateValue ( BUTTONLABEL  ) ; 
            __context__.SourceCodeLine = 122;
            G_EP . UpdateButtonLabel ( BUTTONLABEL . ToSimplSharpString( ) ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __EventInfo__ ); }
    return this;
    
}

/// <summary>
/// Runs when the component invokes its ButtonPressed delegate, not on a signal event. For that
/// reason it starts its context with the delegate variant and takes no event argument.
/// </summary>
public void ONBUTTONPRESSED ( ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 128;
        // Driving the output high and then straight back low makes a pulse. Without the second
        // assignment BUTTONPRESS would stay high, and a later press would give no new rising edge
        // downstream.
        BUTTONPRESS . Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 129;
        BUTTONPRESS . Value = (ushort) ( 0 ) ; 
        
    }
    
    finally
    {
        ObjectFinallyHandler();
        }
    
} 

public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        __context__.SourceCodeLine = 138;
        // The delegate is set before RegisterModule, so the callback is in place by the time the
        // component is registered.
        G_EP . ButtonPressed = new Zenvatix.Ccd.SimplHost.StatusButtonUiComponent.UpdateStateDelegate ( ONBUTTONPRESSED ) ; 
        __context__.SourceCodeLine = 140;
        // The module's symbol instance name is passed to the component as a plain string for
        // registration.
        G_EP . RegisterModule ( GetSymbolInstanceName( ) . ToSimplSharpString( ) ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( ); }
    return __obj__;
    
}

public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    
    // The cache strings start out empty, and each takes the same 40-character ASCII capacity as
    // the input it mirrors.
    G_CACHEDLABELSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 40, this );
    
    G_CACHEDSTATUSSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 40, this );
    
    G_CACHEDSTATUSICONSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 40, this );
    
    G_CACHEDBUTTONLABELSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 40, this );
    
    // Each signal is built with its index and then added to the base class list under that same
    // index.
    DISABLE = new Crestron.Logos.SplusObjects.DigitalInput( DISABLE__DigitalInput__, this );
    m_DigitalInputList.Add( DISABLE__DigitalInput__, DISABLE );
    
    HIDE = new Crestron.Logos.SplusObjects.DigitalInput( HIDE__DigitalInput__, this );
    m_DigitalInputList.Add( HIDE__DigitalInput__, HIDE );
    
    BUTTONPRESS = new Crestron.Logos.SplusObjects.DigitalOutput( BUTTONPRESS__DigitalOutput__, this );
    m_DigitalOutputList.Add( BUTTONPRESS__DigitalOutput__, BUTTONPRESS );
    
    LABEL = new Crestron.Logos.SplusObjects.StringInput( LABEL__AnalogSerialInput__, 40, this );
    m_StringInputList.Add( LABEL__AnalogSerialInput__, LABEL );
    
    STATUS = new Crestron.Logos.SplusObjects.StringInput( STATUS__AnalogSerialInput__, 40, this );
    m_StringInputList.Add( STATUS__AnalogSerialInput__, STATUS );
    
    BUTTONLABEL = new Crestron.Logos.SplusObjects.StringInput( BUTTONLABEL__AnalogSerialInput__, 40, this );
    m_StringInputList.Add( BUTTONLABEL__AnalogSerialInput__, BUTTONLABEL );
    
    STATUSICON = new Crestron.Logos.SplusObjects.StringInput( STATUSICON__AnalogSerialInput__, 40, this );
    m_StringInputList.Add( STATUSICON__AnalogSerialInput__, STATUSICON );
    
    
    // Handlers are attached only after every signal exists and is listed. Push and release on
    // DISABLE and HIDE each get their own handler, and every string input gets one change handler.
    DISABLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLE_OnPush_0, false ) );
    DISABLE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( DISABLE_OnRelease_1, false ) );
    HIDE.OnDigitalPush.Add( new InputChangeHandlerWrapper( HIDE_OnPush_2, false ) );
    HIDE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( HIDE_OnRelease_3, false ) );
    LABEL.OnSerialChange.Add( new InputChangeHandlerWrapper( LABEL_OnChange_4, false ) );
    STATUS.OnSerialChange.Add( new InputChangeHandlerWrapper( STATUS_OnChange_5, false ) );
    STATUSICON.OnSerialChange.Add( new InputChangeHandlerWrapper( STATUSICON_OnChange_6, false ) );
    BUTTONLABEL.OnSerialChange.Add( new InputChangeHandlerWrapper( BUTTONLABEL_OnChange_7, false ) );
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    // Hands the NVRAM structure to the base class after its custom attribute list is populated.
    NVRAM = _SplusNVRAM;
    
}

public override void LogosSimplSharpInitialize()
{
    // This is the only place G_EP is assigned. FunctionMain and every handler rely on it being
    // non-null.
    G_EP  = new Zenvatix.Ccd.SimplHost.StatusButtonUiComponent();
    
    
}

public UserModuleClass_SIMPL_HOME_MODULAR___STATUS_BUTTON_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}


/// <summary>
/// Returns the null test as 1 or 0 rather than bool.
/// </summary>
public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }


/// <summary>
/// Wraps CEvent so that each result comes back as an int, 1 for true and 0 for false, instead of
/// bool.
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
/// Wraps CMutex in the same way, so WaitForMutex returns 1 or 0.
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
