/*
 * Bridges one tile on an endpoint object to the program's join signals, passing state both ways
 * and converting between the one-based signal arrays and the endpoint's zero-based indexes.
 * LogosSplusInitialize creates and registers every input, output and parameter and attaches the
 * change handlers, and LogosSimplSharpInitialize creates G_EP. FunctionMain needs both of these
 * done first: it points the endpoint's callbacks at the ON... methods, initialises the endpoint,
 * and registers up to 20 actions, buttons and values from their labels. From then on, input
 * handlers push feedback into G_EP, and the endpoint's callbacks drive the outputs. The caches
 * suppress repeat updates for values that have not changed.
 */
namespace UserModule_SIMPL_HOME_BASIC_V4_06
{
    using System;
    using Crestron.Logos.SplusLibrary;
    using Crestron.Logos.SplusObjects;
    using Crestron.SimplSharp;
    using Zenvatix.Ccd.SimplHost;
    
    
    
    
    
    
	/// <summary>
	/// User module class for SIMPL_HOME_BASIC_V4_06
	/// </summary>
	public class UserModuleClass_SIMPL_HOME_BASIC_V4_06 : SplusObject
	{
        /// <summary>
        /// Static, so a single critical section is shared by every instance of this module class.
        /// </summary>
        private static Crestron.SimplSharp.CCriticalSection g_criticalSection = new Crestron.SimplSharp.CCriticalSection();
        /// <summary>
        /// Wraps CEvent so that Reset, Set and Wait return 1 for true and 0 for false, the integer
        /// form S+ code uses.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            /// <summary>
            /// CEvent class constructor
            /// <summary>
            public __CEvent__() : base() {}
            /// <summary>
            /// Close method
            /// <summary>
            public void Close() { base.Close(); }
            /// <summary>
            /// Reset method
            /// <summary>
            public int Reset() { if(!base.Reset()) return 0; else return 1; }
            /// <summary>
            /// Set method
            /// <summary>
            public int Set() { if(!base.Set()) return 0; else return 1; }
            /// <summary>
            /// Wait method
            /// <summary>
            public int Wait ( int timeOutInMs ) { if(!base.Wait( timeOutInMs)) return 0; else return 1; }
        }
        /// <summary>
        /// CMutex class wrapper
        /// <summary>
        public class __CMutex__ : CMutex
        {
            /// <summary>
            /// CMutex class constructor
            /// <summary>
            public __CMutex__() : base() {}
            /// <summary>
            /// Close method
            /// <summary>
            public new void Close() { base.Close(); }
            /// <summary>
            /// ReleaseMutex method
            /// <summary>
            public new void ReleaseMutex() { base.ReleaseMutex(); }
            /// <summary>
            /// WaitForMutex method
            /// <summary>
            public new int WaitForMutex() { if(!base.WaitForMutex()) return 0; else return 1; }
        }
        
