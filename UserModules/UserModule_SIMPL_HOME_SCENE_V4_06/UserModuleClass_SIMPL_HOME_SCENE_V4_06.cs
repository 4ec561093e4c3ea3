/*
 * Connects a SIMPL program to a scene endpoint object. During initialization it creates the
 * endpoint and registers one digital input, two digital outputs and three parameters. FunctionMain
 * then hooks the endpoint's Activate and Deactivate callbacks and registers the scene by name,
 * type and parent id. After that, edges on ISACTIVE report the scene's state to the endpoint, and
 * the endpoint's callbacks pulse ACTIVATE or DEACTIVATE.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusObjects;

namespace UserModule_SIMPL_HOME_SCENE_V4_06
{
    public class UserModuleClass_SIMPL_HOME_SCENE_V4_06 : SplusObject
    {
        /// <summary>
        /// Declares no fields, so the NVRAM area attached at the end of LogosSplusInitialize holds
        /// nothing.
        /// </summary>
        [SplusStruct(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
            
        }
        
        
        /// <summary>
        /// Signal keys used when the signals are added to their lists in LogosSplusInitialize.
        /// Digital inputs and outputs each count from zero, while parameters start at 10, 11 and
        /// 12.
        /// </summary>
        private const uint ISACTIVE__DigitalInput__ = 0;
        private const uint ACTIVATE__DigitalOutput__ = 0;
        private const uint DEACTIVATE__DigitalOutput__ = 1;
        private const uint PARENTUNIQUEID__Parameter__ = 10;
        private const uint SCENENAME__Parameter__ = 11;
        private const uint TYPE__Parameter__ = 12;
        private static CCriticalSection g_criticalSection = new CCriticalSection();
        
        private Crestron.Logos.SplusObjects.DigitalInput ISACTIVE;
        private Crestron.Logos.SplusObjects.DigitalOutput ACTIVATE;
        private Crestron.Logos.SplusObjects.DigitalOutput DEACTIVATE;
        private Crestron.Logos.SplusObjects.UShortParameter PARENTUNIQUEID;
        private Crestron.Logos.SplusObjects.StringParameter SCENENAME;
        private Crestron.Logos.SplusObjects.UShortParameter TYPE;
        /// <summary>
        /// The scene endpoint. It is created in LogosSimplSharpInitialize and used by FunctionMain
        /// and both ISACTIVE handlers, so it must exist before any of them runs.
        /// </summary>
        private Zenvatix.Ccd.SimplHomeHost.Endpoints.Scene.Scene G_EP;
        private SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Rising edge of ISACTIVE marks the scene as activated on the endpoint. Any exception goes
        /// to ObjectCatchHandler, and ObjectFinallyHandler runs on every path.
        /// </summary>
        private object ISACTIVE_OnPush_0 ( object __EventInfo__ )
        {
            
            SignalEventArgs e = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(e);
                __context__.SourceCodeLine = 101;
                G_EP . SetAsActivated ( ) ; 
                
            }
            catch(Exception __splus_exception__)
            {
                this.ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                this.ObjectFinallyHandler( e ) ;
            }
            
            return this;
            
        }
        
        
        /// <summary>
        /// Falling edge of ISACTIVE marks the scene as deactivated, with the same exception and
        /// finally handling as the push handler.
        /// </summary>
        private object ISACTIVE_OnRelease_1 ( object __EventInfo__ )
        {
            
            SignalEventArgs e = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(e);
                __context__.SourceCodeLine = 106;
                G_EP . SetAsDeactivated ( ) ; 
                
            }
            catch(Exception __splus_exception__)
            {
                this.ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                this.ObjectFinallyHandler( e ) ;
            }
            
            return this;
            
        }
        
        /// <summary>
        /// Invoked by the endpoint through its Activate delegate. It drives ACTIVATE to 1 and
        /// straight back to 0 within one call, so downstream logic sees a single pulse. Because the
        /// output ends low, the next call produces a fresh rising edge.
        /// </summary>
        public void ONACTIVATE ( ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode() ;
                __context__.SourceCodeLine = 111;
                ACTIVATE  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 112;
                ACTIVATE  .Value = (ushort) ( 0 ) ; 
                
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }
            
        /// <summary>
        /// Invoked through the endpoint's Deactivate delegate. It pulses DEACTIVATE 1 then 0 in the
        /// same way as ONACTIVATE.
        /// </summary>
        public void ONDEACTIVATE ( ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode() ;
                __context__.SourceCodeLine = 117;
                DEACTIVATE  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 118;
                DEACTIVATE  .Value = (ushort) ( 0 ) ; 
                
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }
            
        /// <summary>
        /// Both delegates are assigned before RegisterScene runs, so the endpoint already holds its
        /// callbacks at registration. SCENENAME is converted to a .NET string and passed with the
        /// TYPE and PARENTUNIQUEID values. Exceptions are routed to ObjectCatchHandler rather than
        /// propagated, and the incoming object is returned unchanged.
        /// </summary>
        public override object FunctionMain ( object __obj__ ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                __context__.SourceCodeLine = 127;
                G_EP . Activate = new Zenvatix.Ccd.SimplHost.SPlusEmptyDelegate(ONACTIVATE)  ; 
                __context__.SourceCodeLine = 128;
                G_EP . Deactivate = new Zenvatix.Ccd.SimplHost.SPlusEmptyDelegate(ONDEACTIVATE)  ; 
                __context__.SourceCodeLine = 129;
                G_EP . RegisterScene ( ((CrestronString)SCENENAME).ToSimplSharpString(), TYPE  .Value, PARENTUNIQUEID  .Value) ; 
                
                
            }
            catch(Exception __splus_exception__)
            {
                this.ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler();
            }
            return __obj__;
            
        }
        
        /// <summary>
        /// Each signal is built with its key and added to the matching list so the runtime can
        /// route values to it. ISACTIVE then gets its push and release handlers, and the empty
        /// NVRAM structure is assigned last.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM( this );
            
            ISACTIVE = new Crestron.Logos.SplusObjects.DigitalInput( ISACTIVE__DigitalInput__, this );
            m_DigitalInputList.Add( ISACTIVE__DigitalInput__, ISACTIVE );
            
            ACTIVATE = new Crestron.Logos.SplusObjects.DigitalOutput( ACTIVATE__DigitalOutput__, this );
            m_DigitalOutputList.Add( ACTIVATE__DigitalOutput__, ACTIVATE );
            
            DEACTIVATE = new Crestron.Logos.SplusObjects.DigitalOutput( DEACTIVATE__DigitalOutput__, this );
            m_DigitalOutputList.Add( DEACTIVATE__DigitalOutput__, DEACTIVATE );
            
            PARENTUNIQUEID = new Crestron.Logos.SplusObjects.UShortParameter( PARENTUNIQUEID__Parameter__, this );
            m_ParameterList.Add( PARENTUNIQUEID__Parameter__, PARENTUNIQUEID );
            
            TYPE = new Crestron.Logos.SplusObjects.UShortParameter( TYPE__Parameter__, this );
            m_ParameterList.Add( TYPE__Parameter__, TYPE );
            
            SCENENAME = new Crestron.Logos.SplusObjects.StringParameter( SCENENAME__Parameter__, this );
            m_ParameterList.Add( SCENENAME__Parameter__, SCENENAME );
            
            
            ISACTIVE.OnDigitalPush.Add( new InputChangeHandlerWrapper( ISACTIVE_OnPush_0, false ) );
            ISACTIVE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( ISACTIVE_OnRelease_1, false ) );
            
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
            
        }
        
        /// <summary>
        /// Creates the endpoint that FunctionMain configures and registers.
        /// </summary>
        public override void LogosSimplSharpInitialize()
        {
            G_EP  = new Zenvatix.Ccd.SimplHomeHost.Endpoints.Scene.Scene();
        }
        
        public UserModuleClass_SIMPL_HOME_SCENE_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
        
        /// <summary>
        /// Reports null as 1 and anything else as 0, giving an integer result rather than a bool.
        /// </summary>
        public int IsNull(object obj) { return (obj == null) ? 1 : 0; }
        
        
        /// <summary>
        /// Wraps CEvent so that Reset, Set and Wait return 1 for true and 0 for false instead of a
        /// bool.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() {}
            public new void Close() { base.Close(); }
            
            public new int Reset() { return base.Reset() ? 1 : 0; }
            public new int Set() { return base.Set() ? 1 : 0; }
            public new int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs) ? 1 : 0; }
        }
        
        /// <summary>
        /// Wraps CMutex the same way, so WaitForMutex returns 1 or 0, while Close and ReleaseMutex
        /// pass straight through.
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
