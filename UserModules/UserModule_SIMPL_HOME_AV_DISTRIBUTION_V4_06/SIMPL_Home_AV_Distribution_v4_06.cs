/*
 * Bridges up to 32 audio/video outputs between SIMPL signals and one AvDistributionEndpoint held
 * in G_EP. Mute presses and releases and volume changes on the input arrays go to the endpoint as
 * SetMute and SetVolume calls, keyed by the 1-based array index. In the other direction, the
 * endpoint reports route, volume and mute changes through delegates, and those handlers write the
 * matching output array element. LogosSplusInitialize builds the signal arrays and attaches the
 * input handlers, LogosSimplSharpInitialize creates the endpoint, and FunctionMain assigns the
 * delegates before calling Initialise with the two parameters. Treble and bass reports are
 * accepted but change no output.
 */
using System;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplHost;
namespace UserModule_SIMPL_HOME_AV_DISTRIBUTION_V4_06
{
    public class UserModuleClass_SIMPL_HOME_AV_DISTRIBUTION_V4_06 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        /// <summary>
        /// Join offsets: element i+1 of each array uses its offset plus i. Volume, video route and
        /// audio route outputs share the analog output space at offsets 0, 32 and 64, so each takes
        /// 32 consecutive joins without overlap. Mute and volume inputs and mute outputs each start
        /// at 0 in their own spaces.
        /// </summary>
        const uint MUTEFB__DigitalInput__ = 0;
        const uint VOLUMEFB__AnalogSerialInput__ = 0;
        const uint MUTED__DigitalOutput__ = 0;
        const uint VOLUME__AnalogSerialOutput__ = 0;
        /// <summary>
        /// Besides being the video route join offset, this value is the element count of all six
        /// arrays, so changing it changes both the count and that offset.
        /// </summary>
        const uint VIDEOOUTPUT__AnalogSerialOutput__ = 32;
        const uint AUDIOOUTPUT__AnalogSerialOutput__ = 64;
        const uint UNIQUEID__Parameter__ = 10;
        const uint FRIENDLYNAME__Parameter__ = 11;
        private InOutArray<DigitalInput> MUTEFB;
        private InOutArray<AnalogInput> VOLUMEFB;
        private InOutArray<DigitalOutput> MUTED;
        private InOutArray<AnalogOutput> VOLUME;
        private InOutArray<AnalogOutput> VIDEOOUTPUT;
        private InOutArray<AnalogOutput> AUDIOOUTPUT;
        private UShortParameter UNIQUEID;
        private StringParameter FRIENDLYNAME;
        /// <summary>
        /// Every input handler and FunctionMain dereference this endpoint, so it must exist before
        /// any of them runs.
        /// </summary>
        AvDistributionEndpoint G_EP;
        /// <summary>
        /// NVRAM structure with no fields, handed to the framework at the end of
        /// LogosSplusInitialize.
        /// </summary>
        private SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Runs when any MUTEFB element goes high. The index of the element that changed selects
        /// the output, so a push on element 3 calls SetMute(3, 1).
        /// </summary>
        object MUTEFB_OnPush_0 ( Object __EventInfo__ )
        
            { 
            Object __SignalEventArg__ = __EventInfo__;
            // Exceptions go to ObjectCatchHandler and the finally block runs ObjectFinallyHandler
            // with the event argument, so a failing endpoint call does not escape the signal
            // event.
            try
            {
                SignalEventArgs __SignalArgs__ = (SignalEventArgs)__SignalEventArg__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalArgs__); 
                ushort SIG = 0;
                __context__.SourceCodeLine = 94;
                // GetLastModifiedArrayIndex gives the 1-based index of the element that raised the
                // event, matching the i+1 indexing used when the arrays were built.
                SIG = (ushort) ( Functions.GetLastModifiedArrayIndex(__SignalArgs__) ); 
                __context__.SourceCodeLine = 95;
                G_EP . SetMute ( (ushort)( SIG ), (ushort)( (ushort)(1) )) ; 
                
                
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
    /// <summary>
    /// Release counterpart of the push handler: the same index with value 0, so the mute value sent
    /// to the endpoint follows the input level, 1 while high and 0 after release.
    /// </summary>
    object MUTEFB_OnRelease_1 ( Object __EventInfo__ )
    