		/// <summary>
		/// Join offsets: each array's element n takes join offset + n - 1. Digital inputs are
		/// BUTTONFB 0–19 and TOGGLEFB 20–39; analog and serial inputs are TILEICON 0, TILESTATUS 1,
		/// ACTIONICON 2–21 and VALUEFB 22–41.
		/// </summary>
		private const uint BUTTONFB__DigitalInput__ = 0;
		private const uint TOGGLEFB__DigitalInput__ = 20;
		private const uint TILEICON__AnalogSerialInput__ = 0;
		private const uint TILESTATUS__AnalogSerialInput__ = 1;
		private const uint ACTIONICON__AnalogSerialInput__ = 2;
		private const uint VALUEFB__AnalogSerialInput__ = 22;
		/// <summary>
		/// Digital outputs are TILEPRESSED 0, BUTTONPRESS 1–20, TOGGLESTATE 21–40 and ACTIONPRESS
		/// 41–60; VALUESET below covers analog outputs 0–19.
		/// </summary>
		private const uint TILEPRESSED__DigitalOutput__ = 0;
		private const uint BUTTONPRESS__DigitalOutput__ = 1;
		private const uint TOGGLESTATE__DigitalOutput__ = 21;
		private const uint ACTIONPRESS__DigitalOutput__ = 41;
		private const uint VALUESET__AnalogSerialOutput__ = 0;
		/// <summary>
		/// Parameter joins: single parameters take 10–17, then the 20-element arrays BUTTONLABEL
		/// 18–37, TOGGLESELECT 38–57, ACTIONLABEL 58–77 and VALUELABEL 78–97.
		/// </summary>
		private const uint UNIQUEID__Parameter__ = 10;
		private const uint FRIENDLYNAME__Parameter__ = 11;
		private const uint ICONNAME__Parameter__ = 12;
		private const uint TITLE__Parameter__ = 13;
		private const uint TILELOCATION__Parameter__ = 14;
		private const uint ACTIONHEADER__Parameter__ = 15;
		private const uint BUTTONHEADER__Parameter__ = 16;
		private const uint VALUEHEADER__Parameter__ = 17;
		private const uint BUTTONLABEL__Parameter__ = 18;
		private const uint TOGGLESELECT__Parameter__ = 38;
		private const uint ACTIONLABEL__Parameter__ = 58;
		private const uint VALUELABEL__Parameter__ = 78;
		private InOutArray<DigitalInput> BUTTONFB;
		private InOutArray<DigitalInput> TOGGLEFB;
		private StringInput TILEICON;
		private StringInput TILESTATUS;
		private InOutArray<StringInput> ACTIONICON;
		private InOutArray<AnalogInput> VALUEFB;
		private DigitalOutput TILEPRESSED;
		private InOutArray<DigitalOutput> BUTTONPRESS;
		private InOutArray<DigitalOutput> TOGGLESTATE;
		private InOutArray<DigitalOutput> ACTIONPRESS;
		private InOutArray<AnalogOutput> VALUESET;
		private UShortParameter UNIQUEID;
		private StringParameter FRIENDLYNAME;
		private StringParameter ICONNAME;
		private StringParameter TITLE;
		private UShortParameter TILELOCATION;
		private StringParameter ACTIONHEADER;
		private StringParameter BUTTONHEADER;
		private StringParameter VALUEHEADER;
		private InOutArray<StringParameter> BUTTONLABEL;
		private InOutArray<UShortParameter> TOGGLESELECT;
		private InOutArray<StringParameter> ACTIONLABEL;
		private InOutArray<StringParameter> VALUELABEL;
		/// <summary>
		/// Created in LogosSimplSharpInitialize. Every handler and callback below goes through this
		/// object, so it must exist before FunctionMain runs.
		/// </summary>
		private BasicEndpoint G_EP;
		/// <summary>
		/// Last analog value known for each VALUEFB slot, indexed 1–20 like the signal arrays,
		/// which is why it has 21 elements.
		/// </summary>
		private ushort [] G_SLIDERCACHE;
		/// <summary>
		/// Last tile icon sent to the endpoint. FunctionMain seeds it with ICONNAME, so a TILEICON
		/// equal to that parameter is not sent again.
		/// </summary>
		private CrestronString G_ICONCACHE;
		/// <summary>
		/// Last tile status sent to the endpoint. It is not seeded, so the first TILESTATUS that
		/// differs from its initial content is forwarded.
		/// </summary>
		private CrestronString G_STATUSCACHE;
		private SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Holds no fields. LogosSplusInitialize creates it and assigns it to the base class's
        /// NVRAM property.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {

