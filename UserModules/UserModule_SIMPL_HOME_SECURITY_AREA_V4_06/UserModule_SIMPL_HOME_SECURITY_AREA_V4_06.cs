/*
 * Connects one security area between SIMPL signals and an AreaInfo object held in G_EP.
 * LogosSimplSharpInitialize creates G_EP, and LogosSplusInitialize builds the signals and attaches
 * the input handlers. FunctionMain gives ONAREACOMMAND to G_EP as its AreaCommand delegate and
 * registers the area under the parent id, area id and name parameters. Passcode accepted or denied
 * pushes and changes to area or alarm state flow inward to G_EP. Commands flow outward through
 * ONAREACOMMAND, which echoes the passcode on a string output and pulses one arm or disarm output.
 * Every handler and FunctionMain dereference G_EP, so it must exist before any of them runs.
 */
using System;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplHost;
namespace UserModule_SIMPL_HOME_SECURITY_AREA_V4_06
{
    public class UserModuleClass_SIMPL_HOME_SECURITY_AREA_V4_06 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Each index is counted within its own kind of signal, so 0 appears once each for digital
        /// inputs, analog inputs, digital outputs and string outputs, while the three parameters
        /// use 10, 11 and 12.
        /// </summary>
        private const uint PASSCODEACCEPTED__DigitalInput__ = 0;
        private const uint PASSCODEDENIED__DigitalInput__ = 1;
        private const uint AREASTATEFB__AnalogSerialInput__ = 0;
        private const uint ALARMSTATEFB__AnalogSerialInput__ = 1;
        private const uint ARMAWAYPULSE__DigitalOutput__ = 0;
        private const uint ARMAWAYINSTANTPULSE__DigitalOutput__ = 1;
        private const uint ARMSTAYPULSE__DigitalOutput__ = 2;
        private const uint ARMSTAYINSTANTPULSE__DigitalOutput__ = 3;
        private const uint FORCEARMPULSE__DigitalOutput__ = 4;
        private const uint DISARMPULSE__DigitalOutput__ = 5;
        private const uint PASSCODEENTERED__DOLLAR____AnalogSerialOutput__ = 0;
        private const uint AREANAME__Parameter__ = 10;
        private const uint AREAID__Parameter__ = 11;
        private const uint PARENTUNIQUEID__Parameter__ = 12;
        
        Crestron.Logos.SplusObjects.DigitalInput PASSCODEACCEPTED;
        Crestron.Logos.SplusObjects.DigitalInput PASSCODEDENIED;
        Crestron.Logos.SplusObjects.AnalogInput AREASTATEFB;
        Crestron.Logos.SplusObjects.AnalogInput ALARMSTATEFB;
        Crestron.Logos.SplusObjects.DigitalOutput ARMAWAYPULSE;
        Crestron.Logos.SplusObjects.DigitalOutput ARMAWAYINSTANTPULSE;
        Crestron.Logos.SplusObjects.DigitalOutput ARMSTAYPULSE;
        Crestron.Logos.SplusObjects.DigitalOutput ARMSTAYINSTANTPULSE;
        Crestron.Logos.SplusObjects.DigitalOutput FORCEARMPULSE;
        Crestron.Logos.SplusObjects.DigitalOutput DISARMPULSE;
        Crestron.Logos.SplusObjects.StringOutput PASSCODEENTERED__DOLLAR__;
        StringParameter AREANAME;
        UShortParameter AREAID;
        UShortParameter PARENTUNIQUEID;
        /// <summary>
        /// The one AreaInfo shared by every handler and by FunctionMain. It is assigned only in
        /// LogosSimplSharpInitialize and stays null until then.
        /// </summary>
        AreaInfo G_EP;
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// G_EP calls this through its AreaCommand delegate. Every call writes the passcode to
        /// PASSCODEENTERED$, even when no output is pulsed. The code then picks an output: 1 arm
        /// away, 2 arm away instant, 4 arm stay, 5 arm stay instant, 6 force arm, 7 disarm. Codes
        /// 0, 3 and any value above 7 match no case, so they only update the passcode. For example,
        /// AREACMD 4 with passcode 1234 sets the string output to 1234 and pulses ARMSTAYPULSE.
        /// There is no catch block here, so an exception passes back to the caller once
        /// ObjectFinallyHandler has run.
        /// </summary>
        public void ONAREACOMMAND ( ushort AREACMD, SimplSharpString PASSCODE )
            
            { 
            CrestronString NONE;
            // This is an ASCII buffer of 50 characters that holds the passcode text before it goes
            // out.
            NONE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 50, this );
            
