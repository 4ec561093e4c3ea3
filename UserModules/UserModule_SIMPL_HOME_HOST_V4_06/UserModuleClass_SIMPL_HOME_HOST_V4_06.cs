/*
 * Runs a host server object from a Crestron S+ module. LogosSplusInitialize registers a ready
 * trigger, a diagnostic string input, a connection output and two ushort parameters, and attaches
 * handlers to the two inputs. LogosSimplSharpInitialize creates the server, and FunctionMain gives
 * it a callback that drives the output. A push on the ready input starts the server with both
 * parameter values and the string "4.06". Each change on the diagnostic input forwards its text to
 * the server as a console command. G_HOST must exist before the handlers or FunctionMain run,
 * because they dereference it.
 */
using Crestron.SimplSharp;
using Crestron.Logos.SplusObjects;
using System;
namespace UserModule_SIMPL_HOME_HOST_V4_06
{
    public class UserModuleClass_SIMPL_HOME_HOST_V4_06 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        /// <summary>
        /// Indices are numbered separately for each signal kind, so 0 appears in several lists
        /// without clashing; the two parameters use 10 and 11.
        /// </summary>
        private const uint READYTRIGGER__DigitalInput__ = 0;
        private const uint DIAGNOSTICCMD__DOLLAR____AnalogSerialInput__ = 0;
        private const uint CRESTRONHOMECONNECTED__DigitalOutput__ = 0;
        private const uint SERVERPORT__Parameter__ = 10;
        private const uint ADAPTER__Parameter__ = 11;
        /// <summary>
        /// Shared host server, created in LogosSimplSharpInitialize and used by both input handlers
        /// and by FunctionMain.
        /// </summary>
        Zenvatix.Ccd.SimplHost.SimplServer G_HOST;
        private Crestron.Logos.SplusObjects.DigitalInput READYTRIGGER;
        private Crestron.Logos.SplusObjects.StringInput DIAGNOSTICCMD__DOLLAR__;
        private Crestron.Logos.SplusObjects.DigitalOutput CRESTRONHOMECONNECTED;
        private Crestron.Logos.SplusObjects.UShortParameter SERVERPORT;
        private Crestron.Logos.SplusObjects.UShortParameter ADAPTER;
        private SplusNVRAM _SplusNVRAM = null;
        /// <summary>
        /// Empty NVRAM structure that declares no fields; LogosSplusInitialize builds it and
        /// assigns it to NVRAM.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {

            public SplusNVRAM(SplusObject __caller__) : base(__caller__) { }

        }




        /// <summary>
        /// Push handler that casts the event info to SignalEventArgs to start the S+ thread
        /// context. It then passes both parameter values, cast to ushort, to Initialise.
        /// ObjectCatchHandler receives any exception, and ObjectFinallyHandler runs with the same
        /// event info in every case.
        /// </summary>
        object READYTRIGGER_OnPush_0(Object __EventInfo__)
        { 
            try
            {
                SignalEventArgs e = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(e);
                __context__.SourceCodeLine = 86;
                G_HOST . Initialise ( (ushort)( SERVERPORT  .Value ), (ushort)( ADAPTER  .Value ), "4.06" ) ; 
            }
            catch (Exception e)
            { ObjectCatchHandler(e); }
            finally
            { ObjectFinallyHandler(__EventInfo__); }
            return this;
            
        }

        /// <summary>
        /// Copies the CrestronString contents into a .NET string before passing it to
        /// ProcessConsoleCommand, which is called once for each serial change.
        /// </summary>
        object DIAGNOSTICCMD__DOLLAR___OnChange_1(Object __EventInfo__)
        { 
            try
            {
                SignalEventArgs e = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(e);
                __context__.SourceCodeLine = 91;
                G_HOST . ProcessConsoleCommand ( ( (CrestronString) DIAGNOSTICCMD__DOLLAR__ ) . ToSimplSharpString() ) ; 
            }
            catch (Exception e)
            { ObjectCatchHandler(e); }
            finally
            { ObjectFinallyHandler(__EventInfo__); }
            return this;
            
        }

        /// <summary>
        /// Callback that the server calls through UpdateConnectionState. It writes STATE straight
        /// to the output, so 1 sets the output and 0 clears it. Without a catch block, an exception
        /// still runs ObjectFinallyHandler and then returns to the server's call.
        /// </summary>
        public void ONCONNECTIONSTATECHANGED ( ushort  STATE )
        {
            
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 96;
                CRESTRONHOMECONNECTED.Value = (ushort) ( STATE ) ; 
                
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
                __context__.SourceCodeLine = 105;
                // Without this assignment, connection changes reported by the server never reach
                // CRESTRONHOMECONNECTED.
                G_HOST . UpdateConnectionState = new Zenvatix.Ccd.SimplHost.SimplServer.SPlusUShortDelegate(ONCONNECTIONSTATECHANGED);
                
                
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            return __obj__;
            }
            
            public override void LogosSplusInitialize()
            {
                // Copies the host-name resolver from a SocketInfo built for this module into
                // InitialParametersClass.
                SocketInfo __socketinfo__ = new SocketInfo( 1, this );
                InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
                _SplusNVRAM = new SplusNVRAM(this);
                
                // Each signal is constructed with its index and then added to the matching list
                // under that index, before any handler is attached.
                READYTRIGGER = new Crestron.Logos.SplusObjects.DigitalInput( READYTRIGGER__DigitalInput__, this );
                m_DigitalInputList.Add( READYTRIGGER__DigitalInput__, READYTRIGGER );
                
                CRESTRONHOMECONNECTED = new Crestron.Logos.SplusObjects.DigitalOutput( CRESTRONHOMECONNECTED__DigitalOutput__, this );
                m_DigitalOutputList.Add( CRESTRONHOMECONNECTED__DigitalOutput__, CRESTRONHOMECONNECTED );
                
                // The value 100 sets the maximum length this string input holds.
                DIAGNOSTICCMD__DOLLAR__ = new Crestron.Logos.SplusObjects.StringInput( DIAGNOSTICCMD__DOLLAR____AnalogSerialInput__, 100, this );
                m_StringInputList.Add( DIAGNOSTICCMD__DOLLAR____AnalogSerialInput__, DIAGNOSTICCMD__DOLLAR__ );
                
                SERVERPORT = new Crestron.Logos.SplusObjects.UShortParameter( SERVERPORT__Parameter__, this );
                m_ParameterList.Add( SERVERPORT__Parameter__, SERVERPORT );
                
                ADAPTER = new Crestron.Logos.SplusObjects.UShortParameter( ADAPTER__Parameter__, this );
                m_ParameterList.Add( ADAPTER__Parameter__, ADAPTER );
                
                
                READYTRIGGER.OnDigitalPush.Add( new InputChangeHandlerWrapper( READYTRIGGER_OnPush_0, false ) );
                DIAGNOSTICCMD__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( DIAGNOSTICCMD__DOLLAR___OnChange_1, false ) );
                
                // Attributes are populated before the structure becomes the module's NVRAM.
                _SplusNVRAM.PopulateCustomAttributeList( true );
                
                NVRAM = _SplusNVRAM;
                
            }
            
        public override void LogosSimplSharpInitialize()
        {
            G_HOST = new Zenvatix.Ccd.SimplHost.SimplServer();
            
            
        }
        
        public UserModuleClass_SIMPL_HOME_HOST_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
        
        /// <summary>
        /// Exposes CEvent results as 1 or 0 instead of bool, so S+ code can use them as integers.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() {}
            public void Close() { base.Close(); }
            public int Reset() { return base.Reset() ? 1 : 0; }
            public int Set() { return base.Set() ? 1 : 0; }
            public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        }
        /// <summary>
        /// Gives CMutex the same int-returning form, with WaitForMutex giving 1 on success and 0
        /// otherwise.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
         /// <summary>
         /// Returns 1 for a null reference and 0 for anything else.
         /// </summary>
         public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
        
    }
    
    
}
