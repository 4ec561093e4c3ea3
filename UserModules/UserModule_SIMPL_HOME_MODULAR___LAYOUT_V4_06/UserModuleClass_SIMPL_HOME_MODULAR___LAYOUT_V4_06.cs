/*
 * Connects a layout module's signals to a UiLayout object held in G_EP. LogosSplusInitialize
 * builds the two serial inputs and two parameters and hooks their change handlers, and
 * LogosSimplSharpInitialize creates G_EP. FunctionMain registers the layout once, from the
 * instance name and the parameters. After that, every change on TITLE$ or SUBTITLE$ is passed on
 * to the same G_EP. All three entry points send exceptions to ObjectCatchHandler and always call
 * ObjectFinallyHandler.
 */
using System;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;


namespace UserModule_SIMPL_HOME_MODULAR___LAYOUT_V4_06
{
    public class UserModuleClass_SIMPL_HOME_MODULAR___LAYOUT_V4_06 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        /// <summary>
        /// Each index is used twice: to construct its signal and as that signal's key in the
        /// module's input or parameter list.
        /// </summary>
        const uint TITLE__DOLLAR____AnalogSerialInput__ = 0;
        const uint SUBTITLE__DOLLAR____AnalogSerialInput__ = 1;
        const uint LAYOUTNAME__Parameter__ = 10;
        const uint PARENTUNIQUEID__Parameter__ = 11;
        Crestron.Logos.SplusObjects.StringInput TITLE__DOLLAR__;
        Crestron.Logos.SplusObjects.StringInput SUBTITLE__DOLLAR__;
        StringParameter LAYOUTNAME;
        UShortParameter PARENTUNIQUEID;
        /// <summary>
        /// Is null until LogosSimplSharpInitialize runs, and FunctionMain and both change handlers
        /// call it with no null check.
        /// </summary>
        private Zenvatix.Ccd.SimplHost.UiLayout G_EP;
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Runs on each change of TITLE$ and passes the input's whole current value, converted to a
        /// .NET string, to UpdateTitle.
        /// </summary>
        object TITLE__DOLLAR___OnChange_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 40;
                G_EP . UpdateTitle ( ( (CrestronString)TITLE__DOLLAR__ ).ToSimplSharpString() ) ; 
                
            }
            catch(System.Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Follows the same path as the title handler but sends SUBTITLE$ to UpdateSubtitle.
    /// </summary>
    object SUBTITLE__DOLLAR___OnChange_1 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 45;
                G_EP . UpdateSubtitle ( ( (CrestronString)SUBTITLE__DOLLAR__ ).ToSimplSharpString() ) ; 
                
            }
            catch(System.Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Registers the layout under this module's symbol instance name; the components in the same
    /// folder are adopted by it, and the tile with PARENTUNIQUEID adopts the layout.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            __context__.SourceCodeLine = 52;
            // Passes three values: the instance name first, then LAYOUTNAME as a separate value,
            // and PARENTUNIQUEID cast to ushort.
            G_EP . RegisterLayout ( (this as SplusObject).GetSymbolInstanceName().ToSimplSharpString(), ( (CrestronString)LAYOUTNAME ).ToSimplSharpString(), (ushort)( PARENTUNIQUEID  .Value ) ) ; 
            
        }
        catch(System.Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
        }
    
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM(this);
        
        // Both string inputs are created with a size of 40 characters.
        TITLE__DOLLAR__ = new Crestron.Logos.SplusObjects.StringInput( TITLE__DOLLAR____AnalogSerialInput__, 40, this );
        m_StringInputList.Add( TITLE__DOLLAR____AnalogSerialInput__, TITLE__DOLLAR__ );
        
        SUBTITLE__DOLLAR__ = new Crestron.Logos.SplusObjects.StringInput( SUBTITLE__DOLLAR____AnalogSerialInput__, 40, this );
        m_StringInputList.Add( SUBTITLE__DOLLAR____AnalogSerialInput__, SUBTITLE__DOLLAR__ );
        
        LAYOUTNAME = new StringParameter( LAYOUTNAME__Parameter__, this );
        m_ParameterList.Add( LAYOUTNAME__Parameter__, LAYOUTNAME );
        
        PARENTUNIQUEID = new UShortParameter( PARENTUNIQUEID__Parameter__, this );
        m_ParameterList.Add( PARENTUNIQUEID__Parameter__, PARENTUNIQUEID );
        
        // These two handlers are the only code that reads the title inputs, so a change reaches
        // G_EP only through them.
        TITLE__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( TITLE__DOLLAR___OnChange_0, false ) );
        SUBTITLE__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( SUBTITLE__DOLLAR___OnChange_1, false ) );
        
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
    }
    
    public override void LogosSimplSharpInitialize()
    {
        // G_EP is created here, and FunctionMain and the handlers dereference it.
        G_EP = new Zenvatix.Ccd.SimplHost.UiLayout();
        
    }
    
    public UserModuleClass_SIMPL_HOME_MODULAR___LAYOUT_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    }
    
}

}
