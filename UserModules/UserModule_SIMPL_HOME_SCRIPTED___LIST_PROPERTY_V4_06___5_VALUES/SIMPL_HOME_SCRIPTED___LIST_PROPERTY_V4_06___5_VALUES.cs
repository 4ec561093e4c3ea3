/*
 * Connects a string input and a string output to a scripted list property object. Startup
 * registers an update callback, adds the five list parameter values in order and then initialises
 * the object with the parent id, the text "4.06" and the property name. A changed input value is
 * passed on only when it differs from a cached string. Updates reported by the object overwrite
 * that cache and drive the output, so a value the object echoes back is not sent to it again.
 * Pushing the debug input turns the object's debug mode on, and releasing it turns debug mode off.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;

using Zenvatix.Ccd.SimplHost;


namespace UserModule_SIMPL_HOME_SCRIPTED___LIST_PROPERTY_V4_06___5_VALUES
{
    public class UserModuleClass_SIMPL_HOME_SCRIPTED___LIST_PROPERTY_V4_06___5_VALUES : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        
        
        
        
        
        /// <summary>
        /// Created in LogosSimplSharpInitialize and wired in FunctionMain; every event handler
        /// calls it without a null check, so it must exist before any signal event runs.
        /// </summary>
        private Zenvatix.Ccd.SimplHost.ScriptedListProperty G_PROP;
        /// <summary>
        /// Last value known to both sides, written by both the input handler and ONUPDATEPROPERTY;
        /// it lets the input handler skip values the object already holds.
        /// </summary>
        CrestronString G_CACHEDSTR;
        private SplusNVRAM _SplusNVRAM;
        
        
        
        
        
        /// <summary>
        /// Inputs and outputs are numbered from 0 within their own lists; parameters use 10 and 11,
        /// and 12 to 16 for the five list values.
        /// </summary>
        const uint DEBUG__DigitalInput__ = 0;
        const uint VALUEIN__DOLLAR____AnalogSerialInput__ = 0;
        const uint VALUEOUT__DOLLAR____AnalogSerialOutput__ = 0;
        const uint PARENTUNIQUEID__Parameter__ = 10;
        const uint PROPERTYNAME__Parameter__ = 11;
        const uint LISTVALUE__Parameter__ = 12;
        
        DigitalInput DEBUG;
        StringInput VALUEIN__DOLLAR__;
        StringOutput VALUEOUT__DOLLAR__;
        UShortParameter PARENTUNIQUEID;
        StringParameter PROPERTYNAME;
        /// <summary>
        /// Indexed from 1 to 5, matching both the registration loop and the FunctionMain loop.
        /// </summary>
        InOutArray< StringParameter > LISTVALUE;
        /// <summary>
        /// Returns 1 or 0 rather than bool, so S+ integer logic can use the result.
        /// </summary>
        public int IsNull( object obj ) 
        { 
            return (obj == null) ? 1 : 0; 
        }
        
        /// <summary>
        /// Push sends Debug(1); the matching release handler sends Debug(0). Exceptions go to
        /// ObjectCatchHandler, and ObjectFinallyHandler runs in every case.
        /// </summary>
        object DEBUG_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
                
                    __context__.SourceCodeLine = 101;
                    G_PROP.Debug( ( ushort )( 1 ) ) ;
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
    object DEBUG_OnRelease_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            
                __context__.SourceCodeLine = 106;
                G_PROP.Debug( ( ushort )( 0 ) ) ;
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
    }
    
/// <summary>
/// Example: with the cache at "A", a new input of "A" does nothing, while "B" sets the cache to "B"
/// and sends "B" through SetProperty.
/// </summary>
object VALUEIN__DOLLAR___OnChange_2 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
        
            __context__.SourceCodeLine = 111;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VALUEIN__DOLLAR__ != G_CACHEDSTR))  ) ) 
                { 
                __context__.SourceCodeLine = 113;
                // The cache is updated before SetProperty, so a callback that reports "B" back
                // finds the cache already matching.
                G_CACHEDSTR  .UpdateValue ( VALUEIN__DOLLAR__  ) ; 
                __context__.SourceCodeLine = 114;
                G_PROP.SetProperty( ( VALUEIN__DOLLAR__ ).ToSimplSharpString() ) ; 
                } 
            
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    }
    
/// <summary>
/// Called through the StringPropertyUpdate delegate. It has no catch block, so an exception reaches
/// the caller after ObjectFinallyHandler runs.
/// </summary>
public void ONUPDATEPROPERTY (  SimplSharpString  NEWVALUE  )
    {
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 120;
        // Assigns a new CrestronString built from the value instead of updating the existing one
        // in place; later comparisons use this object.
        G_CACHEDSTR = (CrestronString) NEWVALUE.ToString(); 
        __context__.SourceCodeLine = 121;
        VALUEOUT__DOLLAR__  .UpdateValue ( Functions.ObjectToString ( NEWVALUE )  ) ; 
        
        
    }
    finally { ObjectFinallyHandler( ); }
    }
    
public override object FunctionMain (  object __obj__ ) 
    { 
    ushort __iLoopCounter = 0;
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        __context__.SourceCodeLine = 131;
        // Registered before Initialise, so any update the object raises from that point on reaches
        // this module.
        G_PROP . StringPropertyUpdate = new AScriptedElement.UpdateStringDelegate( ONUPDATEPROPERTY ) ; 
        __context__.SourceCodeLine = 132;
        ushort __FN_FOREND_VAL__1 = (ushort)(5);
        ushort __FN_FORSTEP_VAL__1 = (ushort)(1);
        
        // The step is positive, so only the first test applies: the counter takes the values 1
        // through 5 and the loop stops at 6.
        for ( __iLoopCounter = (ushort)(1); (__FN_FORSTEP_VAL__1 > 0)  ? ( (__iLoopCounter  >= 1) && (__iLoopCounter  <= __FN_FOREND_VAL__1) ) : ( (__iLoopCounter  <= 1) && (__iLoopCounter  >= __FN_FOREND_VAL__1) ) ; __iLoopCounter  += (ushort)(__FN_FORSTEP_VAL__1) )
            { 
            __context__.SourceCodeLine = 134;
            G_PROP.AddToList( ( LISTVALUE[ __iLoopCounter ].ToSimplSharpString() ) ) ; 
            __context__.SourceCodeLine = 132;
            } 
        __context__.SourceCodeLine = 136;
        // All five list values are added before this call.
        G_PROP.Initialise( ( ushort )( PARENTUNIQUEID.Value ), ( SimplSharpString )( "4.06" ) , ( PROPERTYNAME ).ToSimplSharpString() ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( ); }
    return __obj__;
    }
    
/// <summary>
/// Builds every signal and parameter, registers each one under its index, and attaches the three
/// event handlers.
/// </summary>
public override void LogosSplusInitialize()
{
        _SplusNVRAM = new SplusNVRAM( this );
        // Its ASCII capacity of 1024 matches the capacity of the string input it is compared with.
        G_CACHEDSTR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 1024, this );
        
        LISTVALUE  = new InOutArray<StringParameter>( 5, this );
        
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
            
            // i from 0 to 4 fills LISTVALUE[1] to LISTVALUE[5] with ids 12 to 16, each one also
            // given the base id 12.
            for( uint i = 0; i < 5; i++ )
            {
                LISTVALUE[i+1] = new Crestron.Logos.SplusObjects.StringParameter( LISTVALUE__Parameter__ + i, LISTVALUE__Parameter__, this );
                m_ParameterList.Add( LISTVALUE__Parameter__ + i, LISTVALUE[i+1] );
            }
            
            
            DEBUG.OnDigitalPush.Add( new InputChangeHandlerWrapper( DEBUG_OnPush_0, false ) );
            DEBUG.OnDigitalRelease.Add( new InputChangeHandlerWrapper( DEBUG_OnRelease_1, false ) );
            VALUEIN__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( VALUEIN__DOLLAR___OnChange_2, false ) );
            // The NVRAM structure has no fields, so it holds no values across restarts.
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
            
}

public override void LogosSimplSharpInitialize()
{
    
    G_PROP  = new Zenvatix.Ccd.SimplHost.ScriptedListProperty();
    
    
}

public UserModuleClass_SIMPL_HOME_SCRIPTED___LIST_PROPERTY_V4_06___5_VALUES ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}


[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
}
/// <summary>
/// Turns each bool result into 1 or 0 for S+ code; __CMutex__ below does the same for its wait.
/// </summary>
public class __CEvent__ : CEvent
{
    public __CEvent__() {}
    public new void Close() { base.Close(); }
    public new int Reset() { return base.Reset() ? 1 : 0; }
    public new int Set() { return base.Set() ? 1 : 0; }
    public new int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
}
public class __CMutex__ : CMutex
{
    public __CMutex__() {}
    public new void Close() { base.Close(); }
    public new void ReleaseMutex() { base.ReleaseMutex(); }
    public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
}
}
}
