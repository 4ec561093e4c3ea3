/*
 * Bridges a string signal and a ScriptedStringProperty object in both directions. A string
 * arriving on the input is compared with a cached copy and passed to the property only when it
 * differs. Values the property reports back through a delegate replace the cache and drive the
 * output. If the output's value comes back on the input, it therefore matches the cache and is not
 * sent on again. FunctionMain uses G_PROP, so LogosSimplSharpInitialize must have created it
 * first. The debug input switches the property's debug mode on push and off on release.
 */
using System;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplHost;

namespace UserModule_SIMPL_HOME_SCRIPTED___STRING_PROPERTY_V4_06
{
    public class UserModuleClass_SIMPL_HOME_SCRIPTED___STRING_PROPERTY_V4_06 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        Crestron.Logos.SplusObjects.DigitalInput DEBUG;
        Crestron.Logos.SplusObjects.StringInput VALUEIN__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput VALUEOUT__DOLLAR__;
        UShortParameter PARENTUNIQUEID;
        StringParameter PROPERTYNAME;
        /// <summary>
        /// Created in LogosSimplSharpInitialize and null until then; every handler below calls
        /// through it without a null check.
        /// </summary>
        Zenvatix.Ccd.SimplHost.ScriptedStringProperty G_PROP;
        /// <summary>
        /// Last string seen in either direction, used only to suppress forwarding a value that
        /// equals it.
        /// </summary>
        CrestronString G_CACHEDSTR;
        
