/*
 * Connects one security zone's SIMPL signals to a ZoneInfo object. LogosSplusInitialize creates
 * the seven status inputs, the BYPASS output and six parameters, and attaches a push and a release
 * handler to each input. LogosSimplSharpInitialize creates the shared ZoneInfo held in G_EP.
 * FunctionMain then hands ZoneInfo the ONBYPASSCOMMAND callback and registers the zone with the
 * parameter values. After that, each input edge becomes an UpdateZoneState call, and each bypass
 * command that ZoneInfo sends back through the callback drives the BYPASS output.
 */
using System;
using Crestron.SimplSharp;                          	// For Basic SIMPL# Classes
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;
using Zenvatix.Ccd.SimplHost;

namespace UserModule_SIMPL_HOME_SECURITY_ZONE_V4_06
{
    /// <summary>
    /// Every handler and FunctionMain calls through G_EP, which is assigned only in
    /// LogosSimplSharpInitialize, so that method must run before any signal event or FunctionMain.
    /// </summary>
    public class UserModuleClass_SIMPL_HOME_SECURITY_ZONE_V4_06 : SplusObject
    {
        #region Constants

        /// <summary>
        /// Input indexes 0 through 6 are the keys for m_DigitalInputList. The same numbers are
        /// passed as the first argument of UpdateZoneState, so UNKNOWN is 0 and TAMPER is 6.
        /// </summary>
        const uint UNKNOWN__DigitalInput__ = 0;
        const uint OK__DigitalInput__ = 1;
        const uint BYPASSED__DigitalInput__ = 2;
        const uint FAULTED__DigitalInput__ = 3;
        const uint MISSING__DigitalInput__ = 4;
        const uint LOWBATTERY__DigitalInput__ = 5;
        const uint TAMPER__DigitalInput__ = 6;
        /// <summary>
        /// The output index has its own numbering in m_DigitalOutputList, so it can reuse 0 without
        /// clashing with the UNKNOWN input.
        /// </summary>
        const uint BYPASS__DigitalOutput__ = 0;
        /// <summary>
        /// Parameter indexes start at 10 and run to 15, and serve as the keys for m_ParameterList.
        /// </summary>
        const uint ZONENAME__Parameter__ = 10;
        const uint SYSTEMID__Parameter__ = 11;
        const uint AREAID__Parameter__ = 12;
        const uint ZONEID__Parameter__ = 13;
        const uint ZONETYPE__Parameter__ = 14;
        const uint SUPPORTSBYPASS__Parameter__ = 15;
        #endregion
        
        
        #region Global Variables
        
        /// <summary>
        /// Seven status inputs, each with a push handler that passes its index with flag 1 to
        /// UpdateZoneState and a release handler that passes the same index with flag 0.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput UNKNOWN;
        Crestron.Logos.SplusObjects.DigitalInput OK;
        Crestron.Logos.SplusObjects.DigitalInput BYPASSED;
        Crestron.Logos.SplusObjects.DigitalInput FAULTED;
        Crestron.Logos.SplusObjects.DigitalInput MISSING;
        Crestron.Logos.SplusObjects.DigitalInput LOWBATTERY;
        Crestron.Logos.SplusObjects.DigitalInput TAMPER;
        /// <summary>
        /// Set only by ONBYPASSCOMMAND, which writes 1 or 0 to it.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput BYPASS;
        /// <summary>
        /// Read once in FunctionMain, converted to a .NET string and passed to RegisterZone as the
        /// zone name.
        /// </summary>
        Crestron.Logos.SplusObjects.StringParameter ZONENAME;
        Crestron.Logos.SplusObjects.UShortParameter SYSTEMID;
        Crestron.Logos.SplusObjects.UShortParameter AREAID;
        Crestron.Logos.SplusObjects.UShortParameter ZONEID;
        Crestron.Logos.SplusObjects.UShortParameter ZONETYPE;
        Crestron.Logos.SplusObjects.UShortParameter SUPPORTSBYPASS;
        /// <summary>
        /// Shared ZoneInfo instance, created in LogosSimplSharpInitialize. FunctionMain and every
        /// input handler call into it.
        /// </summary>
        ZoneInfo G_EP;
        private static Crestron.SimplSharp.CCriticalSection g_criticalSection = new Crestron.SimplSharp.CCriticalSection();
        /// <summary>
        /// Empty NVRAM structure. It is created and attached in LogosSplusInitialize so the base
        /// class has an NVRAM object, but it declares no members to hold values.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {

            public SplusNVRAM( SplusObject __caller__ ) : base ( __caller__ ) {}
            

            
        }
        
        
        /// <summary>
        /// Stays null until LogosSplusInitialize creates it and copies it into the NVRAM property.
        /// </summary>
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Wraps CEvent so that each bool result comes back as an int, 1 for true and 0 for false,
        /// matching the integer tests used in this class.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() {}
            public void Close() { base.Close(); }
            /// <summary>
            /// Returns 1 when the base Reset reports success and 0 otherwise. Set and Wait follow
            /// the same conversion.
            /// </summary>
            public int Reset() { return base.Reset() ? 1 : 0; }
            public int Set() { return base.Set() ? 1 : 0; }
            public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        }
        /// <summary>
        /// Wraps CMutex in the same way as __CEvent__, turning the bool result of WaitForMutex into
        /// 1 or 0.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
         /// <summary>
         /// Returns 1 when obj is null and 0 for any other reference, giving an integer result
         /// rather than a bool.
         /// </summary>
         public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
        
        #endregion
        
        
        #region Functions
        
        /// <summary>
        /// Callback that FunctionMain hands to ZoneInfo through BypassCommand. It sets BYPASS to 1
        /// only when the requested state is exactly 1 and the zone was configured with
        /// SUPPORTSBYPASS equal to 1; every other combination writes 0.
        /// </summary>
        public void ONBYPASSCOMMAND ( ushort BYPASSSTATE )
            { 
            try
            {
                // This uses the delegate variant of the start code because the call comes from
                // ZoneInfo through the delegate, not from a signal event, so there is no
                // SignalEventArgs to pass in.
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 113;
                // Both sides become 1 or 0 before the bitwise AND, so both are always evaluated.
                // For example, BYPASSSTATE 1 with SUPPORTSBYPASS 0 gives 1 & 0 = 0, and
                // BYPASSSTATE 2 with SUPPORTSBYPASS 1 gives 0 & 1 = 0. Both cases take the else
                // branch.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( BYPASSSTATE == 1 ) & Functions.BoolToInt (SUPPORTSBYPASS  .Value == 1 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 115;
                    // A bypass request is passed through to the output only for a zone whose
                    // parameters allow bypass.
                    BYPASS  .Value = (ushort) ( 1 ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 119;
                    // Any request other than exactly 1, or any request for a zone without bypass
                    // support, clears the output. A request to bypass a zone that does not support
                    // it therefore forces BYPASS low instead of leaving it unchanged.
                    BYPASS  .Value = (ushort) ( 0 ) ; 
                    }
                
                
            }
            
            finally { ObjectFinallyHandler(); }
            
            }
            
        /// <summary>
        /// Handles the rising edge of UNKNOWN by reporting index 0 with flag 1. The other push
        /// handlers repeat this pattern with their own index.
        /// </summary>
        object UNKNOWN_OnPush_0 ( Object __EventInfo__ )
        { 
            // The event object comes from the signal framework as a plain object and is cast so it
            // can be passed to the start and finally handlers.
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
                
                __context__.SourceCodeLine = 125;
                // The first argument matches UNKNOWN__DigitalInput__ (0). The second argument is 1
                // because this is a push, while the matching release handler passes 0.
                G_EP . UpdateZoneState ( (ushort)( 0 ), (ushort)( 1 )) ; 
                
                
            }
            
            catch(System.Exception __splus_exception__)
            {
                // An exception from UpdateZoneState, including one raised because G_EP was never
                // assigned, goes to the base class handler instead of leaving the event thread.
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                // Runs whether or not the call threw, and receives the same event arguments that
                // the start code received.
                ObjectFinallyHandler( __SignalEventArg__ );
            }
            
            // The return value is the module instance itself, as the handler wrapper signature
            // requires an object.
            return this;
            
        }
        
    object OK_OnPush_1 ( Object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
                
                __context__.SourceCodeLine = 130;
                // OK maps to index 1, so a push here sends UpdateZoneState(1, 1).
                G_EP . UpdateZoneState ( (ushort)( 1 ), (ushort)( 1 )) ; 
                
                
            }
            
            catch(System.Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler( __SignalEventArg__ );
            }
            
            return this;
            
        }
        
    object BYPASSED_OnPush_2 ( Object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
                
                __context__.SourceCodeLine = 135;
                // BYPASSED maps to index 2. This input reports status to ZoneInfo and has no
                // direct link to the BYPASS output, which only ONBYPASSCOMMAND drives.
                G_EP . UpdateZoneState ( (ushort)( 2 ), (ushort)( 1 )) ; 
                
                
            }
            
            catch(System.Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler( __SignalEventArg__ );
            }
            
            return this;
            
        }
        
    object FAULTED_OnPush_3 ( Object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
                
                __context__.SourceCodeLine = 140;
                // FAULTED maps to index 3, so a push sends UpdateZoneState(3, 1).
                G_EP . UpdateZoneState ( (ushort)( 3 ), (ushort)( 1 )) ; 
                
                
            }
            
            catch(System.Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler( __SignalEventArg__ );
            }
            
            return this;
            
        }
        
    object MISSING_OnPush_4 ( Object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
                
                __context__.SourceCodeLine = 145;
                // MISSING maps to index 4, so a push sends UpdateZoneState(4, 1).
                G_EP . UpdateZoneState ( (ushort)( 4 ), (ushort)( 1 )) ; 
                
                
            }
            
            catch(System.Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler( __SignalEventArg__ );
            }
            
            return this;
            
        }
        
    object LOWBATTERY_OnPush_5 ( Object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
                
                __context__.SourceCodeLine = 150;
                // LOWBATTERY maps to index 5, so a push sends UpdateZoneState(5, 1).
                G_EP . UpdateZoneState ( (ushort)( 5 ), (ushort)( 1 )) ; 
                
                
            }
            
            catch(System.Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler( __SignalEventArg__ );
            }
            
            return this;
            
        }
        
    object TAMPER_OnPush_6 ( Object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
                
                __context__.SourceCodeLine = 155;
                // TAMPER maps to index 6, the highest input index, so a push sends
                // UpdateZoneState(6, 1).
                G_EP . UpdateZoneState ( (ushort)( 6 ), (ushort)( 1 )) ; 
                
                
            }
            
            catch(System.Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler( __SignalEventArg__ );
            }
            
            return this;
            
        }
        
    /// <summary>
    /// The release handlers mirror the push handlers, passing the same index with flag 0, so
    /// ZoneInfo receives both edges of every status input.
    /// </summary>
    object UNKNOWN_OnRelease_7 ( Object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
                
                __context__.SourceCodeLine = 160;
                // UNKNOWN going low sends UpdateZoneState(0, 0).
                G_EP . UpdateZoneState ( (ushort)( 0 ), (ushort)( 0 )) ; 
                
                
            }
            
            catch(System.Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler( __SignalEventArg__ );
            }
            
            return this;
            
        }
        
    object OK_OnRelease_8 ( Object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
                
                __context__.SourceCodeLine = 165;
                // OK going low sends UpdateZoneState(1, 0). This is the counterpart of the (1, 1)
                // sent on push.
                G_EP . UpdateZoneState ( (ushort)( 1 ), (ushort)( 0 )) ; 
                
                
            }
            
            catch(System.Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler( __SignalEventArg__ );
            }
            
            return this;
            
        }
        
    object BYPASSED_OnRelease_9 ( Object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
                
                __context__.SourceCodeLine = 170;
                // BYPASSED going low sends UpdateZoneState(2, 0).
                G_EP . UpdateZoneState ( (ushort)( 2 ), (ushort)( 0 )) ; 
                
                
            }
            
            catch(System.Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler( __SignalEventArg__ );
            }
            
            return this;
            
        }
        
    object FAULTED_OnRelease_10 ( Object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
                
                __context__.SourceCodeLine = 175;
                // FAULTED going low sends UpdateZoneState(3, 0).
                G_EP . UpdateZoneState ( (ushort)( 3 ), (ushort)( 0 )) ; 
                
                
            }
            
            catch(System.Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler( __SignalEventArg__ );
            }
            
            return this;
            
        }
        
    object MISSING_OnRelease_11 ( Object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
                
                __context__.SourceCodeLine = 180;
                // MISSING going low sends UpdateZoneState(4, 0).
                G_EP . UpdateZoneState ( (ushort)( 4 ), (ushort)( 0 )) ; 
                
                
            }
            
            catch(System.Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler( __SignalEventArg__ );
            }
            
            return this;
            
        }
        
    object LOWBATTERY_OnRelease_12 ( Object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
                
                __context__.SourceCodeLine = 185;
                // LOWBATTERY going low sends UpdateZoneState(5, 0).
                G_EP . UpdateZoneState ( (ushort)( 5 ), (ushort)( 0 )) ; 
                
                
            }
            
            catch(System.Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler( __SignalEventArg__ );
            }
            
            return this;
            
        }
        
    object TAMPER_OnRelease_13 ( Object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
                
                __context__.SourceCodeLine = 190;
                // TAMPER going low sends UpdateZoneState(6, 0).
                G_EP . UpdateZoneState ( (ushort)( 6 ), (ushort)( 0 )) ; 
                
                
            }
            
            catch(System.Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler( __SignalEventArg__ );
            }
            
            return this;
            
        }
        
    /// <summary>
    /// Startup entry point. It wires the bypass callback into ZoneInfo and then registers this zone
    /// using the six parameter values.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                
                __context__.SourceCodeLine = 199;
                // The callback is assigned before RegisterZone, so BypassCommand already points at
                // ONBYPASSCOMMAND when registration runs.
                G_EP . BypassCommand = new ZoneInfo.UpdateBypassDelegate( ONBYPASSCOMMAND ) ; 
                __context__.SourceCodeLine = 200;
                // The UShortParameter values are cast to ushort and ZONENAME is converted to a
                // .NET string. SUPPORTSBYPASS is passed here as well as being checked later in
                // ONBYPASSCOMMAND.
                G_EP . RegisterZone ( (ushort)( SYSTEMID  .Value ), (ushort)( AREAID  .Value ), (ushort)( ZONEID  .Value ), ((CrestronString)ZONENAME).ToSimplSharpString(), (ushort)( ZONETYPE  .Value ), (ushort)( SUPPORTSBYPASS  .Value ) ) ; 
                
                
            }
            catch(System.Exception __splus_exception__)
            {
                // If registration throws, the exception goes to the base handler, and any
                // assignment made before the throw stays in place.
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler();
            }
            // Returns the object it was given unchanged.
            return __obj__;
            
        }
        
    /// <summary>
    /// Builds the signal and parameter objects and adds each one to the base class list under its
    /// index constant. After that, it attaches the fourteen edge handlers.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        // NVRAM is created first, while the NVRAM property is assigned at the end, after the
        // custom attribute list has been populated.
        _SplusNVRAM = new SplusNVRAM( this );
        
        UNKNOWN = new Crestron.Logos.SplusObjects.DigitalInput( UNKNOWN__DigitalInput__, this );
        // The key must equal the index passed to the constructor, because both come from the same
        // constant.
        m_DigitalInputList.Add( UNKNOWN__DigitalInput__, UNKNOWN );
        
        OK = new Crestron.Logos.SplusObjects.DigitalInput( OK__DigitalInput__, this );
        m_DigitalInputList.Add( OK__DigitalInput__, OK );
        
        BYPASSED = new Crestron.Logos.SplusObjects.DigitalInput( BYPASSED__DigitalInput__, this );
        m_DigitalInputList.Add( BYPASSED__DigitalInput__, BYPASSED );
        
        FAULTED = new Crestron.Logos.SplusObjects.DigitalInput( FAULTED__DigitalInput__, this );
        m_DigitalInputList.Add( FAULTED__DigitalInput__, FAULTED );
        
        MISSING = new Crestron.Logos.SplusObjects.DigitalInput( MISSING__DigitalInput__, this );
        m_DigitalInputList.Add( MISSING__DigitalInput__, MISSING );
        
        LOWBATTERY = new Crestron.Logos.SplusObjects.DigitalInput( LOWBATTERY__DigitalInput__, this );
        m_DigitalInputList.Add( LOWBATTERY__DigitalInput__, LOWBATTERY );
        
        TAMPER = new Crestron.Logos.SplusObjects.DigitalInput( TAMPER__DigitalInput__, this );
        m_DigitalInputList.Add( TAMPER__DigitalInput__, TAMPER );
        
        BYPASS = new Crestron.Logos.SplusObjects.DigitalOutput( BYPASS__DigitalOutput__, this );
        // BYPASS is the only output, and it is stored in the output list rather than the input
        // list.
        m_DigitalOutputList.Add( BYPASS__DigitalOutput__, BYPASS );
        
        SYSTEMID = new Crestron.Logos.SplusObjects.UShortParameter( SYSTEMID__Parameter__, this );
        // The numeric parameters are added in the order SYSTEMID, AREAID, ZONEID, ZONETYPE,
        // SUPPORTSBYPASS. Lookups use the key, not this order.
        m_ParameterList.Add( SYSTEMID__Parameter__, SYSTEMID );
        
        AREAID = new Crestron.Logos.SplusObjects.UShortParameter( AREAID__Parameter__, this );
        m_ParameterList.Add( AREAID__Parameter__, AREAID );
        
        ZONEID = new Crestron.Logos.SplusObjects.UShortParameter( ZONEID__Parameter__, this );
        m_ParameterList.Add( ZONEID__Parameter__, ZONEID );
        
        ZONETYPE = new Crestron.Logos.SplusObjects.UShortParameter( ZONETYPE__Parameter__, this );
        m_ParameterList.Add( ZONETYPE__Parameter__, ZONETYPE );
        
        SUPPORTSBYPASS = new Crestron.Logos.SplusObjects.UShortParameter( SUPPORTSBYPASS__Parameter__, this );
        m_ParameterList.Add( SUPPORTSBYPASS__Parameter__, SUPPORTSBYPASS );
        
        // ZONENAME is created last, although its index (10) is the lowest of the parameters.
        ZONENAME = new Crestron.Logos.SplusObjects.StringParameter( ZONENAME__Parameter__, this );
        m_ParameterList.Add( ZONENAME__Parameter__, ZONENAME );
        
        
        // Each input gets one push handler. The false flag passed to every wrapper is the same for
        // all fourteen registrations.
        UNKNOWN.OnDigitalPush.Add( new InputChangeHandlerWrapper( UNKNOWN_OnPush_0, false ) );
        OK.OnDigitalPush.Add( new InputChangeHandlerWrapper( OK_OnPush_1, false ) );
        BYPASSED.OnDigitalPush.Add( new InputChangeHandlerWrapper( BYPASSED_OnPush_2, false ) );
        FAULTED.OnDigitalPush.Add( new InputChangeHandlerWrapper( FAULTED_OnPush_3, false ) );
        MISSING.OnDigitalPush.Add( new InputChangeHandlerWrapper( MISSING_OnPush_4, false ) );
        LOWBATTERY.OnDigitalPush.Add( new InputChangeHandlerWrapper( LOWBATTERY_OnPush_5, false ) );
        TAMPER.OnDigitalPush.Add( new InputChangeHandlerWrapper( TAMPER_OnPush_6, false ) );
        // The release handlers are registered after all the push handlers, pairing each input with
        // the handler that reports flag 0.
        UNKNOWN.OnDigitalRelease.Add( new InputChangeHandlerWrapper( UNKNOWN_OnRelease_7, false ) );
        OK.OnDigitalRelease.Add( new InputChangeHandlerWrapper( OK_OnRelease_8, false ) );
        BYPASSED.OnDigitalRelease.Add( new InputChangeHandlerWrapper( BYPASSED_OnRelease_9, false ) );
        FAULTED.OnDigitalRelease.Add( new InputChangeHandlerWrapper( FAULTED_OnRelease_10, false ) );
        MISSING.OnDigitalRelease.Add( new InputChangeHandlerWrapper( MISSING_OnRelease_11, false ) );
        LOWBATTERY.OnDigitalRelease.Add( new InputChangeHandlerWrapper( LOWBATTERY_OnRelease_12, false ) );
        TAMPER.OnDigitalRelease.Add( new InputChangeHandlerWrapper( TAMPER_OnRelease_13, false ) );
        
        // The NVRAM structure declares no fields, so this populates the attribute list for an
        // empty structure.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        // Hands the structure to the base class only after its attribute list has been filled in.
        NVRAM = _SplusNVRAM;
        
    }
    
    /// <summary>
    /// Creates the single ZoneInfo instance that FunctionMain and every input handler use.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        // Replacing this instance after FunctionMain has run would lose the callback and
        // registration made on the earlier object.
        G_EP  = new ZoneInfo();
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and string encoding straight to SplusObject. All
    /// setup happens in the initialize methods and FunctionMain, not here.
    /// </summary>
    public UserModuleClass_SIMPL_HOME_SECURITY_ZONE_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    #endregion
    
}

}
