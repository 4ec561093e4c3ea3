/*
 * Connects SIMPL signals to a single ModularEndpoint in both directions. Input handlers forward
 * the debug level, three text inputs and ten trigger inputs to the endpoint. Two delegates
 * registered in FunctionMain let the endpoint pulse TILEPRESSED and drive one of ten TILEOUTPUT
 * signals. LogosSplusInitialize creates the signals and attaches the handlers, and
 * LogosSimplSharpInitialize creates G_EP, which FunctionMain and every handler depend on. Three
 * 40-character caches hold the last text sent for each serial input, so a change event that
 * repeats the same text makes no endpoint call.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplHost;

namespace UserModule_SIMPL_HOME_MODULAR_V4_06
{
    public class UserModuleClass_SIMPL_HOME_MODULAR_V4_06 : SplusObject
    {
        /// <summary>
        /// Slot numbers are counted separately for each signal kind, so digital inputs, string
        /// inputs and digital outputs each start at 0. TRIGGEREVENT and TILEOUTPUT use slot 1 as a
        /// base, and the init loops add 0 to 9 to it, so each occupies slots 1 through 10 of its
        /// kind.
        /// </summary>
        private const uint DEBUG__DigitalInput__ = 0;
        private const uint TRIGGEREVENT__DigitalInput__ = 1;
        private const uint ICON__AnalogSerialInput__ = 0;
        private const uint SECONDARYICON__AnalogSerialInput__ = 1;
        private const uint STATUS__AnalogSerialInput__ = 2;
        private const uint TILEPRESSED__DigitalOutput__ = 0;
        private const uint TILEOUTPUT__DigitalOutput__ = 1;
        /// <summary>
        /// Parameters are numbered 10 through 14, independent of the input and output slot numbers
        /// above.
        /// </summary>
        private const uint UNIQUEID__Parameter__ = 10;
        private const uint TILELOCATION__Parameter__ = 11;
        private const uint FRIENDLYNAME__Parameter__ = 12;
        private const uint MAINLAYOUT__Parameter__ = 13;
        private const uint ACTIONENABLED__Parameter__ = 14;
        private DigitalInput DEBUG;
        private InOutArray<DigitalInput> TRIGGEREVENT;
        private StringInput ICON;
        private StringInput SECONDARYICON;
        private StringInput STATUS;
        private DigitalOutput TILEPRESSED;
        private InOutArray<DigitalOutput> TILEOUTPUT;
        private UShortParameter UNIQUEID;
        private UShortParameter TILELOCATION;
        private StringParameter FRIENDLYNAME;
        private StringParameter MAINLAYOUT;
        private UShortParameter ACTIONENABLED;
        /// <summary>
        /// The one endpoint shared by all handlers and FunctionMain; it stays null until
        /// LogosSimplSharpInitialize assigns it.
        /// </summary>
        private ModularEndpoint G_EP;
        /// <summary>
        /// Each cache is sized at 40 characters, matching the StringInput it mirrors. It holds the
        /// value most recently forwarded to G_EP, not simply the last value received.
        /// </summary>
        private CrestronString G_SICONCACHE;
        private CrestronString G_SSECICONCACHE;
        private CrestronString G_SSTATUSCACHE;
        /// <summary>
        /// This structure has no members; it is created, populated and assigned to NVRAM at the end
        /// of LogosSplusInitialize.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
            public SplusNVRAM(SplusObject __caller__) : base(__caller__)
            {
                
                
            }
            
        }
        
        private SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Push sends 1 to G_EP.Debug and the release handler below sends 0, so the endpoint
        /// follows the input level. As in every event handler here, exceptions go to
        /// ObjectCatchHandler, and ObjectFinallyHandler runs with the event args.
        /// </summary>
        private object DEBUG_OnPush_0 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 117;
                G_EP . Debug ( (ushort)( 1 )) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        private object DEBUG_OnRelease_1 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 122;
                G_EP . Debug ( (ushort)( 0 )) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// The cache is updated before UpdateIcon is called. For example, if ICON changes to "a"
        /// twice, only the first change reaches the endpoint. If UpdateIcon throws, the cache
        /// already holds the new text, so resending that same text is still skipped.
        /// </summary>
        private object ICON_OnChange_2 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 127;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ICON  !=  G_SICONCACHE ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 129;
                    G_SICONCACHE  .UpdateValue ( ICON  ) ; 
                    __context__.SourceCodeLine = 130;
                    G_EP . UpdateIcon ( ICON  .ToSimplSharpString ( ) ) ; 
                    } 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Same compare, cache, then forward sequence as the icon handler, using its own cache and
        /// UpdateSecIcon.
        /// </summary>
        private object SECONDARYICON_OnChange_3 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 136;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SECONDARYICON  !=  G_SSECICONCACHE ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 138;
                    G_SSECICONCACHE  .UpdateValue ( SECONDARYICON  ) ; 
                    __context__.SourceCodeLine = 139;
                    G_EP . UpdateSecIcon ( SECONDARYICON  .ToSimplSharpString ( ) ) ; 
                    } 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Same compare, cache, then forward sequence, using the status cache and UpdateStatus.
        /// </summary>
        private object STATUS_OnChange_4 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 145;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STATUS  !=  G_SSTATUSCACHE ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 147;
                    G_SSTATUSCACHE  .UpdateValue ( STATUS  ) ; 
                    __context__.SourceCodeLine = 148;
                    G_EP . UpdateStatus ( STATUS  .ToSimplSharpString ( ) ) ; 
                    } 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// The endpoint calls this method through the TileTriggered delegate. It drives TILEPRESSED
    /// high and then low within the same call, which gives downstream logic a single pulse. There
    /// is no catch block, so an exception reaches the endpoint's caller after ObjectFinallyHandler
    /// runs.
    /// </summary>
    public void ONTILEPRESSED ( )
        { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 154;
                TILEPRESSED  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 155;
                TILEPRESSED  .Value = (ushort) ( 0 ) ; 
                
            }
            finally { ObjectFinallyHandler( ); }
            
        }
        
    /// <summary>
    /// All ten trigger inputs share this handler. GetLastModifiedArrayIndex finds which one fired,
    /// using the 1-based position the init loop gave it. For example, pushing the third input calls
    /// TriggerEvent(3, 1), and the release handler below then calls TriggerEvent(3, 0).
    /// </summary>
    private object TRIGGEREVENT_OnPush_5 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort INDEX = 0;
                
                
                __context__.SourceCodeLine = 161;
                INDEX = (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 162;
                G_EP . TriggerEvent ( (ushort)( INDEX ) , (ushort)( 1 )) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        private object TRIGGEREVENT_OnRelease_6 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort INDEX = 0;
                
                
                __context__.SourceCodeLine = 168;
                INDEX = (ushort)( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 169;
                G_EP . TriggerEvent ( (ushort)( INDEX ) , (ushort)( 0 )) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// The endpoint calls this method through the OutputChanged delegate.
    /// </summary>
    public void ONOUTPUTCHANGED ( ushort INDEX , ushort STATE )
        { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 174;
                // TILEOUTPUT holds elements 1 to 10 only, so any other INDEX is ignored without an
                // error. For example, INDEX 0 or 11 changes nothing, while INDEX 10 with STATE 1
                // sets the last output.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt( INDEX > 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt( INDEX <= 10 ) ) )))) 
                    { 
                    __context__.SourceCodeLine = 176;
                    // STATE is written unchanged, with no clamping to 0 or 1.
                    TILEOUTPUT [ INDEX]  .Value = (ushort) ( STATE ) ; 
                    } 
                
                
            }
            finally { ObjectFinallyHandler( ); }
            
        }
        
    /// <summary>
    /// Runs after initialization and requires G_EP to be non-null.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                
                __context__.SourceCodeLine = 186;
                // Both delegates are set before CreateModularControl, so the endpoint already has
                // them during and after control creation.
                G_EP . TileTriggered = new SPlusEmptyDelegate( ONTILEPRESSED ) ; 
                __context__.SourceCodeLine = 187;
                G_EP . OutputChanged = new SPlusIndexIntegerDelegate( ONOUTPUTCHANGED ) ; 
                __context__.SourceCodeLine = 189;
                // UNIQUEID.Value is passed as both the first and last argument, with the fixed
                // text "4.06" and 0 between them and FRIENDLYNAME. The tile location, layout and
                // action-state calls follow CreateModularControl in that order.
                G_EP . CreateModularControl ( (ushort)( UNIQUEID  .Value ) , "4.06" , FRIENDLYNAME  .ToSimplSharpString ( ) , (ushort)( 0 ) , (ushort)( UNIQUEID  .Value )) ; 
                __context__.SourceCodeLine = 190;
                G_EP . SetTileLocation ( (ushort)( TILELOCATION  .Value )) ; 
                __context__.SourceCodeLine = 191;
                G_EP . SetMainLayout ( MAINLAYOUT  .ToSimplSharpString ( ) ) ; 
                __context__.SourceCodeLine = 192;
                G_EP . SetActionState ( (ushort)( ACTIONENABLED  .Value )) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( ); }
            return __obj__;
            
        }
        
    /// <summary>
    /// First creates the caches, then builds every signal and registers it in its list by slot
    /// number, and only then attaches the handlers. A handler therefore never refers to a signal
    /// that has not been created yet.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        G_SICONCACHE  = new CrestronString( (CrestronStringEncoding)( 1), 40, this );
        G_SSECICONCACHE  = new CrestronString( (CrestronStringEncoding)( 1), 40, this );
        G_SSTATUSCACHE  = new CrestronString( (CrestronStringEncoding)( 1), 40, this );
        
        
        DEBUG = new DigitalInput( DEBUG__DigitalInput__, this );
        m_DigitalInputList.Add( DEBUG__DigitalInput__, DEBUG );
        
        TRIGGEREVENT = new InOutArray<DigitalInput>( 10, this );
        // The loop runs 0 to 9 but writes to i+1, because InOutArray elements are addressed from
        // 1. This is what makes GetLastModifiedArrayIndex and ONOUTPUTCHANGED work with 1 to 10.
        for( uint i = 0; i < 10; i++ )
        {
            // The second argument gives every element the same base slot, which groups the ten
            // inputs as one array.
            TRIGGEREVENT[i+1] = new DigitalInput( TRIGGEREVENT__DigitalInput__ + i, TRIGGEREVENT__DigitalInput__, this );
            m_DigitalInputList.Add( TRIGGEREVENT__DigitalInput__ + i, TRIGGEREVENT[i+1] );
        }
        
        TILEPRESSED = new DigitalOutput( TILEPRESSED__DigitalOutput__, this );
        m_DigitalOutputList.Add( TILEPRESSED__DigitalOutput__, TILEPRESSED );
        
        TILEOUTPUT = new InOutArray<DigitalOutput>( 10, this );
        for( uint i = 0; i < 10; i++ )
        {
            TILEOUTPUT[i+1] = new DigitalOutput( TILEOUTPUT__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( TILEOUTPUT__DigitalOutput__ + i, TILEOUTPUT[i+1] );
        }
        
        // The text inputs and the caches share the same 40-character length, so comparisons and
        // UpdateValue work on text of the same length.
        ICON = new StringInput( ICON__AnalogSerialInput__, 40, this );
        m_StringInputList.Add( ICON__AnalogSerialInput__, ICON );
        
        
        SECONDARYICON = new StringInput( SECONDARYICON__AnalogSerialInput__, 40, this );
        m_StringInputList.Add( SECONDARYICON__AnalogSerialInput__, SECONDARYICON );
        
        
        STATUS = new StringInput( STATUS__AnalogSerialInput__, 40, this );
        m_StringInputList.Add( STATUS__AnalogSerialInput__, STATUS );
        
        
        UNIQUEID = new UShortParameter( UNIQUEID__Parameter__, this );
        m_ParameterList.Add( UNIQUEID__Parameter__, UNIQUEID );
        
        TILELOCATION = new UShortParameter( TILELOCATION__Parameter__, this );
        m_ParameterList.Add( TILELOCATION__Parameter__, TILELOCATION );
        
        ACTIONENABLED = new UShortParameter( ACTIONENABLED__Parameter__, this );
        m_ParameterList.Add( ACTIONENABLED__Parameter__, ACTIONENABLED );
        
        FRIENDLYNAME = new StringParameter( FRIENDLYNAME__Parameter__, this );
        m_ParameterList.Add( FRIENDLYNAME__Parameter__, FRIENDLYNAME );
        
        MAINLAYOUT = new StringParameter( MAINLAYOUT__Parameter__, this );
        m_ParameterList.Add( MAINLAYOUT__Parameter__, MAINLAYOUT );
        
        
        // The serial-change handlers are registered with true and the digital handlers with false;
        // each kind of handler keeps its own setting.
        DEBUG.OnDigitalPush.Add( new InputChangeHandlerWrapper( DEBUG_OnPush_0, false ) );
        DEBUG.OnDigitalRelease.Add( new InputChangeHandlerWrapper( DEBUG_OnRelease_1, false ) );
        ICON.OnSerialChange.Add( new InputChangeHandlerWrapper( ICON_OnChange_2, true ) );
        SECONDARYICON.OnSerialChange.Add( new InputChangeHandlerWrapper( SECONDARYICON_OnChange_3, true ) );
        STATUS.OnSerialChange.Add( new InputChangeHandlerWrapper( STATUS_OnChange_4, true ) );
        // One wrapper per element, all pointing to the same push handler, because the index is
        // worked out at run time rather than bound here.
        for( uint i = 0; i < 10; i++ )
            TRIGGEREVENT[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( TRIGGEREVENT_OnPush_5, false ) );
            
        for( uint i = 0; i < 10; i++ )
            TRIGGEREVENT[i+1].OnDigitalRelease.Add( new InputChangeHandlerWrapper( TRIGGEREVENT_OnRelease_6, false ) );
            
        
        // The empty NVRAM structure is still populated and assigned, so NVRAM is never null after
        // initialization.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        // The only place G_EP is assigned. Any handler or delegate that runs before this point
        // would find it null.
        G_EP = new ModularEndpoint();
        
    }
    
    public UserModuleClass_SIMPL_HOME_MODULAR_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
	/// <summary>
	/// Returns 1 for null and 0 otherwise, as an int rather than a bool.
	/// </summary>
	public int IsNull(object obj)
	{
		return (obj == null) ? 1 : 0;
	}
	 
	
	/// <summary>
	/// Static, so every instance of this module shares the same critical section.
	/// </summary>
	private static CCriticalSection g_criticalSection = new CCriticalSection();
    
    /// <summary>
    /// Wraps CEvent so that Reset, Set and Wait return 1 for true and 0 for false instead of bool.
    /// Wait passes its timeout through unchanged.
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
    /// Wraps CMutex in the same way: WaitForMutex returns 1 or 0, and Close and ReleaseMutex call
    /// the base methods directly.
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