        { 
        Object __SignalEventArg__ = __EventInfo__;
        try
        {
            SignalEventArgs __SignalArgs__ = (SignalEventArgs)__SignalEventArg__;
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalArgs__); 
            ushort SIG = 0;
            __context__.SourceCodeLine = 101;
            SIG = (ushort) ( Functions.GetLastModifiedArrayIndex(__SignalArgs__) ); 
            __context__.SourceCodeLine = 102;
            G_EP . SetMute ( (ushort)( SIG ), (ushort)( (ushort)(0) )) ; 
            
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Runs on any change of a VOLUMEFB element and forwards its current 16-bit value unchanged, so a
/// level of 32768 on element 5 becomes SetVolume(5, 32768).
/// </summary>
private object VOLUMEFB_OnChange_2 ( Object __EventInfo__ )
    
        {
        Object __SignalEventArg__ = __EventInfo__;
        try
        {
          SignalEventArgs __SignalArgs__ = (SignalEventArgs)__SignalEventArg__;
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalArgs__); 
            ushort SIG = 0;
            __context__.SourceCodeLine = 108;
            SIG = (ushort) ( Functions.GetLastModifiedArrayIndex(__SignalArgs__) ); 
            __context__.SourceCodeLine = 109;
            // The level is read from the array element when the handler runs, not taken from the
            // event argument.
            G_EP . SetVolume ( (ushort)( SIG ), (ushort) ( VOLUMEFB[ SIG ] . UshortValue )) ; 
            
            
            }
            
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Called by the endpoint through VideoOutputRouteChanged. OUTIDX picks the 1-based VIDEOOUTPUT
    /// element and INIDX becomes its analog value, so a report of (2, 7) drives element 2 to 7.
    /// </summary>
    public void ONVIDEOOUTPUTROUTECHANGED ( ushort OUTIDX , ushort INIDX ) 
        { 
        // Unlike the input handlers there is no catch here, so any exception thrown goes back to
        // the endpoint code that invoked the delegate; ObjectFinallyHandler still runs.
        try 
            { 
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 114;
            VIDEOOUTPUT  [ (int)( OUTIDX )] . Value = (ushort) ( INIDX ) ; 
            
            
            }
            
            finally { ObjectFinallyHandler( ); }
            
        }
        
    /// <summary>
    /// Same as the video route handler but writes AUDIOOUTPUT, whose joins start at 64.
    /// </summary>
    public void ONAUDIOOUTPUTROUTECHANGED ( ushort OUTIDX , ushort INIDX ) 
        { 
        try 
            { 
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 119;
            AUDIOOUTPUT  [ (int)( OUTIDX )] . Value = (ushort) ( INIDX ) ; 
            
            
            }
            
            finally { ObjectFinallyHandler( ); }
            
        }
        
    /// <summary>
    /// Mirrors the volume the endpoint reports onto VOLUME, the output counterpart of VOLUMEFB for
    /// the same index.
    /// </summary>
    public void ONOUTPUTVOLUMECHANGED ( ushort OUTIDX , ushort VOL ) 
        { 
        try 
            { 
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 124;
            VOLUME  [ (int)( OUTIDX )] . Value = (ushort) ( VOL ) ; 
            
            
            }
            
            finally { ObjectFinallyHandler( ); }
            
        }
        
    /// <summary>
    /// Registered in FunctionMain so the endpoint has a target for treble reports, but the body
    /// only opens the execution context; OUTIDX and TREBLE reach no output.
    /// </summary>
    public void ONOUTPUTTREBLECHANGED ( ushort OUTIDX , ushort TREBLE ) 
        { 
        try 
            { 
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            
            }
            
            finally { ObjectFinallyHandler( ); }
            
        }
        
    /// <summary>
    /// Like the treble handler: bass reports are accepted and nothing reaches an output.
    /// </summary>
    public void ONOUTPUTBASSCHANGED ( ushort OUTIDX , ushort BASS ) 
        { 
        try 
            { 
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            
            }
            
            finally { ObjectFinallyHandler( ); }
            
        }
        
