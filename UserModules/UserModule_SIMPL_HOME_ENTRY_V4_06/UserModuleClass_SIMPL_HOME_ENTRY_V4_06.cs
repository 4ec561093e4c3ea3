/*
 * Binds the signals of a SIMPL+ module to an EntryEndpoint object held in G_EP. Pushes on the
 * clear-error input and changes on the state and error analog inputs are passed straight to the
 * endpoint. The endpoint calls back through ONSTATECHANGED, which pulses one of three digital
 * outputs. FunctionMain registers that callback and then sets the type and identity of the
 * endpoint. G_EP is created in LogosSimplSharpInitialize, and every handler and FunctionMain reads
 * it, so it has to exist before any of them run.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusObjects;
using Zenvatix.Ccd.SimplHomeHost.Endpoints.Entry;


namespace UserModule_SIMPL_HOME_ENTRY_V4_06
{
    public class UserModuleClass_SIMPL_HOME_ENTRY_V4_06 : SplusObject
    {
        /// <summary>
        /// Static, so every instance of this module class shares this one lock object.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Join indices: the digital input, the analog inputs and the digital outputs are each
        /// numbered from 0 in their own list, while the parameters start at 10.
        /// </summary>
        const uint CLEARERROR__DigitalInput__ = 0;
        const uint STATE__POUND____AnalogSerialInput__ = 0;
        const uint ERROR__POUND____AnalogSerialInput__ = 1;
        const uint OPENCOMMAND__DigitalOutput__ = 0;
        const uint CLOSECOMMAND__DigitalOutput__ = 1;
        const uint TOGGLECOMMAND__DigitalOutput__ = 2;
        const uint UNIQUEID__Parameter__ = 10;
        const uint FRIENDLYNAME__Parameter__ = 11;
        const uint ENTRYTYPE__Parameter__ = 12;
        
        DigitalInput CLEARERROR;
        AnalogInput STATE__POUND__;
        AnalogInput ERROR__POUND__;
        DigitalOutput OPENCOMMAND;
        DigitalOutput CLOSECOMMAND;
        DigitalOutput TOGGLECOMMAND;
        UShortParameter UNIQUEID;
        StringParameter FRIENDLYNAME;
        UShortParameter ENTRYTYPE;
        /// <summary>
        /// Every input handler forwards to this endpoint, and it is the only source of calls to
        /// ONSTATECHANGED; it stays null until LogosSimplSharpInitialize runs.
        /// </summary>
        EntryEndpoint G_EP;
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Runs only on a push of CLEARERROR, not on its release, and asks the endpoint to clear
        /// its error. ObjectCatchHandler receives any exception, and ObjectFinallyHandler runs in
        /// every case.
        /// </summary>
        object CLEARERROR_OnPush_0(Object __EventInfo__)
        
            {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                	
            	__context__.SourceCodeLine = 100;
            	
            		G_EP.ClearError (); 
        		
        		
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
    /// <summary>
    /// Forwards each new value of the state input to the endpoint unchanged, as a ushort in the
    /// range 0 to 65535.
    /// </summary>
    private object STATE__POUND___OnChange_1 (object __EventInfo__)
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            	
        	__context__.SourceCodeLine = 105;
        	
        	
            	G_EP.UpdateState (STATE__POUND__  .UshortValue); 
            
        	
        	
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
/// <summary>
/// Works like the state handler but feeds the error input to UpdateError.
/// </summary>
private object ERROR__POUND___OnChange_2 (object __EventInfo__)
{
SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
try
{
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
        	__context__.SourceCodeLine = 110;
        	
        	
            	G_EP.UpdateError (ERROR__POUND__  .UshortValue); 
            
        	
        	
        }
        catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
}
    
    
    // Endpoint "state change" handler
        public void ONSTATECHANGED(ushort STATE)
        {
            // Invoked through the delegate that FunctionMain assigns. Unlike the input handlers it
            // has no catch block, so an exception reaches the endpoint that made the call;
            // ObjectFinallyHandler still runs.
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 115;
                
                // Maps 0 to CLOSE, 1 to OPEN and 2 to TOGGLE. Any other value matches no case, so
                // no output changes. For example, STATE 1 drives OPENCOMMAND to 1 and then
                // straight back to 0, which gives a single pulse.
                switch (STATE)
                {
                    
                    case 0:
                        
                        __context__.SourceCodeLine = 119;
                        
                        // Give CLOSE pulse
                        //
                        CLOSECOMMAND.Value = 1;
                            
                        __context__.SourceCodeLine = 120;
                        
                        // Release
                        //
                        CLOSECOMMAND.Value = 0;
                            
                        __context__.SourceCodeLine = 121;
                        break ; 
                        
                    case 1:
                        
                        __context__.SourceCodeLine = 125;
                        
                        // Give OPEN pulse
                        //
                        OPENCOMMAND.Value = 1;
                            
                        __context__.SourceCodeLine = 126;
                        
                        // Release
                        //
                        OPENCOMMAND.Value = 0;
                            
                        __context__.SourceCodeLine = 127;
                        break ; 
                        
                    case 2:
                        
                        __context__.SourceCodeLine = 131;
                        
                        // Give TOGGLE pulse
                        //
                        TOGGLECOMMAND.Value = 1;
                            
                        __context__.SourceCodeLine = 132;
                        
                        // Release
                        //
                        TOGGLECOMMAND.Value = 0;
                            
                        __context__.SourceCodeLine = 133;
                        break ; 
                }
            }
            finally { ObjectFinallyHandler(); }
                
        }
        
    
/// <summary>
/// The callback is set first so it is already in place when SetType and Initialise run. The
/// endpoint is initialised with the unique ID parameter, a fixed version string and the friendly
/// name converted to a .NET string.
/// </summary>
public override object FunctionMain (object __obj__)
{
try
{
SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
__context__.SourceCodeLine = 144;
G_EP.StateChanged  = new Zenvatix.Ccd.SimplHost.SPlusIntegerDelegate(ONSTATECHANGED);
__context__.SourceCodeLine = 145;
G_EP . SetType ( ENTRYTYPE  .Value ) ; 
__context__.SourceCodeLine = 146;
G_EP . Initialise ( UNIQUEID  .Value , "4.06" , FRIENDLYNAME  .ToSimplSharpString ( ) , (ushort)( 0 ) ) ; 

}
catch (Exception e) { ObjectCatchHandler(e); }
finally { ObjectFinallyHandler(); }
// Returns the argument it was given, unchanged.
return __obj__;
}

    /// <summary>
    /// Creates each signal with its index constant and adds it to the matching list under that same
    /// index, so the runtime can route joins to it. The handlers are attached only after every
    /// signal exists.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        CLEARERROR = new DigitalInput( CLEARERROR__DigitalInput__, this );
        m_DigitalInputList.Add( CLEARERROR__DigitalInput__, CLEARERROR );
        
        OPENCOMMAND = new DigitalOutput( OPENCOMMAND__DigitalOutput__, this );
        m_DigitalOutputList.Add( OPENCOMMAND__DigitalOutput__, OPENCOMMAND );
        
        CLOSECOMMAND = new DigitalOutput( CLOSECOMMAND__DigitalOutput__, this );
        m_DigitalOutputList.Add( CLOSECOMMAND__DigitalOutput__, CLOSECOMMAND );
        
        TOGGLECOMMAND = new DigitalOutput( TOGGLECOMMAND__DigitalOutput__, this );
        m_DigitalOutputList.Add( TOGGLECOMMAND__DigitalOutput__, TOGGLECOMMAND );
        
        STATE__POUND__ = new AnalogInput( STATE__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( STATE__POUND____AnalogSerialInput__, STATE__POUND__ );
        
        ERROR__POUND__ = new AnalogInput( ERROR__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( ERROR__POUND____AnalogSerialInput__, ERROR__POUND__ );
        
        UNIQUEID = new UShortParameter( UNIQUEID__Parameter__, this );
        m_ParameterList.Add( UNIQUEID__Parameter__, UNIQUEID );
        
        ENTRYTYPE = new UShortParameter( ENTRYTYPE__Parameter__, this );
        m_ParameterList.Add( ENTRYTYPE__Parameter__, ENTRYTYPE );
        
        FRIENDLYNAME = new StringParameter( FRIENDLYNAME__Parameter__, this );
        m_ParameterList.Add( FRIENDLYNAME__Parameter__, FRIENDLYNAME );
        
        
        // The false argument is passed to each wrapper unchanged. CLEARERROR is bound to the push
        // event, and the two analog inputs are bound to change events.
        CLEARERROR.OnDigitalPush.Add( new InputChangeHandlerWrapper( CLEARERROR_OnPush_0, false ) );
        STATE__POUND__.OnAnalogChange.Add( new InputChangeHandlerWrapper( STATE__POUND___OnChange_1, false ) );
        ERROR__POUND__.OnAnalogChange.Add( new InputChangeHandlerWrapper( ERROR__POUND___OnChange_2, false ) );
        
        // SplusNVRAM declares no members of its own, so this structure holds no module-specific
        // values.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        // G_EP is created here, and the handlers and FunctionMain depend on it.
        G_EP = new EntryEndpoint();
        
        
    }
    
    /// <summary>
    /// Hands the instance name, reference ID and encoding to SplusObject and does nothing more.
    /// </summary>
    public UserModuleClass_SIMPL_HOME_ENTRY_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    }
    
    /// <summary>
    /// Returns an int flag, 1 for null and 0 otherwise, rather than a bool.
    /// </summary>
    public int IsNull ( object obj )
    {
        return (obj == null) ? 1 : 0;
    }

/// <summary>
/// Hides the members of CEvent with "new" rather than overriding them, and turns each bool result
/// into 1 or 0. These versions run only when called through the __CEvent__ type.
/// </summary>
public class __CEvent__ : CEvent
{
    public __CEvent__() : base() {}
    public new void Close() { base.Close(); }
    public new int Reset() { return base.Reset() ? 1 : 0; }
    public new int Set() { return base.Set() ? 1 : 0; }
    public new int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs) ?  1 : 0; }
}
/// <summary>
/// Wraps CMutex the same way, with WaitForMutex returning 1 on success and 0 otherwise.
/// </summary>
public class __CMutex__ : CMutex
{
    public __CMutex__() : base() {}
    public new void Close() { base.Close(); }
    public new void ReleaseMutex() { base.ReleaseMutex(); }
    public new int WaitForMutex() { return base.WaitForMutex() ?  1 : 0; }
}
}
}
