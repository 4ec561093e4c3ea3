using System;
using Crestron.SimplSharp;                          				// For Basic SIMPL# Classes
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Zenvatix.Ccd.SimplHost;

namespace UserModule_SIMPL_HOME_SCRIPTED___OBJECT_V4_06
{
    public class UserModuleClass_SIMPL_HOME_SCRIPTED___OBJECT_V4_06 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        private const uint DEBUG__DigitalInput__ = 0;
        private const uint DIGITALPROPIN__DigitalInput__ = 1;
        /// <summary>
        /// Analog and serial inputs share one index space: analog inputs take 0–4 and serial inputs
        /// start at 5, so they take 5–9. The output constants below use the same split.
        /// </summary>
        private const uint ANALOGPROPIN__AnalogSerialInput__ = 0;
        private const uint SERIALPROPIN__AnalogSerialInput__ = 5;
        private const uint DIGITALPROPOUT__DigitalOutput__ = 0;
        private const uint ANALOGPROPOUT__AnalogSerialOutput__ = 0;
        private const uint SERIALPROPOUT__AnalogSerialOutput__ = 5;
        /// <summary>
        /// Parameters are numbered after the signals: the parent ID is 10, the object ID is 11, and
        /// the five property names are 12 through 16.
        /// </summary>
        private const uint PARENTUNIQUEID__Parameter__ = 10;
        private const uint OBJECTID__Parameter__ = 11;
        private const uint PROPERTYNAME__Parameter__ = 12;
        
