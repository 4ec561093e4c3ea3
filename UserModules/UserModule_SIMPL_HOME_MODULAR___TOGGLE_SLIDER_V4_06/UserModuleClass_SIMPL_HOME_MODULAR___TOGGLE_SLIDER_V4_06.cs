/*
 * Connects the module's SIMPL signals to one ToggleSliderUiComponent held in g_EP.
 * LogosSplusInitialize creates the signals, registers each one under its index and attaches the
 * input handlers. LogosSimplSharpInitialize constructs g_EP, and FunctionMain assigns two
 * callbacks to it before calling RegisterSetup with the MIN/MAX/STEP parameters and then
 * RegisterModule. Digital inputs reach the component as 1 on push and 0 on release. Label and
 * slider inputs are forwarded only when they differ from a cached value. The component's callbacks
 * drive TOGGLED and SLIDERVALUESET, and every handler dereferences g_EP, so all of them rely on
 * LogosSimplSharpInitialize having run first.
 */
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;
using System;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplHost;

namespace UserModule_SIMPL_HOME_MODULAR___TOGGLE_SLIDER_V4_06
{
    public class UserModuleClass_SIMPL_HOME_MODULAR___TOGGLE_SLIDER_V4_06 : SplusObject
    {
        /// <summary>
        /// The field is static, so one critical section is shared by every instance of this module
        /// in the process, not one per instance.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        //***** Digital mDigital_Input *****
        const uint TOGGLEDFB__DigitalInput__ = 0;
        /// <summary>
        /// Digital input indices 0 to 2 are the keys these signals are registered under in
        /// m_DigitalInputList.
        /// </summary>
        const uint DISABLE__DigitalInput__ = 1;
        const uint HIDE__DigitalInput__ = 2;
        Crestron.Logos.SplusObjects.DigitalInput TOGGLEDFB;
        Crestron.Logos.SplusObjects.DigitalInput DISABLE;
        Crestron.Logos.SplusObjects.DigitalInput HIDE;
        //***** Digital mDigital_Output *****
        const uint TOGGLED__DigitalOutput__ = 0;
        Crestron.Logos.SplusObjects.DigitalOutput TOGGLED;
        //***** Analog mAnalog_Input *****
        const uint SLIDERVALUEFB__AnalogSerialInput__ = 2;
        /// <summary>
        /// The analog input takes index 2 because analog and serial inputs are numbered together:
        /// LABEL and SECONDARYLABEL hold 0 and 1.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput SLIDERVALUEFB;
        //***** Analog mAnalog_Output *****
        const uint SLIDERVALUESET__AnalogSerialOutput__ = 0;
        Crestron.Logos.SplusObjects.AnalogOutput SLIDERVALUESET;
        //***** Serial mString_Input *****
        const uint LABEL__AnalogSerialInput__ = 0;
        const uint SECONDARYLABEL__AnalogSerialInput__ = 1;
        Crestron.Logos.SplusObjects.StringInput LABEL;
        Crestron.Logos.SplusObjects.StringInput SECONDARYLABEL;
        
        
        //***** Local Variable *****
        ToggleSliderUiComponent g_EP;
        /// <summary>
        /// Holds the last slider value seen in either direction, written both by the feedback
        /// handler and by ONSLIDERVALUECHANGED. It starts at 0, so an incoming feedback of 0 before
        /// any other value is treated as unchanged and is not forwarded.
        /// </summary>
        ushort g_iSliderCache = 0;
        /// <summary>
        /// These label caches are allocated in LogosSplusInitialize with the same 40-character
        /// ASCII capacity as the LABEL and SECONDARYLABEL inputs.
        /// </summary>
        CrestronString g_CachedLabelStr;
        CrestronString g_CachedSecLabelStr;
        
        
        
        //***** Parameters *****
        const uint MINVALUE__Parameter__ = 10;
        /// <summary>
        /// Parameter indices 10 to 12 key MINVALUE, MAXVALUE and STEPVALUE in m_ParameterList.
        /// Their values are read once, in FunctionMain.
        /// </summary>
        const uint MAXVALUE__Parameter__ = 11;
        const uint STEPVALUE__Parameter__ = 12;
        Crestron.Logos.SplusObjects.UShortParameter MINVALUE;
        Crestron.Logos.SplusObjects.UShortParameter MAXVALUE;
        Crestron.Logos.SplusObjects.UShortParameter STEPVALUE;
            
