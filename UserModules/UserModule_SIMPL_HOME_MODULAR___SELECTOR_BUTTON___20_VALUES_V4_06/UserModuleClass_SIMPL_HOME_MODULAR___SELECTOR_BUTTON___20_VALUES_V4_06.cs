/*
 * Connects a control-system selector button to a selector button UI component held in G_EP,
 * passing signals both ways. Digital inputs DISABLE and HIDE set the component's enable and
 * visibility states, the LABEL string input is passed on only when its text changes, and the
 * SELECTORBUTTONVALUEFB analog input is passed to UpdateString. At startup FunctionMain sets a
 * callback that writes the component's chosen value to the SELECTORBUTTONVALUESET analog output.
 * It then loads up to 20 string parameters as available values and registers the component under
 * this module's instance name. Every handler calls into G_EP, so it must exist before any of them
 * runs.
 */
#region Using Statements

using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;



#endregion


namespace UserModule_SIMPL_HOME_MODULAR___SELECTOR_BUTTON___20_VALUES_V4_06
{
    /// <summary>
    /// Runs as one selector button instance: LogosSplusInitialize builds the signals and handlers,
    /// LogosSimplSharpInitialize creates the component, and FunctionMain wires the component up.
    /// </summary>
    public class UserModuleClass_SIMPL_HOME_MODULAR___SELECTOR_BUTTON___20_VALUES_V4_06 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        /// <summary>
        /// Each index picks a slot in its own list (digital, analog, string or parameter), so LABEL
        /// and SELECTORBUTTONVALUEFB can use 0 and 1 in different lists; parameter ids start at 10
        /// and run to 29 for the 20 values.
        /// </summary>
        const uint DISABLE__DigitalInput__ = 0;
        const uint HIDE__DigitalInput__ = 1;
        const uint LABEL__AnalogSerialInput__ = 0;
        const uint SELECTORBUTTONVALUEFB__AnalogSerialInput__ = 1;
        const uint SELECTORBUTTONVALUESET__AnalogSerialOutput__ = 0;
        const uint AVAILABLEVALUE__Parameter__ = 10;
        
        Crestron.Logos.SplusObjects.DigitalInput DISABLE;
        Crestron.Logos.SplusObjects.DigitalInput HIDE;
        Crestron.Logos.SplusObjects.StringInput LABEL;
        Crestron.Logos.SplusObjects.AnalogInput SELECTORBUTTONVALUEFB;
        Crestron.Logos.SplusObjects.AnalogOutput SELECTORBUTTONVALUESET;
        InOutArray<StringParameter> AVAILABLEVALUE;
        /// <summary>
        /// Created in LogosSimplSharpInitialize; all handlers and FunctionMain use it without a
        /// null check.
        /// </summary>
        Zenvatix.Ccd.SimplHost.SelectorButtonUiComponent G_EP;
        /// <summary>
        /// Holds the last label text passed to the component, so a repeated label with the same
        /// text is not sent again.
        /// </summary>
        CrestronString G_CACHEDLABELSTR;
        CrestronString G_CACHEDVALUESTR;
        SplusNVRAM _SplusNVRAM = null;
        
        
        /// <summary>
        /// A rising edge on DISABLE passes 1 to UpdateEnableState; any exception is passed to
        /// ObjectCatchHandler instead of escaping the handler.
        /// </summary>
        object DISABLE_OnPush_0( object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs iE = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(iE);
                
                {
                    
                    __context__.SourceCodeLine = 83;
                    G_EP.UpdateEnableState( (ushort)( 1 ) ) ;
                    
                    
                }
                
                
            }
                
                
             
                catch ( Exception e ) { ObjectCatchHandler(e); }
            
                finally { ObjectFinallyHandler(iE); }
            