                try
                {
                    SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                    
                    __context__.SourceCodeLine = 121;
                    // The cast builds a new CrestronString from the passcode text and replaces the
                    // buffer made just above.
                    NONE  = (CrestronString)( PASSCODE.ToString() ) ; 
                    __context__.SourceCodeLine = 122;
                    // The passcode goes out before the switch, so the string output already holds
                    // it by the time any command output pulses.
                    PASSCODEENTERED__DOLLAR__  .UpdateValue ( NONE  ) ; 
                    __context__.SourceCodeLine = 124;
                    switch ( AREACMD ) 
                    { 
                    case ( 1 ) :
                        {
                        __context__.SourceCodeLine = 128;
                        // Pulse with a time of 1 drives the output high for one hundredth of a
                        // second in S+ timing and then low again. The same short pulse is used in
                        // every case below.
                        Functions.Pulse ( 1, ARMAWAYPULSE ) ; 
                        __context__.SourceCodeLine = 129;
                        ; 
                        }
                        
                        break ; 
                    case ( 2 ) :
                        {
                        __context__.SourceCodeLine = 133;
                        Functions.Pulse ( 1, ARMAWAYINSTANTPULSE ) ; 
                        __context__.SourceCodeLine = 134;
                        ; 
                        }
                        
                        break ; 
                    case ( 4 ) :
                        {
                        __context__.SourceCodeLine = 138;
                        Functions.Pulse ( 1, ARMSTAYPULSE ) ; 
                        __context__.SourceCodeLine = 139;
                        ; 
                        }
                        
                        break ; 
                    case ( 5 ) :
                        {
                        __context__.SourceCodeLine = 143;
                        Functions.Pulse ( 1, ARMSTAYINSTANTPULSE ) ; 
                        __context__.SourceCodeLine = 144;
                        ; 
                        }
                        
                        break ; 
                    case ( 6 ) :
                        {
                        __context__.SourceCodeLine = 148;
                        Functions.Pulse ( 1, FORCEARMPULSE ) ; 
                        __context__.SourceCodeLine = 149;
                        ; 
                        }
                        
                        break ; 
                    case ( 7 ) :
                        {
                        __context__.SourceCodeLine = 153;
                        Functions.Pulse ( 1, DISARMPULSE ) ; 
                        __context__.SourceCodeLine = 154;
                        ; 
                        }
                        
                        break ; 
                    } 
                    
                    
                }
                finally { ObjectFinallyHandler(); }
                
            }
            
    /// <summary>
    /// On each rising edge of PASSCODEACCEPTED, this reports 1 to G_EP.
    /// </summary>
    object PASSCODEACCEPTED_OnPush_0 ( Object __EventInfo__ )
    
        { 
        
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 170;
            G_EP.ReportPasscode ( (ushort)( 1 )) ; 
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// This is the denied counterpart of the accepted handler and reports 0 instead of 1.
/// </summary>
object PASSCODEDENIED_OnPush_1 ( Object __EventInfo__ )

    { 
    
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 175;
        G_EP.ReportPasscode ( (ushort)( 0 )) ; 
        
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Whenever AREASTATEFB changes, its new 16-bit value goes to G_EP unchanged.
/// </summary>
object AREASTATEFB_OnChange_2 ( Object __EventInfo__ )

    { 
    
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 180;
        G_EP.UpdateAreaState ( (ushort)( AREASTATEFB  .UshortValue )) ; 
        
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Whenever ALARMSTATEFB changes, its new value goes to G_EP. Like the area state, it is passed
/// through without any checking or mapping.
/// </summary>
object ALARMSTATEFB_OnChange_3 ( Object __EventInfo__ )

    { 
    
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 185;
        G_EP.UpdateAlarmState ( (ushort)( ALARMSTATEFB  .UshortValue )) ; 
        
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Connects the command callback and registers the area with G_EP.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        __context__.SourceCodeLine = 194;
        // The delegate is assigned before RegisterArea, so G_EP already holds the callback when
        // the area is registered.
        G_EP.AreaCommand = new AreaInfo.UpdateStateDelegate( ONAREACOMMAND ); 
        __context__.SourceCodeLine = 195;
        // Both parameter values are cast to ushort. The name parameter is changed into a
        // SimplSharpString for the AreaInfo call.
        G_EP.RegisterArea ( (ushort)( PARENTUNIQUEID  .Value) , (ushort)( AREAID  .Value) , ((CrestronString)AREANAME).ToSimplSharpString() ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    }
    
    /// <summary>
    /// Each signal is built with its index constant and added to the base class list for its kind,
    /// under that same index. Handlers are attached only after every signal has been created.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        PASSCODEACCEPTED = new Crestron.Logos.SplusObjects.DigitalInput( PASSCODEACCEPTED__DigitalInput__, this );
        m_DigitalInputList.Add( PASSCODEACCEPTED__DigitalInput__, PASSCODEACCEPTED );
        
        PASSCODEDENIED = new Crestron.Logos.SplusObjects.DigitalInput( PASSCODEDENIED__DigitalInput__, this );
        m_DigitalInputList.Add( PASSCODEDENIED__DigitalInput__, PASSCODEDENIED );
        
        ARMAWAYPULSE = new Crestron.Logos.SplusObjects.DigitalOutput( ARMAWAYPULSE__DigitalOutput__, this );
        m_DigitalOutputList.Add( ARMAWAYPULSE__DigitalOutput__, ARMAWAYPULSE );
        
        ARMAWAYINSTANTPULSE = new Crestron.Logos.SplusObjects.DigitalOutput( ARMAWAYINSTANTPULSE__DigitalOutput__, this );
        m_DigitalOutputList.Add( ARMAWAYINSTANTPULSE__DigitalOutput__, ARMAWAYINSTANTPULSE );
        
        ARMSTAYPULSE = new Crestron.Logos.SplusObjects.DigitalOutput( ARMSTAYPULSE__DigitalOutput__, this );
        m_DigitalOutputList.Add( ARMSTAYPULSE__DigitalOutput__, ARMSTAYPULSE );
        
        ARMSTAYINSTANTPULSE = new Crestron.Logos.SplusObjects.DigitalOutput( ARMSTAYINSTANTPULSE__DigitalOutput__, this );
        m_DigitalOutputList.Add( ARMSTAYINSTANTPULSE__DigitalOutput__, ARMSTAYINSTANTPULSE );
        
        FORCEARMPULSE = new Crestron.Logos.SplusObjects.DigitalOutput( FORCEARMPULSE__DigitalOutput__, this );
        m_DigitalOutputList.Add( FORCEARMPULSE__DigitalOutput__, FORCEARMPULSE );
        
        DISARMPULSE = new Crestron.Logos.SplusObjects.DigitalOutput( DISARMPULSE__DigitalOutput__, this );
        m_DigitalOutputList.Add( DISARMPULSE__DigitalOutput__, DISARMPULSE );
        
        AREASTATEFB = new Crestron.Logos.SplusObjects.AnalogInput( AREASTATEFB__AnalogSerialInput__, this );
        m_AnalogInputList.Add( AREASTATEFB__AnalogSerialInput__, AREASTATEFB );
        
        ALARMSTATEFB = new Crestron.Logos.SplusObjects.AnalogInput( ALARMSTATEFB__AnalogSerialInput__, this );
        m_AnalogInputList.Add( ALARMSTATEFB__AnalogSerialInput__, ALARMSTATEFB );
        
        PASSCODEENTERED__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( PASSCODEENTERED__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( PASSCODEENTERED__DOLLAR____AnalogSerialOutput__, PASSCODEENTERED__DOLLAR__ );
        
        AREAID = new UShortParameter( AREAID__Parameter__, this );
        m_ParameterList.Add( AREAID__Parameter__, AREAID );
        
        PARENTUNIQUEID = new UShortParameter( PARENTUNIQUEID__Parameter__, this );
        m_ParameterList.Add( PARENTUNIQUEID__Parameter__, PARENTUNIQUEID );
        
        AREANAME = new StringParameter( AREANAME__Parameter__, this );
        m_ParameterList.Add( AREANAME__Parameter__, AREANAME );
        
        // Pushes on the two passcode inputs and changes on the two analog feedback inputs are the
        // only events this module responds to.
        PASSCODEACCEPTED.OnDigitalPush.Add( new InputChangeHandlerWrapper( PASSCODEACCEPTED_OnPush_0, false ) );
        PASSCODEDENIED.OnDigitalPush.Add( new InputChangeHandlerWrapper( PASSCODEDENIED_OnPush_1, false ) );
        AREASTATEFB.OnAnalogChange.Add( new InputChangeHandlerWrapper( AREASTATEFB_OnChange_2, false ) );
        ALARMSTATEFB.OnAnalogChange.Add( new InputChangeHandlerWrapper( ALARMSTATEFB_OnChange_3, false ) );
        
        // SplusNVRAM declares no members, so this class keeps no values in nonvolatile memory.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    /// <summary>
    /// Creates the AreaInfo that every handler and FunctionMain use.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        G_EP  = new AreaInfo();
        
        
    }
    
    public UserModuleClass_SIMPL_HOME_SECURITY_AREA_V4_06 ( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) : 
        base( InstanceName, ReferenceID, nEncodingType)
    {
    }
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, so S+ code can test the result as an integer.
    /// </summary>
    public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
        
    }
    
    /// <summary>
    /// Wraps CEvent so that each boolean result becomes 1 for true and 0 for false, the integer
    /// form S+ code uses.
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
    /// Wraps CMutex in the same way, turning the boolean result of WaitForMutex into 1 or 0.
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