    /// <summary>
    /// Writes MUTEON as given to the MUTED digital output selected by OUTIDX.
    /// </summary>
    public void ONOUTPUTMUTECHANGED ( ushort OUTIDX , ushort MUTEON ) 
        { 
        try 
            { 
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 139;
            MUTED  [ (int)( OUTIDX )] . Value = (ushort) ( MUTEON ) ; 
            
            
            }
            
            finally { ObjectFinallyHandler( ); }
            
        }
        
    /// <summary>
    /// All six delegates are assigned before Initialise, so reports raised once the endpoint is
    /// initialised already find a handler.
    /// </summary>
    public override object FunctionMain ( object __obj__ )
        { 
        try 
            { 
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            __context__.SourceCodeLine = 147;
            G_EP . VideoOutputRouteChanged = new SPlusIndexIntegerDelegate( ONVIDEOOUTPUTROUTECHANGED ) ; 
            __context__.SourceCodeLine = 148;
            G_EP . AudioOutputRouteChanged = new SPlusIndexIntegerDelegate( ONAUDIOOUTPUTROUTECHANGED ) ; 
            __context__.SourceCodeLine = 149;
            G_EP . OutputVolumeChanged = new SPlusIndexIntegerDelegate( ONOUTPUTVOLUMECHANGED ) ; 
            __context__.SourceCodeLine = 150;
            G_EP . OutputTrebleChanged = new SPlusIndexIntegerDelegate( ONOUTPUTTREBLECHANGED ) ; 
            __context__.SourceCodeLine = 151;
            G_EP . OutputBassChanged = new SPlusIndexIntegerDelegate( ONOUTPUTBASSCHANGED ) ; 
            __context__.SourceCodeLine = 152;
            G_EP . OutputMuteChanged = new SPlusIndexIntegerDelegate( ONOUTPUTMUTECHANGED ) ; 
            // Initialise is called through the AEndpoint base type. UNIQUEID and FRIENDLYNAME are
            // read at this moment, together with the version string and a final 0, so their
            // current values are what the endpoint receives.
            __context__.SourceCodeLine = 154;
            ((Zenvatix.Ccd.SimplHost.AEndpoint)G_EP) . Initialise ((ushort) UNIQUEID.Value, "4.06", FRIENDLYNAME.ToSimplSharpString(), (ushort) 0) ; 
            
            
            }
            
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            return __obj__;
            
        }
        
    /// <summary>
    /// Builds the six 32-element signal arrays, the two parameters and the NVRAM, then attaches the
    /// input handlers. Each element is stored at i+1 so indices run 1 to 32, and each signal is
    /// also registered in the base class list under its join number.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        MUTEFB = new InOutArray<DigitalInput>( VIDEOOUTPUT__AnalogSerialOutput__, this );
        for( uint i = 0; i < VIDEOOUTPUT__AnalogSerialOutput__; i++ )
        {
            MUTEFB[i+1] = new DigitalInput( MUTEFB__DigitalInput__ + i, MUTEFB__DigitalInput__, this );
            m_DigitalInputList.Add( MUTEFB__DigitalInput__ + i, MUTEFB[i+1] );
        }
            
