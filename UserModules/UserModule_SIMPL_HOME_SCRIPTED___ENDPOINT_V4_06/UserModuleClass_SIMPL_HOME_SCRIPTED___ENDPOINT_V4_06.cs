/*
 * Connects an endpoint module's DEBUG input and four parameters to a ScriptedEndpoint object held
 * in G_EP. LogosSplusInitialize builds the signals and hooks DEBUG's push and release handlers,
 * and LogosSimplSharpInitialize creates G_EP. FunctionMain then makes four calls in a fixed order:
 * Initialise, LoadUiDefinition, LoadTranslation, and Register. From then on, DEBUG's level is
 * mirrored into G_EP.Debug. Exceptions go to ObjectCatchHandler, and ObjectFinallyHandler always
 * runs.
 */
using System;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;


namespace UserModule_SIMPL_HOME_SCRIPTED___ENDPOINT_V4_06
{
    public class UserModuleClass_SIMPL_HOME_SCRIPTED___ENDPOINT_V4_06 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        /// <summary>
        /// These are the signal indexes: one digital input at 0 and four parameters from 10 to 13.
        /// Each one serves as both the constructor index and the list key.
        /// </summary>
        const uint DEBUG__DigitalInput__ = 0;
        const uint UNIQUEID__Parameter__ = 10;
        const uint FRIENDLYNAME__Parameter__ = 11;
        const uint UIDEFINITIONFILE__Parameter__ = 12;
        const uint TRANSLATIONFILE__Parameter__ = 13;
        Crestron.Logos.SplusObjects.DigitalInput DEBUG;
        UShortParameter UNIQUEID;
        StringParameter FRIENDLYNAME;
        StringParameter UIDEFINITIONFILE;
        StringParameter TRANSLATIONFILE;
        /// <summary>
        /// Is null until LogosSimplSharpInitialize, and every handler and FunctionMain use it
        /// without a check.
        /// </summary>
        private Zenvatix.Ccd.SimplHost.ScriptedEndpoint G_EP;
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// A push calls Debug(1) and the matching release calls Debug(0), so the endpoint's debug
        /// setting follows the level of DEBUG.
        /// </summary>
        object DEBUG_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 40;
                G_EP . Debug ( (ushort)( 1 ) ) ; 
                
            }
            catch(System.Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    object DEBUG_OnRelease_1 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 45;
                G_EP . Debug ( (ushort)( 0 ) ) ; 
                
            }
            catch(System.Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Registers the endpoint, loads its UI definition and translation files, then offers it to
    /// the orphanage as the parent of the property modules whose PARENTUNIQUEID is UNIQUEID.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            __context__.SourceCodeLine = 52;
            // Initialise is called first with UNIQUEID, the literal "4.06", FRIENDLYNAME and a 0.
            // The two file loads come after it.
            G_EP . Initialise ( UNIQUEID  .Value , "4.06" , FRIENDLYNAME  .ToSimplSharpString ( ) , (ushort)( 0 ) ) ; 
            __context__.SourceCodeLine = 53;
            // The file names go in just as the parameters hold them. No check is made here for an
            // empty name.
            G_EP . LoadUiDefinition ( UIDEFINITIONFILE  .ToSimplSharpString ( ) ) ; 
            __context__.SourceCodeLine = 54;
            G_EP . LoadTranslation ( TRANSLATIONFILE  .ToSimplSharpString ( ) ) ; 
            __context__.SourceCodeLine = 55;
            // Register is called last, only after both files have been loaded.
            G_EP . Register ( ) ; 
            
        }
        catch(System.Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
        }
    
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM(this);
        
        // DEBUG is the module's only input, and it does nothing until the edge handlers below are
        // attached.
        DEBUG = new Crestron.Logos.SplusObjects.DigitalInput( DEBUG__DigitalInput__, this );
        m_DigitalInputList.Add( DEBUG__DigitalInput__, DEBUG );
        
        UNIQUEID = new UShortParameter( UNIQUEID__Parameter__, this );
        m_ParameterList.Add( UNIQUEID__Parameter__, UNIQUEID );
        
        FRIENDLYNAME = new StringParameter( FRIENDLYNAME__Parameter__, this );
        m_ParameterList.Add( FRIENDLYNAME__Parameter__, FRIENDLYNAME );
        
        UIDEFINITIONFILE = new StringParameter( UIDEFINITIONFILE__Parameter__, this );
        m_ParameterList.Add( UIDEFINITIONFILE__Parameter__, UIDEFINITIONFILE );
        
        TRANSLATIONFILE = new StringParameter( TRANSLATIONFILE__Parameter__, this );
        m_ParameterList.Add( TRANSLATIONFILE__Parameter__, TRANSLATIONFILE );
        
        // Both edges are handled, so a release always undoes a push.
        DEBUG.OnDigitalPush.Add( new InputChangeHandlerWrapper( DEBUG_OnPush_0, false ) );
        DEBUG.OnDigitalRelease.Add( new InputChangeHandlerWrapper( DEBUG_OnRelease_1, false ) );
        
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
    }
    
    public override void LogosSimplSharpInitialize()
    {
        // Creates G_EP, which FunctionMain and the DEBUG handlers depend on.
        G_EP = new Zenvatix.Ccd.SimplHost.ScriptedEndpoint();
        
    }
    
    public UserModuleClass_SIMPL_HOME_SCRIPTED___ENDPOINT_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    }
    
}

}