            return this;
            
            }
            
         
        /// <summary>
        /// The falling edge of DISABLE passes 0, so the component's enable state follows the input
        /// level.
        /// </summary>
        object DISABLE_OnRelease_1( object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs iE = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(iE);
                
                {
                    
                    __context__.SourceCodeLine = 88;
                    G_EP.UpdateEnableState( (ushort)( 0 ) ) ;
                    
                    
                }
                
                
            }
                
                
             
                catch ( Exception e ) { ObjectCatchHandler(e); }
            
                finally { ObjectFinallyHandler(iE); }
            
            return this;
            
            }
            
         
        /// <summary>
        /// A rising edge on HIDE passes 1 to UpdateVisibilityState.
        /// </summary>
        object HIDE_OnPush_2( object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs iE = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(iE);
                
                {
                    
                    __context__.SourceCodeLine = 93;
                    G_EP.UpdateVisibilityState( (ushort)( 1 ) ) ;
                    
                    
                }
                
                
            }
                
                
             
                catch ( Exception e ) { ObjectCatchHandler(e); }
            
                finally { ObjectFinallyHandler(iE); }
            
            return this;
            
            }
            
         
        /// <summary>
        /// The falling edge of HIDE passes 0, the counterpart of HIDE_OnPush_2.
        /// </summary>
        object HIDE_OnRelease_3( object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs iE = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(iE);
                
                {
                    
                    __context__.SourceCodeLine = 98;
                    G_EP.UpdateVisibilityState( (ushort)( 0 ) ) ;
                    
                    
                }
                
                
            }
                
                
             
                catch ( Exception e ) { ObjectCatchHandler(e); }
            
                finally { ObjectFinallyHandler(iE); }
            
            return this;
            
            }
            
         
        object LABEL_OnChange_4( object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs iE = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(iE);
                
                {
                    
                    __context__.SourceCodeLine = 103;
                    // The cache starts empty, so the first non-empty label always passes; sending
                    // "Input" twice makes only one UpdateLabel call.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ((CrestronString)LABEL != G_CACHEDLABELSTR))  ) ) 
                        { 
                        __context__.SourceCodeLine = 105;
                        // The cache is updated before the component is called, so an exception in
                        // UpdateLabel still leaves the new text cached and the same text will not
                        // be retried.
                        G_CACHEDLABELSTR  .UpdateValue ( (CrestronString)LABEL  ) ; 
                        __context__.SourceCodeLine = 106;
                        G_EP . UpdateLabel ( ( ((CrestronString)LABEL)  .ToSimplSharpString ( ) ) ) ; 
                        } 
                    
                    
                }
                
                
            }
                
                
             
                catch ( Exception e ) { ObjectCatchHandler(e); }
            
                finally { ObjectFinallyHandler(iE); }
            
            return this;
            
            }
            
        /// <summary>
        /// Called by the component through the delegate set in FunctionMain; it drives the analog
        /// output with the chosen value. There is no catch block here, so an exception reaches the
        /// component's calling code, after ObjectFinallyHandler runs.
        /// </summary>
        public void ONSELECTORBUTTONVALUECHANGED ( ushort VALUE )
            {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                {
                    
                    __context__.SourceCodeLine = 112;
                    SELECTORBUTTONVALUESET  .Value = (ushort) ( VALUE ) ; 
                    
                    
                }
                    
                    
                
                
            
        
            }
            
            finally { ObjectFinallyHandler();  }
            
            }
        
     
        /// <summary>
        /// Passes the feedback level unchanged as a ushort, for example 3 stays 3, and leaves it to
        /// the component to map it to a string.
        /// </summary>
        object SELECTORBUTTONVALUEFB_OnChange_5( object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs iE = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(iE);
                
                {
                    
                    __context__.SourceCodeLine = 117;
                    G_EP . UpdateString ( SELECTORBUTTONVALUEFB.UshortValue ) ; 
                    
                    
                }
                
                
            }
                
                
             
                catch ( Exception e ) { ObjectCatchHandler(e); }
            
                finally { ObjectFinallyHandler(iE); }
            
            return this;
            
            }
            
        /// <summary>
        /// Setup order matters: the callback is set first, the available values are loaded next,
        /// and RegisterModule comes last.
        /// </summary>
        public override object FunctionMain (  object __obj__ ) 
            { 
            ushort I = 0;
            
            
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                
                {
                    
                    __context__.SourceCodeLine = 127;
                    // Set before registration, so any value change reported by the component after
                    // that point already reaches the analog output.
                    G_EP . SelectorButtonValueChanged = new Zenvatix.Ccd.SimplHost.SelectorButtonUiComponent.UpdateValueDelegate ( ONSELECTORBUTTONVALUECHANGED ) ; 
                    __context__.SourceCodeLine = 128;
                    ushort __FN_FOREND_VAL__1 = (ushort)20;
                    int __FN_FORSTEP_VAL__1 = (int)1;
                    for ( I  = (ushort) ( 1 ) ;
                        (__FN_FORSTEP_VAL__1 > 0  && I  >= 1 && I  <= __FN_FOREND_VAL__1) || (__FN_FORSTEP_VAL__1 < 0  && I  <= 1 && I  >= __FN_FOREND_VAL__1) ; 
                        I  = (ushort)(I  + __FN_FORSTEP_VAL__1)) 
                        { 
                        __context__.SourceCodeLine = 130;
                        // Each parameter is added before it is tested. With parameters 1 to 3 set
                        // and 4 empty, four values are added, the fourth an empty string; then the
                        // loop stops and parameters 5 to 20 are not read.
                        G_EP . AddValueToAvailables ( ( ((CrestronString)AVAILABLEVALUE[ I ]) .ToSimplSharpString ( ) ) ) ;
                        
                        __context__.SourceCodeLine = 131;
                        // Stops at the first empty parameter, so a value set after a gap is never
                        // added.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ((CrestronString)AVAILABLEVALUE[ I ] == ""))  ) ) 
                            {
                            __context__.SourceCodeLine = 133;
                            break ; 
                            }
                        
                        
                        __context__.SourceCodeLine = 128;
                        } 
                    
                    __context__.SourceCodeLine = 137;
                    // Uses this module instance's symbol name as the identifier passed to the
                    // component.
                    G_EP . RegisterModule ( GetSymbolInstanceName().ToSimplSharpString() ) ; 
                    
                    
                }
                
                
            }
                
                
             
                catch ( Exception e ) { ObjectCatchHandler(e); }
            
                finally { ObjectFinallyHandler(); }
            
            
            return __obj__;
            }
            
            
        /// <summary>
        /// Builds every input, output and parameter object and adds each to the list for its kind
        /// under its index constant, then attaches the event handlers.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM( this );
            
            // Both caches are 40-character ASCII strings, the same length as the LABEL input.
            G_CACHEDLABELSTR  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 40, this );
            G_CACHEDVALUESTR  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 40, this );
            DISABLE = new Crestron.Logos.SplusObjects.DigitalInput( DISABLE__DigitalInput__, this );
            m_DigitalInputList.Add( DISABLE__DigitalInput__, DISABLE );
            
            HIDE = new Crestron.Logos.SplusObjects.DigitalInput( HIDE__DigitalInput__, this );
            m_DigitalInputList.Add( HIDE__DigitalInput__, HIDE );
            
            SELECTORBUTTONVALUEFB = new Crestron.Logos.SplusObjects.AnalogInput( SELECTORBUTTONVALUEFB__AnalogSerialInput__, this );
            m_AnalogInputList.Add( SELECTORBUTTONVALUEFB__AnalogSerialInput__, SELECTORBUTTONVALUEFB );
            
            SELECTORBUTTONVALUESET = new Crestron.Logos.SplusObjects.AnalogOutput( SELECTORBUTTONVALUESET__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( SELECTORBUTTONVALUESET__AnalogSerialOutput__, SELECTORBUTTONVALUESET );
            
            LABEL = new Crestron.Logos.SplusObjects.StringInput( LABEL__AnalogSerialInput__, 40, this );
            m_StringInputList.Add( LABEL__AnalogSerialInput__, LABEL );
            
            
            // The array is read from index 1, as FunctionMain does; the loop fills slots 1 to 20,
            // never slot 0.
            AVAILABLEVALUE = new InOutArray<StringParameter>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                // Slot i+1 gets parameter id 10+i, so slot 1 has id 10 and slot 20 has id 29.
                AVAILABLEVALUE[i+1] = new Crestron.Logos.SplusObjects.StringParameter( AVAILABLEVALUE__Parameter__ + i, AVAILABLEVALUE__Parameter__, this );
                m_ParameterList.Add( AVAILABLEVALUE__Parameter__ + i, AVAILABLEVALUE[i+1] );
            }
            
            
            // Push and release each get their own handler, so the component is called on both
            // edges of DISABLE and HIDE.
            DISABLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLE_OnPush_0, false ) );
            DISABLE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( DISABLE_OnRelease_1, false ) );
            HIDE.OnDigitalPush.Add( new InputChangeHandlerWrapper( HIDE_OnPush_2, false ) );
            HIDE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( HIDE_OnRelease_3, false ) );
            LABEL.OnSerialChange.Add( new InputChangeHandlerWrapper( LABEL_OnChange_4, false ) );
            SELECTORBUTTONVALUEFB.OnAnalogChange.Add( new InputChangeHandlerWrapper( SELECTORBUTTONVALUEFB_OnChange_5, false ) );
            
            // The NVRAM structure declares no fields, so no values are kept in it.
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
            
        }
        
        /// <summary>
        /// Creates the component that every handler and FunctionMain calls through G_EP.
        /// </summary>
        public override void LogosSimplSharpInitialize()
        {
            G_EP = new Zenvatix.Ccd.SimplHost.SelectorButtonUiComponent();
            
            
        }
        
        public UserModuleClass_SIMPL_HOME_MODULAR___SELECTOR_BUTTON___20_VALUES_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        /// <summary>
        /// Returns 1 for null and 0 otherwise, an integer in place of a bool.
        /// </summary>
        public int IsNull ( object obj ){ return (obj == null) ?  1 : 0 ; }
            
        
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        }
        
        
        /// <summary>
        /// Wraps CEvent so Reset, Set and Wait return 1 for true and 0 for false instead of a bool;
        /// Wait takes its timeout in milliseconds.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() : base() {}
            public void Close() { base.Close(); }
            public int Reset() { return base.Reset() ? 1 : 0; }
            public int Set() { return base.Set() ? 1 : 0; }
            public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        }
        /// <summary>
        /// Wraps CMutex the same way, so WaitForMutex returns 1 when the mutex is acquired and 0
        /// otherwise.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() : base() {}
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
    }
}