        MUTED = new InOutArray<DigitalOutput>( VIDEOOUTPUT__AnalogSerialOutput__, this );
        for( uint i = 0; i < VIDEOOUTPUT__AnalogSerialOutput__; i++ )
        {
            MUTED[i+1] = new DigitalOutput( MUTED__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( MUTED__DigitalOutput__ + i, MUTED[i+1] );
        }
            
        VOLUMEFB = new InOutArray<AnalogInput>( VIDEOOUTPUT__AnalogSerialOutput__, this );
        for( uint i = 0; i < VIDEOOUTPUT__AnalogSerialOutput__; i++ )
        {
            VOLUMEFB[i+1] = new AnalogInput( VOLUMEFB__AnalogSerialInput__ + i, VOLUMEFB__AnalogSerialInput__, this );
            m_AnalogInputList.Add( VOLUMEFB__AnalogSerialInput__ + i, VOLUMEFB[i+1] );
        }
            
        VOLUME = new InOutArray<AnalogOutput>( VIDEOOUTPUT__AnalogSerialOutput__, this );
        for( uint i = 0; i < VIDEOOUTPUT__AnalogSerialOutput__; i++ )
        {
            VOLUME[i+1] = new AnalogOutput( VOLUME__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( VOLUME__AnalogSerialOutput__ + i, VOLUME[i+1] );
        }
            
        VIDEOOUTPUT = new InOutArray<AnalogOutput>( VIDEOOUTPUT__AnalogSerialOutput__, this );
        for( uint i = 0; i < VIDEOOUTPUT__AnalogSerialOutput__; i++ )
        {
            // Video route element i+1 is join 32+i, so element 1 is join 32 and element 32 is join
            // 63.
            VIDEOOUTPUT[i+1] = new AnalogOutput( VIDEOOUTPUT__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( VIDEOOUTPUT__AnalogSerialOutput__ + i, VIDEOOUTPUT[i+1] );
        }
            
        AUDIOOUTPUT = new InOutArray<AnalogOutput>( VIDEOOUTPUT__AnalogSerialOutput__, this );
        for( uint i = 0; i < VIDEOOUTPUT__AnalogSerialOutput__; i++ )
        {
            // Audio route joins start at 64: element 1 is join 64 and element 32 is join 95.
            AUDIOOUTPUT[i+1] = new AnalogOutput( AUDIOOUTPUT__AnalogSerialOutput__ + i, this );
            m_AnalogOutputList.Add( AUDIOOUTPUT__AnalogSerialOutput__ + i, AUDIOOUTPUT[i+1] );
        }
            
        UNIQUEID = new UShortParameter( UNIQUEID__Parameter__, this );
        m_ParameterList.Add( UNIQUEID__Parameter__, UNIQUEID );
        
        FRIENDLYNAME = new StringParameter( FRIENDLYNAME__Parameter__, this );
        m_ParameterList.Add( FRIENDLYNAME__Parameter__, FRIENDLYNAME );
        
        
        // All MUTEFB elements share one push handler and one release handler, and all VOLUMEFB
        // elements share one change handler. The handlers tell elements apart only by the last
        // modified index.
        for( uint i = 0; i < VIDEOOUTPUT__AnalogSerialOutput__; i++ )
            MUTEFB[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( MUTEFB_OnPush_0, false ) );
            
        for( uint i = 0; i < VIDEOOUTPUT__AnalogSerialOutput__; i++ )
            MUTEFB[i+1].OnDigitalRelease.Add( new InputChangeHandlerWrapper( MUTEFB_OnRelease_1, false ) );
            
        for( uint i = 0; i < VIDEOOUTPUT__AnalogSerialOutput__; i++ )
            VOLUMEFB[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( VOLUMEFB_OnChange_2, false ) );
            
        // The empty NVRAM structure has its attribute list populated and is then assigned to the
        // base NVRAM property.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        // Creates the endpoint that FunctionMain attaches the delegates to; this is the only
        // assignment of G_EP.
        G_EP  = new Zenvatix.Ccd.SimplHost.AvDistributionEndpoint();
        
        
    }
    
    public UserModuleClass_SIMPL_HOME_AV_DISTRIBUTION_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, an integer rather than a bool.
    /// </summary>
    public int IsNull( object obj ){ return ( obj == null ) ? 1 : 0; }
    
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    }
    
    /// <summary>
    /// Wraps CEvent so Reset, Set and Wait return 1 for true and 0 for false instead of a bool;
    /// Wait passes its timeout in milliseconds straight through.
    /// </summary>
    public class __CEvent__ : Crestron.SimplSharp.CEvent
    {
        public __CEvent__() : base() {}
        public void Close() { base.Close(); }
        
        public int Reset() { return base.Reset() ? 1 : 0; }
        public int Set() { return base.Set() ? 1 : 0; }
        public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    }
    
    /// <summary>
    /// Same pattern for CMutex: WaitForMutex returns 1 for true and 0 for false, and Close and
    /// ReleaseMutex pass straight to the base class.
    /// </summary>
    public class __CMutex__ : Crestron.SimplSharp.CMutex
    {
        public __CMutex__() : base() {}
        public void Close() { base.Close(); }
        
        public void ReleaseMutex() { base.ReleaseMutex(); }
        public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    }
    
}
}