        Crestron.Logos.SplusObjects.DigitalInput DEBUG;
        InOutArray<DigitalInput> DIGITALPROPIN;
        InOutArray<AnalogInput> ANALOGPROPIN;
        InOutArray<StringInput> SERIALPROPIN;
        InOutArray<DigitalOutput> DIGITALPROPOUT;
        InOutArray<AnalogOutput> ANALOGPROPOUT;
        InOutArray<StringOutput> SERIALPROPOUT;
        UShortParameter PARENTUNIQUEID;
        StringParameter OBJECTID;
        InOutArray<StringParameter> PROPERTYNAME;
        /// <summary>
        /// Assigned in LogosSimplSharpInitialize. Every handler and callback below reads or calls
        /// through this one instance.
        /// </summary>
        ScriptedObject G_OBJ;
        SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Assigned as G_OBJ.BinaryPropertyUpdate in FunctionMain. It finds the slot whose
        /// PROPERTYNAME equals PROPNAME and writes NEWVALUE to that slot's digital output. For
        /// example, if PROPNAME matches PROPERTYNAME[3], DIGITALPROPOUT[3] takes NEWVALUE. If no
        /// name matches, no output changes.
        /// </summary>
        public void ONUPDATEBINARYPROPERTY ( SimplSharpString PROPNAME , ushort NEWVALUE ) 
            { 
            ushort I = 0;
            try
            {
            	SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            	
            	__context__.SourceCodeLine = 146;
            	// The arrays are filled at positions 1 to 5 in LogosSplusInitialize, so the search
            	// runs from 1 to 5 inclusive rather than from 0.
            	for( I = 1; I <= 5; I += 1 ) 
            	    {
            	    	__context__.SourceCodeLine = 148;
            	    	if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PROPNAME.ToString() == PROPERTYNAME[ I ] ))  ) ) 
            	    	    {
            	    	    	__context__.SourceCodeLine = 150;
            	    	    	DIGITALPROPOUT [ I] . Value = (ushort) ( NEWVALUE ) ; 
            	    	    	__context__.SourceCodeLine = 151;
            	    	    	// Stops at the first match, so when two slots hold the same name
            	    	    	// only the lower-numbered slot is updated.
            	    	    	break ; 
            	    	    } 
            	    	
            	    __context__.SourceCodeLine = 146;
            	    } 
            	
            }
            finally { ObjectFinallyHandler(); }
            
        }
        
    /// <summary>
    /// The integer counterpart, assigned as IntegerPropertyUpdate. It uses the same first-match
    /// search by name and writes NEWVALUE to ANALOGPROPOUT at the matched index.
    /// </summary>
    public void ONUPDATEINTEGERPROPERTY ( SimplSharpString PROPNAME , ushort NEWVALUE ) 
        { 
        ushort I = 0;
        try
        {
        	SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        	
        	__context__.SourceCodeLine = 159;
        	for( I = 1; I <= 5; I += 1 ) 
        	    {
        	    	__context__.SourceCodeLine = 161;
        	    	if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PROPNAME.ToString() == PROPERTYNAME[ I ] ))  ) ) 
        	    	    {
        	    	    	__context__.SourceCodeLine = 163;
        	    	    	ANALOGPROPOUT [ I] . Value = (ushort) ( NEWVALUE ) ; 
        	    	    	__context__.SourceCodeLine = 164;
        	    	    	break ; 
        	    	    } 
        	    	
        	    __context__.SourceCodeLine = 159;
        	    } 
        	
        }
        finally { ObjectFinallyHandler(); }
            
        }
        
    /// <summary>
    /// The string counterpart, assigned as StringPropertyUpdate. It uses the same first-match
    /// search and sends the text to SERIALPROPOUT at the matched index through UpdateValue.
    /// </summary>
    public void ONUPDATESTRINGPROPERTY ( SimplSharpString PROPNAME , SimplSharpString NEWVALUE ) 
        { 
        ushort I = 0;
        try
        {
        	SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        	
        	__context__.SourceCodeLine = 172;
        	for( I = 1; I <= 5; I += 1 ) 
        	    {
        	    	__context__.SourceCodeLine = 174;
        	    	if ( Functions.TestForTrue  ( ( Functions.BoolToInt (PROPNAME.ToString() == PROPERTYNAME[ I ] ))  ) ) 
        	    	    {
        	    	    	__context__.SourceCodeLine = 176;
        	    	    	SERIALPROPOUT [ I] . UpdateValue ( NEWVALUE . ToString ( ) ) ; 
        	    	    	__context__.SourceCodeLine = 177;
        	    	    	break ; 
        	    	    } 
        	    	
        	    __context__.SourceCodeLine = 172;
        	    } 
        	
        }
        finally { ObjectFinallyHandler(); }
            
        }
        
    /// <summary>
    /// A rising DEBUG input turns debugging on in G_OBJ by passing 1. The release handler below
    /// passes 0, so the debug state follows the input's level.
    /// </summary>
    object DEBUG_OnPush_0 ( Object __EventInfo__ )
    
        { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 107;
            G_OBJ . Debug ( (ushort) ( 1 )) ; 
            
            
        }
        
            catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
object DEBUG_OnRelease_1 ( Object __EventInfo__ )
    
        { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 112;
            G_OBJ . Debug ( (ushort) ( 0 ) ) ; 
            
            
        }
        
            catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// One handler serves all five digital inputs. GetLastModifiedArrayIndex gives the 1-based slot
/// that changed, so pushing DIGITALPROPIN[2] sets the binary property named PROPERTYNAME[2] to 1.
/// </summary>
object DIGITALPROPIN_OnPush_2 ( Object __EventInfo__ )
    
        { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 118;
            I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 119;
            G_OBJ . SetBinaryProperty ( PROPERTYNAME [ I ] .ToSimplSharpString() , (ushort)1) ; 
            
            
        }
        
            catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Mirrors the push handler: releasing DIGITALPROPIN[I] sets the property named PROPERTYNAME[I] to
/// 0.
/// </summary>
object DIGITALPROPIN_OnRelease_3 ( Object __EventInfo__ )
    
        { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 125;
            I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 126;
            G_OBJ . SetBinaryProperty ( PROPERTYNAME [ I ] .ToSimplSharpString() , (ushort)0) ; 
            
            
        }
        
            catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Shared by all five analog inputs. It forwards the changed input's current value under the name
