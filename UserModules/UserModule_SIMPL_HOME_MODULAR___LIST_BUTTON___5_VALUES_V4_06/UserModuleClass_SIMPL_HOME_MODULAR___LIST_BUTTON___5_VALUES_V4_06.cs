/*
 * Connects SIMPL signals to a list-button UI component held in G_EP, which
 * LogosSimplSharpInitialize must create before the handlers or FunctionMain use it.
 * LogosSplusInitialize builds the signal objects and attaches the input handlers. At startup,
 * FunctionMain hooks the component's value callback and loads the navigation value plus up to five
 * available values, stopping at the first empty one. It then registers the module under its
 * instance name. After that, DISABLE and HIDE edges and label changes are forwarded to the
 * component, and each value it reports comes back as a pulse on one BUTTONPRESS output.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_SIMPL_HOME_MODULAR___LIST_BUTTON___5_VALUES_V4_06
{
    public class UserModuleClass_SIMPL_HOME_MODULAR___LIST_BUTTON___5_VALUES_V4_06 : Crestron.Logos.SplusObjects.SplusObject
    {
        /// <summary>
        /// Static, so every instance of this module class in the program shares this one lock.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        /// <summary>
        /// Signal numbers are zero-based within each signal kind, so DISABLE and LABEL can both be
        /// 0 without clashing.
        /// </summary>
        private const UInt32 DISABLE__DigitalInput__ = 0;
        private const UInt32 HIDE__DigitalInput__ = 1;
        private const UInt32 LABEL__AnalogSerialInput__ = 0;
        private const UInt32 BUTTONPRESS__DigitalOutput__ = 0;
        
        /// <summary>
        /// Parameters use their own numbering: NAVIGATION is 10, and the five AVAILABLEVALUE
        /// entries take 11 through 15.
        /// </summary>
        private const UInt32 NAVIGATION__Parameter__ = 10;
        private const UInt32 AVAILABLEVALUE__Parameter__ = 11;
        
        /// <summary>
        /// Created in LogosSimplSharpInitialize rather than in its declaration, so every handler
        /// depends on that call having run first.
        /// </summary>
        Zenvatix.Ccd.SimplHost.ListButtonUiComponent G_EP;
        DigitalInput DISABLE;
        DigitalInput HIDE;
        StringInput LABEL;
        StringParameter NAVIGATION;
        InOutArray<DigitalOutput> BUTTONPRESS;
        InOutArray<StringParameter> AVAILABLEVALUE;
        /// <summary>
        /// Holds the last label sent to the component, so an unchanged label is not sent again; its
        /// 40-character capacity matches LABEL.
        /// </summary>
        CrestronString G_CACHEDLABELSTR;
        SplusNVRAM _SplusNVRAM;
        
        
        /// <summary>
        /// A rising edge on DISABLE passes 1 to UpdateEnableState, and the falling edge in
        /// DISABLE_OnRelease_1 passes 0. The component therefore sees the input level itself.
        /// </summary>
        object DISABLE_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 88;
                
                    {
                    G_EP.UpdateEnableState( (ushort)( 1 ) ) ; 
                    
                    }
                
                
            }
            catch(System.Exception __splus_exception__)
             {
                this.ObjectCatchHandler(__splus_exception__);
            }
            
                finally
            {
                this.ObjectFinallyHandler( __SignalEventArg__ );
            }
            
            return this;
            
        }
        
    
    
        /// <summary>
        /// Falling edge of DISABLE; passes 0 to UpdateEnableState, undoing the push handler's 1.
        /// </summary>
        object DISABLE_OnRelease_1 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 93;
                
                    {
                    G_EP.UpdateEnableState( (ushort)( 0 ) ) ; 
                    
                    }
                
                
            }
            catch(System.Exception __splus_exception__)
             {
                this.ObjectCatchHandler(__splus_exception__);
            }
            
                finally
            {
                this.ObjectFinallyHandler( __SignalEventArg__ );
            }
            
            return this;
            
        }
        
    
    
        /// <summary>
        /// HIDE follows the same pattern as DISABLE: push passes 1 to UpdateVisibilityState and
        /// release passes 0.
        /// </summary>
        object HIDE_OnPush_2 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 98;
                
                    {
                    G_EP.UpdateVisibilityState( (ushort)( 1 ) ) ; 
                    
                    }
                
                
            }
            catch(System.Exception __splus_exception__)
             {
                this.ObjectCatchHandler(__splus_exception__);
            }
            
                finally
            {
                this.ObjectFinallyHandler( __SignalEventArg__ );
            }
            
            return this;
            
        }
        
    
    
        object HIDE_OnRelease_3 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 103;
                
                    {
                    G_EP.UpdateVisibilityState( (ushort)( 0 ) ) ; 
                    
                    }
                
                
            }
            catch(System.Exception __splus_exception__)
             {
                this.ObjectCatchHandler(__splus_exception__);
            }
            
                finally
            {
                this.ObjectFinallyHandler( __SignalEventArg__ );
            }
            
            return this;
            
        }
        
    
    
        /// <summary>
        /// Forwards a new label to the component only when its text differs from the cached copy.
        /// </summary>
        object LABEL_OnChange_4 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 108;
                
                // Compares as .NET strings. If LABEL changes to "Lounge" twice in a row, only the
                // first change updates the cache and calls UpdateLabel.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LABEL  .ToString() != G_CACHEDLABELSTR  .ToString()  ) )  ) ) 
                    { 
                    __context__.SourceCodeLine = 110;
                    // The cache is updated before the component call, so if UpdateLabel throws,
                    // the same text will still count as already sent.
                    G_CACHEDLABELSTR  .UpdateValue ( LABEL  ) ; 
                    __context__.SourceCodeLine = 111;
                    G_EP . UpdateLabel ( ( (CrestronString)LABEL ).ToSimplSharpString() ) ; 
                    } 
                
                
            }
            catch(System.Exception __splus_exception__)
             {
                this.ObjectCatchHandler(__splus_exception__);
            }
            
                finally
            {
                this.ObjectFinallyHandler( __SignalEventArg__ );
            }
            
            return this;
            
        }
        
    
    /// <summary>
    /// Callback the component invokes through ListButtonValueChanged, wired in FunctionMain. VALUE
    /// is shifted down by one to pick the output. For example, VALUE 3 pulses BUTTONPRESS[2], the
    /// second output created in LogosSplusInitialize.
    /// </summary>
    public void ONLISTBUTTONVALUECHANGED ( ushort VALUE ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 117;
                // Driving the output high and then straight back low gives a momentary pulse
                // rather than a held level, so logic triggered on the rising edge fires once per
                // reported value.
                BUTTONPRESS [ VALUE - 1] . Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 118;
                BUTTONPRESS [ VALUE - 1] . Value = (ushort) ( 0 ) ; 
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
            }
            
        
    /// <summary>
    /// Startup sequence. The callback is attached before any values are added or the module is
    /// registered, so it is in place before the component can report a change.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            ushort COUNTER = 0;
            
            
            __context__.SourceCodeLine = 128;
            G_EP . ListButtonValueChanged  =  new Zenvatix.Ccd.SimplHost.ListButtonUiComponent.UpdateValueDelegate( ONLISTBUTTONVALUECHANGED ) ;
            __context__.SourceCodeLine = 129;
            // The navigation string is added first, with flag 1. Every entry from AVAILABLEVALUE
            // is added with flag 0.
            G_EP . AddValueToAvailables ( ( (CrestronString)NAVIGATION ).ToSimplSharpString() , (ushort)( 1 )) ; 
            __context__.SourceCodeLine = 130;
            ushort __FN_FORSTART_VAL__1 = (ushort) (1);
            ushort __FN_FOREND_VAL__1 = (ushort)( 5 );
            int __FN_FORSTEP_VAL__1 = (int)( 1 );
            // Counts 1 through 5 inclusive, matching the one-based indices the AVAILABLEVALUE
            // array was filled with.
            for ( COUNTER  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (COUNTER  >= __FN_FORSTART_VAL__1) && (COUNTER  <= __FN_FOREND_VAL__1) ) : ( (COUNTER  <= __FN_FORSTART_VAL__1) && (COUNTER  >= __FN_FOREND_VAL__1) ) ; COUNTER  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 132;
                // The first empty parameter ends the list. If the third is empty, only values 1
                // and 2 are added, even if 4 and 5 hold text.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (CrestronString)AVAILABLEVALUE[ COUNTER ] == "") )  ) ) 
                    { 
                    __context__.SourceCodeLine = 134;
                    break ; 
                    } 
                
                __context__.SourceCodeLine = 136;
                G_EP . AddValueToAvailables ( ( (CrestronString)AVAILABLEVALUE[ COUNTER ] ).ToSimplSharpString() , (ushort)( 0 )) ; 
                __context__.SourceCodeLine = 130;
                } 
            
            __context__.SourceCodeLine = 138;
            // Registration uses the symbol's instance name, so two instances of this module
            // register under different names.
            G_EP . RegisterModule ( GetSymbolInstanceName ( ) .ToSimplSharpString() ) ; 
            
            
        }
        catch(System.Exception __splus_exception__)
        {
            this.ObjectCatchHandler(__splus_exception__);
        }
        
            finally
        {
            this.ObjectFinallyHandler();
        }
        
        return __obj__;
        }
        
    
    /// <summary>
    /// Creates every signal and parameter object and adds it to the framework's lookup lists under
    /// its signal number. Event handlers are attached only after all of them exist.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        // Allocated as ASCII with 40 characters, the same capacity as the LABEL input, so a cached
        // label is never truncated relative to the input.
        G_CACHEDLABELSTR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 40, this );
        
        DISABLE = new Crestron.Logos.SplusObjects.DigitalInput( DISABLE__DigitalInput__, this );
        m_DigitalInputList.Add( DISABLE__DigitalInput__, DISABLE );
        
        HIDE = new Crestron.Logos.SplusObjects.DigitalInput( HIDE__DigitalInput__, this );
        m_DigitalInputList.Add( HIDE__DigitalInput__, HIDE );
        
        // The array is indexed from 1 while signal numbers start at 0. Element i+1 is therefore
        // bound to output signal i, giving outputs 1–5 on signals 0–4.
        BUTTONPRESS = new InOutArray<DigitalOutput>( 5, this );
        for( uint i = 0; i < 5; i++ )
        {
            BUTTONPRESS[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( BUTTONPRESS__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( BUTTONPRESS__DigitalOutput__ + i, BUTTONPRESS[i+1] );
        }
        
        LABEL = new Crestron.Logos.SplusObjects.StringInput( LABEL__AnalogSerialInput__, 40, this );
        m_StringInputList.Add( LABEL__AnalogSerialInput__, LABEL );
        
        NAVIGATION = new Crestron.Logos.SplusObjects.StringParameter( NAVIGATION__Parameter__, this );
        m_ParameterList.Add( NAVIGATION__Parameter__, NAVIGATION );
        
        AVAILABLEVALUE = new InOutArray<StringParameter>( 5, this );
        for( uint i = 0; i < 5; i++ )
        {
            // Each element gets its own number, 11 plus i, while also receiving 11 as the base of
            // the array.
            AVAILABLEVALUE[i+1] = new Crestron.Logos.SplusObjects.StringParameter( AVAILABLEVALUE__Parameter__ + i, AVAILABLEVALUE__Parameter__, this );
            m_ParameterList.Add( AVAILABLEVALUE__Parameter__ + i, AVAILABLEVALUE[i+1] );
        }
        
        
        // The handlers take effect only when these registrations run, so an input edge before this
        // point reaches no handler.
        DISABLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLE_OnPush_0, false ) );
        DISABLE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( DISABLE_OnRelease_1, false ) );
        HIDE.OnDigitalPush.Add( new InputChangeHandlerWrapper( HIDE_OnPush_2, false ) );
        HIDE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( HIDE_OnRelease_3, false ) );
        LABEL.OnSerialChange.Add( new InputChangeHandlerWrapper( LABEL_OnChange_4, false ) );
        
        // The NVRAM structure declares no fields, so only the framework's own attributes are
        // populated here.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
    }
    
    /// <summary>
    /// Creates the UI component that all handlers and FunctionMain call into.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        G_EP  = new Zenvatix.Ccd.SimplHost.ListButtonUiComponent();
        
        
    }
    
    public UserModuleClass_SIMPL_HOME_MODULAR___LIST_BUTTON___5_VALUES_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    /// <summary>
    /// Returns 1 or 0 instead of a bool, in the integer style the wrappers below also use.
    /// </summary>
    public int IsNull( object obj ) { return (obj == null) ? 1 : 0; }
    
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    }
    
    /// <summary>
    /// Wraps CEvent so Reset, Set and Wait return 1 for true and 0 for false rather than a bool.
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
    /// Wraps CMutex the same way: WaitForMutex returns 1 or 0, and Close and ReleaseMutex pass
    /// straight through.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() {}
        public void Close() { base.Close(); }
        public void ReleaseMutex() { base.ReleaseMutex(); }
        
        public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    }
}
}
