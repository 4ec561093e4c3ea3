/*
 * Connects SIMPL signals to a text-entry UI component held in G_EP. DISABLE and HIDE press and
 * release events become enable-state and visibility-state updates of 1 or 0. LABEL and ERRORTEXT
 * changes are passed on only when the text differs from a cached copy. Text the component reports
 * back arrives through ONUPDATETRIGGERED and is driven out on TEXTENTERED. LogosSplusInitialize
 * builds the signals and attaches handlers, LogosSimplSharpInitialize creates G_EP, and
 * FunctionMain hooks up the callback, passes in both parameters and registers the module, so every
 * handler depends on G_EP already existing.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
namespace UserModule_SIMPL_HOME_MODULAR___TEXT_ENTRY_V4_06
{
    public class UserModuleClass_SIMPL_HOME_MODULAR___TEXT_ENTRY_V4_06 : SplusObject
    {
        /// <summary>
        /// Static, so a single lock object is shared by every instance of this module class.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        /// <summary>
        /// Declares no fields, so this module keeps nothing in NVRAM.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {

            public SplusNVRAM(SplusObject __caller__) : base(__caller__)
            {}
            
        }
        
        /// <summary>
        /// Each index is used twice in LogosSplusInitialize, once to build the signal and once as
        /// its key in the module's signal or parameter list, so both uses must agree; the
        /// parameters take indices 10 and 11.
        /// </summary>
        const uint DISABLE__DigitalInput__ = 0;
        const uint HIDE__DigitalInput__ = 1;
        const uint LABEL__AnalogSerialInput__ = 0;
        const uint ERRORTEXT__AnalogSerialInput__ = 1;
        const uint TEXTENTERED__AnalogSerialOutput__ = 0;
        const uint OBSCUREINPUT__Parameter__ = 10;
        const uint NUMERICINPUTONLY__Parameter__ = 11;
        private Crestron.Logos.SplusObjects.DigitalInput DISABLE;
        private Crestron.Logos.SplusObjects.DigitalInput HIDE;
        private Crestron.Logos.SplusObjects.StringInput LABEL;
        private Crestron.Logos.SplusObjects.StringInput ERRORTEXT;
        private Crestron.Logos.SplusObjects.StringOutput TEXTENTERED;
        private Crestron.Logos.SplusObjects.UShortParameter OBSCUREINPUT;
        private Crestron.Logos.SplusObjects.UShortParameter NUMERICINPUTONLY;
        /// <summary>
        /// Created in LogosSimplSharpInitialize and used by FunctionMain and by every signal
        /// handler.
        /// </summary>
        private Zenvatix.Ccd.SimplHost.TextEntryUiComponent G_EP;
        /// <summary>
        /// Holds the last label sent to G_EP so an unchanged label is not sent again; it holds 40
        /// ASCII characters, the same size as the LABEL input.
        /// </summary>
        private Crestron.Logos.SplusObjects.CrestronString G_CACHEDLABELSTR;
        private Crestron.Logos.SplusObjects.CrestronString G_CACHEDERRORTEXTSTR;
        private SplusNVRAM _SplusNVRAM;
        /// <summary>
        /// FunctionMain assigns this as G_EP's UpdateTriggered delegate, and the component calls it
        /// with the text the user entered; concatenating with an empty string turns VALUE into the
        /// string that TEXTENTERED is set to.
        /// </summary>
        public void ONUPDATETRIGGERED ( SimplSharpString VALUE )
        {
            try
            {
                // Uses the delegate-thread start code and the argument-free ObjectFinallyHandler
                // because this call comes from the component, not from a signal event with
                // SignalEventArgs.
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 132;
                TEXTENTERED  .UpdateValue ( ""  + VALUE  ) ; 
                
                
            }
            finally
            {
                ObjectFinallyHandler();
                } 
            
        }
        
    
    /// <summary>
    /// The value passed follows the DISABLE level and is not inverted: DISABLE going high sends
    /// UpdateEnableState(1), and its release handler below sends 0.
    /// </summary>
    object DISABLE_OnPush_0 ( Object __EventInfo__ )
    
        { 
        
        // Any exception goes to ObjectCatchHandler rather than out of the handler, and
        // ObjectFinallyHandler runs with the same args on every path.
        SignalEventArgs args = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(args); 
            __context__.SourceCodeLine = 94;
            ((Zenvatix.Ccd.SimplHost.AUiComponent)G_EP).UpdateEnableState(1) ;
            
            }
            catch (System.Exception ___e) 
            { ObjectCatchHandler(___e); }
            finally 
            { ObjectFinallyHandler(args); } 
            return this; 
            
        }
        
     
    /// <summary>
    /// Sends 0 when DISABLE goes low, which pairs with the 1 sent on push.
    /// </summary>
    object DISABLE_OnRelease_1 ( Object __EventInfo__ )
    
        { 
        
        SignalEventArgs args = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(args); 
            __context__.SourceCodeLine = 99;
            ((Zenvatix.Ccd.SimplHost.AUiComponent)G_EP).UpdateEnableState(0) ;
            
            }
            catch (System.Exception ___e) 
            { ObjectCatchHandler(___e); }
            finally 
            { ObjectFinallyHandler(args); } 
            return this; 
            
        }
        
     
    /// <summary>
    /// Same pattern as DISABLE, but for visibility: a HIDE push sends UpdateVisibilityState(1).
    /// </summary>
    object HIDE_OnPush_2 ( Object __EventInfo__ )
    
        { 
        
        SignalEventArgs args = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(args); 
            __context__.SourceCodeLine = 104;
            ((Zenvatix.Ccd.SimplHost.AUiComponent)G_EP).UpdateVisibilityState(1) ;
            
            }
            catch (System.Exception ___e) 
            { ObjectCatchHandler(___e); }
            finally 
            { ObjectFinallyHandler(args); } 
            return this; 
            
        }
        
     
    /// <summary>
    /// Sends 0 when HIDE goes low.
    /// </summary>
    object HIDE_OnRelease_3 ( Object __EventInfo__ )
    
        { 
        
        SignalEventArgs args = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(args); 
            __context__.SourceCodeLine = 109;
            ((Zenvatix.Ccd.SimplHost.AUiComponent)G_EP).UpdateVisibilityState(0) ;
            
            }
            catch (System.Exception ___e) 
            { ObjectCatchHandler(___e); }
            finally 
            { ObjectFinallyHandler(args); } 
            return this; 
            
        }
        
     
    /// <summary>
    /// Passes a new label to G_EP only when it differs from G_EPCACHEDLABELSTR. For example, if
    /// "Name" arrives and then "Name" again, only the first causes UpdateLabel.
    /// </summary>
    object LABEL_OnChange_4 ( Object __EventInfo__ )
    
        { 
        
        SignalEventArgs args = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(args); 
            __context__.SourceCodeLine = 114;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LABEL  !=  G_CACHEDLABELSTR ))  ) ) 
                { 
                __context__.SourceCodeLine = 116;
                // The cache is written before UpdateLabel, so if that call throws, the cache
                // already holds the new text and a repeat of the same text is not sent again.
                G_CACHEDLABELSTR  .UpdateValue ( LABEL  ) ; 
                __context__.SourceCodeLine = 117;
                G_EP . UpdateLabel ( LABEL . ToSimplSharpString ( ) ) ; 
                } 
            
            }
            catch (System.Exception ___e) 
            { ObjectCatchHandler(___e); }
            finally 
            { ObjectFinallyHandler(args); } 
            return this; 
            
        }
        
     
    /// <summary>
    /// Same compare, cache and forward steps as the label handler, applied to error text and
    /// UpdateErrorText.
    /// </summary>
    object ERRORTEXT_OnChange_5 ( Object __EventInfo__ )
    
        { 
        
        SignalEventArgs args = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(args); 
            __context__.SourceCodeLine = 123;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ERRORTEXT  !=  G_CACHEDERRORTEXTSTR ))  ) ) 
                { 
                __context__.SourceCodeLine = 125;
                G_CACHEDERRORTEXTSTR  .UpdateValue ( ERRORTEXT  ) ; 
                __context__.SourceCodeLine = 126;
                G_EP . UpdateErrorText ( ERRORTEXT . ToSimplSharpString ( ) ) ; 
                } 
            
            }
            catch (System.Exception ___e) 
            { ObjectCatchHandler(___e); }
            finally 
            { ObjectFinallyHandler(args); } 
            return this; 
            
        }
        
    /// <summary>
    /// Runs the one-time setup. The update callback is assigned first, the two ushort parameters go
    /// to RegisterSetup unchanged, and the component is then registered under this symbol's
    /// instance name.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            __context__.SourceCodeLine = 141;
            G_EP . UpdateTriggered = new Zenvatix.Ccd.SimplHost.TextEntryUiComponent.UpdateDelegate ( ONUPDATETRIGGERED ) ; 
            __context__.SourceCodeLine = 143;
            // OBSCUREINPUT and NUMERICINPUTONLY are read once here, so this setup does not pass on
            // any later change to them.
            G_EP . RegisterSetup ( OBSCUREINPUT.Value, NUMERICINPUTONLY.Value ) ; 
            __context__.SourceCodeLine = 144;
            ((Zenvatix.Ccd.SimplHost.AUiComponent)G_EP).RegisterModule ( GetSymbolInstanceName ( ) . ToSimplSharpString ( )  ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__; 
        }
        
    /// <summary>
    /// Builds the two 40-character caches and every signal and parameter, adds each to its list
    /// under its index constant, then attaches the push, release and change handlers, and publishes
    /// the empty NVRAM structure.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM(this);
        
        // An ASCII capacity of 40 matches the LABEL and ERRORTEXT inputs, so a cached copy can
        // hold any value those inputs deliver.
        G_CACHEDLABELSTR  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 40, this );
        G_CACHEDERRORTEXTSTR  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 40, this );
        
        DISABLE = new Crestron.Logos.SplusObjects.DigitalInput( DISABLE__DigitalInput__, this );
        m_DigitalInputList.Add( DISABLE__DigitalInput__, DISABLE );
        
        HIDE = new Crestron.Logos.SplusObjects.DigitalInput( HIDE__DigitalInput__, this );
        m_DigitalInputList.Add( HIDE__DigitalInput__, HIDE );
        
        LABEL = new Crestron.Logos.SplusObjects.StringInput( LABEL__AnalogSerialInput__, 40, this );
        m_StringInputList.Add( LABEL__AnalogSerialInput__, LABEL );
        
        ERRORTEXT = new Crestron.Logos.SplusObjects.StringInput( ERRORTEXT__AnalogSerialInput__, 40, this );
        m_StringInputList.Add( ERRORTEXT__AnalogSerialInput__, ERRORTEXT );
        
        TEXTENTERED = new Crestron.Logos.SplusObjects.StringOutput( TEXTENTERED__AnalogSerialOutput__, this );
        m_StringOutputList.Add( TEXTENTERED__AnalogSerialOutput__, TEXTENTERED );
        
        OBSCUREINPUT = new Crestron.Logos.SplusObjects.UShortParameter( OBSCUREINPUT__Parameter__, this );
        m_ParameterList.Add( OBSCUREINPUT__Parameter__, OBSCUREINPUT );
        
        NUMERICINPUTONLY = new Crestron.Logos.SplusObjects.UShortParameter( NUMERICINPUTONLY__Parameter__, this );
        m_ParameterList.Add( NUMERICINPUTONLY__Parameter__, NUMERICINPUTONLY );
        
        
        // Each digital input gets both a push and a release handler, so the component sees every
        // change of level and not just rising edges.
        DISABLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLE_OnPush_0, false ) );
        DISABLE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( DISABLE_OnRelease_1, false ) );
        HIDE.OnDigitalPush.Add( new InputChangeHandlerWrapper( HIDE_OnPush_2, false ) );
        HIDE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( HIDE_OnRelease_3, false ) );
        LABEL.OnSerialChange.Add( new InputChangeHandlerWrapper( LABEL_OnChange_4, false ) );
        ERRORTEXT.OnSerialChange.Add( new InputChangeHandlerWrapper( ERRORTEXT_OnChange_5, false ) );
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    /// <summary>
    /// Creates the single UI component instance used for the life of this module object.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        G_EP  = new Zenvatix.Ccd.SimplHost.TextEntryUiComponent();
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and encoding straight to SplusObject.
    /// </summary>
    public UserModuleClass_SIMPL_HOME_MODULAR___TEXT_ENTRY_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    /// <summary>
    /// Returns 1 for null and 0 otherwise, giving an integer result instead of a bool.
    /// </summary>
    public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
    
    /// <summary>
    /// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of bool; Wait takes its
    /// timeout in milliseconds.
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
    /// Wraps CMutex in the same way, so WaitForMutex returns 1 or 0 while Close and ReleaseMutex
    /// simply call the base methods.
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