/// at the same index, so ANALOGPROPIN[4] at 500 sets the integer property PROPERTYNAME[4] to 500.
/// </summary>
object ANALOGPROPIN_OnChange_4 ( Object __EventInfo__ )
    
        { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 132;
            I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 133;
            G_OBJ . SetIntegerProperty ( PROPERTYNAME [ I ] .ToSimplSharpString() , (ushort)(ANALOGPROPIN[ I ] .UshortValue)) ; 
            
            
        }
        
            catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Shared by all five serial inputs. It forwards the changed input's whole text under the name at
/// the same index.
/// </summary>
object SERIALPROPIN_OnChange_5 ( Object __EventInfo__ )
    
        { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 139;
            I = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 140;
            G_OBJ . SetStringProperty ( PROPERTYNAME [ I ] .ToSimplSharpString() , SERIALPROPIN[ I ] .ToSimplSharpString()) ; 
            
            
        }
        
            catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Assigns the three update callbacks before calling Initialise, so G_OBJ already holds them when
/// it receives the parent unique ID, the version text "4.06" and OBJECTID. Any exception is passed
/// to ObjectCatchHandler rather than thrown to the caller.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        __context__.SourceCodeLine = 188;
        G_OBJ . BinaryPropertyUpdate = ONUPDATEBINARYPROPERTY; 
        __context__.SourceCodeLine = 189;
        G_OBJ . IntegerPropertyUpdate = ONUPDATEINTEGERPROPERTY; 
        __context__.SourceCodeLine = 190;
        G_OBJ . StringPropertyUpdate = ONUPDATESTRINGPROPERTY; 
        __context__.SourceCodeLine = 191;
        G_OBJ . Initialise ( (ushort)( PARENTUNIQUEID  .Value) ,(SimplSharpString)( "4.06" ) , OBJECTID  .ToSimplSharpString()) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    
}

