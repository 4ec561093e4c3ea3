/*
 * Connects a SIMPL control program to a slider UI component. The DISABLE and HIDE digital inputs
 * set the component's enable and visibility state, LABEL sets its label, and SLIDERVALUEFB pushes
 * feedback values into it. Slider moves come back through a delegate and leave on SLIDERVALUESET.
 * FunctionMain wires that delegate, passes the min, max and step parameters, and registers the
 * component, so it relies on G_EP having been created in LogosSimplSharpInitialize. A shared value
 * cache keeps feedback that echoes the slider's own value from being sent back, and a label cache
 * skips repeated labels.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;

namespace UserModule_SIMPL_HOME_MODULAR___SLIDER_V4_06
{
    public class UserModuleClass_SIMPL_HOME_MODULAR___SLIDER_V4_06 : SplusObject
    {
		static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        
        DigitalInput DISABLE;
        DigitalInput HIDE;
        StringInput LABEL;
        AnalogInput SLIDERVALUEFB;
        AnalogOutput SLIDERVALUESET;
        UShortParameter MINVALUE;
        UShortParameter MAXVALUE;
        UShortParameter STEPVALUE;
        /// <summary>
        /// Created in LogosSimplSharpInitialize; every event handler and FunctionMain call into
        /// this instance.
        /// </summary>
        Zenvatix.Ccd.SimplHost.SliderUiComponent G_EP;
        /// <summary>
        /// Last slider value known on both sides, written both when the slider reports a move and
        /// when feedback is forwarded. For example, a drag to 30 sets the cache to 30, so a later
        /// echo of 30 on SLIDERVALUEFB is dropped. Because the cache starts at 0, an initial
        /// feedback of 0 is not forwarded.
        /// </summary>
        ushort G_ISLIDERCACHE = 0;
        /// <summary>
        /// Last label sent to the component, sized at 40 characters like the LABEL input so the
        /// comparison and copy fit.
        /// </summary>
        CrestronString G_CACHEDLABELSTR;
        SplusNVRAM _SplusNVRAM;
        /// <summary>
        /// Signal indexes used when registering in LogosSplusInitialize. Digital, analog/serial and
        /// parameter lists are numbered separately, so DISABLE and LABEL can both use 0.
        /// </summary>
        const uint DISABLE__DigitalInput__ = 0;
        const uint HIDE__DigitalInput__ = 1;
        const uint LABEL__AnalogSerialInput__ = 0;
        const uint SLIDERVALUEFB__AnalogSerialInput__ = 1;
        const uint SLIDERVALUESET__AnalogSerialOutput__ = 0;
        const uint MINVALUE__Parameter__ = 10;
        const uint MAXVALUE__Parameter__ = 11;
        const uint STEPVALUE__Parameter__ = 12;
        
        /// <summary>
        /// The enable state follows the DISABLE level: push passes 1, release passes 0. The call
        /// goes through the AUiComponent base type.
        /// </summary>
        object DISABLE_OnPush_0(object __EventInfo__)
        
            { 
            SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
                
                __context__.SourceCodeLine = 104;
                ((Zenvatix.Ccd.SimplHost.AUiComponent)(G_EP)).UpdateEnableState( (ushort) ( 1 ) ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__eInfo__); }
            return this;
            
        }
        
        
        /// <summary>
        /// Release clears the state that the push set, passing 0.
        /// </summary>
        object DISABLE_OnRelease_1(object __EventInfo__)
        
            { 
            SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
                
                __context__.SourceCodeLine = 109;
                ((Zenvatix.Ccd.SimplHost.AUiComponent)(G_EP)).UpdateEnableState( (ushort) ( 0 ) ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__eInfo__); }
            return this;
            
        }
        
        
        /// <summary>
        /// The visibility state follows the HIDE level: push passes 1 and release passes 0.
        /// </summary>
        object HIDE_OnPush_2(object __EventInfo__)
        
            { 
            SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
                
                __context__.SourceCodeLine = 114;
                ((Zenvatix.Ccd.SimplHost.AUiComponent)(G_EP)).UpdateVisibilityState( (ushort) ( 1 ) ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__eInfo__); }
            return this;
            
        }
        
        
        object HIDE_OnRelease_3(object __EventInfo__)
        
            { 
            SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
                
                __context__.SourceCodeLine = 119;
                ((Zenvatix.Ccd.SimplHost.AUiComponent)(G_EP)).UpdateVisibilityState( (ushort) ( 0 ) ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__eInfo__); }
            return this;
            
        }
        
        
        /// <summary>
        /// Forwards a new label only when it differs from the cached one, so resending the same
        /// text does not update the component again.
        /// </summary>
        object LABEL_OnChange_4(object __EventInfo__)
        
            { 
            SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
                
                __context__.SourceCodeLine = 124;
                if ( Functions.TestForTrue ( Functions.BoolToInt ( LABEL  !=  G_CACHEDLABELSTR )) ) 
                    { 
                    __context__.SourceCodeLine = 126;
                    // The cache is updated before the component call, so it holds the new text
                    // even if UpdateLabel throws.
                    G_CACHEDLABELSTR  .UpdateValue ( LABEL  ) ; 
                    __context__.SourceCodeLine = 127;
                    G_EP . UpdateLabel ( LABEL .ToSimplSharpString() ) ; 
                    } 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__eInfo__); }
            return this;
            
        }
        
        
        /// <summary>
        /// Invoked by the component through the SliderValueChanged delegate rather than by an input
        /// event, so it uses the delegate start code. It has no catch block, so an exception
        /// reaches the component after ObjectFinallyHandler runs.
        /// </summary>
        public void ONSLIDERVALUECHANGED ( ushort VALUE ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 133;
                SLIDERVALUESET  .Value = (ushort) ( VALUE ) ; 
                __context__.SourceCodeLine = 134;
                // Recording the value here lets SLIDERVALUEFB_OnChange_5 recognise the program's
                // echo of this same value and not send it back to the slider.
                G_ISLIDERCACHE = (ushort) ( VALUE ) ; 
                
            }
            finally { ObjectFinallyHandler(); }
            }
            
        object SLIDERVALUEFB_OnChange_5(object __EventInfo__)
        
            { 
            SignalEventArgs __eInfo__ = (SignalEventArgs) __EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__eInfo__);
                
                __context__.SourceCodeLine = 139;
                // Forwards only values the slider does not already show. For example, with a cache
                // of 30, feedback of 30 is ignored, while feedback of 45 updates the slider and
                // sets the cache to 45.
                if ( Functions.TestForTrue ( Functions.BoolToInt ( SLIDERVALUEFB .UshortValue != G_ISLIDERCACHE )) ) 
                    { 
                    __context__.SourceCodeLine = 141;
                    G_EP . UpdateValue ( (ushort)( SLIDERVALUEFB .UshortValue ) ) ; 
                    __context__.SourceCodeLine = 142;
                    G_ISLIDERCACHE = (ushort) ( SLIDERVALUEFB .UshortValue ) ; 
                    } 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__eInfo__); }
            return this;
            
        }
        
        
        /// <summary>
        /// The delegate is assigned before registration, so value changes the component reports
        /// from then on reach ONSLIDERVALUECHANGED.
        /// </summary>
        public override object FunctionMain (  object __obj__ ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                
                __context__.SourceCodeLine = 152;
                G_EP . SliderValueChanged = new Zenvatix.Ccd.SimplHost.SliderUiComponent.UpdateValueDelegate( ONSLIDERVALUECHANGED ) ; 
                __context__.SourceCodeLine = 154;
                // The three parameters are passed as given, with no check that min is below max or
                // that step is nonzero. For example, 0, 100 and 5 pass straight through.
                G_EP . RegisterSetup ( (ushort) ( MINVALUE .Value ) , (ushort)( MAXVALUE .Value ) , (ushort)( STEPVALUE .Value ) ) ; 
                // Registers the component with this module symbol's instance name, converted to a
                // .NET string.
                __context__.SourceCodeLine = 155;
                ((Zenvatix.Ccd.SimplHost.AUiComponent)(G_EP)).RegisterModule( GetSymbolInstanceName().ToSimplSharpString() ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            return __obj__;
            }
            
        /// <summary>
        /// Builds every signal and adds it to its list under its index, then attaches the handlers.
        /// The label cache is allocated before any handler can read it.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM( this );
            
            G_CACHEDLABELSTR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 40, this );
            
            DISABLE = new DigitalInput( DISABLE__DigitalInput__, this );
            m_DigitalInputList.Add( DISABLE__DigitalInput__, DISABLE );
            
            HIDE = new DigitalInput( HIDE__DigitalInput__, this );
            m_DigitalInputList.Add( HIDE__DigitalInput__, HIDE );
            
            SLIDERVALUEFB = new AnalogInput( SLIDERVALUEFB__AnalogSerialInput__, this );
            m_AnalogInputList.Add( SLIDERVALUEFB__AnalogSerialInput__, SLIDERVALUEFB );
            
            SLIDERVALUESET = new AnalogOutput( SLIDERVALUESET__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( SLIDERVALUESET__AnalogSerialOutput__, SLIDERVALUESET );
            
            LABEL = new StringInput( LABEL__AnalogSerialInput__, 40, this );
            m_StringInputList.Add( LABEL__AnalogSerialInput__, LABEL );
            
            MINVALUE = new UShortParameter( MINVALUE__Parameter__, this );
            m_ParameterList.Add( MINVALUE__Parameter__, MINVALUE );
            
            MAXVALUE = new UShortParameter( MAXVALUE__Parameter__, this );
            m_ParameterList.Add( MAXVALUE__Parameter__, MAXVALUE );
            
            STEPVALUE = new UShortParameter( STEPVALUE__Parameter__, this );
            m_ParameterList.Add( STEPVALUE__Parameter__, STEPVALUE );
            
            
            DISABLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLE_OnPush_0, false ) );
            DISABLE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( DISABLE_OnRelease_1, false ) );
            HIDE.OnDigitalPush.Add( new InputChangeHandlerWrapper( HIDE_OnPush_2, false ) );
            HIDE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( HIDE_OnRelease_3, false ) );
            LABEL.OnSerialChange.Add( new InputChangeHandlerWrapper( LABEL_OnChange_4, false ) );
            SLIDERVALUEFB.OnAnalogChange.Add( new InputChangeHandlerWrapper( SLIDERVALUEFB_OnChange_5, false ) );
            
            // The NVRAM structure declares no fields, so nothing is stored in it beyond the base
            // structure.
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
        }
        
        /// <summary>
        /// Creates the slider component that the handlers and FunctionMain use.
        /// </summary>
        public override void LogosSimplSharpInitialize()
        {
            
            G_EP  = new Zenvatix.Ccd.SimplHost.SliderUiComponent();
            
        }
        public UserModuleClass_SIMPL_HOME_MODULAR___SLIDER_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) 
            {
            }
            
            
            
        /// <summary>
        /// These wrappers expose the mutex with integer results, where 1 means the base call
        /// returned true and 0 means it returned false.
        /// </summary>
        public class __CMutex__ : Crestron.SimplSharp.CMutex
        {
            public __CMutex__ () {}
        public void Close () { base.Close(); }
        public void ReleaseMutex () { base.ReleaseMutex(); }
        public int WaitForMutex ()  { if ( base.WaitForMutex() ) return 1; else return 0; }
        
        }
        /// <summary>
        /// Each bool result from the base event is mapped to 1 or 0 in the same way.
        /// </summary>
        public class __CEvent__ : Crestron.SimplSharp.CEvent
        {
            public __CEvent__ () {}
        public void Close () { base.Close(); }
        public int Reset () { return base.Reset() ? 1 : 0; }
        public int Set () { return base.Set() ? 1 : 0; }
        public int Wait ( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        
        }
        
        /// <summary>
        /// Returns 1 for a null reference and 0 otherwise, giving callers an integer test instead
        /// of a bool.
        /// </summary>
        public int IsNull ( object obj ){ return (obj == null) ? 1 : 0; }
        
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
        }
        
        
    }
}