        /// <summary>
        /// The NVRAM structure declares no fields of its own. An instance is still created and
        /// assigned to NVRAM during LogosSplusInitialize.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base ( __caller__ ) {}
            
            
        }
        
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Wraps CEvent so that each bool result is returned as an int: 1 for true, 0 for false.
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
            /// Applies the same bool-to-int conversion to CMutex's WaitForMutex, and exposes Close
            /// and ReleaseMutex as public members.
            /// </summary>
            public class __CMutex__ : CMutex
            {
                public __CMutex__() {}
                public void Close() { base.Close(); }
                public void ReleaseMutex() { base.ReleaseMutex(); }
                public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
         /// <summary>
         /// Returns 1 when obj is null and 0 otherwise.
         /// </summary>
         public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
        /// <summary>
        /// A push on DISABLE passes 1 to UpdateEnableState. Like every signal handler here, it
        /// starts the execution context from the event, sends any exception to ObjectCatchHandler,
        /// always runs ObjectFinallyHandler, and returns this.
        /// </summary>
        object DISABLE_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 107;
                ((ToggleSliderUiComponent)g_EP ) . UpdateEnableState (  (ushort) ( 1 ) ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        
        /// <summary>
        /// A release on DISABLE passes 0 to UpdateEnableState, so the component receives 1 or 0
        /// following the input's level.
        /// </summary>
        object DISABLE_OnRelease_1 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 112;
                ((ToggleSliderUiComponent)g_EP ) . UpdateEnableState (  (ushort) ( 0 ) ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        
        /// <summary>
        /// A push on HIDE passes 1 to UpdateVisibilityState.
        /// </summary>
        object HIDE_OnPush_2 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 117;
                ((ToggleSliderUiComponent)g_EP ) . UpdateVisibilityState (  (ushort) ( 1 ) ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        
        /// <summary>
        /// A release on HIDE passes 0 to UpdateVisibilityState.
        /// </summary>
        object HIDE_OnRelease_3 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 122;
                ((ToggleSliderUiComponent)g_EP ) . UpdateVisibilityState (  (ushort) ( 0 ) ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        
        /// <summary>
        /// The new label is forwarded only if it differs from g_CachedLabelStr. For example, if
        /// "Lamp" arrives twice, the first time updates the cache and calls UpdateLabel, while the
        /// second matches the cache and does nothing.
        /// </summary>
        object LABEL_OnChange_4 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 127;
                if ( Functions.TestForTrue ( Functions.BoolToInt ( ((CrestronString)LABEL != g_CachedLabelStr) )) ) 
                    {
                    __context__.SourceCodeLine = 129;
                    // The cache is updated before the component is called, so the next change is
                    // compared against this value even if UpdateLabel throws.
                    g_CachedLabelStr  .UpdateValue ( (CrestronString)LABEL  ) ; 
                    __context__.SourceCodeLine = 130;
                    g_EP . UpdateLabel (  ((CrestronString)LABEL) . ToSimplSharpString ( )  ) ; 
                    }
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        
        /// <summary>
        /// This does the same work as the LABEL handler for the secondary label, using its own
        /// cache g_CachedSecLabelStr and UpdateSecLabel.
        /// </summary>
        object SECONDARYLABEL_OnChange_5 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 136;
                if ( Functions.TestForTrue ( Functions.BoolToInt ( ((CrestronString)SECONDARYLABEL != g_CachedSecLabelStr) )) ) 
                    {
                    __context__.SourceCodeLine = 138;
                    g_CachedSecLabelStr  .UpdateValue ( (CrestronString)SECONDARYLABEL  ) ; 
                    __context__.SourceCodeLine = 139;
                    g_EP . UpdateSecLabel (  ((CrestronString)SECONDARYLABEL) . ToSimplSharpString ( )  ) ; 
                    }
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        
        /// <summary>
        /// A push on the feedback input passes 1 to UpdateState and also drives TOGGLED high
        /// directly. The output therefore follows the feedback without waiting for the component's
        /// SliderToggled callback.
        /// </summary>
        object TOGGLEDFB_OnPush_6 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 145;
                ((ToggleSliderUiComponent)g_EP ) . UpdateState (  (ushort) ( 1 ) ) ; 
                __context__.SourceCodeLine = 146;
                TOGGLED  .Value = (ushort) (1) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        
        /// <summary>
        /// A release passes 0 to UpdateState and drives TOGGLED low, mirroring the push handler.
        /// </summary>
        object TOGGLEDFB_OnRelease_7 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 151;
                ((ToggleSliderUiComponent)g_EP ) . UpdateState (  (ushort) ( 0 ) ) ; 
                __context__.SourceCodeLine = 152;
                TOGGLED  .Value = (ushort) (0) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        
    /// <summary>
    /// The component calls this through its SliderToggled callback, which FunctionMain assigns, and
    /// it copies STATE onto TOGGLED. It starts the delegate form of the execution context because
    /// no signal event is behind the call. It has no catch block, so an exception reaches the
    /// caller after ObjectFinallyHandler runs.
    /// </summary>
    public void ONSLIDERTOGGLED ( ushort STATE ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 157;
            TOGGLED  .Value = (ushort) (STATE) ; 
            
        }
        finally { ObjectFinallyHandler(); }
        }
        
    /// <summary>
    /// Feedback is forwarded only when it differs from g_iSliderCache. This suppresses the echo of
    /// a value the component itself just set. For example, ONSLIDERVALUECHANGED(30) sets
    /// SLIDERVALUESET and the cache to 30, so if 30 comes back on SLIDERVALUEFB it is skipped. If
    /// 45 arrives instead, UpdateValue(45) is called and the cache becomes 45.
    /// </summary>
    object SLIDERVALUEFB_OnChange_8 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 168;
                if ( Functions.TestForTrue ( Functions.BoolToInt ( (SLIDERVALUEFB  .UshortValue != g_iSliderCache) )) ) 
                    { 
                    __context__.SourceCodeLine = 170;
                    g_EP . UpdateValue ( (ushort) ( SLIDERVALUEFB  .UshortValue ) ) ; 
                    __context__.SourceCodeLine = 171;
                    // The cache is written only after UpdateValue returns. If that call throws,
                    // the cache keeps its old value and the same feedback is tried again the next
                    // time it arrives.
                    g_iSliderCache = (ushort) ( SLIDERVALUEFB  .UshortValue ) ; 
                    } 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        /// <summary>
        /// The component calls this through its SliderValueChanged callback. It drives
        /// SLIDERVALUESET with the new value and stores the same value in g_iSliderCache, so a
        /// matching feedback that follows is not sent back to the component.
        /// </summary>
        public void ONSLIDERVALUECHANGED ( ushort VALUE ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 162;
            SLIDERVALUESET  .Value = (ushort) (VALUE) ; 
            __context__.SourceCodeLine = 163;
            g_iSliderCache = (ushort) ( VALUE ) ; 
            
        }
        finally { ObjectFinallyHandler(); }
        }
        
    /// <summary>
    /// The callbacks are assigned before RegisterSetup and RegisterModule, so they are already in
    /// place when the component is set up and registered. The three parameters are passed to
    /// RegisterSetup in the order min, max, step, and RegisterModule receives this symbol's
    /// instance name converted to a SIMPL# string.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            __context__.SourceCodeLine = 181;
            g_EP  .SliderToggled  = ONSLIDERTOGGLED ; 
            __context__.SourceCodeLine = 182;
            g_EP  .SliderValueChanged  = ONSLIDERVALUECHANGED ; 
            __context__.SourceCodeLine = 184;
            ((ToggleSliderUiComponent)g_EP ) . RegisterSetup (  (ushort) ( MINVALUE  .Value ), (ushort) ( MAXVALUE  .Value ), (ushort) ( STEPVALUE  .Value ) ) ; 
            __context__.SourceCodeLine = 185;
            ((ToggleSliderUiComponent)g_EP ) . RegisterModule (  base . GetSymbolInstanceName ( ) . ToSimplSharpString ( ) ) ; 
            
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
        return __obj__;
        
        }
        
    /// <summary>
    /// Each signal is created with its index constant and added to the matching list under that
    /// same index. Handlers are attached only after all signals exist. TOGGLEDFB and SLIDERVALUEFB
    /// each get handlers, DISABLE and HIDE get a push and a release handler each, and the two label
    /// inputs get a change handler each.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        // Both caches use the same 40-character ASCII capacity as the string inputs they are
        // compared against.
        g_CachedLabelStr  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 40, this );
        g_CachedSecLabelStr  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 40, this );
        
        
        TOGGLEDFB = new Crestron.Logos.SplusObjects.DigitalInput( TOGGLEDFB__DigitalInput__, this );
        m_DigitalInputList.Add( TOGGLEDFB__DigitalInput__, TOGGLEDFB );
        
