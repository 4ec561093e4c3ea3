/*
 * Sets up one home security panel on the Crestron S+ runtime from fixed design-time parameters: a
 * unique id, a friendly name and six command values. LogosSplusInitialize builds each parameter
 * and files it in m_ParameterList under its numeric key. LogosSimplSharpInitialize creates the
 * security endpoint object. FunctionMain then creates the panel on that endpoint and registers the
 * six commands. FunctionMain uses both the parameters and the endpoint, so it depends on the two
 * initializers having run before it.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusObjects;

namespace UserModule_SIMPL_HOME_SECURITY_V4_06
{
    public class UserModuleClass_SIMPL_HOME_SECURITY_V4_06 : Crestron.Logos.SplusObjects.SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Declares no members, so this module keeps nothing in NVRAM.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
            
        }
        
        /// <summary>
        /// These keys run from 10 to 17, one per parameter; each is both passed to its parameter's
        /// constructor and used as that parameter's key in m_ParameterList.
        /// </summary>
        const uint UNIQUEID__Parameter__ = 10;
        const uint FRIENDLYNAME__Parameter__ = 11;
        const uint ARMAWAY__Parameter__ = 12;
        const uint ARMAWAYINSTANT__Parameter__ = 13;
        const uint ARMSTAY__Parameter__ = 14;
        const uint ARMSTAYINSTANT__Parameter__ = 15;
        const uint FORCEARM__Parameter__ = 16;
        const uint DISARM__Parameter__ = 17;
        UShortParameter UNIQUEID;
        StringParameter FRIENDLYNAME;
        UShortParameter ARMAWAY;
        UShortParameter ARMAWAYINSTANT;
        UShortParameter ARMSTAY;
        UShortParameter ARMSTAYINSTANT;
        UShortParameter FORCEARM;
        UShortParameter DISARM;
        /// <summary>
        /// Stays null until LogosSimplSharpInitialize assigns it, and FunctionMain calls into it,
        /// so that initializer must come first.
        /// </summary>
        Zenvatix.Ccd.SimplHost.SecurityEndpoint G_EP;
        private UserModuleClass_SIMPL_HOME_SECURITY_V4_06.SplusNVRAM _SplusNVRAM = null;
        
        public override object FunctionMain ( object __obj__ )
            { 
            try
            {
                // Pairs with ObjectFinallyHandler below, which runs whether or not a call throws.
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                
                
                __context__.SourceCodeLine = 152;
                // The panel must be created before any command is registered, so this call comes
                // first. The id is passed as a ushort, so it runs from 0 to 65535, and
                // "4.06" is sent as the version string.
                G_EP . CreateSecurityControl ( (ushort)( UNIQUEID  .Value) , (SimplSharpString)( "4.06" ) , ((CrestronString)( FRIENDLYNAME )).ToSimplSharpString() , (ushort)( 0 ) ) ; 
                __context__.SourceCodeLine = 154;
                // One call per command; the six values reach the host in this fixed order. Each is
                // passed as a ushort.
                G_EP . RegisterSupportedCommands ( (ushort)( ARMAWAY  .Value) ) ; 
                __context__.SourceCodeLine = 155;
                G_EP . RegisterSupportedCommands ( (ushort)( ARMAWAYINSTANT  .Value) ) ; 
                __context__.SourceCodeLine = 156;
                G_EP . RegisterSupportedCommands ( (ushort)( ARMSTAY  .Value) ) ; 
                __context__.SourceCodeLine = 157;
                G_EP . RegisterSupportedCommands ( (ushort)( ARMSTAYINSTANT  .Value) ) ; 
                __context__.SourceCodeLine = 158;
                G_EP . RegisterSupportedCommands ( (ushort)( FORCEARM  .Value) ) ; 
                __context__.SourceCodeLine = 159;
                G_EP . RegisterSupportedCommands ( (ushort)( DISARM  .Value) ) ; 
                
                
            }
            
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            // An exception from any endpoint call goes to ObjectCatchHandler and leaves the try
            // block, so the calls after the failing one are skipped; the argument is returned
            // unchanged in every case.
            return __obj__;
            
        }
        
    /// <summary>
    /// Parameters are looked up by key rather than by their position in the list, so FRIENDLYNAME
    /// can be added last even though its key is 11.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        UNIQUEID  = new UShortParameter( UNIQUEID__Parameter__, this );
        m_ParameterList.Add( UNIQUEID__Parameter__, UNIQUEID );
        
        ARMAWAY  = new UShortParameter( ARMAWAY__Parameter__, this );
        m_ParameterList.Add( ARMAWAY__Parameter__, ARMAWAY );
        
        ARMAWAYINSTANT  = new UShortParameter( ARMAWAYINSTANT__Parameter__, this );
        m_ParameterList.Add( ARMAWAYINSTANT__Parameter__, ARMAWAYINSTANT );
        
        ARMSTAY  = new UShortParameter( ARMSTAY__Parameter__, this );
        m_ParameterList.Add( ARMSTAY__Parameter__, ARMSTAY );
        
        ARMSTAYINSTANT  = new UShortParameter( ARMSTAYINSTANT__Parameter__, this );
        m_ParameterList.Add( ARMSTAYINSTANT__Parameter__, ARMSTAYINSTANT );
        
        FORCEARM  = new UShortParameter( FORCEARM__Parameter__, this );
        m_ParameterList.Add( FORCEARM__Parameter__, FORCEARM );
        
        DISARM  = new UShortParameter( DISARM__Parameter__, this );
        m_ParameterList.Add( DISARM__Parameter__, DISARM );
        
        FRIENDLYNAME  = new StringParameter( FRIENDLYNAME__Parameter__, this );
        m_ParameterList.Add( FRIENDLYNAME__Parameter__, FRIENDLYNAME );
        
        
        // Runs after all parameters exist, and the filled object is then handed to the base class
        // through NVRAM.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        // The only place G_EP is assigned; a second call would replace the endpoint and drop the
        // earlier one.
        G_EP = new Zenvatix.Ccd.SimplHost.SecurityEndpoint();
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference id and string encoding to the base class unchanged.
    /// </summary>
    public UserModuleClass_SIMPL_HOME_SECURITY_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    /// <summary>
    /// Gives an S+ style integer flag: 1 when obj is null, 0 otherwise.
    /// </summary>
    public int IsNull (  object  obj ) 
        { 
        return ( obj == null) ? 1 : 0;
        } 
        
    
    /// <summary>
    /// Each member hides its CEvent counterpart with new rather than overriding it, so only calls
    /// made through this type get the 1/0 results; calls through a CEvent reference reach the base
    /// methods directly.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() {}
        public new void Close() { base.Close(); }
        public new int Reset() { return (base.Reset() == true) ? 1 : 0; }
        public new int Set() { return (base.Set() == true) ? 1 : 0; }
        /// <summary>
        /// Returns 1 when base.Wait returns true within timeOutInMs, otherwise 0.
        /// </summary>
        public new int Wait( int timeOutInMs ) { return (base.Wait( timeOutInMs ) == true) ? 1 : 0; }
    }
    /// <summary>
    /// Works like __CEvent__: WaitForMutex turns the base true/false into 1/0, while Close and
    /// ReleaseMutex just forward to the base.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() {}
        public new void Close() { base.Close(); }
        public new void ReleaseMutex() { base.ReleaseMutex(); }
        public new int WaitForMutex() { return (base.WaitForMutex() == true) ? 1 : 0; }
    }
    
}
}
