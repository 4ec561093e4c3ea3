/*
 * Connects SIMPL signals to a ListButtonUiComponent held in G_EP, and pulses one of twenty digital
 * outputs when that component reports a value. LogosSplusInitialize creates the inputs, outputs
 * and parameters and attaches the DISABLE, HIDE and LABEL handlers. LogosSimplSharpInitialize
 * creates G_EP. FunctionMain then assigns the value callback, loads the navigation and available
 * values into the component, and registers it under this instance's name. The DISABLE and HIDE
 * handlers forward 1 on push and 0 on release. Label changes pass through a cache, so a repeated
 * identical string is not forwarded again.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplHost;

namespace UserModule_SIMPL_HOME_MODULAR___LIST_BUTTON___20_VALUES_V4_06
{
    /// <summary>
    /// Every handler, the callback and FunctionMain dereference G_EP, which is assigned only in
    /// LogosSimplSharpInitialize.
    /// </summary>
    public class UserModuleClass_SIMPL_HOME_MODULAR___LIST_BUTTON___20_VALUES_V4_06 : SplusObject
    {
        
        
        #region FUNCTION_CALLBACKS
        
        // Delegate Name: ONLISTBUTTONVALUECHANGED
        public void ONLISTBUTTONVALUECHANGED ( ushort VALUE ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 118;
                // Setting the output high and then immediately low makes a momentary pulse rather
                // than a held level, so each reported value gives one rising edge downstream.
                BUTTONPRESS[ (VALUE - 1) ] . Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 119;
                BUTTONPRESS[ (VALUE - 1) ] . Value = (ushort) ( 0 ) ; 
            }
            finally { ObjectFinallyHandler(); }
            
            }
            
        #endregion
        
        
        #region FIELDS
        
        /// <summary>
        /// Push sends 1 to UpdateEnableState and the matching release handler sends 0, so the
        /// component's enable state follows the DISABLE input level.
        /// </summary>
        object DISABLE_OnPush_0 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
                {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 89;
                G_EP.UpdateEnableState((ushort)( 1 ));
                
                }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this; 
            
        }
        
    
        object DISABLE_OnRelease_1 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
                {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 94;
                G_EP.UpdateEnableState((ushort)( 0 ));
                
                }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this; 
            
        }
        
    
        /// <summary>
        /// Same pairing as DISABLE: push sends 1 and release sends 0, here to the component's
        /// visibility state.
        /// </summary>
        object HIDE_OnPush_2 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
                {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 99;
                G_EP.UpdateVisibilityState((ushort)( 1 ));
                
                }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this; 
            
        }
        
    
        object HIDE_OnRelease_3 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
                {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 104;
                G_EP.UpdateVisibilityState((ushort)( 0 ));
                
                }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this; 
            
        }
        
    
        object LABEL_OnChange_4 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
                {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 109;
                // Compares the new label against the last one forwarded, so an identical repeat
                // skips UpdateLabel. The cache is updated before the new label is passed on.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LABEL != G_CACHEDLABELSTR ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 111;
                    G_CACHEDLABELSTR  .UpdateValue ( LABEL  ) ; 
                    __context__.SourceCodeLine = 112;
                    G_EP . UpdateLabel ( LABEL . ToSimplSharpString( ) ) ; 
                    } 
                
                }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this; 
            
        }
        
    static CCriticalSection g_criticalSection = new CCriticalSection();
    
    

    ListButtonUiComponent G_EP;
    /// <summary>
    /// Last label sent to G_EP, sized for 40 ASCII characters to match the 40-character capacity of
    /// LABEL.
    /// </summary>
    CrestronString G_CACHEDLABELSTR;
    
    /// <summary>
    /// Twenty outputs stored at indices 1 through 20, filled in LogosSplusInitialize.
    /// </summary>
    InOutArray<DigitalOutput> BUTTONPRESS;
    
    /// <summary>
    /// Slot numbers within each signal kind. Array members take consecutive slots from these bases,
    /// so BUTTONPRESS uses outputs 0 to 19 and AVAILABLEVALUE uses parameters 11 to 30.
    /// </summary>
    const uint DISABLE__DigitalInput__ = 0;
    const uint HIDE__DigitalInput__ = 1;
    const uint LABEL__AnalogSerialInput__ = 0;
    const uint BUTTONPRESS__DigitalOutput__ = 0;
    const uint NAVIGATION__Parameter__ = 10;
    const uint AVAILABLEVALUE__Parameter__ = 11;
    
    DigitalInput DISABLE;
    DigitalInput HIDE;
    StringInput LABEL;
    
    StringParameter NAVIGATION;
    InOutArray<StringParameter> AVAILABLEVALUE;
    
    /// <summary>
    /// Declares no members, so no values are kept in NVRAM for this module.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    }
    
    SplusNVRAM _SplusNVRAM = null;
    
    /// <summary>
    /// Wraps CEvent so its results come back as 1 or 0 instead of bool, the integer truth form used
    /// across this class.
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
    /// Same integer-result wrapping as __CEvent__, applied to CMutex.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() {}
        public void Close() { base.Close(); }
        public void ReleaseMutex() { base.ReleaseMutex(); }
    
        public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    }
     /// <summary>
     /// Returns 1 for null and 0 otherwise, again using integers for truth values.
     /// </summary>
     public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
    #endregion
    
    
    #region CONSTRUCTORS
    
    public UserModuleClass_SIMPL_HOME_MODULAR___LIST_BUTTON___20_VALUES_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName , ReferenceID, nEncodingType ) {}
    
    #endregion
    
    
    #region METHODS
    
    public override object FunctionMain (  object __obj__ ) 
        { 
        ushort II = 0;
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            __context__.SourceCodeLine = 129;
            // Assigns the callback before the component is given its values and registered.
            G_EP . ListButtonValueChanged = new Zenvatix.Ccd.SimplHost.ListButtonUiComponent.UpdateValueDelegate( ONLISTBUTTONVALUECHANGED ) ; 
            __context__.SourceCodeLine = 130;
            // NAVIGATION is added first and is the only entry passed 1 as the second argument.
            // Every AVAILABLEVALUE entry that follows is passed 0.
            G_EP . AddValueToAvailables ( NAVIGATION . ToSimplSharpString( ) , (ushort)( 1 )) ; 
            __context__.SourceCodeLine = 131;
            ushort __SPLS_TMPVAR__SYS_EVAL__7__ = (ushort) ( 1 ) ; 
            ushort __SPLS_TMPVAR__SYS_EVAL__8__ = (ushort) ( 20 ) ; 
            int __FN_FOREND_VAL__1 = (int)__SPLS_TMPVAR__SYS_EVAL__8__; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            // II runs from 1 to 20, and because the step is positive only the <= test applies.
            // Example: if parameters 1 to 3 are set and parameter 4 is empty, three values are
            // added and the loop stops, so any value after that gap is never added.
            for ( II  = __SPLS_TMPVAR__SYS_EVAL__7__; (__FN_FORSTEP_VAL__1 > 0)  ? ((int) II  <= __FN_FOREND_VAL__1) : ((int) II  >= __FN_FOREND_VAL__1); II  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 133;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( AVAILABLEVALUE[ II ] == "" ))  ) ) 
                    {
                    __context__.SourceCodeLine = 135;
                    break ; 
                    }
                
                __context__.SourceCodeLine = 137;
                G_EP . AddValueToAvailables ( AVAILABLEVALUE[ II ] . ToSimplSharpString( ) , (ushort)( 0 )) ; 
                __context__.SourceCodeLine = 131;
                } 
            
            __context__.SourceCodeLine = 139;
            // Registration is the last step, after the callback and all values are in place, and
            // it is keyed by this module's symbol instance name.
            G_EP . RegisterModule ( GetSymbolInstanceName( ) . ToSimplSharpString( ) ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler();  }
        return __obj__;
        }
        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM( this );
            
            G_CACHEDLABELSTR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 40, this );
            
            DISABLE = new Crestron.Logos.SplusObjects.DigitalInput( DISABLE__DigitalInput__, this );
            m_DigitalInputList.Add( DISABLE__DigitalInput__, DISABLE );
            
            HIDE = new Crestron.Logos.SplusObjects.DigitalInput( HIDE__DigitalInput__, this );
            m_DigitalInputList.Add( HIDE__DigitalInput__, HIDE );
            
            // Elements are stored 1-based, so element i+1 is bound to output slot i. For example,
            // BUTTONPRESS[1] is output 0.
            BUTTONPRESS = new InOutArray<DigitalOutput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                BUTTONPRESS[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( BUTTONPRESS__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( BUTTONPRESS__DigitalOutput__ + i, BUTTONPRESS[i+1] );
            }
            
            LABEL = new Crestron.Logos.SplusObjects.StringInput( LABEL__AnalogSerialInput__, 40, this );
            m_StringInputList.Add( LABEL__AnalogSerialInput__, LABEL );
            
            NAVIGATION = new StringParameter( NAVIGATION__Parameter__, this );
            m_ParameterList.Add( NAVIGATION__Parameter__, NAVIGATION );
            
            AVAILABLEVALUE = new InOutArray<StringParameter>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                // Each element gets its own slot, 11+i, and is also passed the base slot 11.
                AVAILABLEVALUE[i+1] = new StringParameter( AVAILABLEVALUE__Parameter__ + i, AVAILABLEVALUE__Parameter__, this );
                m_ParameterList.Add( AVAILABLEVALUE__Parameter__ + i, AVAILABLEVALUE[i+1] );
            }
            
            
            // The handlers are attached only after the signals they read, and LABEL, have been
            // created above.
            DISABLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLE_OnPush_0, false ) );
            DISABLE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( DISABLE_OnRelease_1, false ) );
            HIDE.OnDigitalPush.Add( new InputChangeHandlerWrapper( HIDE_OnPush_2, false ) );
            HIDE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( HIDE_OnRelease_3, false ) );
            LABEL.OnSerialChange.Add( new InputChangeHandlerWrapper( LABEL_OnChange_4, false ) );
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
            
        }
        
    public override void LogosSimplSharpInitialize()
    {
        
        
        // G_EP is created here rather than in LogosSplusInitialize, and FunctionMain and every
        // handler depend on this assignment having been made.
        G_EP  = new Zenvatix.Ccd.SimplHost.ListButtonUiComponent();
        
    }
    
    #endregion
    
    
}

}