        /// <summary>
        /// Pushing DEBUG calls Debug(1); the release handler calls Debug(0), so debug mode follows
        /// the input's level.
        /// </summary>
        private object DEBUG_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SPEventInfo = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SPEventInfo);
                
                __context__.SourceCodeLine = 93;
                G_PROP .Debug ( (ushort)( 1 )) ; 
                
            }
            catch (Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
            finally { ObjectFinallyHandler( __SPEventInfo ); }
            return this;
            
        }
            
        /// <summary>
        /// Releasing DEBUG calls Debug(0), the other half of the level-following pair.
        /// </summary>
        private object DEBUG_OnRelease_1 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SPEventInfo = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SPEventInfo);
                
                __context__.SourceCodeLine = 98;
                G_PROP .Debug ( (ushort)( 0 )) ; 
                
            }
            catch (Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
            finally { ObjectFinallyHandler( __SPEventInfo ); }
            return this;
            
        }
            
        /// <summary>
        /// Runs on each serial change of VALUEIN$. For example, if the cache holds "ON", a new "ON"
        /// does nothing, while "OFF" first updates the cache and then calls SetProperty("OFF").
        /// </summary>
        private object VALUEIN__DOLLAR___OnChange_2 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SPEventInfo = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SPEventInfo);
                
                __context__.SourceCodeLine = 103;
                // Exits without action when the incoming string equals the cache, which stops a
                // value the property just reported from being set back on it.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( VALUEIN__DOLLAR__  != G_CACHEDSTR ))) ) 
                    { 
                    __context__.SourceCodeLine = 105;
                    G_CACHEDSTR  .UpdateValue ( VALUEIN__DOLLAR__  ) ; 
                    __context__.SourceCodeLine = 106;
                    G_PROP .SetProperty ( ((Crestron.Logos.SplusObjects.CrestronString)VALUEIN__DOLLAR__) .ToSimplSharpString()) ; 
                    } 
                
                
            }
            catch (Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
            finally { ObjectFinallyHandler( __SPEventInfo ); }
            return this;
            
        }
            
    /// <summary>
    /// Called by G_PROP through the StringPropertyUpdate delegate attached in FunctionMain. There
    /// is no catch block, so an exception here reaches the code that invoked the delegate.
    /// </summary>
    public void ONUPDATEPROPERTY ( SimplSharpString NEWVALUE ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 112;
            // Refreshing the cache before driving the output means an echo of NEWVALUE on VALUEIN$
            // is seen as unchanged.
            G_CACHEDSTR = ( CrestronString ) NEWVALUE .ToString() ; 
            __context__.SourceCodeLine = 113;
            VALUEOUT__DOLLAR__  .UpdateValue ( NEWVALUE .ToString() ) ; 
            
        }
        finally { ObjectFinallyHandler(); }
        }
        
    public override Object FunctionMain (  object __obj__ ) 
        { 
        
        try 
        { 
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            __context__.SourceCodeLine = 122;
            // The delegate is attached before Initialise, so it is already in place once the
            // property is initialised.
            G_PROP.StringPropertyUpdate = new ScriptedStringProperty.UpdateStringDelegate(ONUPDATEPROPERTY);
            __context__.SourceCodeLine = 123;
            // Passes the PARENTUNIQUEID parameter, the fixed version string "4.06" and the
            // PROPERTYNAME parameter.
            G_PROP.Initialise( (ushort) ( PARENTUNIQUEID .Value ), ( SimplSharpString ) "4.06", ( ( CrestronString ) PROPERTYNAME ) . ToSimplSharpString() ) ; 
            
            
        }
        catch (Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__); }
        finally { ObjectFinallyHandler(); }
        return __obj__; }
        
        
    /// <summary>
    /// Builds each signal and parameter and registers it in its list under the index constants
    /// declared below, then attaches the input handlers.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        // Holds up to 1024 ASCII characters, the same capacity given to VALUEIN$.
        G_CACHEDSTR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 1024, this );
        
        DEBUG = new Crestron.Logos.SplusObjects.DigitalInput( DEBUG__DigitalInput__, this );
        m_DigitalInputList.Add( DEBUG__DigitalInput__, DEBUG );
        
        VALUEIN__DOLLAR__ = new Crestron.Logos.SplusObjects.StringInput( VALUEIN__DOLLAR____AnalogSerialInput__, 1024, this );
        m_StringInputList.Add( VALUEIN__DOLLAR____AnalogSerialInput__, VALUEIN__DOLLAR__ );
        
        VALUEOUT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( VALUEOUT__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( VALUEOUT__DOLLAR____AnalogSerialOutput__, VALUEOUT__DOLLAR__ );
        
        PARENTUNIQUEID = new Crestron.Logos.SplusObjects.UShortParameter( PARENTUNIQUEID__Parameter__, this );
        m_ParameterList.Add( PARENTUNIQUEID__Parameter__, PARENTUNIQUEID );
        
        PROPERTYNAME = new Crestron.Logos.SplusObjects.StringParameter( PROPERTYNAME__Parameter__, this );
        m_ParameterList.Add( PROPERTYNAME__Parameter__, PROPERTYNAME );
        
        
        DEBUG.OnDigitalPush.Add( new InputChangeHandlerWrapper( DEBUG_OnPush_0, false ) );
        DEBUG.OnDigitalRelease.Add( new InputChangeHandlerWrapper( DEBUG_OnRelease_1, false ) );
        VALUEIN__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( VALUEIN__DOLLAR___OnChange_2, false ) );
        // The NVRAM structure has no members, so nothing is kept in non-volatile memory.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        NVRAM = _SplusNVRAM;
        
    }
    
    /// <summary>
    /// The only place G_PROP is assigned.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        G_PROP = new ScriptedStringProperty();
        
        
    }
    
    public UserModuleClass_SIMPL_HOME_SCRIPTED___STRING_PROPERTY_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    
    
    /// <summary>
    /// Inputs and the output are each index 0 within their own kind of list; the two parameters use
    /// indices 10 and 11 in the shared parameter list.
    /// </summary>
    const uint DEBUG__DigitalInput__ = 0;
    const uint VALUEIN__DOLLAR____AnalogSerialInput__ = 0;
    const uint VALUEOUT__DOLLAR____AnalogSerialOutput__ = 0;
    const uint PARENTUNIQUEID__Parameter__ = 10;
    const uint PROPERTYNAME__Parameter__ = 11;
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, giving an integer flag instead of a bool.
    /// </summary>
    public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
    
    /// <summary>
    /// Empty structure, so PopulateCustomAttributeList has no fields to register.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    }
    
    SplusNVRAM _SplusNVRAM = null;
    
    /// <summary>
    /// Wraps CEvent so that Reset, Set and Wait return 1 for true and 0 for false.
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
    /// Wraps CMutex so that WaitForMutex returns 1 or 0 instead of a bool.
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