/// <summary>
/// Builds every signal and parameter, registers each in the framework list keyed by its index, then
/// attaches the event handlers. Each array holds 5 elements at positions 1 to 5, and element i+1
/// gets index base+i. For example, SERIALPROPIN[1] gets 5 and SERIALPROPIN[5] gets 9.
/// </summary>
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    
    DEBUG = new Crestron.Logos.SplusObjects.DigitalInput( DEBUG__DigitalInput__, this );
    m_DigitalInputList.Add( DEBUG__DigitalInput__, DEBUG );
    
    DIGITALPROPIN = new InOutArray<DigitalInput>( 5, this );
    for( uint i = 0; i < 5; i++ )
    {
        DIGITALPROPIN[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DIGITALPROPIN__DigitalInput__ + i, DIGITALPROPIN__DigitalInput__, this );
        m_DigitalInputList.Add( DIGITALPROPIN__DigitalInput__ + i, DIGITALPROPIN[i+1] );
    }
    
    DIGITALPROPOUT = new InOutArray<DigitalOutput>( 5, this );
    for( uint i = 0; i < 5; i++ )
    {
        DIGITALPROPOUT[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( DIGITALPROPOUT__DigitalOutput__ + i, this );
        m_DigitalOutputList.Add( DIGITALPROPOUT__DigitalOutput__ + i, DIGITALPROPOUT[i+1] );
    }
    
    ANALOGPROPIN = new InOutArray<AnalogInput>( 5, this );
    for( uint i = 0; i < 5; i++ )
    {
        ANALOGPROPIN[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( ANALOGPROPIN__AnalogSerialInput__ + i, ANALOGPROPIN__AnalogSerialInput__, this );
        m_AnalogInputList.Add( ANALOGPROPIN__AnalogSerialInput__ + i, ANALOGPROPIN[i+1] );
    }
    
    ANALOGPROPOUT = new InOutArray<AnalogOutput>( 5, this );
    for( uint i = 0; i < 5; i++ )
    {
        ANALOGPROPOUT[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( ANALOGPROPOUT__AnalogSerialOutput__ + i, this );
        m_AnalogOutputList.Add( ANALOGPROPOUT__AnalogSerialOutput__ + i, ANALOGPROPOUT[i+1] );
    }
    
    SERIALPROPIN = new InOutArray<StringInput>( 5, this );
    for( uint i = 0; i < 5; i++ )
    {
        // Each serial input is created with a 1024-character buffer.
        SERIALPROPIN[i+1] = new Crestron.Logos.SplusObjects.StringInput( SERIALPROPIN__AnalogSerialInput__ + i, SERIALPROPIN__AnalogSerialInput__, 1024, this );
        m_StringInputList.Add( SERIALPROPIN__AnalogSerialInput__ + i, SERIALPROPIN[i+1] );
    }
    
    SERIALPROPOUT = new InOutArray<StringOutput>( 5, this );
    for( uint i = 0; i < 5; i++ )
    {
        SERIALPROPOUT[i+1] = new Crestron.Logos.SplusObjects.StringOutput( SERIALPROPOUT__AnalogSerialOutput__ + i, this );
        m_StringOutputList.Add( SERIALPROPOUT__AnalogSerialOutput__ + i, SERIALPROPOUT[i+1] );
    }
    
    PARENTUNIQUEID = new Crestron.Logos.SplusObjects.UShortParameter( PARENTUNIQUEID__Parameter__, this );
    m_ParameterList.Add( PARENTUNIQUEID__Parameter__, PARENTUNIQUEID );
    
    OBJECTID = new Crestron.Logos.SplusObjects.StringParameter( OBJECTID__Parameter__, this );
    m_ParameterList.Add( OBJECTID__Parameter__, OBJECTID );
    
    PROPERTYNAME = new InOutArray<StringParameter>( 5, this );
    for( uint i = 0; i < 5; i++ )
    {
        PROPERTYNAME[i+1] = new Crestron.Logos.SplusObjects.StringParameter( PROPERTYNAME__Parameter__ + i, PROPERTYNAME__Parameter__, this );
        m_ParameterList.Add( PROPERTYNAME__Parameter__ + i, PROPERTYNAME[i+1] );
    }
    
    
    // All elements of an array share one handler method. That method tells the slots apart only
    // through the index of the signal that changed.
    DEBUG.OnDigitalPush.Add( new InputChangeHandlerWrapper( DEBUG_OnPush_0, false ) );
    DEBUG.OnDigitalRelease.Add( new InputChangeHandlerWrapper( DEBUG_OnRelease_1, false ) );
    for( uint i = 0; i < 5; i++ )
        DIGITALPROPIN[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DIGITALPROPIN_OnPush_2, false ) );
    
    for( uint i = 0; i < 5; i++ )
        DIGITALPROPIN[i+1].OnDigitalRelease.Add( new InputChangeHandlerWrapper( DIGITALPROPIN_OnRelease_3, false ) );
    
    for( uint i = 0; i < 5; i++ )
        ANALOGPROPIN[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( ANALOGPROPIN_OnChange_4, false ) );
    
    for( uint i = 0; i < 5; i++ )
        SERIALPROPIN[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( SERIALPROPIN_OnChange_5, false ) );
    
    // The NVRAM structure declares no fields, so no values are kept in non-volatile memory.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
}

/// <summary>
/// Creates the single ScriptedObject. The input handlers and FunctionMain all call through G_OBJ.
/// </summary>
public override void LogosSimplSharpInitialize()
{
    G_OBJ  = new ScriptedObject();
    
    
}

public UserModuleClass_SIMPL_HOME_SCRIPTED___OBJECT_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}



/// <summary>
/// Returns 1 for null and 0 otherwise, giving an integer result in place of a bool.
/// </summary>
public int IsNull( object obj )
{
    return (obj == null) ? 1 : 0;
}

[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
    
}

/// <summary>
/// These wrappers hide the base event and mutex methods and return 1 or 0 instead of true or false.
/// </summary>
public class __CEvent__ : CEvent
{
    public __CEvent__() : base() {}
    public new void Close() { base.Close(); }
    public new int Reset() { return base.Reset() ? 1 : 0; }
    public new int Set() { return base.Set() ? 1 : 0; }
    public new int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
}
public class __CMutex__ : CMutex
{
    public __CMutex__() : base() {}
    public new void Close() { base.Close(); }
    public new void ReleaseMutex() { base.ReleaseMutex(); }
    public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
}

}
}
