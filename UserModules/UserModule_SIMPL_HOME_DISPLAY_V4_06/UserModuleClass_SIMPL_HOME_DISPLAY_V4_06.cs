/*
 * Links a display endpoint object to the control program's signals in both directions. The power,
 * mute, volume, video-input and debug inputs are passed to G_EP through event handlers. In the
 * other direction, the endpoint's delegates call the ONxxx methods, which drive the power, mute,
 * volume and input outputs. LogosSplusInitialize builds every signal and parameter and attaches
 * the input handlers, and LogosSimplSharpInitialize creates the shared G_EP. FunctionMain then
 * assigns the seven callbacks, initialises the endpoint and finally registers volume support.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Zenvatix.Ccd.SimplHost;

namespace UserModule_SIMPL_HOME_DISPLAY_V4_06
{
    public class UserModuleClass_SIMPL_HOME_DISPLAY_V4_06 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Slot indices used as keys when each signal is created and added to its list in
        /// LogosSplusInitialize. Digital inputs, analog inputs, digital outputs and analog outputs
        /// each number from zero within their own list, while the parameters start at 10.
        /// </summary>
        const uint DEBUGON__DigitalInput__ = 0;
        const uint POWERONFB__DigitalInput__ = 1;
        const uint MUTEDFB__DigitalInput__ = 2;
        const uint VOLUMEFB__AnalogSerialInput__ = 0;
        const uint VIDEOINPUTFB__AnalogSerialInput__ = 1;
        const uint POWERON__DigitalOutput__ = 0;
        const uint POWEROFF__DigitalOutput__ = 1;
        const uint MUTEON__DigitalOutput__ = 2;
        const uint MUTEOFF__DigitalOutput__ = 3;
        const uint VOLUMEUP__DigitalOutput__ = 4;
        const uint VOLUMEDOWN__DigitalOutput__ = 5;
        const uint VOLUMESET__AnalogSerialOutput__ = 0;
        const uint VIDEOINPUTSET__AnalogSerialOutput__ = 1;
        const uint UNIQUEID__Parameter__ = 10;
        const uint FRIENDLYNAME__Parameter__ = 11;
        const uint VOLUMESUPPORTED__Parameter__ = 12;
        
        DigitalInput DEBUGON;
        DigitalInput POWERONFB;
        DigitalInput MUTEDFB;
        AnalogInput VOLUMEFB;
        AnalogInput VIDEOINPUTFB;
        DigitalOutput POWERON;
        DigitalOutput POWEROFF;
        DigitalOutput MUTEON;
        DigitalOutput MUTEOFF;
        DigitalOutput VOLUMEUP;
        DigitalOutput VOLUMEDOWN;
        AnalogOutput VOLUMESET;
        AnalogOutput VIDEOINPUTSET;
        UShortParameter UNIQUEID;
        StringParameter FRIENDLYNAME;
        UShortParameter VOLUMESUPPORTED;
        /// <summary>
        /// The one endpoint that every handler shares. Input handlers push feedback into it, and
        /// its delegates call back into the ONxxx methods that set the outputs.
        /// </summary>
        DisplayEndpoint G_EP;
        SplusNVRAM _SplusNVRAM;
        /// <summary>
        /// Rising edge of the debug input turns endpoint debug on by passing 1, and the release
        /// handler passes 0, so the endpoint flag follows the input level. Any exception goes to
        /// ObjectCatchHandler, and the finally block always calls ObjectFinallyHandler with the
        /// same event args.
        /// </summary>
        object DEBUGON_OnPush_0(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            
            __context__.SourceCodeLine = 145;
            G_EP . Debug ( (ushort)( 1 )  ) ; 
            
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Counterpart of the push handler: it passes 0, so releasing the input turns endpoint debug
    /// off.
    /// </summary>
    object DEBUGON_OnRelease_1(Object __EventInfo__)
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 150;
        G_EP . Debug ( (ushort)( 0 )  ) ; 
        
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Passes the analog volume feedback to the endpoint unchanged, anywhere from 0 to 65535, on every
/// change of the input. The ushort cast does not alter the value.
/// </summary>
object VOLUMEFB_OnChange_2(Object __EventInfo__)

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    
    
    __context__.SourceCodeLine = 155;
    G_EP . UpdateVolume ( (ushort)( VOLUMEFB  .UshortValue ) ) ; 
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Same pass-through as the volume handler, for the selected video input number.
/// </summary>
object VIDEOINPUTFB_OnChange_3(Object __EventInfo__)

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    
    
    __context__.SourceCodeLine = 160;
    G_EP . UpdateVideoInput ( (ushort)( VIDEOINPUTFB  .UshortValue ) ) ; 
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Power feedback is reported as 1 on the rising edge of POWERONFB and as 0 on its release. The
/// mute handlers below follow the same push-1 and release-0 pattern.
/// </summary>
object POWERONFB_OnPush_4(Object __EventInfo__)

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    
    
    __context__.SourceCodeLine = 165;
    G_EP . UpdatePower ( (ushort)( 1 )  ) ; 
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

object POWERONFB_OnRelease_5(Object __EventInfo__)

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    
    
    __context__.SourceCodeLine = 170;
    G_EP . UpdatePower ( (ushort)( 0 )  ) ; 
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

object MUTEDFB_OnPush_6(Object __EventInfo__)

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    
    
    __context__.SourceCodeLine = 175;
    G_EP . UpdateMute ( (ushort)( 1 )  ) ; 
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

object MUTEDFB_OnRelease_7(Object __EventInfo__)

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
    
    
    __context__.SourceCodeLine = 180;
    G_EP . UpdateMute ( (ushort)( 0 )  ) ; 
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Called by the endpoint through OutputVolumeChanged and copies the level straight to VOLUMESET.
/// This method has only a finally and no catch, so an exception here propagates back into the
/// endpoint's call rather than reaching ObjectCatchHandler.
/// </summary>
public void ONOUTPUTVOLUMECHANGED ( ushort VOL )

    { 
    try
    {
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    __context__.SourceCodeLine = 107;
    VOLUMESET  .Value = (ushort) ( VOL ) ; 
    
    
    }
    finally { ObjectFinallyHandler(); }
    
}

/// <summary>
/// Called through SelectedInputChanged; copies the input number to VIDEOINPUTSET with the same
/// finally-only handling as the volume callback.
/// </summary>
public void ONSELECTEDINPUTCHANGED ( ushort IN )

    { 
    try
    {
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    __context__.SourceCodeLine = 112;
    VIDEOINPUTSET  .Value = (ushort) ( IN ) ; 
    
    
    }
    finally { ObjectFinallyHandler(); }
    
}

/// <summary>
/// Drives POWERON and POWEROFF as a complementary pair, so exactly one of them is high after each
/// call. Only a STATE of exactly 1 counts as on. A value of 0, 2 or 255 takes the else branch,
/// setting POWERON to 0 and POWEROFF to 1.
/// </summary>
public void ONPOWERSTATECHANGED ( ushort STATE )

    { 
    try
    {
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    __context__.SourceCodeLine = 117;
    if ( Functions.TestForTrue ( Functions.BoolToInt ( STATE == 1 ) ) ) 
        { 
        __context__.SourceCodeLine = 119;
        POWERON  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 120;
        POWEROFF  .Value = (ushort) ( 0 ) ; 
        } 
    
    else 
        { 
        __context__.SourceCodeLine = 124;
        POWERON  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 125;
        POWEROFF  .Value = (ushort) ( 1 ) ; 
        } 
    
    
    }
    finally { ObjectFinallyHandler(); }
    
}

/// <summary>
/// Uses the same complementary scheme for MUTEON and MUTEOFF. STATE must equal 1 for mute on; any
/// other value selects mute off.
/// </summary>
public void ONMUTESTATECHANGED ( ushort STATE )

    { 
    try
    {
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    __context__.SourceCodeLine = 131;
    if ( Functions.TestForTrue ( Functions.BoolToInt ( STATE == 1 ) ) ) 
        { 
        __context__.SourceCodeLine = 133;
        MUTEON  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 134;
        MUTEOFF  .Value = (ushort) ( 0 ) ; 
        } 
    
    else 
        { 
        __context__.SourceCodeLine = 138;
        MUTEON  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 139;
        MUTEOFF  .Value = (ushort) ( 1 ) ; 
        } 
    
    
    }
    finally { ObjectFinallyHandler(); }
    
}

/// <summary>
/// Clears VOLUMEDOWN before raising VOLUMEUP, so the two ramp outputs are never high together. A
/// switch from down to up therefore passes briefly through both low. VOLUMEUP stays high until
/// ONVOLUMERELEASETRIGGERED or the down trigger clears it.
/// </summary>
public void ONVOLUMEUPTRIGGERED ( )

    { 
    try
    {
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    __context__.SourceCodeLine = 185;
    VOLUMEDOWN  .Value = (ushort) ( 0 ) ; 
    __context__.SourceCodeLine = 186;
    VOLUMEUP  .Value = (ushort) ( 1 ) ; 
    
    
    }
    finally { ObjectFinallyHandler(); }
    
}

/// <summary>
/// Mirror of the up trigger: VOLUMEUP is dropped first, then VOLUMEDOWN is raised.
/// </summary>
public void ONVOLUMEDOWNTRIGGERED ( )

    { 
    try
    {
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    __context__.SourceCodeLine = 191;
    VOLUMEUP  .Value = (ushort) ( 0 ) ; 
    __context__.SourceCodeLine = 192;
    VOLUMEDOWN  .Value = (ushort) ( 1 ) ; 
    
    
    }
    finally { ObjectFinallyHandler(); }
    
}

/// <summary>
/// Ends any ramp by dropping both outputs, whichever of them was high. Calling it when neither is
/// high simply writes 0 to both again.
/// </summary>
public void ONVOLUMERELEASETRIGGERED ( )

    { 
    try
    {
    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
    
    __context__.SourceCodeLine = 197;
    VOLUMEUP  .Value = (ushort) ( 0 ) ; 
    __context__.SourceCodeLine = 198;
    VOLUMEDOWN  .Value = (ushort) ( 0 ) ; 
    
    
    }
    finally { ObjectFinallyHandler(); }
    
}

/// <summary>
/// All seven endpoint callbacks are assigned before Initialise, so they are already in place when
/// the endpoint is initialised. Any state it reports from then on reaches the ONxxx methods.
/// RegisterSupported comes last, after Initialise.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
    SplusExecutionContext __context__ = SplusFunctionMainStartCode();
    
    
    __context__.SourceCodeLine = 207;
    G_EP . OutputVolumeChanged  = new Zenvatix.Ccd.SimplHost.SPlusIntegerDelegate ( ONOUTPUTVOLUMECHANGED ) ; 
    __context__.SourceCodeLine = 208;
    G_EP . SelectedInputChanged  = new Zenvatix.Ccd.SimplHost.SPlusIntegerDelegate ( ONSELECTEDINPUTCHANGED ) ; 
    __context__.SourceCodeLine = 209;
    G_EP . PowerStateChanged  = new Zenvatix.Ccd.SimplHost.SPlusIntegerDelegate ( ONPOWERSTATECHANGED ) ; 
    __context__.SourceCodeLine = 210;
    G_EP . MuteStateChanged  = new Zenvatix.Ccd.SimplHost.SPlusIntegerDelegate ( ONMUTESTATECHANGED ) ; 
    __context__.SourceCodeLine = 211;
    G_EP . VolumeUpTriggered  = new Zenvatix.Ccd.SimplHost.SPlusEmptyDelegate ( ONVOLUMEUPTRIGGERED ) ; 
    __context__.SourceCodeLine = 212;
    G_EP . VolumeDownTriggered  = new Zenvatix.Ccd.SimplHost.SPlusEmptyDelegate ( ONVOLUMEDOWNTRIGGERED ) ; 
    __context__.SourceCodeLine = 213;
    G_EP . VolumeReleaseTriggered  = new Zenvatix.Ccd.SimplHost.SPlusEmptyDelegate ( ONVOLUMERELEASETRIGGERED ) ; 
    // Initialise is passed four arguments: the UNIQUEID parameter, a fixed string literal, the
    // FRIENDLYNAME parameter converted to a .NET string, and a constant 0.
    __context__.SourceCodeLine = 215;
    (G_EP).Initialise( (ushort) ( UNIQUEID.Value ) , "4.06", FRIENDLYNAME.ToSimplSharpString() , (ushort)( 0 ));
    // Hands the VOLUMESUPPORTED parameter value to the endpoint unchanged.
    __context__.SourceCodeLine = 216;
    G_EP . RegisterSupported ( (ushort)( VOLUMESUPPORTED.Value ) ) ; 
    
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    }
    
    /// <summary>
    /// Creates each signal and parameter with its slot index and registers it in the matching list
    /// under that same index. It then attaches the edge and change handlers, each added with a
    /// false flag. Outputs and parameters get no handlers; they are only written or read by the
    /// methods above.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        DEBUGON = new DigitalInput( DEBUGON__DigitalInput__, this );
        m_DigitalInputList.Add( DEBUGON__DigitalInput__, DEBUGON );
        
        POWERONFB = new DigitalInput( POWERONFB__DigitalInput__, this );
        m_DigitalInputList.Add( POWERONFB__DigitalInput__, POWERONFB );
        
        MUTEDFB = new DigitalInput( MUTEDFB__DigitalInput__, this );
        m_DigitalInputList.Add( MUTEDFB__DigitalInput__, MUTEDFB );
        
        VOLUMEFB = new AnalogInput( VOLUMEFB__AnalogSerialInput__, this );
        m_AnalogInputList.Add( VOLUMEFB__AnalogSerialInput__, VOLUMEFB );
        
        VIDEOINPUTFB = new AnalogInput( VIDEOINPUTFB__AnalogSerialInput__, this );
        m_AnalogInputList.Add( VIDEOINPUTFB__AnalogSerialInput__, VIDEOINPUTFB );
        
        POWERON = new DigitalOutput( POWERON__DigitalOutput__, this );
        m_DigitalOutputList.Add( POWERON__DigitalOutput__, POWERON );
        
        POWEROFF = new DigitalOutput( POWEROFF__DigitalOutput__, this );
        m_DigitalOutputList.Add( POWEROFF__DigitalOutput__, POWEROFF );
        
        MUTEON = new DigitalOutput( MUTEON__DigitalOutput__, this );
        m_DigitalOutputList.Add( MUTEON__DigitalOutput__, MUTEON );
        
        MUTEOFF = new DigitalOutput( MUTEOFF__DigitalOutput__, this );
        m_DigitalOutputList.Add( MUTEOFF__DigitalOutput__, MUTEOFF );
        
        VOLUMEUP = new DigitalOutput( VOLUMEUP__DigitalOutput__, this );
        m_DigitalOutputList.Add( VOLUMEUP__DigitalOutput__, VOLUMEUP );
        
        VOLUMEDOWN = new DigitalOutput( VOLUMEDOWN__DigitalOutput__, this );
        m_DigitalOutputList.Add( VOLUMEDOWN__DigitalOutput__, VOLUMEDOWN );
        
        VOLUMESET = new AnalogOutput( VOLUMESET__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( VOLUMESET__AnalogSerialOutput__, VOLUMESET );
        
        VIDEOINPUTSET = new AnalogOutput( VIDEOINPUTSET__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( VIDEOINPUTSET__AnalogSerialOutput__, VIDEOINPUTSET );
        
        UNIQUEID = new UShortParameter( UNIQUEID__Parameter__, this );
        m_ParameterList.Add( UNIQUEID__Parameter__, UNIQUEID );
        
        VOLUMESUPPORTED = new UShortParameter( VOLUMESUPPORTED__Parameter__, this );
        m_ParameterList.Add( VOLUMESUPPORTED__Parameter__, VOLUMESUPPORTED );
        
        FRIENDLYNAME = new StringParameter( FRIENDLYNAME__Parameter__, this );
        m_ParameterList.Add( FRIENDLYNAME__Parameter__, FRIENDLYNAME );
        
        
        DEBUGON.OnDigitalPush.Add( new InputChangeHandlerWrapper( DEBUGON_OnPush_0, false ) );
        DEBUGON.OnDigitalRelease.Add( new InputChangeHandlerWrapper( DEBUGON_OnRelease_1, false ) );
        VOLUMEFB.OnAnalogChange.Add( new InputChangeHandlerWrapper( VOLUMEFB_OnChange_2, false ) );
        VIDEOINPUTFB.OnAnalogChange.Add( new InputChangeHandlerWrapper( VIDEOINPUTFB_OnChange_3, false ) );
        POWERONFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( POWERONFB_OnPush_4, false ) );
        POWERONFB.OnDigitalRelease.Add( new InputChangeHandlerWrapper( POWERONFB_OnRelease_5, false ) );
        MUTEDFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( MUTEDFB_OnPush_6, false ) );
        MUTEDFB.OnDigitalRelease.Add( new InputChangeHandlerWrapper( MUTEDFB_OnRelease_7, false ) );
        
        // The NVRAM structure declares no fields. It is populated and then assigned to NVRAM only
        // after the signals exist.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        // The only place G_EP is assigned. The input handlers and FunctionMain all dereference it,
        // so it must exist before any of them runs.
        G_EP = new DisplayEndpoint();
                        
    }
    
    public UserModuleClass_SIMPL_HOME_DISPLAY_V4_06 ( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, giving an integer result instead of a bool.
    /// </summary>
    public int IsNull( object obj ) { return (obj == null) ? 1 : 0; }
    
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
    }
    
    /// <summary>
    /// Hides the CEvent members with versions that turn each bool result into 1 for true or 0 for
    /// false. Close is passed straight through.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() {}
        public new void Close()
        {
            base.Close();
        }
        
        public new int Reset()
        {
            var result = base.Reset();
            return (result) ? 1 : 0;
        }
        
        public new int Set()
        {
            var result = base.Set();
            return (result) ? 1 : 0;
        }
        
        /// <summary>
        /// Returns 1 when the wait succeeds within timeOutInMs and 0 when it does not.
        /// </summary>
        public new int Wait( int timeOutInMs )
        {
            var result = base.Wait( timeOutInMs );
            return (result) ? 1 : 0;
        }
        
    }
    
    /// <summary>
    /// Applies the same bool-to-int wrapping to CMutex. Only WaitForMutex returns a value; Close
    /// and ReleaseMutex pass straight through.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() {}
        public new void Close()
        {
            base.Close();
        }
        
        public new void ReleaseMutex()
        {
            base.ReleaseMutex();
        }
        
        public new int WaitForMutex()
        {
            var result = base.WaitForMutex();
            return (result) ? 1 : 0;
        }
        
    }
    
    
}

}