		    /// <summary>
		    /// Constructor
		    /// </summary>
            public SplusNVRAM( SplusObject caller ) : base( caller ) {}



		}
		/// <summary>
		/// ACTIONICON_OnChange_0 callback
		/// </summary>
		private object ACTIONICON_OnChange_0 ( Object __EventInfo__ )
		{
		    SignalEventArgs args  = (SignalEventArgs)__EventInfo__;
		    try
		    {
		    SplusExecutionContext __context__ = SplusThreadStartCode(args);
		    ushort IDX = 0;
		    
		    __context__.SourceCodeLine = 171;
		    // The signal array is one-based: a change on ACTIONICON[3] gives IDX 3, and that is
		    // sent to the endpoint as icon index 2.
		    IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( args ) ) ; 
		    __context__.SourceCodeLine = 172;
		    // Each change is forwarded without a cache check, unlike TILEICON and TILESTATUS.
		    G_EP . UpdateIcon ( (ushort)( (IDX - 1) ), ( (CrestronString) ACTIONICON [ (int)( IDX ) ] ).ToSimplSharpString() ) ; 
		    }
		    catch(Exception __splusExceptionCatch__)
		    {
			       ObjectCatchHandler(__splusExceptionCatch__);
		    }
		    finally
		    {
		    ObjectFinallyHandler(args);
		    }
		    return this;
		    
		}
		
	/// <summary>
	/// ONACTIONTRIGGERED function
	/// </summary>
	public void ONACTIONTRIGGERED ( ushort IDX )
	{
	    // Runs when the endpoint raises ActionTriggered. There is no catch block, so an exception
	    // escapes to whoever invoked the delegate once ObjectFinallyHandler has run.
	    try
	    {
	        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
	        
	        
	        __context__.SourceCodeLine = 177;
	        // Index 300 means the tile itself was pressed, not one of its actions.
	        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IDX == 300))  ) ) 
	            { 
	            __context__.SourceCodeLine = 179;
	            Functions.Pulse ( 1, TILEPRESSED ) ; 
	            } 
	        
	        else 
	            { 
	            __context__.SourceCodeLine = 183;
	            // Endpoint action indexes are zero-based, so index 0 pulses ACTIONPRESS[1] and
	            // index 19 pulses ACTIONPRESS[20].
	            Functions.Pulse ( 1, ACTIONPRESS [ (int)( IDX + 1 ) ] ) ; 
	            } 
	        
	        
	    }
	    
	    finally
	    {
	    ObjectFinallyHandler();
	    }
	    
	}
	
		/// <summary>
		/// BUTTONFB_OnPush_1 callback
		/// </summary>
		private object BUTTONFB_OnPush_1 ( Object __EventInfo__ )
		{
		    SignalEventArgs args  = (SignalEventArgs)__EventInfo__;
		    try
		    {
		    SplusExecutionContext __context__ = SplusThreadStartCode(args);
		    ushort IDX = 0;
		    
		    __context__.SourceCodeLine = 190;
		    IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( args ) ) ; 
		    __context__.SourceCodeLine = 191;
		    // Feedback goes to the endpoint first, then is mirrored on the matching BUTTONPRESS
		    // output. For example, a push on BUTTONFB[5] reports button 4 as 1 and sets
		    // BUTTONPRESS[5] high.
		    G_EP . UpdateState ( (ushort)( (IDX - 1) ), (ushort)( 1 ) ) ; 
		    __context__.SourceCodeLine = 192;
		    BUTTONPRESS [ (int)( IDX )] .Value = (ushort) ( 1 ) ; 
		    }
		    catch(Exception __splusExceptionCatch__)
		    {
			       ObjectCatchHandler(__splusExceptionCatch__);
		    }
		    finally
		    {
		    ObjectFinallyHandler(args);
		    }
		    return this;
		    
		}
		
		/// <summary>
		/// BUTTONFB_OnRelease_2 callback
		/// </summary>
		private object BUTTONFB_OnRelease_2 ( Object __EventInfo__ )
		{
		    SignalEventArgs args  = (SignalEventArgs)__EventInfo__;
		    try
		    {
		    SplusExecutionContext __context__ = SplusThreadStartCode(args);
		    ushort IDX = 0;
		    
		    __context__.SourceCodeLine = 198;
		    IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( args ) ) ; 
		    __context__.SourceCodeLine = 199;
		    // The release handler mirrors the push handler, sending state 0 and dropping
		    // BUTTONPRESS low.
		    G_EP . UpdateState ( (ushort)( (IDX - 1) ), (ushort)( 0 ) ) ; 
		    __context__.SourceCodeLine = 200;
		    BUTTONPRESS [ (int)( IDX )] .Value = (ushort) ( 0 ) ; 
		    }
		    catch(Exception __splusExceptionCatch__)
		    {
			       ObjectCatchHandler(__splusExceptionCatch__);
		    }
		    finally
		    {
		    ObjectFinallyHandler(args);
		    }
		    return this;
		    
		}
		
	/// <summary>
	/// ONBUTTONSTATECHANGED function
	/// </summary>
	public void ONBUTTONSTATECHANGED ( ushort IDX , ushort STATE )
	{
	    try
	    {
	        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
	        
	        
	        __context__.SourceCodeLine = 205;
	        // Called by the endpoint with a zero-based button index, so index 0 drives
	        // BUTTONPRESS[1]. STATE is copied to the output as given.
	        BUTTONPRESS [ (int)( IDX + 1 ) ] . Value = (ushort) ( STATE ) ; 
	        
	        
	    }
	    
	    finally
	    {
	    ObjectFinallyHandler();
	    }
	    
	}
	
		/// <summary>
		/// TOGGLEFB_OnPush_3 callback
		/// </summary>
		private object TOGGLEFB_OnPush_3 ( Object __EventInfo__ )
		{
		    SignalEventArgs args  = (SignalEventArgs)__EventInfo__;
		    try
		    {
		    SplusExecutionContext __context__ = SplusThreadStartCode(args);
		    ushort IDX = 0;
		    
		    __context__.SourceCodeLine = 211;
		    IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( args ) ) ; 
		    __context__.SourceCodeLine = 212;
		    // Works like the button handlers, but for toggles, driving TOGGLESTATE instead of
		    // BUTTONPRESS.
		    G_EP . UpdateToggleState ( (ushort)( (IDX - 1) ), (ushort)( 1 ) ) ; 
		    __context__.SourceCodeLine = 213;
		    TOGGLESTATE [ (int)( IDX )] .Value = (ushort) ( 1 ) ; 
		    }
		    catch(Exception __splusExceptionCatch__)
		    {
			       ObjectCatchHandler(__splusExceptionCatch__);
		    }
		    finally
		    {
		    ObjectFinallyHandler(args);
		    }
		    return this;
		    
		}
		
		/// <summary>
		/// TOGGLEFB_OnRelease_4 callback
		/// </summary>
		private object TOGGLEFB_OnRelease_4 ( Object __EventInfo__ )
		{
		    SignalEventArgs args  = (SignalEventArgs)__EventInfo__;
		    try
		    {
		    SplusExecutionContext __context__ = SplusThreadStartCode(args);
		    ushort IDX = 0;
		    
		    __context__.SourceCodeLine = 219;
		    IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( args ) ) ; 
		    __context__.SourceCodeLine = 220;
		    G_EP . UpdateToggleState ( (ushort)( (IDX - 1) ), (ushort)( 0 ) ) ; 
		    __context__.SourceCodeLine = 221;
		    TOGGLESTATE [ (int)( IDX )] .Value = (ushort) ( 0 ) ; 
		    }
		    catch(Exception __splusExceptionCatch__)
		    {
			       ObjectCatchHandler(__splusExceptionCatch__);
		    }
		    finally
		    {
		    ObjectFinallyHandler(args);
		    }
		    return this;
		    
		}
		
	/// <summary>
	/// ONTOGGLESTATECHANGED function
	/// </summary>
	public void ONTOGGLESTATECHANGED ( ushort IDX , ushort STATE )
	{
	    try
	    {
	        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
	        
	        
	        __context__.SourceCodeLine = 226;
	        // The endpoint's zero-based toggle index maps to TOGGLESTATE[IDX + 1].
	        TOGGLESTATE [ (int)( IDX + 1 ) ] . Value = (ushort) ( STATE ) ; 
	        
	        
	    }
	    
	    finally
	    {
	    ObjectFinallyHandler();
	    }
	    
	}
	
		/// <summary>
		/// VALUEFB_OnChange_5 callback
		/// </summary>
		private object VALUEFB_OnChange_5 ( Object __EventInfo__ )
		{
		    SignalEventArgs args  = (SignalEventArgs)__EventInfo__;
		    try
		    {
		    SplusExecutionContext __context__ = SplusThreadStartCode(args);
		    ushort IDX = 0;
		    
		    __context__.SourceCodeLine = 232;
		    IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( args ) ) ; 
		    __context__.SourceCodeLine = 233;
		    // A value is forwarded only if it differs from the cache. When ONVALUECHANGED has just
		    // stored a value and that same value arrives back on VALUEFB, it is not sent back to
		    // the endpoint.
		    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUEFB [ (int)( IDX ) ] .UshortValue != G_SLIDERCACHE[ (int)( IDX ) ]))  ) ) 
		        { 
		        __context__.SourceCodeLine = 235;
		        // For example, VALUEFB[2] changing from 10 to 40 sends value index 1 with 40, and
		        // the cache slot becomes 40. A later 40 on VALUEFB[2] is then ignored.
		        G_EP . UpdateValue ( (ushort)( (IDX - 1) ), (ushort)( VALUEFB[ (int)( IDX ) ] .UshortValue ) ) ; 
		        __context__.SourceCodeLine = 236;
		        G_SLIDERCACHE [ (int)( IDX )]  = (ushort) ( VALUEFB[ (int)( IDX ) ] .UshortValue ) ; 
		        } 
		    
		    }
		    catch(Exception __splusExceptionCatch__)
		    {
			       ObjectCatchHandler(__splusExceptionCatch__);
		    }
		    finally
		    {
		    ObjectFinallyHandler(args);
		    }
		    return this;
		    
		}
		
	/// <summary>
	/// ONVALUECHANGED function
	/// </summary>
	public void ONVALUECHANGED ( ushort IDX , ushort VALUE )
	{
	    try
	    {
	        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
	        
	        
	        __context__.SourceCodeLine = 243;
	        // The value from the endpoint is written to the output, and the cache is updated at
	        // the same index so the echoed feedback is filtered.
	        VALUESET [ (int)( IDX + 1 ) ] . Value = (ushort) ( VALUE ) ; 
	        __context__.SourceCodeLine = 244;
	        G_SLIDERCACHE [ (int)( IDX + 1 ) ]  = (ushort) ( VALUE ) ; 
	        
	        
	    }
	    
	    finally
	    {
	    ObjectFinallyHandler();
	    }
	    
	}
	
		/// <summary>
		/// TILEICON_OnChange_6 callback
		/// </summary>
		private object TILEICON_OnChange_6 ( Object __EventInfo__ )
		{
		    SignalEventArgs args  = (SignalEventArgs)__EventInfo__;
		    try
		    {
		    SplusExecutionContext __context__ = SplusThreadStartCode(args);
		    
		    __context__.SourceCodeLine = 249;
		    // Only a changed icon string is sent to the endpoint, and the cache is updated after
		    // the send.
		    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( G_ICONCACHE != (CrestronString) TILEICON ))  ) ) 
		        { 
		        __context__.SourceCodeLine = 251;
		        G_EP . UpdateTileIcon ( ( (CrestronString) TILEICON ).ToSimplSharpString() ) ; 
		        __context__.SourceCodeLine = 252;
		        G_ICONCACHE . UpdateValue ( (CrestronString) TILEICON  ) ; 
		        } 
		    
		    }
		    catch(Exception __splusExceptionCatch__)
		    {
			       ObjectCatchHandler(__splusExceptionCatch__);
		    }
		    finally
		    {
		    ObjectFinallyHandler(args);
		    }
		    return this;
		    
		}
		
		/// <summary>
		/// TILESTATUS_OnChange_7 callback
		/// </summary>
		private object TILESTATUS_OnChange_7 ( Object __EventInfo__ )
		{
		    SignalEventArgs args  = (SignalEventArgs)__EventInfo__;
		    try
		    {
		    SplusExecutionContext __context__ = SplusThreadStartCode(args);
		    
		    __context__.SourceCodeLine = 258;
		    // Same cache rule as TILEICON, using the status cache.
		    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( G_STATUSCACHE != (CrestronString) TILESTATUS ))  ) ) 
		        { 
		        __context__.SourceCodeLine = 260;
		        G_EP . UpdateTileStatus ( ( (CrestronString) TILESTATUS ).ToSimplSharpString() ) ; 
		        __context__.SourceCodeLine = 261;
		        G_STATUSCACHE . UpdateValue ( (CrestronString) TILESTATUS  ) ; 
		        } 
		    
		    }
		    catch(Exception __splusExceptionCatch__)
		    {
			       ObjectCatchHandler(__splusExceptionCatch__);
		    }
		    finally
		    {
		    ObjectFinallyHandler(args);
		    }
		    return this;
		    
		}
		
	/// <summary>
	/// Startup sequence. The callback delegates are assigned before Initialise, so the endpoint has
	/// handlers in place for anything it reports once initialised.
	/// </summary>
	public override object FunctionMain (  object __obj__ ) 
	    { 
	    try
	    {
	        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
	        
	        ushort I = 0;
	        
	        
	        __context__.SourceCodeLine = 273;
	        G_EP . ButtonStateChanged  =  new SPlusIndexIntegerDelegate( ONBUTTONSTATECHANGED ) ; 
	        __context__.SourceCodeLine = 274;
	        G_EP . ToggleStateChanged  =  new SPlusIndexIntegerDelegate( ONTOGGLESTATECHANGED ) ; 
	        __context__.SourceCodeLine = 275;
	        G_EP . ValueChanged  =  new SPlusIndexIntegerDelegate( ONVALUECHANGED ) ; 
	        __context__.SourceCodeLine = 276;
	        G_EP . ActionTriggered  =  new SPlusIntegerDelegate( ONACTIONTRIGGERED ) ; 
	        __context__.SourceCodeLine = 278;
	        // Identifies the endpoint with the UNIQUEID parameter, the fixed string "4.06" and the
	        // FRIENDLYNAME parameter.
	        G_EP . Initialise ( UNIQUEID.Value , (string) ( "4.06" ) , ( (CrestronString) FRIENDLYNAME ).ToSimplSharpString() , (ushort) ( 0 )) ; 
	        __context__.SourceCodeLine = 279;
	        // The header and title strings come from parameters, so they are fixed for the life of
	        // the module.
	        G_EP . SetLabels ( ( (CrestronString) ICONNAME ).ToSimplSharpString() , ( (CrestronString) TITLE ).ToSimplSharpString() , ( (CrestronString) ACTIONHEADER ).ToSimplSharpString() , ( (CrestronString) BUTTONHEADER ).ToSimplSharpString() , ( (CrestronString) VALUEHEADER ).ToSimplSharpString()) ; 
	        __context__.SourceCodeLine = 280;
	        G_EP . SetTileLocation ( TILELOCATION.Value ) ; 
	        __context__.SourceCodeLine = 281;
	        // Passes the constant TOGGLEFB__DigitalInput__, which is 20, for all three arguments.
	        G_EP . RegisterDisables ( (ushort)( TOGGLEFB__DigitalInput__ ), (ushort)( TOGGLEFB__DigitalInput__ ), (ushort)( TOGGLEFB__DigitalInput__ )) ; 
	        __context__.SourceCodeLine = 283;
	        // Seeds the icon cache so the TILEICON handler can skip a value equal to the
	        // configured icon name.
	        G_ICONCACHE . UpdateValue ( (CrestronString) ICONNAME  ) ; 
	        __context__.SourceCodeLine = 285;
	        ushort __FN_FORSTART_VAL__1 = (ushort) 1;
	        ushort __FN_FOREND_VAL__1 = (ushort)TOGGLEFB__DigitalInput__;
	        int __FN_FORSTEP_VAL__1 = (int)1;
	        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1)
	            { 
	            __context__.SourceCodeLine = 287;
	            // Slots with an empty ACTIONLABEL are not registered as actions. The icon, button
	            // and value checks below run independently of this one.
	            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (CrestronString) ACTIONLABEL[ (int)( I ) ] != ""))  ) ) 
	                { 
	                __context__.SourceCodeLine = 289;
	                G_EP . RegisterAction ( (ushort)( (I - 1) ), ( (CrestronString) ACTIONLABEL[ (int)( I ) ] ).ToSimplSharpString()) ; 
	                } 
	            
	            __context__.SourceCodeLine = 292;
	            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (CrestronString) ACTIONICON[ (int)( I ) ] != ""))  ) ) 
	                { 
	                __context__.SourceCodeLine = 294;
	                G_EP . UpdateIcon ( (ushort)( (I - 1) ), ( (CrestronString) ACTIONICON[ (int)( I ) ] ).ToSimplSharpString()) ; 
	                } 
	            
	            __context__.SourceCodeLine = 297;
	            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (CrestronString) BUTTONLABEL[ (int)( I ) ] != ""))  ) ) 
	                { 
	                __context__.SourceCodeLine = 299;
	                G_EP . RegisterButton ( (ushort)( (I - 1) ), ( (CrestronString) BUTTONLABEL[ (int)( I ) ] ).ToSimplSharpString()) ; 
	                } 
	            
	            __context__.SourceCodeLine = 302;
	            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (CrestronString) VALUELABEL[ (int)( I ) ] != ""))  ) ) 
	                { 
	                __context__.SourceCodeLine = 304;
	                // A value is registered only when its label is set, and TOGGLESELECT[I] is
	                // passed along for the same slot. Then the current toggle and analog feedback
	                // are copied to the outputs and the cache, so the outputs start in step with
	                // the inputs.
	                G_EP . RegisterValue ( (ushort)( (I - 1) ), ( (CrestronString) VALUELABEL[ (int)( I ) ] ).ToSimplSharpString(), TOGGLESELECT[ (int)( I ) ].Value) ; 
	                __context__.SourceCodeLine = 305;
	                TOGGLESTATE [ (int)( I ) ] . Value = (ushort) ( TOGGLEFB[ (int)( I ) ] .Value ) ; 
	                __context__.SourceCodeLine = 306;
	                VALUESET [ (int)( I ) ] . Value = (ushort) ( VALUEFB[ (int)( I ) ] .UshortValue ) ; 
	                __context__.SourceCodeLine = 307;
	                // Priming the cache here means the first VALUEFB change is compared against
	                // the startup value, not against zero.
	                G_SLIDERCACHE [ (int)( I ) ]  = (ushort) ( VALUEFB[ (int)( I ) ] .UshortValue ) ; 
	                } 
	            
	            
	            __context__.SourceCodeLine = 285;
	            } 
	        
	        
	    }
	    catch(Exception __splusExceptionCatch__)
	    {
		       ObjectCatchHandler(__splusExceptionCatch__);
	    }
	    finally
	    {
	    ObjectFinallyHandler();
	    }
	    return __obj__;
	    }
	    
	/// <summary>
	/// Every array is created with 20 elements and filled at indexes 1–20 (i + 1), which matches
	/// the one-based IDX values used by the handlers.
	/// </summary>
	public override void LogosSplusInitialize()
	{
	    _SplusNVRAM = new SplusNVRAM(this);
		
		// Index 0 of the cache is not touched by any of the handlers here.
		G_SLIDERCACHE  = new ushort[ 21 ];
		// The cache strings have the same 40-character capacity as the TILEICON and TILESTATUS
		// inputs they are compared with.
		G_ICONCACHE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 40, this );
		G_STATUSCACHE  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 40, this );
		BUTTONFB  = new InOutArray<DigitalInput>( 20, this );
		for( uint i = 0; i < 20; i++ )
		{
		    // Each element gets join offset + i, so BUTTONFB[1] is join 0 and BUTTONFB[20] is join
		    // 19. It is added to the base class's input list under that same number.
		    BUTTONFB [i+1] = new DigitalInput(                                             BUTTONFB__DigitalInput__ + i, BUTTONFB__DigitalInput__, this );
		    m_DigitalInputList.Add( BUTTONFB__DigitalInput__ + i, BUTTONFB[i+1] );
		}
		
		TOGGLEFB  = new InOutArray<DigitalInput>( 20, this );
		for( uint i = 0; i < 20; i++ )
		{
		    TOGGLEFB [i+1] = new DigitalInput(                                             TOGGLEFB__DigitalInput__ + i, TOGGLEFB__DigitalInput__, this );
		    m_DigitalInputList.Add( TOGGLEFB__DigitalInput__ + i, TOGGLEFB[i+1] );
		}
		
		TILEPRESSED = new DigitalOutput( TILEPRESSED__DigitalOutput__, this );
		m_DigitalOutputList.Add( TILEPRESSED__DigitalOutput__, TILEPRESSED );
		
		BUTTONPRESS  = new InOutArray<DigitalOutput>( 20, this );
		for( uint i = 0; i < 20; i++ )
		{
		    BUTTONPRESS [i+1] = new DigitalOutput(                                             BUTTONPRESS__DigitalOutput__ + i, this );
		    m_DigitalOutputList.Add( BUTTONPRESS__DigitalOutput__ + i, BUTTONPRESS[i+1] );
		}
		
		TOGGLESTATE  = new InOutArray<DigitalOutput>( 20, this );
		for( uint i = 0; i < 20; i++ )
		{
		    TOGGLESTATE [i+1] = new DigitalOutput(                                             TOGGLESTATE__DigitalOutput__ + i, this );
		    m_DigitalOutputList.Add( TOGGLESTATE__DigitalOutput__ + i, TOGGLESTATE[i+1] );
		}
		
		ACTIONPRESS  = new InOutArray<DigitalOutput>( 20, this );
		for( uint i = 0; i < 20; i++ )
		{
		    ACTIONPRESS [i+1] = new DigitalOutput(                                             ACTIONPRESS__DigitalOutput__ + i, this );
		    m_DigitalOutputList.Add( ACTIONPRESS__DigitalOutput__ + i, ACTIONPRESS[i+1] );
		}
		
		VALUEFB  = new InOutArray<AnalogInput>( 20, this );
		for( uint i = 0; i < 20; i++ )
		{
		    VALUEFB [i+1] = new AnalogInput(                                             VALUEFB__AnalogSerialInput__ + i, VALUEFB__AnalogSerialInput__, this );
		    m_AnalogInputList.Add( VALUEFB__AnalogSerialInput__ + i, VALUEFB[i+1] );
		}
		
		VALUESET  = new InOutArray<AnalogOutput>( 20, this );
		for( uint i = 0; i < 20; i++ )
		{
		    VALUESET [i+1] = new AnalogOutput(                                             VALUESET__AnalogSerialOutput__ + i, this );
		    m_AnalogOutputList.Add( VALUESET__AnalogSerialOutput__ + i, VALUESET[i+1] );
		}
		
		TILEICON = new StringInput( TILEICON__AnalogSerialInput__, 40, this );
		m_StringInputList.Add( TILEICON__AnalogSerialInput__, TILEICON );
		
		TILESTATUS = new StringInput( TILESTATUS__AnalogSerialInput__, 40, this );
		m_StringInputList.Add( TILESTATUS__AnalogSerialInput__, TILESTATUS );
		
		ACTIONICON  = new InOutArray<StringInput>( 20, this );
		for( uint i = 0; i < 20; i++ )
		{
		    ACTIONICON [i+1] = new StringInput(                                             ACTIONICON__AnalogSerialInput__ + i, ACTIONICON__AnalogSerialInput__, 40, this );
		    m_StringInputList.Add( ACTIONICON__AnalogSerialInput__ + i, ACTIONICON[i+1] );
		}
		
		UNIQUEID = new UShortParameter( UNIQUEID__Parameter__, this );
		m_ParameterList.Add( UNIQUEID__Parameter__, UNIQUEID );
		
		TILELOCATION = new UShortParameter( TILELOCATION__Parameter__, this );
		m_ParameterList.Add( TILELOCATION__Parameter__, TILELOCATION );
		
		TOGGLESELECT  = new InOutArray<UShortParameter>( 20, this );
		for( uint i = 0; i < 20; i++ )
		{
		    TOGGLESELECT [i+1] = new UShortParameter( TOGGLESELECT__Parameter__ + i, TOGGLESELECT__Parameter__, this );
		    m_ParameterList.Add( TOGGLESELECT__Parameter__ + i, TOGGLESELECT[i+1] );
		}
		
		FRIENDLYNAME = new StringParameter( FRIENDLYNAME__Parameter__, this );
		m_ParameterList.Add( FRIENDLYNAME__Parameter__, FRIENDLYNAME );
		
		ICONNAME = new StringParameter( ICONNAME__Parameter__, this );
		m_ParameterList.Add( ICONNAME__Parameter__, ICONNAME );
		
		TITLE = new StringParameter( TITLE__Parameter__, this );
		m_ParameterList.Add( TITLE__Parameter__, TITLE );
		
		ACTIONHEADER = new StringParameter( ACTIONHEADER__Parameter__, this );
		m_ParameterList.Add( ACTIONHEADER__Parameter__, ACTIONHEADER );
		
		BUTTONHEADER = new StringParameter( BUTTONHEADER__Parameter__, this );
		m_ParameterList.Add( BUTTONHEADER__Parameter__, BUTTONHEADER );
		
		VALUEHEADER = new StringParameter( VALUEHEADER__Parameter__, this );
		m_ParameterList.Add( VALUEHEADER__Parameter__, VALUEHEADER );
		
		BUTTONLABEL  = new InOutArray<StringParameter>( 20, this );
		for( uint i = 0; i < 20; i++ )
		{
		    BUTTONLABEL [i+1] = new StringParameter( BUTTONLABEL__Parameter__ + i, BUTTONLABEL__Parameter__, this );
		    m_ParameterList.Add( BUTTONLABEL__Parameter__ + i, BUTTONLABEL[i+1] );
		}
		
		ACTIONLABEL  = new InOutArray<StringParameter>( 20, this );
		for( uint i = 0; i < 20; i++ )
		{
		    ACTIONLABEL [i+1] = new StringParameter( ACTIONLABEL__Parameter__ + i, ACTIONLABEL__Parameter__, this );
		    m_ParameterList.Add( ACTIONLABEL__Parameter__ + i, ACTIONLABEL[i+1] );
		}
		
		VALUELABEL  = new InOutArray<StringParameter>( 20, this );
		for( uint i = 0; i < 20; i++ )
		{
		    VALUELABEL [i+1] = new StringParameter( VALUELABEL__Parameter__ + i, VALUELABEL__Parameter__, this );
		    m_ParameterList.Add( VALUELABEL__Parameter__ + i, VALUELABEL[i+1] );
		}
		
		
		// Every element of an array shares one handler. The handler finds which element changed
		// through GetLastModifiedArrayIndex.
		for( uint i = 0; i < 20; i++ )
		    ACTIONICON[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( ACTIONICON_OnChange_0, false ) );
		    
		for( uint i = 0; i < 20; i++ )
		    BUTTONFB[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( BUTTONFB_OnPush_1, false ) );
		    
		for( uint i = 0; i < 20; i++ )
		    BUTTONFB[i+1].OnDigitalRelease.Add( new InputChangeHandlerWrapper( BUTTONFB_OnRelease_2, false ) );
		    
		for( uint i = 0; i < 20; i++ )
		    TOGGLEFB[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( TOGGLEFB_OnPush_3, false ) );
		    
		for( uint i = 0; i < 20; i++ )
		    TOGGLEFB[i+1].OnDigitalRelease.Add( new InputChangeHandlerWrapper( TOGGLEFB_OnRelease_4, false ) );
		    
		for( uint i = 0; i < 20; i++ )
		    VALUEFB[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( VALUEFB_OnChange_5, false ) );
		    
		TILEICON.OnSerialChange.Add( new InputChangeHandlerWrapper( TILEICON_OnChange_6, false ) );
		TILESTATUS.OnSerialChange.Add( new InputChangeHandlerWrapper( TILESTATUS_OnChange_7, false ) );
		// The NVRAM structure is populated and handed to the base class only after all signals and
		// handlers exist.
		_SplusNVRAM.PopulateCustomAttributeList( true );
		
		NVRAM = _SplusNVRAM;
		
	}
	
	/// <summary>
	/// Only the endpoint object is created here. Its callbacks and setup are done later in
	/// FunctionMain.
	/// </summary>
	public override void LogosSimplSharpInitialize()
	{
		G_EP  = new Zenvatix.Ccd.SimplHost.BasicEndpoint();
		
	}
	
	/// <summary>
	/// Forwards the instance name, reference ID and string encoding to the SplusObject base.
	/// </summary>
	public UserModuleClass_SIMPL_HOME_BASIC_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
	
	/// <summary>
	/// Returns 1 when obj is null and 0 otherwise.
	/// </summary>
	public int IsNull ( object obj )
	{ if (obj != null) return 0; return 1; }
	
}

}
