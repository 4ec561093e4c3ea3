/*
 * Connects Crestron SIMPL+ signals to one ScriptedObjectListProperty instance held in G_PROP.
 * LogosSimplSharpInitialize creates that instance, and LogosSplusInitialize builds the digital,
 * serial and parameter signals, registers each under its index and attaches the event handlers.
 * FunctionMain then passes the list id to ParentIdCheck, followed by the parent id, the "4.06"
 * version text and the property name to Initialise. After that, DEBUG, ADD, DELETE and OBJECTID$
 * events each forward to one G_PROP call, inside a context obtained from SplusThreadStartCode,
 * with exceptions passed to ObjectCatchHandler and cleanup done in a finally block.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusObjects;
using Zenvatix.Ccd.SimplHost;

namespace UserModule_SIMPL_HOME_SCRIPTED___OBJECT_LIST_PROPERTY_V4_06
{
    public class UserModuleClass_SIMPL_HOME_SCRIPTED___OBJECT_LIST_PROPERTY_V4_06 : SplusObject
    {
        /// <summary>
        /// Static, so one critical section is shared by every instance of this module class.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        /// <summary>
        /// Digital input indexes; each is used both to construct its DigitalInput and as its key in
        /// m_DigitalInputList.
        /// </summary>
        const uint DEBUG__DigitalInput__ = 0;
        const uint ADD__DigitalInput__ = 1;
        const uint DELETE__DigitalInput__ = 2;
        
        /// <summary>
        /// String inputs are numbered separately from digital inputs, so index 0 here does not
        /// clash with DEBUG's index 0.
        /// </summary>
        const uint OBJECTID__DOLLAR____AnalogSerialInput__ = 0;
        
        /// <summary>
        /// Parameter indexes start at 10 and are the keys under which the parameters go into
        /// m_ParameterList.
        /// </summary>
        const uint PARENTUNIQUEID__Parameter__ = 10;
        const uint LISTUNIQUEID__Parameter__ = 11;
        const uint PROPERTYNAME__Parameter__ = 12;
        
        DigitalInput DEBUG;
        DigitalInput ADD;
        DigitalInput DELETE;
        StringInput OBJECTID__DOLLAR__;
        UShortParameter PARENTUNIQUEID;
        UShortParameter LISTUNIQUEID;
        StringParameter PROPERTYNAME;
        /// <summary>
        /// Created in LogosSimplSharpInitialize rather than in LogosSplusInitialize; every handler
        /// and FunctionMain dereference it.
        /// </summary>
        ScriptedObjectListProperty G_PROP;
        /// <summary>
        /// The NVRAM structure declares no fields, so this module keeps nothing in nonvolatile
        /// memory.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ )
            {
        
            
        
            }
            
        }
        
        /// <summary>
        /// Hides the bool-returning CEvent members behind versions that return 1 or 0, the integer
        /// form SIMPL+ code uses for true and false.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() : base() {}
            public new void Close() { base.Close(); }
            public new int Reset() { if (base.Reset()) return 1; return 0;}
            public new int Wait( int timeOutInMs ) { if (base.Wait( timeOutInMs )) return 1; return 0;}
            public new int Set() { if (base.Set()) return 1; return 0;}
        }
        
        /// <summary>
        /// Same bool-to-int wrapping as __CEvent__, applied to CMutex.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() : base() {}
            public new void Close() { base.Close(); }
            public new void ReleaseMutex() { base.ReleaseMutex(); }
            public new int WaitForMutex() { if (base.WaitForMutex()) return 1; return 0;}
        }
        /// <summary>
        /// A DEBUG push calls Debug(1) and a release calls Debug(0), so G_PROP's debug setting
        /// follows the signal's high or low state.
        /// </summary>
        object DEBUG_OnPush_0 ( Object __EventInfo__ )
        
        { 
            SignalEventArgs args = (SignalEventArgs)__EventInfo__;
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(args);
            
            
            __context__.SourceCodeLine = 98;
            G_PROP.Debug (1) ; 
            
        
            
            }
            catch(System.Exception __splus_exception__)
            {
                // An exception from G_PROP is handed to the SIMPL+ runtime handler here rather
                // than leaving the event callback.
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                // Runs whether or not the call threw, ending the thread context started for this
                // event.
                ObjectFinallyHandler(args);
            }
            // The handler wrapper expects an object result; the module returns itself.
            return this;
            
        } 
        
    object DEBUG_OnRelease_1 ( Object __EventInfo__ )
    
        { 
            SignalEventArgs args = (SignalEventArgs)__EventInfo__;
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(args);
            
            
            __context__.SourceCodeLine = 103;
            G_PROP.Debug (0) ; 
            
        
            
            }
            catch(System.Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(args);
            }
            return this;
            
        } 
        
    object ADD_OnPush_2 ( Object __EventInfo__ )
    
        { 
            SignalEventArgs args = (SignalEventArgs)__EventInfo__;
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(args);
            
            
            __context__.SourceCodeLine = 108;
            // AddObject takes no arguments, so whatever it works on has to come from state G_PROP
            // already holds.
            G_PROP.AddObject ( ) ; 
            
        
            
            }
            catch(System.Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(args);
            }
            return this;
            
        } 
        
    object DELETE_OnPush_3 ( Object __EventInfo__ )
    
        { 
            SignalEventArgs args = (SignalEventArgs)__EventInfo__;
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(args);
            
            
            __context__.SourceCodeLine = 113;
            G_PROP.DeleteObject ( ) ; 
            
        
            
            }
            catch(System.Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(args);
            }
            return this;
            
        } 
        
    object OBJECTID__DOLLAR___OnChange_4 ( Object __EventInfo__ )
    
        { 
            SignalEventArgs args = (SignalEventArgs)__EventInfo__;
            try
            {
            SplusExecutionContext __context__ = SplusThreadStartCode(args);
            
            
            __context__.SourceCodeLine = 118;
            // Converts the SIMPL+ string, limited to 40 characters by its constructor, to a .NET
            // string before passing it on.
            G_PROP.SetProperty ( OBJECTID__DOLLAR__.ToSimplSharpString() ) ; 
            
        
            
            }
            catch(System.Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                ObjectFinallyHandler(args);
            }
            return this;
            
        } 
        
    /// <summary>
    /// Runs the two setup calls in this order: ParentIdCheck with LISTUNIQUEID, then Initialise
    /// with PARENTUNIQUEID, the version text and PROPERTYNAME.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
            try
            {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            
            __context__.SourceCodeLine = 127;
            G_PROP.ParentIdCheck ( LISTUNIQUEID  .Value) ; 
            __context__.SourceCodeLine = 128;
            // The "4.06" literal matches the V4_06 suffix in the class name.
            G_PROP.Initialise ( PARENTUNIQUEID  .Value, "4.06" , PROPERTYNAME.ToSimplSharpString() ) ; 
            
        
            
            }
            catch(System.Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            finally
            {
                // The overload without arguments is used because FunctionMain is not started by a
                // signal event.
                ObjectFinallyHandler( );
            }
            return __obj__; 
            
        } 
        
    /// <summary>
    /// Each signal is constructed with its index and added to its list under that same index.
    /// Handlers are attached only once all signals exist.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        DEBUG = new DigitalInput( DEBUG__DigitalInput__, this );
        m_DigitalInputList.Add( DEBUG__DigitalInput__, DEBUG );
        
        ADD = new DigitalInput( ADD__DigitalInput__, this );
        m_DigitalInputList.Add( ADD__DigitalInput__, ADD );
        
        DELETE = new DigitalInput( DELETE__DigitalInput__, this );
        m_DigitalInputList.Add( DELETE__DigitalInput__, DELETE );
        
        // The 40 sets the maximum length of the OBJECTID$ string input.
        OBJECTID__DOLLAR__ = new StringInput( OBJECTID__DOLLAR____AnalogSerialInput__, 40, this );
        m_StringInputList.Add( OBJECTID__DOLLAR____AnalogSerialInput__, OBJECTID__DOLLAR__ );
        
        PARENTUNIQUEID = new UShortParameter( PARENTUNIQUEID__Parameter__, this );
        m_ParameterList.Add( PARENTUNIQUEID__Parameter__, PARENTUNIQUEID );
        
        LISTUNIQUEID = new UShortParameter( LISTUNIQUEID__Parameter__, this );
        m_ParameterList.Add( LISTUNIQUEID__Parameter__, LISTUNIQUEID );
        
        PROPERTYNAME = new StringParameter( PROPERTYNAME__Parameter__, this );
        m_ParameterList.Add( PROPERTYNAME__Parameter__, PROPERTYNAME );
        
        
        // DEBUG gets both push and release handlers, while ADD and DELETE react only to a push,
        // and OBJECTID$ reacts to any change.
        DEBUG.OnDigitalPush.Add( new InputChangeHandlerWrapper( DEBUG_OnPush_0, false ) );
        DEBUG.OnDigitalRelease.Add( new InputChangeHandlerWrapper( DEBUG_OnRelease_1, false ) );
        ADD.OnDigitalPush.Add( new InputChangeHandlerWrapper( ADD_OnPush_2, false ) );
        DELETE.OnDigitalPush.Add( new InputChangeHandlerWrapper( DELETE_OnPush_3, false ) );
        OBJECTID__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( OBJECTID__DOLLAR___OnChange_4, false ) );
        
        // The NVRAM object is populated before it is assigned to the base class NVRAM property.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        G_PROP  = new ScriptedObjectListProperty();
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference id and string encoding straight to the SplusObject base.
    /// </summary>
    public UserModuleClass_SIMPL_HOME_SCRIPTED___OBJECT_LIST_PROPERTY_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    SplusNVRAM _SplusNVRAM = null;
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, the integer form SIMPL+ callers expect.
    /// </summary>
    public int IsNull( object obj )  { if (obj == null) return 1; return 0; }
    
}

}
