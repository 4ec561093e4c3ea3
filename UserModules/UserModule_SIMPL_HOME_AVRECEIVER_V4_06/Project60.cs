/*
 * Connects an AV receiver control endpoint (G_EP) to SIMPL signals in two directions. Changes on
 * the feedback inputs (power, mute and loudness levels; volume, bass, treble, surround mode and
 * source numbers) are passed straight into G_EP's Update methods. G_EP in turn calls delegates
 * that FunctionMain assigns, and these drive the digital outputs (as one-shot pulses or
 * press-and-hold levels) or copy a number to an analog output. LogosSplusInitialize builds and
 * registers every signal and attaches the input handlers, and LogosSimplSharpInitialize creates
 * G_EP. FunctionMain then wires the callbacks, initialises the endpoint from the parameters and
 * registers which features are supported.
 */
using System;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_SIMPL_HOME_AVRECEIVER_V4_06
{
    /// <summary>
    /// One instance per module placed in a SIMPL program; the base SplusObject supplies the signal
    /// lists, thread start code and catch/finally handlers that every method here relies on.
    /// </summary>
    public class UserModuleClass_SIMPL_HOME_AVRECEIVER_V4_06 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Slot indices for the digital inputs. Each one is passed to its signal's constructor and
        /// is also the key in m_DigitalInputList, so two constants of the same kind must never
        /// share a value. Numbering restarts at 0 for each signal kind, so digital input 0 and
        /// analog input 0 are separate signals.
        /// </summary>
        const uint DEBUGON__DigitalInput__ = 0;
        const uint POWERFB__DigitalInput__ = 1;
        const uint MUTEFB__DigitalInput__ = 2;
        const uint LOUDNESSFB__DigitalInput__ = 3;
        /// <summary>
        /// Slot indices for the analog feedback inputs, keys into m_AnalogInputList.
        /// </summary>
        const uint VIDEOINPUTSOURCEFB__POUND____AnalogSerialInput__ = 0;
        const uint AUDIOINPUTSOURCEFB__POUND____AnalogSerialInput__ = 1;
        const uint VOLUMEFB__POUND____AnalogSerialInput__ = 2;
        const uint SURROUNDMODEFB__POUND____AnalogSerialInput__ = 3;
        const uint BASSFB__POUND____AnalogSerialInput__ = 4;
        const uint TREBLEFB__POUND____AnalogSerialInput__ = 5;
        /// <summary>
        /// Slot indices 0 to 15 for the digital command outputs, keys into m_DigitalOutputList.
        /// </summary>
        const uint POWERON__DigitalOutput__ = 0;
        const uint POWEROFF__DigitalOutput__ = 1;
        const uint POWERTOGGLE__DigitalOutput__ = 2;
        const uint VOLUMEUP__DigitalOutput__ = 3;
        const uint VOLUMEDOWN__DigitalOutput__ = 4;
        const uint MUTEON__DigitalOutput__ = 5;
        const uint MUTEOFF__DigitalOutput__ = 6;
        const uint MUTE__DigitalOutput__ = 7;
        const uint SURROUNDMODECYCLE__DigitalOutput__ = 8;
        const uint BASSUP__DigitalOutput__ = 9;
        const uint BASSDOWN__DigitalOutput__ = 10;
        const uint TREBLEUP__DigitalOutput__ = 11;
        const uint TREBLEDOWN__DigitalOutput__ = 12;
        const uint LOUDNESSON__DigitalOutput__ = 13;
        const uint LOUDNESSOFF__DigitalOutput__ = 14;
        const uint TOGGLELOUDNESS__DigitalOutput__ = 15;
        /// <summary>
        /// Slot indices for the analog outputs, keys into m_AnalogOutputList.
        /// </summary>
        const uint VIDEOINPUTSOURCE__POUND____AnalogSerialOutput__ = 0;
        const uint AUDIOINPUTSOURCE__POUND____AnalogSerialOutput__ = 1;
        const uint VOLUME__POUND____AnalogSerialOutput__ = 2;
        const uint BASS__POUND____AnalogSerialOutput__ = 3;
        const uint TREBLE__POUND____AnalogSerialOutput__ = 4;
        const uint PRESETMODE__POUND____AnalogSerialOutput__ = 5;
        /// <summary>
        /// Parameter indices run from 10 to 29 and key m_ParameterList. FRIENDLYNAME is the only
        /// string parameter; all of the others are unsigned 16-bit values.
        /// </summary>
        const uint UNIQUEID__Parameter__ = 10;
        const uint FRIENDLYNAME__Parameter__ = 11;
        const uint POWERTYPESUPPORTED__Parameter__ = 12;
        const uint POWERFEEDBACKSUPPORTED__Parameter__ = 13;
        const uint VOLUMETYPESUPPORTED__Parameter__ = 14;
        const uint VOLUMEFEEDBACKSUPPORTED__Parameter__ = 15;
        const uint MUTETYPESUPPORTED__Parameter__ = 16;
        const uint MUTEFEEDBACKSUPPORTED__Parameter__ = 17;
        const uint SURROUNDMODECYCLESUPPORTED__Parameter__ = 18;
        const uint SURROUNDMODEFEEDBACKSUPPORTED__Parameter__ = 19;
        const uint BASSTYPESUPPORTED__Parameter__ = 20;
        const uint BASSFEEDBACKSUPPORTED__Parameter__ = 21;
        const uint TREBLETYPESUPPORTED__Parameter__ = 22;
        const uint TREBLEFEEDBACKSUPPORTED__Parameter__ = 23;
        const uint LOUDNESSTYPESUPPORTED__Parameter__ = 24;
        const uint LOUDNESSFEEDBACKSUPPORTED__Parameter__ = 25;
        const uint SETVIDEOINPUTSOURCESUPPORTED__Parameter__ = 26;
        const uint VIDEOINPUTFEEDBACKSUPPORTED__Parameter__ = 27;
        const uint SETAUDIOINPUTSOURCESUPPORTED__Parameter__ = 28;
        const uint AUDIOINPUTFEEDBACKSUPPORTED__Parameter__ = 29;
        
        DigitalInput DEBUGON;
        /// <summary>
        /// Digital feedback inputs: a push on one reports 1 to G_EP and a release reports 0, so the
        /// endpoint follows the signal's level.
        /// </summary>
        DigitalInput POWERFB;
        DigitalInput MUTEFB;
        DigitalInput LOUDNESSFB;
        /// <summary>
        /// Analog feedback inputs: every change is forwarded to G_EP with the input's current
        /// value.
        /// </summary>
        AnalogInput VIDEOINPUTSOURCEFB__POUND__;
        AnalogInput AUDIOINPUTSOURCEFB__POUND__;
        AnalogInput VOLUMEFB__POUND__;
        AnalogInput SURROUNDMODEFB__POUND__;
        AnalogInput BASSFB__POUND__;
        AnalogInput TREBLEFB__POUND__;
        /// <summary>
        /// Command outputs set only by the endpoint callbacks. Power, mute, surround cycle and
        /// loudness outputs pulse high and back low in a single call. Volume, bass and treble
        /// up/down stay high until the matching "released" callback clears them.
        /// </summary>
        DigitalOutput POWERON;
        DigitalOutput POWEROFF;
        DigitalOutput POWERTOGGLE;
        DigitalOutput VOLUMEUP;
        DigitalOutput VOLUMEDOWN;
        DigitalOutput MUTEON;
        DigitalOutput MUTEOFF;
        DigitalOutput MUTE;
        DigitalOutput SURROUNDMODECYCLE;
        DigitalOutput BASSUP;
        DigitalOutput BASSDOWN;
        DigitalOutput TREBLEUP;
        DigitalOutput TREBLEDOWN;
        DigitalOutput LOUDNESSON;
        DigitalOutput LOUDNESSOFF;
        DigitalOutput TOGGLELOUDNESS;
        /// <summary>
        /// Analog outputs that repeat, unchanged, the numbers the endpoint reports through its
        /// Changed callbacks.
        /// </summary>
        AnalogOutput VIDEOINPUTSOURCE__POUND__;
        AnalogOutput AUDIOINPUTSOURCE__POUND__;
        AnalogOutput VOLUME__POUND__;
        AnalogOutput BASS__POUND__;
        AnalogOutput TREBLE__POUND__;
        AnalogOutput PRESETMODE__POUND__;
        /// <summary>
        /// Configuration parameters, read only in FunctionMain when the endpoint is initialised and
        /// its supported features are registered.
        /// </summary>
        UShortParameter UNIQUEID;
        StringParameter FRIENDLYNAME;
        UShortParameter POWERTYPESUPPORTED;
        UShortParameter POWERFEEDBACKSUPPORTED;
        UShortParameter VOLUMETYPESUPPORTED;
        UShortParameter VOLUMEFEEDBACKSUPPORTED;
        UShortParameter MUTETYPESUPPORTED;
        UShortParameter MUTEFEEDBACKSUPPORTED;
        UShortParameter SURROUNDMODECYCLESUPPORTED;
        UShortParameter SURROUNDMODEFEEDBACKSUPPORTED;
        UShortParameter BASSTYPESUPPORTED;
        UShortParameter BASSFEEDBACKSUPPORTED;
        UShortParameter TREBLETYPESUPPORTED;
        UShortParameter TREBLEFEEDBACKSUPPORTED;
        UShortParameter LOUDNESSTYPESUPPORTED;
        UShortParameter LOUDNESSFEEDBACKSUPPORTED;
        UShortParameter SETVIDEOINPUTSOURCESUPPORTED;
        UShortParameter VIDEOINPUTFEEDBACKSUPPORTED;
        UShortParameter SETAUDIOINPUTSOURCESUPPORTED;
        UShortParameter AUDIOINPUTFEEDBACKSUPPORTED;
        /// <summary>
        /// Endpoint shared by both directions of traffic. Feedback handlers call into it, and its
        /// delegates call back into the ON... methods. It is created in LogosSimplSharpInitialize
        /// and used without a null check, so it must exist before FunctionMain runs or any feedback
        /// input changes.
        /// </summary>
        Zenvatix.Ccd.SimplHost.AvReceiverEndpoint G_EP;
        /// <summary>
        /// Non-volatile storage object, handed to the base class's NVRAM in LogosSplusInitialize.
        /// </summary>
        SplusNVRAM _SplusNVRAM;
        /// <summary>
        /// Reports power as 1 when POWERFB goes high. Every input handler here follows the same
        /// pattern. It casts the event info to SignalEventArgs and starts the thread context. Any
        /// exception goes to ObjectCatchHandler and is not rethrown. ObjectFinallyHandler always
        /// runs with the same args, and the method returns this.
        /// </summary>
        object POWERFB_OnPush_0(Object __EventInfo__)
        { 
            SignalEventArgs __Args__ = (SignalEventArgs)__EventInfo__;
            try 
            { 
            SplusExecutionContext __context__ = SplusThreadStartCode(__Args__);
            
            __context__.SourceCodeLine = 182;
            G_EP . UpdatePower ( (ushort)(1) ) ; 
            
            
            } 
            
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__Args__); }
            return this;
            
        }
        /// <summary>
        /// Reports power as 0 when POWERFB goes low, so together with the push handler the endpoint
        /// always holds the input's latest level.
        /// </summary>
        object POWERFB_OnRelease_1(Object __EventInfo__)
        { 
            SignalEventArgs __Args__ = (SignalEventArgs)__EventInfo__;
            try 
            { 
            SplusExecutionContext __context__ = SplusThreadStartCode(__Args__);
            
            __context__.SourceCodeLine = 187;
            G_EP . UpdatePower ( (ushort)(0) ) ; 
            
            
            } 
            
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__Args__); }
            return this;
            
        }
        /// <summary>
        /// Reports mute as 1 on the rising edge of MUTEFB.
        /// </summary>
        object MUTEFB_OnPush_2(Object __EventInfo__)
        { 
            SignalEventArgs __Args__ = (SignalEventArgs)__EventInfo__;
            try 
            { 
            SplusExecutionContext __context__ = SplusThreadStartCode(__Args__);
            
            __context__.SourceCodeLine = 192;
            G_EP . UpdateMute ( (ushort)(1) ) ; 
            
            
            } 
            
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__Args__); }
            return this;
            
        }
        /// <summary>
        /// Reports mute as 0 on the falling edge of MUTEFB.
        /// </summary>
        object MUTEFB_OnRelease_3(Object __EventInfo__)
        { 
            SignalEventArgs __Args__ = (SignalEventArgs)__EventInfo__;
            try 
            { 
            SplusExecutionContext __context__ = SplusThreadStartCode(__Args__);
            
            __context__.SourceCodeLine = 197;
            G_EP . UpdateMute ( (ushort)(0) ) ; 
            
            
            } 
            
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__Args__); }
            return this;
            
        }
        /// <summary>
        /// Reports loudness as 1 on the rising edge of LOUDNESSFB.
        /// </summary>
        object LOUDNESSFB_OnPush_4(Object __EventInfo__)
        { 
            SignalEventArgs __Args__ = (SignalEventArgs)__EventInfo__;
            try 
            { 
            SplusExecutionContext __context__ = SplusThreadStartCode(__Args__);
            
            __context__.SourceCodeLine = 201;
            G_EP . UpdateLoudness ( (ushort)(1) ) ; 
            
            
            } 
            
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__Args__); }
            return this;
            
        }
        /// <summary>
        /// Reports loudness as 0 on the falling edge of LOUDNESSFB.
        /// </summary>
        object LOUDNESSFB_OnRelease_5(Object __EventInfo__)
        { 
            SignalEventArgs __Args__ = (SignalEventArgs)__EventInfo__;
            try 
            { 
            SplusExecutionContext __context__ = SplusThreadStartCode(__Args__);
            
            __context__.SourceCodeLine = 206;
            G_EP . UpdateLoudness ( (ushort)(0) ) ; 
            
            
            } 
            
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__Args__); }
            return this;
            
        }
        /// <summary>
        /// Forwards the surround mode number whenever the input changes. There is no surround mode
        /// output, so the only command back to the device in this area is the SURROUNDMODECYCLE
        /// pulse.
        /// </summary>
        object SURROUNDMODEFB__POUND___OnChange_6(Object __EventInfo__)
        { 
            SignalEventArgs __Args__ = (SignalEventArgs)__EventInfo__;
            try 
            { 
            SplusExecutionContext __context__ = SplusThreadStartCode(__Args__);
            
            __context__.SourceCodeLine = 211;
            G_EP . UpdateSurroundMode ( (ushort)( SURROUNDMODEFB__POUND__  .UshortValue ) ) ; 
            
            
            } 
            
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__Args__); }
            return this;
            
        }
        /// <summary>
        /// Forwards the current audio source number, unsigned, on every change.
        /// </summary>
        object AUDIOINPUTSOURCEFB__POUND___OnChange_7(Object __EventInfo__)
        { 
            SignalEventArgs __Args__ = (SignalEventArgs)__EventInfo__;
            try 
            { 
            SplusExecutionContext __context__ = SplusThreadStartCode(__Args__);
            
            __context__.SourceCodeLine = 216;
            G_EP . UpdateAudioInputSource ( (ushort)( AUDIOINPUTSOURCEFB__POUND__  .UshortValue ) ) ; 
            
            
            } 
            
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__Args__); }
            return this;
            
        }
        /// <summary>
        /// Forwards the current video source number, unsigned, on every change.
        /// </summary>
        object VIDEOINPUTSOURCEFB__POUND___OnChange_8(Object __EventInfo__)
        { 
            SignalEventArgs __Args__ = (SignalEventArgs)__EventInfo__;
            try 
            { 
            SplusExecutionContext __context__ = SplusThreadStartCode(__Args__);
            
            __context__.SourceCodeLine = 221;
            G_EP . UpdateVideoInputSource ( (ushort)( VIDEOINPUTSOURCEFB__POUND__  .UshortValue ) ) ; 
            
            
            } 
            
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__Args__); }
            return this;
            
        }
        /// <summary>
        /// Bass is the one feedback path besides treble that is read and sent as a signed short, so
        /// negative levels can be expressed. A raw 16-bit value of 65535 arrives as -1, and 65526
        /// as -10.
        /// </summary>
        object BASSFB__POUND___OnChange_9(Object __EventInfo__)
        { 
            SignalEventArgs __Args__ = (SignalEventArgs)__EventInfo__;
            try 
            { 
            SplusExecutionContext __context__ = SplusThreadStartCode(__Args__);
            
            __context__.SourceCodeLine = 226;
            G_EP . UpdateBass ( (short)( BASSFB__POUND__  .ShortValue ) ) ; 
            
            
            } 
            
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__Args__); }
            return this;
            
        }
        /// <summary>
        /// Same signed handling as bass: the raw value 65535 is passed as -1.
        /// </summary>
        object TREBLEFB__POUND___OnChange_10(Object __EventInfo__)
        { 
            SignalEventArgs __Args__ = (SignalEventArgs)__EventInfo__;
            try 
            { 
            SplusExecutionContext __context__ = SplusThreadStartCode(__Args__);
            
            __context__.SourceCodeLine = 231;
            G_EP . UpdateTreble ( (short)( TREBLEFB__POUND__  .ShortValue ) ) ; 
            
            
            } 
            
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__Args__); }
            return this;
            
        }
        /// <summary>
        /// Forwards volume as an unsigned value. The full range 0 to 65535 passes through without
        /// scaling or clamping.
        /// </summary>
        object VOLUMEFB__POUND___OnChange_11(Object __EventInfo__)
        { 
            SignalEventArgs __Args__ = (SignalEventArgs)__EventInfo__;
            try 
            { 
            SplusExecutionContext __context__ = SplusThreadStartCode(__Args__);
            
            __context__.SourceCodeLine = 236;
            G_EP . UpdateVolume ( (ushort)( VOLUMEFB__POUND__  .UshortValue ) ) ; 
            
            
            } 
            
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__Args__); }
            return this;
            
        }
        
    /// <summary>
    /// Pulses MUTE: it goes high and back low within this one call, so logic wired to the output
    /// sees a single rising edge. This method and the others that G_EP calls have try/finally with
    /// no catch. An exception is therefore not handled here; it passes back to the endpoint that
    /// called the delegate once ObjectFinallyHandler has run.
    /// </summary>
    public void ONMUTETRIGGERED ( ) 
        { 
        try
        { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 241;
        MUTE . Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 242;
        MUTE . Value = (ushort) ( 0 ) ; 
        
        
        }
        finally { ObjectFinallyHandler( ); } 
        
        }
        
    /// <summary>
    /// One-shot pulse on MUTEOFF, the same high-then-low pattern as ONMUTETRIGGERED.
    /// </summary>
    public void ONMUTEOFFTRIGGERED ( ) 
        { 
        try
        { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 247;
        MUTEOFF . Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 248;
        MUTEOFF . Value = (ushort) ( 0 ) ; 
        
        
        }
        finally { ObjectFinallyHandler( ); } 
        
        }
        
    /// <summary>
    /// One-shot pulse on MUTEON.
    /// </summary>
    public void ONMUTEONTRIGGERED ( ) 
        { 
        try
        { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 253;
        MUTEON . Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 254;
        MUTEON . Value = (ushort) ( 0 ) ; 
        
        
        }
        finally { ObjectFinallyHandler( ); } 
        
        }
        
    /// <summary>
    /// One-shot pulse on POWEROFF.
    /// </summary>
    public void ONPOWEROFFTRIGGERED ( ) 
        { 
        try
        { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 259;
        POWEROFF . Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 260;
        POWEROFF . Value = (ushort) ( 0 ) ; 
        
        
        }
        finally { ObjectFinallyHandler( ); } 
        
        }
        
    /// <summary>
    /// One-shot pulse on POWERON.
    /// </summary>
    public void ONPOWERONTRIGGERED ( ) 
        { 
        try
        { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 265;
        POWERON . Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 266;
        POWERON . Value = (ushort) ( 0 ) ; 
        
        
        }
        finally { ObjectFinallyHandler( ); } 
        
        }
        
    /// <summary>
    /// One-shot pulse on POWERTOGGLE.
    /// </summary>
    public void ONPOWERTOGGLETRIGGERED ( ) 
        { 
        try
        { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 270;
        POWERTOGGLE . Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 271;
        POWERTOGGLE . Value = (ushort) ( 0 ) ; 
        
        
        }
        finally { ObjectFinallyHandler( ); } 
        
        }
        
    /// <summary>
    /// One-shot pulse on SURROUNDMODECYCLE, which steps the device's surround mode once per call.
    /// </summary>
    public void ONSURROUNDMODECYCLETRIGGERED ( ) 
        { 
        try
        { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 276;
        SURROUNDMODECYCLE . Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 277;
        SURROUNDMODECYCLE . Value = (ushort) ( 0 ) ; 
        
        
        }
        finally { ObjectFinallyHandler( ); } 
        
        }
        
    /// <summary>
    /// One-shot pulse on LOUDNESSOFF.
    /// </summary>
    public void ONLOUDNESSOFFTRIGGERED ( ) 
        { 
        try
        { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 282;
        LOUDNESSOFF . Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 283;
        LOUDNESSOFF . Value = (ushort) ( 0 ) ; 
        
        
        }
        finally { ObjectFinallyHandler( ); } 
        
        }
        
    /// <summary>
    /// One-shot pulse on LOUDNESSON.
    /// </summary>
    public void ONLOUDNESSONTRIGGERED ( ) 
        { 
        try
        { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 288;
        LOUDNESSON . Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 289;
        LOUDNESSON . Value = (ushort) ( 0 ) ; 
        
        
        }
        finally { ObjectFinallyHandler( ); } 
        
        }
        
    /// <summary>
    /// One-shot pulse on TOGGLELOUDNESS.
    /// </summary>
    public void ONTOGGLELOUDNESSTRIGGERED ( ) 
        { 
        try
        { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 294;
        TOGGLELOUDNESS . Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 295;
        TOGGLELOUDNESS . Value = (ushort) ( 0 ) ; 
        
        
        }
        finally { ObjectFinallyHandler( ); } 
        
        }
        
    /// <summary>
    /// Raises TREBLEUP and leaves it high. Unlike the pulse methods, this output stays asserted
    /// until ONTREBLERELEASEDTRIGGERED clears it, which lets the device ramp for as long as the
    /// press lasts.
    /// </summary>
    public void ONTREBLEUPTRIGGERED ( ) 
        { 
        try
        { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 300;
        TREBLEUP . Value = (ushort) ( 1 ) ; 
        
        
        }
        finally { ObjectFinallyHandler( ); } 
        
        }
        
    /// <summary>
    /// Raises TREBLEDOWN and holds it until the treble release callback.
    /// </summary>
    public void ONTREBLEDOWNTRIGGERED ( ) 
        { 
        try
        { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 305;
        TREBLEDOWN . Value = (ushort) ( 1 ) ; 
        
        
        }
        finally { ObjectFinallyHandler( ); } 
        
        }
        
    /// <summary>
    /// Clears both treble outputs, not only the one that was raised. One release therefore ends a
    /// ramp in either direction, and it has no effect if neither is high. If up were raised and
    /// then down without a release, both would be high until this runs.
    /// </summary>
    public void ONTREBLERELEASEDTRIGGERED ( ) 
        { 
        try
        { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 310;
        TREBLEUP . Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 311;
        TREBLEDOWN . Value = (ushort) ( 0 ) ; 
        
        
        }
        finally { ObjectFinallyHandler( ); } 
        
        }
        
    /// <summary>
    /// Raises BASSUP and holds it until ONBASSRELEASEDTRIGGERED.
    /// </summary>
    public void ONBASSUPTRIGGERED ( ) 
        { 
        try
        { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 316;
        BASSUP . Value = (ushort) ( 1 ) ; 
        
        
        }
        finally { ObjectFinallyHandler( ); } 
        
        }
        
    /// <summary>
    /// Raises BASSDOWN and holds it until ONBASSRELEASEDTRIGGERED.
    /// </summary>
    public void ONBASSDOWNTRIGGERED ( ) 
        { 
        try
        { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 321;
        BASSDOWN . Value = (ushort) ( 1 ) ; 
        
        
        }
        finally { ObjectFinallyHandler( ); } 
        
        }
        
    /// <summary>
    /// Clears both bass outputs, ending a hold in either direction with one call.
    /// </summary>
    public void ONBASSRELEASEDTRIGGERED ( ) 
        { 
        try
        { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 326;
        BASSUP . Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 327;
        BASSDOWN . Value = (ushort) ( 0 ) ; 
        
        
        }
        finally { ObjectFinallyHandler( ); } 
        
        }
        
    /// <summary>
    /// Raises VOLUMEDOWN and holds it until ONVOLUMERELEASEDTRIGGERED.
    /// </summary>
    public void ONVOLUMEDOWNTRIGGERED ( ) 
        { 
        try
        { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 332;
        VOLUMEDOWN . Value = (ushort) ( 1 ) ; 
        
        
        }
        finally { ObjectFinallyHandler( ); } 
        
        }
        
    /// <summary>
    /// Raises VOLUMEUP and holds it until ONVOLUMERELEASEDTRIGGERED.
    /// </summary>
    public void ONVOLUMEUPTRIGGERED ( ) 
        { 
        try
        { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 337;
        VOLUMEUP . Value = (ushort) ( 1 ) ; 
        
        
        }
        finally { ObjectFinallyHandler( ); } 
        
        }
        
    /// <summary>
    /// Clears both volume outputs. For example, up pressed sets VOLUMEUP to 1, and this release
    /// sets both to 0, stopping the ramp whichever way it ran.
    /// </summary>
    public void ONVOLUMERELEASEDTRIGGERED ( ) 
        { 
        try
        { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 342;
        VOLUMEUP . Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 343;
        VOLUMEDOWN . Value = (ushort) ( 0 ) ; 
        
        
        }
        finally { ObjectFinallyHandler( ); } 
        
        }
        
    /// <summary>
    /// Copies the reported preset mode to its analog output unchanged, with no range check.
    /// </summary>
    public void ONPRESETMODECHANGED ( ushort VALUE ) 
        { 
        try
        { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 348;
        PRESETMODE__POUND__  .Value = (ushort) ( VALUE ) ; 
        
        
        }
        finally { ObjectFinallyHandler( ); } 
        
        }
        
    /// <summary>
    /// Copies the reported audio source number to AUDIOINPUTSOURCE# unchanged.
    /// </summary>
    public void ONAUDIOINPUTSOURCECHANGED ( ushort VALUE ) 
        { 
        try
        { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 353;
        AUDIOINPUTSOURCE__POUND__  .Value = (ushort) ( VALUE ) ; 
        
        
        }
        finally { ObjectFinallyHandler( ); } 
        
        }
        
    /// <summary>
    /// The bass level arrives and is written as unsigned, while the bass feedback path sends a
    /// signed short. An output value of 65535 therefore matches -1 in the signed view.
    /// </summary>
    public void ONBASSCHANGED ( ushort VALUE ) 
        { 
        try
        { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 358;
        BASS__POUND__  .Value = (ushort) ( VALUE ) ; 
        
        
        }
        finally { ObjectFinallyHandler( ); } 
        
        }
        
    /// <summary>
    /// Writes the treble level as unsigned, the same as bass: the signed -1 reads 65535 on the
    /// output.
    /// </summary>
    public void ONTREBLECHANGED ( ushort VALUE ) 
        { 
        try
        { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 363;
        TREBLE__POUND__  .Value = (ushort) ( VALUE ) ; 
        
        
        }
        finally { ObjectFinallyHandler( ); } 
        
        }
        
    /// <summary>
    /// Copies the reported video source number to VIDEOINPUTSOURCE# unchanged.
    /// </summary>
    public void ONVIDEOINPUTSOURCECHANGED ( ushort VALUE ) 
        { 
        try
        { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 368;
        VIDEOINPUTSOURCE__POUND__  .Value = (ushort) ( VALUE ) ; 
        
        
        }
        finally { ObjectFinallyHandler( ); } 
        
        }
        
    /// <summary>
    /// Copies the reported volume to VOLUME# unchanged, across the full 0 to 65535 range.
    /// </summary>
    public void ONVOLUMECHANGED ( ushort VALUE ) 
        { 
        try
        { 
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 373;
        VOLUME__POUND__  .Value = (ushort) ( VALUE ) ; 
        
        
        }
        finally { ObjectFinallyHandler( ); } 
        
        }
        
    
    /// <summary>
    /// Startup sequence in three steps. It assigns every G_EP delegate, initialises the endpoint
    /// from UNIQUEID and FRIENDLYNAME, then registers the supported feature types and feedback
    /// flags from the parameters. Any exception stops the remaining steps, goes to
    /// ObjectCatchHandler, and is not rethrown.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        __context__.SourceCodeLine = 382;
        // Value callbacks: each lambda passes the endpoint's new number straight to the matching
        // ON...CHANGED method, which writes an analog output. They are set before Initialise, so
        // any change the endpoint reports once it is initialised already has a handler.
        G_EP . PresetModeChanged = NEW_VALUE__D1 => ONPRESETMODECHANGED(NEW_VALUE__D1); 
        __context__.SourceCodeLine = 383;
        G_EP . AudioInputSourceChanged = NEW_VALUE__D1 => ONAUDIOINPUTSOURCECHANGED(NEW_VALUE__D1); 
        __context__.SourceCodeLine = 384;
        G_EP . BassChanged = NEW_VALUE__D1 => ONBASSCHANGED(NEW_VALUE__D1); 
        __context__.SourceCodeLine = 385;
        G_EP . TrebleChanged = NEW_VALUE__D1 => ONTREBLECHANGED(NEW_VALUE__D1); 
        __context__.SourceCodeLine = 386;
        G_EP . VideoInputSourceChanged = NEW_VALUE__D1 => ONVIDEOINPUTSOURCECHANGED(NEW_VALUE__D1); 
        __context__.SourceCodeLine = 387;
        G_EP . VolumeChanged = NEW_VALUE__D1 => ONVOLUMECHANGED(NEW_VALUE__D1); 
        __context__.SourceCodeLine = 388;
        // Trigger callbacks take no arguments and map one-to-one onto the pulse, hold and release
        // methods. Assigning a delegate replaces any earlier one, so each event has exactly one
        // target.
        G_EP . LoudnessOffTriggered = () => ONLOUDNESSOFFTRIGGERED(); 
        __context__.SourceCodeLine = 389;
        G_EP . LoudnessOnTriggered = () => ONLOUDNESSONTRIGGERED(); 
        __context__.SourceCodeLine = 390;
        G_EP . MuteTriggered = () => ONMUTETRIGGERED(); 
        __context__.SourceCodeLine = 391;
        G_EP . MuteOffTriggered = () => ONMUTEOFFTRIGGERED(); 
        __context__.SourceCodeLine = 392;
        G_EP . MuteOnTriggered = () => ONMUTEONTRIGGERED(); 
        __context__.SourceCodeLine = 393;
        G_EP . PowerOffTriggered = () => ONPOWEROFFTRIGGERED(); 
        __context__.SourceCodeLine = 394;
        G_EP . PowerOnTriggered = () => ONPOWERONTRIGGERED(); 
        __context__.SourceCodeLine = 395;
        G_EP . PowerToggleTriggered = () => ONPOWERTOGGLETRIGGERED(); 
        __context__.SourceCodeLine = 396;
        G_EP . SurroundModeCycleTriggered = () => ONSURROUNDMODECYCLETRIGGERED(); 
        __context__.SourceCodeLine = 397;
        G_EP . ToggleLoudnessTriggered = () => ONTOGGLELOUDNESSTRIGGERED(); 
        __context__.SourceCodeLine = 398;
        G_EP . TrebleUpTriggered = () => ONTREBLEUPTRIGGERED(); 
        __context__.SourceCodeLine = 399;
        G_EP . TrebleDownTriggered = () => ONTREBLEDOWNTRIGGERED(); 
        __context__.SourceCodeLine = 400;
        G_EP . TrebleReleasedTriggered = () => ONTREBLERELEASEDTRIGGERED(); 
        __context__.SourceCodeLine = 401;
        G_EP . BassUpTriggered = () => ONBASSUPTRIGGERED(); 
        __context__.SourceCodeLine = 402;
        G_EP . BassDownTriggered = () => ONBASSDOWNTRIGGERED(); 
        __context__.SourceCodeLine = 403;
        G_EP . BassReleasedTriggered = () => ONBASSRELEASEDTRIGGERED(); 
        __context__.SourceCodeLine = 404;
        G_EP . VolumeDownTriggered = () => ONVOLUMEDOWNTRIGGERED(); 
        __context__.SourceCodeLine = 405;
        G_EP . VolumeUpTriggered = () => ONVOLUMEUPTRIGGERED(); 
        __context__.SourceCodeLine = 406;
        G_EP . VolumeReleasedTriggered = () => ONVOLUMERELEASEDTRIGGERED(); 
        // Initialises through the AEndpoint base type. It passes the UNIQUEID value, the literal
        // string "4.06", FRIENDLYNAME converted to a .NET string, and 0 as the last argument. This
        // happens before the Register calls below.
        __context__.SourceCodeLine = 408;
        ( (Zenvatix.Ccd.SimplHost.AEndpoint)G_EP) . Initialise ( UNIQUEID  .Value, "4.06", FRIENDLYNAME .ToSimplSharpString(), (ushort)( 0 ) ) ; 
        __context__.SourceCodeLine = 409;
        // Passes each *TYPESUPPORTED parameter value as set in the program, with no checking, to
        // the endpoint's per-feature registration.
        G_EP . RegisterPowerSupportedProperties ( POWERTYPESUPPORTED  .Value) ; 
        __context__.SourceCodeLine = 410;
        G_EP . RegisterVolumeSupportedProperties ( VOLUMETYPESUPPORTED  .Value) ; 
        __context__.SourceCodeLine = 411;
        G_EP . RegisterMuteSupportedProperties ( MUTETYPESUPPORTED  .Value) ; 
        __context__.SourceCodeLine = 412;
        G_EP . RegisterBassSupportedProperties ( BASSTYPESUPPORTED  .Value) ; 
        __context__.SourceCodeLine = 413;
        G_EP . RegisterTrebleSupportedProperties ( TREBLETYPESUPPORTED  .Value) ; 
        __context__.SourceCodeLine = 414;
        G_EP . RegisterLoudnessSupportedProperties ( LOUDNESSTYPESUPPORTED  .Value) ; 
        __context__.SourceCodeLine = 415;
        // Each call pairs a fixed property id with the value of one *FEEDBACKSUPPORTED or
        // *SUPPORTED parameter. Every id appears only once, so changing an id or its parameter
        // pairing changes which feature that flag reports.
        G_EP . RegisterSupportedProperty ( (ushort)( 15 ) , MUTEFEEDBACKSUPPORTED  .Value) ; 
        __context__.SourceCodeLine = 416;
        G_EP . RegisterSupportedProperty ( (ushort)( 18 ) , POWERFEEDBACKSUPPORTED  .Value) ; 
        __context__.SourceCodeLine = 417;
        G_EP . RegisterSupportedProperty ( (ushort)( 27 ) , VOLUMEFEEDBACKSUPPORTED  .Value) ; 
        __context__.SourceCodeLine = 418;
        G_EP . RegisterSupportedProperty ( (ushort)( 37 ) , BASSFEEDBACKSUPPORTED  .Value) ; 
        __context__.SourceCodeLine = 419;
        G_EP . RegisterSupportedProperty ( (ushort)( 39 ) , TREBLEFEEDBACKSUPPORTED  .Value) ; 
        __context__.SourceCodeLine = 420;
        G_EP . RegisterSupportedProperty ( (ushort)( 45 ) , LOUDNESSFEEDBACKSUPPORTED  .Value) ; 
        __context__.SourceCodeLine = 421;
        G_EP . RegisterSupportedProperty ( (ushort)( 48 ) , SURROUNDMODEFEEDBACKSUPPORTED  .Value) ; 
        __context__.SourceCodeLine = 422;
        G_EP . RegisterSupportedProperty ( (ushort)( 49 ) , SURROUNDMODECYCLESUPPORTED  .Value) ; 
        __context__.SourceCodeLine = 423;
        G_EP . RegisterSupportedProperty ( (ushort)( 59 ) , SETAUDIOINPUTSOURCESUPPORTED  .Value) ; 
        __context__.SourceCodeLine = 424;
        G_EP . RegisterSupportedProperty ( (ushort)( 60 ) , SETVIDEOINPUTSOURCESUPPORTED  .Value) ; 
        __context__.SourceCodeLine = 425;
        G_EP . RegisterSupportedProperty ( (ushort)( 61 ) , AUDIOINPUTFEEDBACKSUPPORTED  .Value) ; 
        __context__.SourceCodeLine = 426;
        G_EP . RegisterSupportedProperty ( (ushort)( 62 ) , VIDEOINPUTFEEDBACKSUPPORTED  .Value) ; 
        
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        // Returns the object it was given, whether or not an exception was caught above.
        return __obj__;
        }
        
    /// <summary>
    /// Creates every signal and parameter with its slot constant and adds it to the base class list
    /// under the same key. It then attaches the input handlers, which requires the signals to exist
    /// first, and finally sets up NVRAM. G_EP is not created here.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        // Created first and handed to the base NVRAM property at the end of this method.
        _SplusNVRAM = new SplusNVRAM( this );
        
        DEBUGON = new DigitalInput( DEBUGON__DigitalInput__, this );
        m_DigitalInputList.Add( DEBUGON__DigitalInput__, DEBUGON );
        
        POWERFB = new DigitalInput( POWERFB__DigitalInput__, this );
        m_DigitalInputList.Add( POWERFB__DigitalInput__, POWERFB );
        
        MUTEFB = new DigitalInput( MUTEFB__DigitalInput__, this );
        m_DigitalInputList.Add( MUTEFB__DigitalInput__, MUTEFB );
        
        LOUDNESSFB = new DigitalInput( LOUDNESSFB__DigitalInput__, this );
        m_DigitalInputList.Add( LOUDNESSFB__DigitalInput__, LOUDNESSFB );
        
        POWERON = new DigitalOutput( POWERON__DigitalOutput__, this );
        m_DigitalOutputList.Add( POWERON__DigitalOutput__, POWERON );
        
        POWEROFF = new DigitalOutput( POWEROFF__DigitalOutput__, this );
        m_DigitalOutputList.Add( POWEROFF__DigitalOutput__, POWEROFF );
        
        POWERTOGGLE = new DigitalOutput( POWERTOGGLE__DigitalOutput__, this );
        m_DigitalOutputList.Add( POWERTOGGLE__DigitalOutput__, POWERTOGGLE );
        
        VOLUMEUP = new DigitalOutput( VOLUMEUP__DigitalOutput__, this );
        m_DigitalOutputList.Add( VOLUMEUP__DigitalOutput__, VOLUMEUP );
        
        VOLUMEDOWN = new DigitalOutput( VOLUMEDOWN__DigitalOutput__, this );
        m_DigitalOutputList.Add( VOLUMEDOWN__DigitalOutput__, VOLUMEDOWN );
        
        MUTEON = new DigitalOutput( MUTEON__DigitalOutput__, this );
        m_DigitalOutputList.Add( MUTEON__DigitalOutput__, MUTEON );
        
        MUTEOFF = new DigitalOutput( MUTEOFF__DigitalOutput__, this );
        m_DigitalOutputList.Add( MUTEOFF__DigitalOutput__, MUTEOFF );
        
        MUTE = new DigitalOutput( MUTE__DigitalOutput__, this );
        m_DigitalOutputList.Add( MUTE__DigitalOutput__, MUTE );
        
        SURROUNDMODECYCLE = new DigitalOutput( SURROUNDMODECYCLE__DigitalOutput__, this );
        m_DigitalOutputList.Add( SURROUNDMODECYCLE__DigitalOutput__, SURROUNDMODECYCLE );
        
        BASSUP = new DigitalOutput( BASSUP__DigitalOutput__, this );
        m_DigitalOutputList.Add( BASSUP__DigitalOutput__, BASSUP );
        
        BASSDOWN = new DigitalOutput( BASSDOWN__DigitalOutput__, this );
        m_DigitalOutputList.Add( BASSDOWN__DigitalOutput__, BASSDOWN );
        
        TREBLEUP = new DigitalOutput( TREBLEUP__DigitalOutput__, this );
        m_DigitalOutputList.Add( TREBLEUP__DigitalOutput__, TREBLEUP );
        
        TREBLEDOWN = new DigitalOutput( TREBLEDOWN__DigitalOutput__, this );
        m_DigitalOutputList.Add( TREBLEDOWN__DigitalOutput__, TREBLEDOWN );
        
        LOUDNESSON = new DigitalOutput( LOUDNESSON__DigitalOutput__, this );
        m_DigitalOutputList.Add( LOUDNESSON__DigitalOutput__, LOUDNESSON );
        
        LOUDNESSOFF = new DigitalOutput( LOUDNESSOFF__DigitalOutput__, this );
        m_DigitalOutputList.Add( LOUDNESSOFF__DigitalOutput__, LOUDNESSOFF );
        
        TOGGLELOUDNESS = new DigitalOutput( TOGGLELOUDNESS__DigitalOutput__, this );
        m_DigitalOutputList.Add( TOGGLELOUDNESS__DigitalOutput__, TOGGLELOUDNESS );
        
        VIDEOINPUTSOURCEFB__POUND__ = new AnalogInput( VIDEOINPUTSOURCEFB__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( VIDEOINPUTSOURCEFB__POUND____AnalogSerialInput__, VIDEOINPUTSOURCEFB__POUND__ );
        
        AUDIOINPUTSOURCEFB__POUND__ = new AnalogInput( AUDIOINPUTSOURCEFB__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( AUDIOINPUTSOURCEFB__POUND____AnalogSerialInput__, AUDIOINPUTSOURCEFB__POUND__ );
        
        VOLUMEFB__POUND__ = new AnalogInput( VOLUMEFB__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( VOLUMEFB__POUND____AnalogSerialInput__, VOLUMEFB__POUND__ );
        
        SURROUNDMODEFB__POUND__ = new AnalogInput( SURROUNDMODEFB__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( SURROUNDMODEFB__POUND____AnalogSerialInput__, SURROUNDMODEFB__POUND__ );
        
        BASSFB__POUND__ = new AnalogInput( BASSFB__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( BASSFB__POUND____AnalogSerialInput__, BASSFB__POUND__ );
        
        TREBLEFB__POUND__ = new AnalogInput( TREBLEFB__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( TREBLEFB__POUND____AnalogSerialInput__, TREBLEFB__POUND__ );
        
        VIDEOINPUTSOURCE__POUND__ = new AnalogOutput( VIDEOINPUTSOURCE__POUND____AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( VIDEOINPUTSOURCE__POUND____AnalogSerialOutput__, VIDEOINPUTSOURCE__POUND__ );
        
        AUDIOINPUTSOURCE__POUND__ = new AnalogOutput( AUDIOINPUTSOURCE__POUND____AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( AUDIOINPUTSOURCE__POUND____AnalogSerialOutput__, AUDIOINPUTSOURCE__POUND__ );
        
        VOLUME__POUND__ = new AnalogOutput( VOLUME__POUND____AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( VOLUME__POUND____AnalogSerialOutput__, VOLUME__POUND__ );
        
        BASS__POUND__ = new AnalogOutput( BASS__POUND____AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( BASS__POUND____AnalogSerialOutput__, BASS__POUND__ );
        
        TREBLE__POUND__ = new AnalogOutput( TREBLE__POUND____AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( TREBLE__POUND____AnalogSerialOutput__, TREBLE__POUND__ );
        
        PRESETMODE__POUND__ = new AnalogOutput( PRESETMODE__POUND____AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( PRESETMODE__POUND____AnalogSerialOutput__, PRESETMODE__POUND__ );
        
        UNIQUEID = new UShortParameter( UNIQUEID__Parameter__, this );
        m_ParameterList.Add( UNIQUEID__Parameter__, UNIQUEID );
        
        POWERTYPESUPPORTED = new UShortParameter( POWERTYPESUPPORTED__Parameter__, this );
        m_ParameterList.Add( POWERTYPESUPPORTED__Parameter__, POWERTYPESUPPORTED );
        
        POWERFEEDBACKSUPPORTED = new UShortParameter( POWERFEEDBACKSUPPORTED__Parameter__, this );
        m_ParameterList.Add( POWERFEEDBACKSUPPORTED__Parameter__, POWERFEEDBACKSUPPORTED );
        
        VOLUMETYPESUPPORTED = new UShortParameter( VOLUMETYPESUPPORTED__Parameter__, this );
        m_ParameterList.Add( VOLUMETYPESUPPORTED__Parameter__, VOLUMETYPESUPPORTED );
        
        VOLUMEFEEDBACKSUPPORTED = new UShortParameter( VOLUMEFEEDBACKSUPPORTED__Parameter__, this );
        m_ParameterList.Add( VOLUMEFEEDBACKSUPPORTED__Parameter__, VOLUMEFEEDBACKSUPPORTED );
        
        MUTETYPESUPPORTED = new UShortParameter( MUTETYPESUPPORTED__Parameter__, this );
        m_ParameterList.Add( MUTETYPESUPPORTED__Parameter__, MUTETYPESUPPORTED );
        
        MUTEFEEDBACKSUPPORTED = new UShortParameter( MUTEFEEDBACKSUPPORTED__Parameter__, this );
        m_ParameterList.Add( MUTEFEEDBACKSUPPORTED__Parameter__, MUTEFEEDBACKSUPPORTED );
        
        SURROUNDMODECYCLESUPPORTED = new UShortParameter( SURROUNDMODECYCLESUPPORTED__Parameter__, this );
        m_ParameterList.Add( SURROUNDMODECYCLESUPPORTED__Parameter__, SURROUNDMODECYCLESUPPORTED );
        
        SURROUNDMODEFEEDBACKSUPPORTED = new UShortParameter( SURROUNDMODEFEEDBACKSUPPORTED__Parameter__, this );
        m_ParameterList.Add( SURROUNDMODEFEEDBACKSUPPORTED__Parameter__, SURROUNDMODEFEEDBACKSUPPORTED );
        
        BASSTYPESUPPORTED = new UShortParameter( BASSTYPESUPPORTED__Parameter__, this );
        m_ParameterList.Add( BASSTYPESUPPORTED__Parameter__, BASSTYPESUPPORTED );
        
        BASSFEEDBACKSUPPORTED = new UShortParameter( BASSFEEDBACKSUPPORTED__Parameter__, this );
        m_ParameterList.Add( BASSFEEDBACKSUPPORTED__Parameter__, BASSFEEDBACKSUPPORTED );
        
        TREBLETYPESUPPORTED = new UShortParameter( TREBLETYPESUPPORTED__Parameter__, this );
        m_ParameterList.Add( TREBLETYPESUPPORTED__Parameter__, TREBLETYPESUPPORTED );
        
        TREBLEFEEDBACKSUPPORTED = new UShortParameter( TREBLEFEEDBACKSUPPORTED__Parameter__, this );
        m_ParameterList.Add( TREBLEFEEDBACKSUPPORTED__Parameter__, TREBLEFEEDBACKSUPPORTED );
        
        LOUDNESSTYPESUPPORTED = new UShortParameter( LOUDNESSTYPESUPPORTED__Parameter__, this );
        m_ParameterList.Add( LOUDNESSTYPESUPPORTED__Parameter__, LOUDNESSTYPESUPPORTED );
        
        LOUDNESSFEEDBACKSUPPORTED = new UShortParameter( LOUDNESSFEEDBACKSUPPORTED__Parameter__, this );
        m_ParameterList.Add( LOUDNESSFEEDBACKSUPPORTED__Parameter__, LOUDNESSFEEDBACKSUPPORTED );
        
        SETVIDEOINPUTSOURCESUPPORTED = new UShortParameter( SETVIDEOINPUTSOURCESUPPORTED__Parameter__, this );
        m_ParameterList.Add( SETVIDEOINPUTSOURCESUPPORTED__Parameter__, SETVIDEOINPUTSOURCESUPPORTED );
        
        VIDEOINPUTFEEDBACKSUPPORTED = new UShortParameter( VIDEOINPUTFEEDBACKSUPPORTED__Parameter__, this );
        m_ParameterList.Add( VIDEOINPUTFEEDBACKSUPPORTED__Parameter__, VIDEOINPUTFEEDBACKSUPPORTED );
        
        SETAUDIOINPUTSOURCESUPPORTED = new UShortParameter( SETAUDIOINPUTSOURCESUPPORTED__Parameter__, this );
        m_ParameterList.Add( SETAUDIOINPUTSOURCESUPPORTED__Parameter__, SETAUDIOINPUTSOURCESUPPORTED );
        
        AUDIOINPUTFEEDBACKSUPPORTED = new UShortParameter( AUDIOINPUTFEEDBACKSUPPORTED__Parameter__, this );
        m_ParameterList.Add( AUDIOINPUTFEEDBACKSUPPORTED__Parameter__, AUDIOINPUTFEEDBACKSUPPORTED );
        
        FRIENDLYNAME = new StringParameter( FRIENDLYNAME__Parameter__, this );
        m_ParameterList.Add( FRIENDLYNAME__Parameter__, FRIENDLYNAME );
        
        // Each digital feedback input gets a push and a release handler, and each analog feedback
        // input a change handler. DEBUGON gets no handler, and neither does any output or
        // parameter.
        POWERFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( POWERFB_OnPush_0, false ) );
        POWERFB.OnDigitalRelease.Add( new InputChangeHandlerWrapper( POWERFB_OnRelease_1, false ) );
        MUTEFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( MUTEFB_OnPush_2, false ) );
        MUTEFB.OnDigitalRelease.Add( new InputChangeHandlerWrapper( MUTEFB_OnRelease_3, false ) );
        LOUDNESSFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( LOUDNESSFB_OnPush_4, false ) );
        LOUDNESSFB.OnDigitalRelease.Add( new InputChangeHandlerWrapper( LOUDNESSFB_OnRelease_5, false ) );
        SURROUNDMODEFB__POUND__.OnAnalogChange.Add( new InputChangeHandlerWrapper( SURROUNDMODEFB__POUND___OnChange_6, false ) );
        AUDIOINPUTSOURCEFB__POUND__.OnAnalogChange.Add( new InputChangeHandlerWrapper( AUDIOINPUTSOURCEFB__POUND___OnChange_7, false ) );
        VIDEOINPUTSOURCEFB__POUND__.OnAnalogChange.Add( new InputChangeHandlerWrapper( VIDEOINPUTSOURCEFB__POUND___OnChange_8, false ) );
        BASSFB__POUND__.OnAnalogChange.Add( new InputChangeHandlerWrapper( BASSFB__POUND___OnChange_9, false ) );
        TREBLEFB__POUND__.OnAnalogChange.Add( new InputChangeHandlerWrapper( TREBLEFB__POUND___OnChange_10, false ) );
        VOLUMEFB__POUND__.OnAnalogChange.Add( new InputChangeHandlerWrapper( VOLUMEFB__POUND___OnChange_11, false ) );
        // Builds the NVRAM structure's attribute list before it is assigned to the base class's
        // NVRAM.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    /// <summary>
    /// Creates the endpoint that FunctionMain wires and that every feedback handler calls. Any
    /// handler that runs before this would dereference a null G_EP.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        G_EP = new Zenvatix.Ccd.SimplHost.AvReceiverEndpoint();
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference id and string encoding to SplusObject; all setup happens
    /// in the initialise methods and FunctionMain.
    /// </summary>
    public UserModuleClass_SIMPL_HOME_AVRECEIVER_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, giving an integer answer in place of a bool.
    /// </summary>
    public int IsNull( object obj ){ if (obj == null) return 1; else return 0; }
    
    /// <summary>
    /// Storage structure for the module's non-volatile variables; it declares no members of its
    /// own.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    }
    
    /// <summary>
    /// Wraps CEvent so that each bool result becomes an int, 1 for true and 0 for false.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() {}
        public void Close() { base.Close(); }
        public int Reset() { return base.Reset() ? 1 : 0; }
        public int Set() { return base.Set() ? 1 : 0; }
        /// <summary>
        /// Waits up to timeOutInMs milliseconds and returns 1 if the event was signalled, 0 if the
        /// wait ended without it.
        /// </summary>
        public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    }
    /// <summary>
    /// Wraps CMutex in the same way, reporting the result of WaitForMutex as 1 or 0.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() {}
        public void Close() { base.Close(); }
        public void ReleaseMutex() { base.ReleaseMutex(); }
        public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    }
     }
}