        DISABLE = new Crestron.Logos.SplusObjects.DigitalInput( DISABLE__DigitalInput__, this );
        m_DigitalInputList.Add( DISABLE__DigitalInput__, DISABLE );
        
        HIDE = new Crestron.Logos.SplusObjects.DigitalInput( HIDE__DigitalInput__, this );
        m_DigitalInputList.Add( HIDE__DigitalInput__, HIDE );
        
        TOGGLED = new Crestron.Logos.SplusObjects.DigitalOutput( TOGGLED__DigitalOutput__, this );
        m_DigitalOutputList.Add( TOGGLED__DigitalOutput__, TOGGLED );
        
        SLIDERVALUEFB = new Crestron.Logos.SplusObjects.AnalogInput( SLIDERVALUEFB__AnalogSerialInput__, this );
        m_AnalogInputList.Add( SLIDERVALUEFB__AnalogSerialInput__, SLIDERVALUEFB );
        
        SLIDERVALUESET = new Crestron.Logos.SplusObjects.AnalogOutput( SLIDERVALUESET__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( SLIDERVALUESET__AnalogSerialOutput__, SLIDERVALUESET );
        
        LABEL = new Crestron.Logos.SplusObjects.StringInput( LABEL__AnalogSerialInput__, 40, this );
        m_StringInputList.Add( LABEL__AnalogSerialInput__, LABEL );
        
        SECONDARYLABEL = new Crestron.Logos.SplusObjects.StringInput( SECONDARYLABEL__AnalogSerialInput__, 40, this );
        m_StringInputList.Add( SECONDARYLABEL__AnalogSerialInput__, SECONDARYLABEL );
        
        MINVALUE = new Crestron.Logos.SplusObjects.UShortParameter( MINVALUE__Parameter__, this );
        m_ParameterList.Add( MINVALUE__Parameter__, MINVALUE );
        
        MAXVALUE = new Crestron.Logos.SplusObjects.UShortParameter( MAXVALUE__Parameter__, this );
        m_ParameterList.Add( MAXVALUE__Parameter__, MAXVALUE );
        
        STEPVALUE = new Crestron.Logos.SplusObjects.UShortParameter( STEPVALUE__Parameter__, this );
        m_ParameterList.Add( STEPVALUE__Parameter__, STEPVALUE );
        
        
        // Each handler is wrapped in an InputChangeHandlerWrapper and added to the event list of
        // its signal. TOGGLED and SLIDERVALUESET are outputs, so no handlers are attached to them.
        DISABLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLE_OnPush_0, false ) );
        DISABLE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( DISABLE_OnRelease_1, false ) );
        HIDE.OnDigitalPush.Add( new InputChangeHandlerWrapper( HIDE_OnPush_2, false ) );
        HIDE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( HIDE_OnRelease_3, false ) );
        LABEL.OnSerialChange.Add( new InputChangeHandlerWrapper( LABEL_OnChange_4, false ) );
        SECONDARYLABEL.OnSerialChange.Add( new InputChangeHandlerWrapper( SECONDARYLABEL_OnChange_5, false ) );
        TOGGLEDFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( TOGGLEDFB_OnPush_6, false ) );
        TOGGLEDFB.OnDigitalRelease.Add( new InputChangeHandlerWrapper( TOGGLEDFB_OnRelease_7, false ) );
        SLIDERVALUEFB.OnAnalogChange.Add( new InputChangeHandlerWrapper( SLIDERVALUEFB_OnChange_8, false ) );
            
        // The NVRAM structure's attribute list is populated and then the structure is assigned to
        // the base class's NVRAM property.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    /// <summary>
    /// This is the only place g_EP is constructed. Every input handler, and FunctionMain,
    /// dereferences g_EP without a null check.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        g_EP  = new ToggleSliderUiComponent( ) ;
        
    }
    
    /// <summary>
    /// The constructor passes the instance name, reference ID and encoding straight to the
    /// SplusObject base and does no other setup. Signals are created in LogosSplusInitialize and
    /// the component in LogosSimplSharpInitialize.
    /// </summary>
    public UserModuleClass_SIMPL_HOME_MODULAR___TOGGLE_SLIDER_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
}

}
