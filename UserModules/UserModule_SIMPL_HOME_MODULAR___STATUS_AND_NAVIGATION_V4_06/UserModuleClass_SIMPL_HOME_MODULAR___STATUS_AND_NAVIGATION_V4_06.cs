/*
 * Connects SIMPL signals to one StatusNavUiComponent held in G_EP. LogosSplusInitialize builds the
 * two digital inputs, the three 40-character string inputs, the layout-name parameter and the
 * three cached strings, then attaches the change handlers. LogosSimplSharpInitialize creates G_EP,
 * which FunctionMain and every handler then use. FunctionMain registers the module's instance name
 * and linked layout with the component. DISABLE and HIDE pass 1 on push and 0 on release to the
 * enable and visibility updates. LABEL, ICON and STATUS changes are checked against a cached copy
 * and passed on only when the value differs from the last one sent.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_SIMPL_HOME_MODULAR___STATUS_AND_NAVIGATION_V4_06
{
    public class UserModuleClass_SIMPL_HOME_MODULAR___STATUS_AND_NAVIGATION_V4_06 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        /// <summary>
        /// Signal indices serve twice: as the index given to each input's constructor, and as the
        /// key in the framework's input or parameter list. Digital and serial indices each count
        /// from 0 in their own list, and the parameter uses 10.
        /// </summary>
        const uint DISABLE__DigitalInput__ = 0;
        const uint HIDE__DigitalInput__ = 1;
        const uint LABEL__AnalogSerialInput__ = 0;
        const uint ICON__AnalogSerialInput__ = 1;
        const uint STATUS__AnalogSerialInput__ = 2;
        const uint LINKEDLAYOUTNAME__Parameter__ = 10;
        
        Crestron.Logos.SplusObjects.DigitalInput DISABLE;
        Crestron.Logos.SplusObjects.DigitalInput HIDE;
        Crestron.Logos.SplusObjects.StringInput LABEL;
        Crestron.Logos.SplusObjects.StringInput ICON;
        Crestron.Logos.SplusObjects.StringInput STATUS;
        Crestron.Logos.SplusObjects.StringParameter LINKEDLAYOUTNAME;
        /// <summary>
        /// The single component every handler forwards to. It stays null until
        /// LogosSimplSharpInitialize assigns it.
        /// </summary>
        private Zenvatix.Ccd.SimplHost.StatusNavUiComponent G_EP;
        /// <summary>
        /// Last value sent for each string input, one cache per input. The change handlers compare
        /// against these so a repeat of the same text makes no component call.
        /// </summary>
        private CrestronString G_CACHEDLABELSTR;
        private CrestronString G_CACHEDICONSTR;
        private CrestronString G_CACHEDSTATUSSTR;
        /// <summary>
        /// Wraps CEvent so each bool result comes back as the integer 1 or 0, which is the form S+
        /// code tests.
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
        /// Same integer-returning wrapper as above, for CMutex.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
        /// <summary>
        /// Gives 1 for a null reference and 0 otherwise, as an integer truth value.
        /// </summary>
        public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
        /// <summary>
        /// Every handler here follows one pattern. It casts the event info to SignalEventArgs and
        /// opens an execution context. Exceptions go to ObjectCatchHandler, ObjectFinallyHandler
        /// always runs with the same args, and the handler returns this.
        /// </summary>
        object DISABLE_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                // The recorded source line lets a failure in the following call be reported
                // against the S+ statement it came from.
                __context__.SourceCodeLine = 82;
                ((Zenvatix.Ccd.SimplHost.AUiComponent)G_EP ) . UpdateEnableState ( (ushort)( 1 ) ) ; 
                
                
            }
            catch(Exception __e__)
            { ObjectCatchHandler(__e__); }
            finally
            { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        /// <summary>
        /// The counterpart of the push handler: a release passes 0 to the same enable-state update.
        /// </summary>
        object DISABLE_OnRelease_1 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 87;
                ((Zenvatix.Ccd.SimplHost.AUiComponent)G_EP ) . UpdateEnableState ( (ushort)( 0 ) ) ; 
                
                
            }
            catch(Exception __e__)
            { ObjectCatchHandler(__e__); }
            finally
            { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        /// <summary>
        /// A HIDE push passes 1 to the visibility update. The cast to the AUiComponent base shows
        /// the method is reached through that type.
        /// </summary>
        object HIDE_OnPush_2 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 92;
                ((Zenvatix.Ccd.SimplHost.AUiComponent)G_EP ) . UpdateVisibilityState ( (ushort)( 1 ) ) ; 
                
                
            }
            catch(Exception __e__)
            { ObjectCatchHandler(__e__); }
            finally
            { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        /// <summary>
        /// A HIDE release passes 0 to the same visibility update.
        /// </summary>
        object HIDE_OnRelease_3 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 97;
                ((Zenvatix.Ccd.SimplHost.AUiComponent)G_EP ) . UpdateVisibilityState ( (ushort)( 0 ) ) ; 
                
                
            }
            catch(Exception __e__)
            { ObjectCatchHandler(__e__); }
            finally
            { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        /// <summary>
        /// Forwards a new icon string only when it differs from the cached one.
        /// </summary>
        object ICON_OnChange_4 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 102;
                // For example, with cache "tv", a new value "tv" skips both steps below. A new
                // value "music" makes the cache "music" and calls UpdateIcon("music").
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (ICON  !=  G_CACHEDICONSTR ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 104;
                    // The cache is written before the component call. If UpdateIcon throws, the
                    // cache still holds the new text, so that same value is not sent again on its
                    // next arrival.
                    G_CACHEDICONSTR  .UpdateValue ( ICON  ) ; 
                    __context__.SourceCodeLine = 105;
                    G_EP . UpdateIcon ( ( (CrestronString)ICON ) . ToSimplSharpString() ) ; 
                    } 
                
                
            }
            catch(Exception __e__)
            { ObjectCatchHandler(__e__); }
            finally
            { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        /// <summary>
        /// Same compare, cache, then forward sequence as the icon handler, applied to LABEL and
        /// UpdateLabel.
        /// </summary>
        object LABEL_OnChange_5 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 111;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (LABEL  !=  G_CACHEDLABELSTR ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 113;
                    G_CACHEDLABELSTR  .UpdateValue ( LABEL  ) ; 
                    __context__.SourceCodeLine = 114;
                    G_EP . UpdateLabel ( ( (CrestronString)LABEL ) . ToSimplSharpString() ) ; 
                    } 
                
                
            }
            catch(Exception __e__)
            { ObjectCatchHandler(__e__); }
            finally
            { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        /// <summary>
        /// Same compare, cache, then forward sequence, applied to STATUS and UpdateStatus.
        /// </summary>
        object STATUS_OnChange_6 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 120;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (STATUS  !=  G_CACHEDSTATUSSTR ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 122;
                    G_CACHEDSTATUSSTR  .UpdateValue ( STATUS  ) ; 
                    __context__.SourceCodeLine = 123;
                    G_EP . UpdateStatus ( ( (CrestronString)STATUS ) . ToSimplSharpString() ) ; 
                    } 
                
                
            }
            catch(Exception __e__)
            { ObjectCatchHandler(__e__); }
            finally
            { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
            }
            
        /// <summary>
        /// Registration runs here and not in the constructor, because it needs G_EP, the instance
        /// name and the LINKEDLAYOUTNAME parameter. Any exception goes to ObjectCatchHandler, and
        /// the incoming object is returned unchanged.
        /// </summary>
        public override object FunctionMain (  object __obj__ ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                
                // Registers through the AUiComponent base first, using this module's symbol
                // instance name. The layout registration then goes through the derived type.
                __context__.SourceCodeLine = 133;
                ((Zenvatix.Ccd.SimplHost.AUiComponent)G_EP ) . RegisterModule ( GetSymbolInstanceName() . ToSimplSharpString() ) ; 
                __context__.SourceCodeLine = 134;
                // The parameter's text is converted to a plain .NET string before being passed as
                // the linked layout name.
                G_EP . RegisterLinkedLayout ( ( (CrestronString)LINKEDLAYOUTNAME ) . ToSimplSharpString() ) ; 
                
                
            }
            catch(Exception __e__)
            { ObjectCatchHandler(__e__); }
            finally
            { ObjectFinallyHandler( ); }
            return __obj__;
            }
            
        /// <summary>
        /// Builds every signal object and registers each under its index constant. Handlers are
        /// attached only after all inputs exist.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM( this );
            
            // Each cache has capacity 40 and ASCII encoding, the same as the string inputs, so any
            // input value fits in its cache when copied.
            G_CACHEDLABELSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 40, this );
            G_CACHEDICONSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 40, this );
            G_CACHEDSTATUSSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 40, this );
            
            // Each input is constructed with its index and then added to the matching framework
            // list under that same index.
            DISABLE = new Crestron.Logos.SplusObjects.DigitalInput( DISABLE__DigitalInput__, this );
            m_DigitalInputList.Add( DISABLE__DigitalInput__, DISABLE );
            
            HIDE = new Crestron.Logos.SplusObjects.DigitalInput( HIDE__DigitalInput__, this );
            m_DigitalInputList.Add( HIDE__DigitalInput__, HIDE );
            
            // String inputs are limited to 40 characters, which bounds every value the change
            // handlers compare and cache.
            LABEL = new Crestron.Logos.SplusObjects.StringInput( LABEL__AnalogSerialInput__, 40, this );
            m_StringInputList.Add( LABEL__AnalogSerialInput__, LABEL );
            
            ICON = new Crestron.Logos.SplusObjects.StringInput( ICON__AnalogSerialInput__, 40, this );
            m_StringInputList.Add( ICON__AnalogSerialInput__, ICON );
            
            STATUS = new Crestron.Logos.SplusObjects.StringInput( STATUS__AnalogSerialInput__, 40, this );
            m_StringInputList.Add( STATUS__AnalogSerialInput__, STATUS );
            
            LINKEDLAYOUTNAME = new Crestron.Logos.SplusObjects.StringParameter( LINKEDLAYOUTNAME__Parameter__, this );
            m_ParameterList.Add( LINKEDLAYOUTNAME__Parameter__, LINKEDLAYOUTNAME );
            
            
            // DISABLE and HIDE each get separate push and release handlers. The three string
            // inputs each get one serial-change handler.
            DISABLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLE_OnPush_0, false ) );
            DISABLE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( DISABLE_OnRelease_1, false ) );
            HIDE.OnDigitalPush.Add( new InputChangeHandlerWrapper( HIDE_OnPush_2, false ) );
            HIDE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( HIDE_OnRelease_3, false ) );
            ICON.OnSerialChange.Add( new InputChangeHandlerWrapper( ICON_OnChange_4, false ) );
            LABEL.OnSerialChange.Add( new InputChangeHandlerWrapper( LABEL_OnChange_5, false ) );
            STATUS.OnSerialChange.Add( new InputChangeHandlerWrapper( STATUS_OnChange_6, false ) );
            // Sets up the NVRAM structure's attribute list and exposes it through the NVRAM
            // property. The structure declares no fields.
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
            
        }
        
        public override void LogosSimplSharpInitialize()
        {
            // Creates the component that FunctionMain registers and that every handler calls.
            G_EP  = new Zenvatix.Ccd.SimplHost.StatusNavUiComponent();
            
            
        }
        
        /// <summary>
        /// Passes the instance name, reference ID and encoding straight to SplusObject. Signals are
        /// set up later in LogosSplusInitialize.
        /// </summary>
        public UserModuleClass_SIMPL_HOME_MODULAR___STATUS_AND_NAVIGATION_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
        
        /// <summary>
        /// Empty NVRAM structure: it declares no members, so no values are kept in it.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
            
        }
        
        SplusNVRAM _SplusNVRAM = null;
        
    }
}
