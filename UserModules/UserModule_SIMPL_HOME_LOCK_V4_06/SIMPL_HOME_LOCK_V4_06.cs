/*
 * Passes lock signals both ways between the SIMPL program and the lock endpoint object held in
 * G_EP. Feedback on the digital, analog and string inputs reaches one change handler per input,
 * and each handler forwards the value to the matching Update method on the endpoint. Digital push
 * and release are sent as the constants 1 and 0. In the other direction, FunctionMain installs six
 * callbacks on the endpoint and then initialises it from the module parameters; each callback
 * either pulses one of a pair of command outputs or copies a number to an analog output. G_EP is
 * created in LogosSimplSharpInitialize, and every input handler and FunctionMain dereference it,
 * so it must exist before any input change arrives or FunctionMain runs.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_SIMPL_HOME_LOCK_V4_06
{
    /// <summary>
    /// The module instance owns every signal object, the endpoint reference and the handler
    /// methods, so every event and callback runs against this instance's state.
    /// </summary>
    public class UserModuleClass_SIMPL_HOME_LOCK_V4_06 : Crestron.Logos.SplusObjects.SplusObject
    {

        /// <summary>
        /// Wraps CEvent so that Reset, Set and Wait return 1 for true and 0 for false, not a bool.
        /// This gives S+-style integer results.
        /// </summary>
        public class __CEvent__ : Crestron.SimplSharp.CEvent
        {
            public __CEvent__() { }
            public void Close() { base.Close(); }
            public int Reset() { return base.Reset() ? 1 : 0; }
            public int Set() { return base.Set() ? 1 : 0; }
            /// <summary>
            /// Wait returns 1 if the event was signalled within timeOutInMs milliseconds, and 0 if
            /// it timed out.
            /// </summary>
            public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        }
        /// <summary>
        /// Wraps CMutex so that WaitForMutex reports success as 1 and failure as 0, matching the
        /// integer convention of the event wrapper.
        /// </summary>
        public class __CMutex__ : Crestron.SimplSharp.CMutex
        {
            public __CMutex__() { }
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
        /// <summary>
        /// Returns 1 for a null reference and 0 for anything else. For example, IsNull(G_EP) gives
        /// 1 until LogosSimplSharpInitialize has assigned the endpoint.
        /// </summary>
        public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
        /// <summary>
        /// Static, so a single critical section is shared by every instance of this module class,
        /// not one per instance.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        /// <summary>
        /// Digital input indices 0 to 3. Each index is the key under which the input is registered
        /// in m_DigitalInputList during LogosSplusInitialize.
        /// </summary>
        private const uint BATTERYISCHARGINGFB__DigitalInput__ = 0;
        private const uint BATTERYISRECHARGEABLEFB__DigitalInput__ = 1;
        private const uint AUTOLOCKENABLEDFB__DigitalInput__ = 2;
        private const uint PRIVACYMODEENABLEDFB__DigitalInput__ = 3;
        /// <summary>
        /// Analog and string inputs share one index space: analog inputs take 0 to 10 and the
        /// string input takes 11. A new analog input would therefore need 12 or above, or the
        /// string input would have to move.
        /// </summary>
        private const uint STATE__POUND____AnalogSerialInput__ = 0;
        private const uint BATTERYPERCENTAGEFB__POUND____AnalogSerialInput__ = 1;
        private const uint BATTERYCHARGECYCLESFB__POUND____AnalogSerialInput__ = 2;
        private const uint BATTERYMINUTESLEFTFB__POUND____AnalogSerialInput__ = 3;
        private const uint BATTERYTYPEFB__POUND____AnalogSerialInput__ = 4;
        private const uint BATTERYCOUNTFB__POUND____AnalogSerialInput__ = 5;
        private const uint VOLUMELEVELFB__POUND____AnalogSerialInput__ = 6;
        private const uint DELAYTIMEFB__POUND____AnalogSerialInput__ = 7;
        private const uint PINATTEMPTSALLOWEDFB__POUND____AnalogSerialInput__ = 8;
        private const uint ENTRYSTATE__POUND____AnalogSerialInput__ = 9;
        private const uint ENTRYERROR__POUND____AnalogSerialInput__ = 10;
        private const uint CUSTOMBATTERYTYPEFB__DOLLAR____AnalogSerialInput__ = 11;
        /// <summary>
        /// Digital output indices 0 to 5 form three pairs (lock/unlock, autolock on/off, privacy
        /// on/off). The callbacks pulse one member of a pair at a time.
        /// </summary>
        private const uint LOCKCOMMAND__DigitalOutput__ = 0;
        private const uint UNLOCKCOMMAND__DigitalOutput__ = 1;
        private const uint AUTOLOCKONCOMMAND__DigitalOutput__ = 2;
        private const uint AUTOLOCKOFFCOMMAND__DigitalOutput__ = 3;
        private const uint PRIVACYMODEONCOMMAND__DigitalOutput__ = 4;
        private const uint PRIVACYMODEOFFCOMMAND__DigitalOutput__ = 5;
        /// <summary>
        /// Analog output indices 0 to 2. Their values come from endpoint callbacks, not from
        /// inputs.
        /// </summary>
        private const uint VOLUMELEVELCHANGED__POUND____AnalogSerialOutput__ = 0;
        private const uint AUTOLOCKDELAYCHANGED__POUND____AnalogSerialOutput__ = 1;
        private const uint PINATTEMPTSALLOWEDCHANGED__POUND____AnalogSerialOutput__ = 2;
        /// <summary>
        /// Parameter indices start at 10 and are kept apart from the input and output numbering.
        /// The string parameter takes 11, between the two ushort parameters.
        /// </summary>
        private const uint UNIQUEID__Parameter__ = 10;
        private const uint FRIENDLYNAME__Parameter__ = 11;
        private const uint PINSUPPORTSALLCHARACTERS__Parameter__ = 12;
        private const uint SHOWENTRYSTATE__Parameter__ = 13;
        /// <summary>
        /// Signal objects stay null until LogosSplusInitialize creates and registers them. Change
        /// handlers are attached only after that, so the handlers never see them unassigned.
        /// </summary>
        private Crestron.Logos.SplusObjects.DigitalInput BATTERYISCHARGINGFB;
        private Crestron.Logos.SplusObjects.DigitalInput BATTERYISRECHARGEABLEFB;
        private Crestron.Logos.SplusObjects.DigitalInput AUTOLOCKENABLEDFB;
        private Crestron.Logos.SplusObjects.DigitalInput PRIVACYMODEENABLEDFB;
        private Crestron.Logos.SplusObjects.AnalogInput STATE__POUND__;
        private Crestron.Logos.SplusObjects.AnalogInput BATTERYPERCENTAGEFB__POUND__;
        private Crestron.Logos.SplusObjects.AnalogInput BATTERYCHARGECYCLESFB__POUND__;
        private Crestron.Logos.SplusObjects.AnalogInput BATTERYMINUTESLEFTFB__POUND__;
        private Crestron.Logos.SplusObjects.AnalogInput BATTERYTYPEFB__POUND__;
        private Crestron.Logos.SplusObjects.AnalogInput BATTERYCOUNTFB__POUND__;
        private Crestron.Logos.SplusObjects.AnalogInput VOLUMELEVELFB__POUND__;
        private Crestron.Logos.SplusObjects.AnalogInput DELAYTIMEFB__POUND__;
        private Crestron.Logos.SplusObjects.AnalogInput PINATTEMPTSALLOWEDFB__POUND__;
        private Crestron.Logos.SplusObjects.AnalogInput ENTRYSTATE__POUND__;
        private Crestron.Logos.SplusObjects.AnalogInput ENTRYERROR__POUND__;
        private Crestron.Logos.SplusObjects.StringInput CUSTOMBATTERYTYPEFB__DOLLAR__;
        private Crestron.Logos.SplusObjects.DigitalOutput LOCKCOMMAND;
        private Crestron.Logos.SplusObjects.DigitalOutput UNLOCKCOMMAND;
        private Crestron.Logos.SplusObjects.DigitalOutput AUTOLOCKONCOMMAND;
        private Crestron.Logos.SplusObjects.DigitalOutput AUTOLOCKOFFCOMMAND;
        private Crestron.Logos.SplusObjects.DigitalOutput PRIVACYMODEONCOMMAND;
        private Crestron.Logos.SplusObjects.DigitalOutput PRIVACYMODEOFFCOMMAND;
        private Crestron.Logos.SplusObjects.AnalogOutput VOLUMELEVELCHANGED__POUND__;
        private Crestron.Logos.SplusObjects.AnalogOutput AUTOLOCKDELAYCHANGED__POUND__;
        private Crestron.Logos.SplusObjects.AnalogOutput PINATTEMPTSALLOWEDCHANGED__POUND__;
        /// <summary>
        /// Module parameters. FunctionMain reads them once, while initialising the endpoint.
        /// </summary>
        private Crestron.Logos.SplusObjects.UShortParameter UNIQUEID;
        private Crestron.Logos.SplusObjects.StringParameter FRIENDLYNAME;
        private Crestron.Logos.SplusObjects.UShortParameter PINSUPPORTSALLCHARACTERS;
        private Crestron.Logos.SplusObjects.UShortParameter SHOWENTRYSTATE;
        /// <summary>
        /// Created in LogosSimplSharpInitialize. Every input handler and FunctionMain call through
        /// it, and FunctionMain also stores this module's callbacks in its delegate properties.
        /// </summary>
        Zenvatix.Ccd.SimplHomeHost.Endpoints.Lock.LockEndpoint G_EP;
        /// <summary>
        /// Holds the module's non-volatile structure. It has no fields, and LogosSplusInitialize
        /// hands it to the base class through NVRAM.
        /// </summary>
        private SplusNVRAM _SplusNVRAM;
        
        
        /// <summary>
        /// Runs when the state analog input changes and passes the new value to the endpoint's
        /// UpdateState. The lock and unlock outputs are driven only by the ONSTATECHANGED callback,
        /// never from here.
        /// </summary>
        private object STATE__POUND___OnChange_0(object __EventInfo__)
        
            { 
            // The event argument is cast without a check, so this handler expects to be invoked
            // only through the InputChangeHandlerWrapper registered in LogosSplusInitialize.
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                // Sets up the execution context for this event thread. The finally block pairs it
                // with ObjectFinallyHandler for the same event argument.
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 115;
                // UshortValue is already 0 to 65535, so the cast leaves the value unchanged. A
                // value of 3 reaches UpdateState as 3.
                G_EP . UpdateState ( (ushort)( STATE__POUND__  .UshortValue )) ; 
                
                
                
                
                
                // The normal path returns here. If the endpoint call throws, the exception goes to
                // ObjectCatchHandler instead of escaping, and control falls through to the final
                // return.
                return this;
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Forwards battery percentage feedback unchanged. No clamping to 0..100 happens here, so a raw
    /// 150 reaches UpdateBatteryPercentage as 150.
    /// </summary>
    private object BATTERYPERCENTAGEFB__POUND___OnChange_1(object __EventInfo__)
    
        { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 120;
            G_EP . UpdateBatteryPercentage ( (ushort)( BATTERYPERCENTAGEFB__POUND__  .UshortValue )) ; 
            
            
            
            
            
            return this;
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Forwards the charge cycle count to the endpoint. Because the input is a ushort, counts above
/// 65535 cannot be represented on this path.
/// </summary>
private object BATTERYCHARGECYCLESFB__POUND___OnChange_2(object __EventInfo__)

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 125;
        G_EP . UpdateBatteryChargeCycles ( (ushort)( BATTERYCHARGECYCLESFB__POUND__  .UshortValue )) ; 
        
        
        
        
        
        return this;
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Forwards the remaining battery minutes to UpdateBatteryMinutes, following the same try, catch
/// and finally pattern as the other analog handlers.
/// </summary>
private object BATTERYMINUTESLEFTFB__POUND___OnChange_3(object __EventInfo__)

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 130;
        G_EP . UpdateBatteryMinutes ( (ushort)( BATTERYMINUTESLEFTFB__POUND__  .UshortValue )) ; 
        
        
        
        
        
        return this;
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Forwards the numeric battery type as received. Any mapping of that number to a type is left to
/// the endpoint.
/// </summary>
private object BATTERYTYPEFB__POUND___OnChange_4(object __EventInfo__)

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 135;
        G_EP . UpdateBatteryType ( (ushort)( BATTERYTYPEFB__POUND__  .UshortValue )) ; 
        
        
        
        
        
        return this;
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Forwards the battery count unchanged. Zero is passed through like any other value.
/// </summary>
private object BATTERYCOUNTFB__POUND___OnChange_5(object __EventInfo__)

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 140;
        G_EP . UpdateBatteryCount ( (ushort)( BATTERYCOUNTFB__POUND__  .UshortValue )) ; 
        
        
        
        
        
        return this;
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// The only serial handler, registered on OnSerialChange rather than OnAnalogChange. It passes the
/// text as a string through ToString, while the other inputs pass a ushort.
/// </summary>
private object CUSTOMBATTERYTYPEFB__DOLLAR___OnChange_6(object __EventInfo__)

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 145;
        // The string input was created with a length of 100, so the text passed here is limited by
        // that buffer.
        G_EP . UpdateCustomBatteryType ( CUSTOMBATTERYTYPEFB__DOLLAR__ .ToString() ) ; 
        
        
        
        
        
        return this;
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Forwards volume feedback from the device. The opposite direction, from the endpoint to the
/// output, goes through ONVOLUMECHANGED.
/// </summary>
private object VOLUMELEVELFB__POUND___OnChange_7(object __EventInfo__)

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 150;
        G_EP . UpdateVolumeLevel ( (ushort)( VOLUMELEVELFB__POUND__  .UshortValue )) ; 
        
        
        
        
        
        return this;
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Forwards the autolock delay feedback. Changes requested by the endpoint come back separately
/// through ONAUTOLOCKDELAYCHANGED.
/// </summary>
private object DELAYTIMEFB__POUND___OnChange_8(object __EventInfo__)

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 155;
        G_EP . UpdateDelayTime ( (ushort)( DELAYTIMEFB__POUND__  .UshortValue )) ; 
        
        
        
        
        
        return this;
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Forwards the allowed PIN attempt count. The endpoint's own changes to it are reported through
/// ONPINATTEMPTSCHANGED.
/// </summary>
private object PINATTEMPTSALLOWEDFB__POUND___OnChange_9(object __EventInfo__)

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 160;
        G_EP . UpdatePinAttempts ( (ushort)( PINATTEMPTSALLOWEDFB__POUND__  .UshortValue )) ; 
        
        
        
        
        
        return this;
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Forwards the entry state number. The SHOWENTRYSTATE parameter is handed to the endpoint
/// separately in FunctionMain.
/// </summary>
private object ENTRYSTATE__POUND___OnChange_10(object __EventInfo__)

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 165;
        G_EP . UpdateEntryState ( (ushort)( ENTRYSTATE__POUND__  .UshortValue )) ; 
        
        
        
        
        
        return this;
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Forwards the entry error code unchanged, so 0 is sent as 0.
/// </summary>
private object ENTRYERROR__POUND___OnChange_11(object __EventInfo__)

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 170;
        G_EP . UpdateEntryError ( (ushort)( ENTRYERROR__POUND__  .UshortValue )) ; 
        
        
        
        
        
        return this;
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// The input's level is never read. A push is always reported as the constant 1 and the matching
/// release handler sends 0, so the endpoint sees the digital level as 1 or 0.
/// </summary>
private object BATTERYISCHARGINGFB_OnPush_12(object __EventInfo__)

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 175;
        G_EP . UpdateBatteryIsCharging ( (ushort)( 1 )) ; 
        
        
        
        
        
        return this;
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Release counterpart of the charging push handler. It sends 0, so the endpoint's charging flag
/// follows the input going low.
/// </summary>
private object BATTERYISCHARGINGFB_OnRelease_13(object __EventInfo__)

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 180;
        G_EP . UpdateBatteryIsCharging ( (ushort)( 0 ) ) ; 
        
        
        
        
        
        return this;
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Reports the rechargeable flag as 1 on push. The release handler below sends 0.
/// </summary>
private object BATTERYISRECHARGEABLEFB_OnPush_14(object __EventInfo__)

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 185;
        G_EP . UpdateBatteryIsRechargeable ( (ushort)( 1 )) ; 
        
        
        
        
        
        return this;
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sends 0 when the rechargeable input goes low, completing the 1/0 pair with the push handler.
/// </summary>
private object BATTERYISRECHARGEABLEFB_OnRelease_15(object __EventInfo__)

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 190;
        G_EP . UpdateBatteryIsRechargeable ( (ushort)( 0 ) ) ; 
        
        
        
        
        
        return this;
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Autolock feedback going high is sent as 1. Commands that change autolock leave through
/// ONAUTOLOCKCHANGED on separate outputs.
/// </summary>
private object AUTOLOCKENABLEDFB_OnPush_16(object __EventInfo__)

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 195;
        G_EP . UpdateAutoLockEnabled ( (ushort)( 1 )) ; 
        
        
        
        
        
        return this;
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Autolock feedback going low is sent as 0.
/// </summary>
private object AUTOLOCKENABLEDFB_OnRelease_17(object __EventInfo__)

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 200;
        G_EP . UpdateAutoLockEnabled ( (ushort)( 0 ) ) ; 
        
        
        
        
        
        return this;
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Privacy mode feedback going high is sent as 1. Commands go out through ONPRIVACYCHANGED.
/// </summary>
private object PRIVACYMODEENABLEDFB_OnPush_18(object __EventInfo__)

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 205;
        G_EP . UpdatePrivacyModeEnabled ( (ushort)( 1 )) ; 
        
        
        
        
        
        return this;
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Privacy mode feedback going low is sent as 0.
/// </summary>
private object PRIVACYMODEENABLEDFB_OnRelease_19(object __EventInfo__)

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 210;
        G_EP . UpdatePrivacyModeEnabled ( (ushort)( 0 ) ) ; 
        
        
        
        
        
        return this;
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}


/// <summary>
/// Callback installed as the endpoint's StateChanged delegate. It runs on the endpoint's thread
/// through the SIMPL# delegate start code, not as an input event.
/// </summary>
public void ONSTATECHANGED( ushort STATE ) 
    {
    // This try has no catch block, so an exception raised here is not handled locally and
    // propagates to whatever invoked the delegate. The same applies to the other five callbacks.
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 215;
        // Only 0 and 1 are handled. For any other value, such as 2, neither case matches and no
        // output changes.
        switch (  (int)( STATE ) )
        
            { 
            // State 0 drives the lock output high and then back low. This leaves it low after each
            // call, so the next lock request again starts from low.
            case 0 : 
            
                { 
                __context__.SourceCodeLine = 219;
                ;
                LOCKCOMMAND . Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 220;
                LOCKCOMMAND . Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 221;
                break ; 
                }
            
            // State 1 pulses the unlock output in the same way and also leaves it low afterwards.
            case 1 : 
            
                { 
                __context__.SourceCodeLine = 225;
                ;
                UNLOCKCOMMAND . Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 226;
                UNLOCKCOMMAND . Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 227;
                break ; 
                }
            
            } 
            
        
        }
        
        finally { ObjectFinallyHandler(); }
        
    }
    
/// <summary>
/// Copies the delay value reported by the endpoint straight to its analog output, with no scaling
/// and no range check.
/// </summary>
public void ONAUTOLOCKDELAYCHANGED( ushort NEWDELAY ) 
    {
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 234;
        AUTOLOCKDELAYCHANGED__POUND__  .Value = (ushort) ( NEWDELAY ) ; 
        
        }
        
        finally { ObjectFinallyHandler(); }
        
    }
    
/// <summary>
/// Chooses which of the two privacy outputs to pulse. It never holds a level on either one.
/// </summary>
public void ONPRIVACYCHANGED( ushort ENABLED ) 
    {
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 239;
        // Only exactly 1 selects the "on" output. Every other value, including 0 and 2, pulses the
        // "off" output instead.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ENABLED == 1 ))  ) ) 
            { 
            __context__.SourceCodeLine = 241;
            PRIVACYMODEONCOMMAND . Value = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 242;
            PRIVACYMODEONCOMMAND . Value = (ushort) ( 0 ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 246;
            PRIVACYMODEOFFCOMMAND . Value = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 247;
            PRIVACYMODEOFFCOMMAND . Value = (ushort) ( 0 ) ; 
            } 
        
        
        }
        
        finally { ObjectFinallyHandler(); }
        
    }
    
/// <summary>
/// Works like ONPRIVACYCHANGED but for the autolock pair: 1 pulses the "on" output and any other
/// value pulses the "off" output.
/// </summary>
public void ONAUTOLOCKCHANGED( ushort ENABLED ) 
    {
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 253;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ENABLED == 1 ))  ) ) 
            { 
            __context__.SourceCodeLine = 255;
            AUTOLOCKONCOMMAND . Value = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 256;
            AUTOLOCKONCOMMAND . Value = (ushort) ( 0 ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 260;
            AUTOLOCKOFFCOMMAND . Value = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 261;
            AUTOLOCKOFFCOMMAND . Value = (ushort) ( 0 ) ; 
            } 
        
        
        }
        
        finally { ObjectFinallyHandler(); }
        
    }
    
/// <summary>
/// Copies the attempt count reported by the endpoint to its analog output. For example, 5 appears
/// on the output as 5.
/// </summary>
public void ONPINATTEMPTSCHANGED( ushort ATTEMPTS ) 
    {
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 267;
        PINATTEMPTSALLOWEDCHANGED__POUND__  .Value = (ushort) ( ATTEMPTS ) ; 
        
        }
        
        finally { ObjectFinallyHandler(); }
        
    }
    
/// <summary>
/// Copies the volume reported by the endpoint to its analog output unchanged.
/// </summary>
public void ONVOLUMECHANGED( ushort VOLUME ) 
    {
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 272;
        VOLUMELEVELCHANGED__POUND__  .Value = (ushort) ( VOLUME ) ; 
        
        }
        
        finally { ObjectFinallyHandler(); }
        
    }
    

/// <summary>
/// Startup routine for the module. Its order matters: callbacks are installed first, the endpoint
/// is initialised next, and the PIN and entry-state options are applied last.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        __context__.SourceCodeLine = 281;
        // Every delegate is assigned before Initialise, so any callback the endpoint raises from
        // Initialise onward finds a handler. Each cast requires the ON method to take a single
        // ushort.
        G_EP . StateChanged  =  (Zenvatix.Ccd.SimplHost.SPlusIntegerDelegate) ( ONSTATECHANGED )  ; 
        __context__.SourceCodeLine = 282;
        G_EP . AutoLockDelayChanged  =  (Zenvatix.Ccd.SimplHost.SPlusIntegerDelegate) ( ONAUTOLOCKDELAYCHANGED )  ; 
        __context__.SourceCodeLine = 283;
        G_EP . PrivacyChanged  =  (Zenvatix.Ccd.SimplHost.SPlusIntegerDelegate) ( ONPRIVACYCHANGED )  ; 
        __context__.SourceCodeLine = 284;
        G_EP . AutoLockChanged  =  (Zenvatix.Ccd.SimplHost.SPlusIntegerDelegate) ( ONAUTOLOCKCHANGED )  ; 
        __context__.SourceCodeLine = 285;
        G_EP . PinAttemptsChanged  =  (Zenvatix.Ccd.SimplHost.SPlusIntegerDelegate) ( ONPINATTEMPTSCHANGED )  ; 
        __context__.SourceCodeLine = 286;
        G_EP . VolumeChanged  =  (Zenvatix.Ccd.SimplHost.SPlusIntegerDelegate) ( ONVOLUMECHANGED )  ; 
        __context__.SourceCodeLine = 288;
        // Passes the unique ID, a fixed version string, the friendly name parameter and a constant
        // 0 to the endpoint.
        G_EP . Initialise ( (ushort)( UNIQUEID  .Value ), (Crestron.SimplSharp.SimplSharpString)"4.06", FRIENDLYNAME .ToSimplSharpString() , (ushort)0) ; 
        __context__.SourceCodeLine = 289;
        // These two options are applied only after Initialise. Both ushort parameters are passed
        // through as their raw values.
        G_EP . SetPinSupportsAllCharacters ( (ushort)( PINSUPPORTSALLCHARACTERS  .Value )) ; 
        __context__.SourceCodeLine = 290;
        G_EP . SetShowEntryState ( (ushort)( SHOWENTRYSTATE  .Value )) ; 
        
        
        
    }
    
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    // Returns its argument unchanged. A failure in any step goes to ObjectCatchHandler, and the
    // remaining steps are then skipped.
    return __obj__;
    
}

/// <summary>
/// Creates every signal object and registers it under its index constant, then attaches the change
/// handlers. Registration comes first because the handlers are added to signals that must already
/// exist.
/// </summary>
public override void LogosSplusInitialize()
{
    // The NVRAM object is created first. It is assigned to NVRAM only at the end, after the custom
    // attribute list has been filled.
    _SplusNVRAM = new SplusNVRAM( this );
    
    // Each signal is constructed with its index and then added to the list for its kind under that
    // same index. A mismatch would bind the object to the wrong connection.
    BATTERYISCHARGINGFB  = new Crestron.Logos.SplusObjects.DigitalInput( BATTERYISCHARGINGFB__DigitalInput__, this );
    m_DigitalInputList.Add( BATTERYISCHARGINGFB__DigitalInput__, BATTERYISCHARGINGFB );
    
    BATTERYISRECHARGEABLEFB  = new Crestron.Logos.SplusObjects.DigitalInput( BATTERYISRECHARGEABLEFB__DigitalInput__, this );
    m_DigitalInputList.Add( BATTERYISRECHARGEABLEFB__DigitalInput__, BATTERYISRECHARGEABLEFB );
    
    AUTOLOCKENABLEDFB  = new Crestron.Logos.SplusObjects.DigitalInput( AUTOLOCKENABLEDFB__DigitalInput__, this );
    m_DigitalInputList.Add( AUTOLOCKENABLEDFB__DigitalInput__, AUTOLOCKENABLEDFB );
    
    PRIVACYMODEENABLEDFB  = new Crestron.Logos.SplusObjects.DigitalInput( PRIVACYMODEENABLEDFB__DigitalInput__, this );
    m_DigitalInputList.Add( PRIVACYMODEENABLEDFB__DigitalInput__, PRIVACYMODEENABLEDFB );
    
    // The six command outputs. Only the callbacks write to them, and always as a 1-then-0 pulse.
    LOCKCOMMAND = new Crestron.Logos.SplusObjects.DigitalOutput( LOCKCOMMAND__DigitalOutput__, this );
    m_DigitalOutputList.Add( LOCKCOMMAND__DigitalOutput__, LOCKCOMMAND );
    
    UNLOCKCOMMAND = new Crestron.Logos.SplusObjects.DigitalOutput( UNLOCKCOMMAND__DigitalOutput__, this );
    m_DigitalOutputList.Add( UNLOCKCOMMAND__DigitalOutput__, UNLOCKCOMMAND );
    
    AUTOLOCKONCOMMAND = new Crestron.Logos.SplusObjects.DigitalOutput( AUTOLOCKONCOMMAND__DigitalOutput__, this );
    m_DigitalOutputList.Add( AUTOLOCKONCOMMAND__DigitalOutput__, AUTOLOCKONCOMMAND );
    
    AUTOLOCKOFFCOMMAND = new Crestron.Logos.SplusObjects.DigitalOutput( AUTOLOCKOFFCOMMAND__DigitalOutput__, this );
    m_DigitalOutputList.Add( AUTOLOCKOFFCOMMAND__DigitalOutput__, AUTOLOCKOFFCOMMAND );
    
    PRIVACYMODEONCOMMAND = new Crestron.Logos.SplusObjects.DigitalOutput( PRIVACYMODEONCOMMAND__DigitalOutput__, this );
    m_DigitalOutputList.Add( PRIVACYMODEONCOMMAND__DigitalOutput__, PRIVACYMODEONCOMMAND );
    
    PRIVACYMODEOFFCOMMAND = new Crestron.Logos.SplusObjects.DigitalOutput( PRIVACYMODEOFFCOMMAND__DigitalOutput__, this );
    m_DigitalOutputList.Add( PRIVACYMODEOFFCOMMAND__DigitalOutput__, PRIVACYMODEOFFCOMMAND );
    
    // Analog inputs 0 to 10. Each gets an OnAnalogChange handler further down.
    STATE__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( STATE__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( STATE__POUND____AnalogSerialInput__, STATE__POUND__ );
    
    BATTERYPERCENTAGEFB__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( BATTERYPERCENTAGEFB__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( BATTERYPERCENTAGEFB__POUND____AnalogSerialInput__, BATTERYPERCENTAGEFB__POUND__ );
    
    BATTERYCHARGECYCLESFB__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( BATTERYCHARGECYCLESFB__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( BATTERYCHARGECYCLESFB__POUND____AnalogSerialInput__, BATTERYCHARGECYCLESFB__POUND__ );
    
    BATTERYMINUTESLEFTFB__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( BATTERYMINUTESLEFTFB__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( BATTERYMINUTESLEFTFB__POUND____AnalogSerialInput__, BATTERYMINUTESLEFTFB__POUND__ );
    
    BATTERYTYPEFB__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( BATTERYTYPEFB__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( BATTERYTYPEFB__POUND____AnalogSerialInput__, BATTERYTYPEFB__POUND__ );
    
    BATTERYCOUNTFB__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( BATTERYCOUNTFB__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( BATTERYCOUNTFB__POUND____AnalogSerialInput__, BATTERYCOUNTFB__POUND__ );
    
    VOLUMELEVELFB__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( VOLUMELEVELFB__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( VOLUMELEVELFB__POUND____AnalogSerialInput__, VOLUMELEVELFB__POUND__ );
    
    DELAYTIMEFB__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( DELAYTIMEFB__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( DELAYTIMEFB__POUND____AnalogSerialInput__, DELAYTIMEFB__POUND__ );
    
    PINATTEMPTSALLOWEDFB__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( PINATTEMPTSALLOWEDFB__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( PINATTEMPTSALLOWEDFB__POUND____AnalogSerialInput__, PINATTEMPTSALLOWEDFB__POUND__ );
    
    ENTRYSTATE__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( ENTRYSTATE__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( ENTRYSTATE__POUND____AnalogSerialInput__, ENTRYSTATE__POUND__ );
    
    ENTRYERROR__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( ENTRYERROR__POUND____AnalogSerialInput__, this );
    m_AnalogInputList.Add( ENTRYERROR__POUND____AnalogSerialInput__, ENTRYERROR__POUND__ );
    
    // The three analog outputs are written only by the delay, attempts and volume callbacks.
    VOLUMELEVELCHANGED__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput( VOLUMELEVELCHANGED__POUND____AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( VOLUMELEVELCHANGED__POUND____AnalogSerialOutput__, VOLUMELEVELCHANGED__POUND__ );
    
    AUTOLOCKDELAYCHANGED__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput( AUTOLOCKDELAYCHANGED__POUND____AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( AUTOLOCKDELAYCHANGED__POUND____AnalogSerialOutput__, AUTOLOCKDELAYCHANGED__POUND__ );
    
    PINATTEMPTSALLOWEDCHANGED__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput( PINATTEMPTSALLOWEDCHANGED__POUND____AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( PINATTEMPTSALLOWEDCHANGED__POUND____AnalogSerialOutput__, PINATTEMPTSALLOWEDCHANGED__POUND__ );
    
    // The string input takes index 11 in the shared analog and serial numbering, with a buffer
    // length of 100.
    CUSTOMBATTERYTYPEFB__DOLLAR__ = new Crestron.Logos.SplusObjects.StringInput( CUSTOMBATTERYTYPEFB__DOLLAR____AnalogSerialInput__, 100, this );
    m_StringInputList.Add( CUSTOMBATTERYTYPEFB__DOLLAR____AnalogSerialInput__, CUSTOMBATTERYTYPEFB__DOLLAR__ );
    
    // Registers the parameters that FunctionMain reads when initialising the endpoint.
    UNIQUEID = new Crestron.Logos.SplusObjects.UShortParameter( UNIQUEID__Parameter__, this );
    m_ParameterList.Add( UNIQUEID__Parameter__, UNIQUEID );
    
    PINSUPPORTSALLCHARACTERS = new Crestron.Logos.SplusObjects.UShortParameter( PINSUPPORTSALLCHARACTERS__Parameter__, this );
    m_ParameterList.Add( PINSUPPORTSALLCHARACTERS__Parameter__, PINSUPPORTSALLCHARACTERS );
    
    SHOWENTRYSTATE = new Crestron.Logos.SplusObjects.UShortParameter( SHOWENTRYSTATE__Parameter__, this );
    m_ParameterList.Add( SHOWENTRYSTATE__Parameter__, SHOWENTRYSTATE );
    
    FRIENDLYNAME = new Crestron.Logos.SplusObjects.StringParameter( FRIENDLYNAME__Parameter__, this );
    m_ParameterList.Add( FRIENDLYNAME__Parameter__, FRIENDLYNAME );
    
    
    // Each wrapper binds one handler to one input event, with false as the second argument. Analog
    // and serial inputs get a change handler.
    STATE__POUND__.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( STATE__POUND___OnChange_0, false ) );
    BATTERYPERCENTAGEFB__POUND__.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( BATTERYPERCENTAGEFB__POUND___OnChange_1, false ) );
    BATTERYCHARGECYCLESFB__POUND__.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( BATTERYCHARGECYCLESFB__POUND___OnChange_2, false ) );
    BATTERYMINUTESLEFTFB__POUND__.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( BATTERYMINUTESLEFTFB__POUND___OnChange_3, false ) );
    BATTERYTYPEFB__POUND__.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( BATTERYTYPEFB__POUND___OnChange_4, false ) );
    BATTERYCOUNTFB__POUND__.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( BATTERYCOUNTFB__POUND___OnChange_5, false ) );
    CUSTOMBATTERYTYPEFB__DOLLAR__.OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( CUSTOMBATTERYTYPEFB__DOLLAR___OnChange_6, false ) );
    VOLUMELEVELFB__POUND__.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( VOLUMELEVELFB__POUND___OnChange_7, false ) );
    DELAYTIMEFB__POUND__.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( DELAYTIMEFB__POUND___OnChange_8, false ) );
    PINATTEMPTSALLOWEDFB__POUND__.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( PINATTEMPTSALLOWEDFB__POUND___OnChange_9, false ) );
    ENTRYSTATE__POUND__.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( ENTRYSTATE__POUND___OnChange_10, false ) );
    ENTRYERROR__POUND__.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( ENTRYERROR__POUND___OnChange_11, false ) );
    // Each digital input gets two handlers, one for push and one for release. Together they
    // produce the 1/0 updates described above.
    BATTERYISCHARGINGFB.OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( BATTERYISCHARGINGFB_OnPush_12, false ) );
    BATTERYISCHARGINGFB.OnDigitalRelease.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( BATTERYISCHARGINGFB_OnRelease_13, false ) );
    BATTERYISRECHARGEABLEFB.OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( BATTERYISRECHARGEABLEFB_OnPush_14, false ) );
    BATTERYISRECHARGEABLEFB.OnDigitalRelease.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( BATTERYISRECHARGEABLEFB_OnRelease_15, false ) );
    AUTOLOCKENABLEDFB.OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( AUTOLOCKENABLEDFB_OnPush_16, false ) );
    AUTOLOCKENABLEDFB.OnDigitalRelease.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( AUTOLOCKENABLEDFB_OnRelease_17, false ) );
    PRIVACYMODEENABLEDFB.OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( PRIVACYMODEENABLEDFB_OnPush_18, false ) );
    PRIVACYMODEENABLEDFB.OnDigitalRelease.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( PRIVACYMODEENABLEDFB_OnRelease_19, false ) );
    
    
    // Fills the custom attribute list of the NVRAM structure before it is exposed. The structure
    // declares no fields of its own.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

/// <summary>
/// The only place G_EP is assigned. Each call replaces the endpoint with a new LockEndpoint, and
/// the callbacks installed in FunctionMain go onto whichever instance is current at that time.
/// </summary>
public override void LogosSimplSharpInitialize()
{
    
    G_EP = new Zenvatix.Ccd.SimplHomeHost.Endpoints.Lock.LockEndpoint();
    
    
}

/// <summary>
/// Passes the instance name, reference ID and string encoding to the base SplusObject. Signals and
/// the endpoint are set up by the two initialise methods, not here.
/// </summary>
public UserModuleClass_SIMPL_HOME_LOCK_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}




/// <summary>
/// Empty non-volatile structure, present so that the NVRAM base property has an object to
/// reference.
/// </summary>
[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
    
}

}

}
