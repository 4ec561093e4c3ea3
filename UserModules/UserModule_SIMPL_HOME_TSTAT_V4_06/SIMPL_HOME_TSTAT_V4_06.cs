/*
 * Connects a control program's thermostat signals to a TstatEndpoint object held in G_EP, in both
 * directions. Feedback arriving on digital, analog and serial inputs is forwarded into G_EP by
 * push and change handlers. Requests that G_EP raises through delegates are turned back into
 * output signal values. Mode, fan and schedule choices use the codes 1, 2, 4, 8 and 16 on both
 * paths. LogosSplusInitialize builds the signals and hooks the handlers, LogosSimplSharpInitialize
 * creates G_EP, and FunctionMain attaches the delegates and then configures G_EP from the module
 * parameters.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Zenvatix.Ccd.SimplHost;

namespace UserModule_SIMPL_HOME_TSTAT_V4_06
{
    /// <summary>
    /// Holds one module instance's signals, parameters and endpoint. The platform drives it through
    /// the overridden initialisation methods and FunctionMain, through the input handlers added in
    /// LogosSplusInitialize, and through the delegates that G_EP calls back into. Each instance
    /// owns its own G_EP, so several thermostats in one program do not share endpoint state.
    /// </summary>
    public class UserModuleClass_SIMPL_HOME_TSTAT_V4_06 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        /// <summary>
        /// Digital input positions 0 to 18, in the order the inputs are declared below. Each value
        /// is both the index passed to the DigitalInput constructor and the key under which that
        /// input is added to m_DigitalInputList, so two inputs must never share a value.
        /// </summary>
        const uint MODEOFFFB__DigitalInput__ = 0;
        const uint MODEHEATFB__DigitalInput__ = 1;
        const uint MODECOOLFB__DigitalInput__ = 2;
        const uint MODEAUTOFB__DigitalInput__ = 3;
        const uint MODEDUALFB__DigitalInput__ = 4;
        /// <summary>
        /// The five fan feedback inputs follow the five mode inputs directly. The off input comes
        /// first, so FAN1FB sits one position after FANOFFFB rather than at a position matching its
        /// digit.
        /// </summary>
        const uint FANOFFFB__DigitalInput__ = 5;
        const uint FAN1FB__DigitalInput__ = 6;
        const uint FAN2FB__DigitalInput__ = 7;
        const uint FAN3FB__DigitalInput__ = 8;
        const uint FAN4FB__DigitalInput__ = 9;
        const uint SCHEDULEOFFFB__DigitalInput__ = 10;
        const uint SCHEDULE1FB__DigitalInput__ = 11;
        const uint SCHEDULE2FB__DigitalInput__ = 12;
        const uint SCHEDULE3FB__DigitalInput__ = 13;
        const uint SCHEDULE4FB__DigitalInput__ = 14;
        const uint FLOORONFB__DigitalInput__ = 15;
        const uint FLOOROFFFB__DigitalInput__ = 16;
        const uint HUMIDITYONFB__DigitalInput__ = 17;
        const uint HUMIDITYOFFFB__DigitalInput__ = 18;
        /// <summary>
        /// Serial and analog inputs share one numbering even though they are stored in separate
        /// lists. The nine string inputs take 0 to 8 and the six analog inputs take 9 to 14. Adding
        /// a new serial input means renumbering the analog ones that follow it.
        /// </summary>
        const uint TILESTATUSFB__AnalogSerialInput__ = 0;
        const uint TSTATSTATUSFB__AnalogSerialInput__ = 1;
        const uint BOOSTICONFB__AnalogSerialInput__ = 2;
        const uint MODEBTNLABEL__AnalogSerialInput__ = 3;
        const uint FANBTNLABEL__AnalogSerialInput__ = 4;
        const uint SCHEDULEBTNLABEL__AnalogSerialInput__ = 5;
        const uint FLOORTOGLABEL__AnalogSerialInput__ = 6;
        const uint HUMIDITYTOGLABEL__AnalogSerialInput__ = 7;
        const uint HUMIDITYRSLWLABEL__AnalogSerialInput__ = 8;
        const uint DEMANDSTATEFB__AnalogSerialInput__ = 9;
        const uint ROOMTEMPX10FB__AnalogSerialInput__ = 10;
        const uint SETPOINTHEATX10FB__AnalogSerialInput__ = 11;
        const uint SETPOINTCOOLX10FB__AnalogSerialInput__ = 12;
        const uint SETPOINTAUTOX10FB__AnalogSerialInput__ = 13;
        const uint HUMIDITYPCT__AnalogSerialInput__ = 14;
        /// <summary>
        /// Digital output positions 0 to 19: five mode selects, five fan selects, five schedule
        /// selects, two floor selects, two humidity selects, and the boost request. Each is used as
        /// the output's constructor index and as its key in m_DigitalOutputList.
        /// </summary>
        const uint MODESELECTOFF__DigitalOutput__ = 0;
        const uint MODESELECTHEAT__DigitalOutput__ = 1;
        const uint MODESELECTCOOL__DigitalOutput__ = 2;
        const uint MODESELECTAUTO__DigitalOutput__ = 3;
        const uint MODESELECTDUAL__DigitalOutput__ = 4;
        const uint FANSELECTOFF__DigitalOutput__ = 5;
        const uint FANSELECT1__DigitalOutput__ = 6;
        const uint FANSELECT2__DigitalOutput__ = 7;
        const uint FANSELECT3__DigitalOutput__ = 8;
        const uint FANSELECT4__DigitalOutput__ = 9;
        const uint SCHEDULESELECTOFF__DigitalOutput__ = 10;
        const uint SCHEDULESELECT1__DigitalOutput__ = 11;
        const uint SCHEDULESELECT2__DigitalOutput__ = 12;
        const uint SCHEDULESELECT3__DigitalOutput__ = 13;
        const uint SCHEDULESELECT4__DigitalOutput__ = 14;
        const uint FLOORSELECTON__DigitalOutput__ = 15;
        const uint FLOORSELECTOFF__DigitalOutput__ = 16;
        const uint HUMIDITYSELECTON__DigitalOutput__ = 17;
        const uint HUMIDITYSELECTOFF__DigitalOutput__ = 18;
        const uint BOOSTREQUEST__DigitalOutput__ = 19;
        /// <summary>
        /// Analog output positions 0 to 3. The delegate callbacks write the three setpoint outputs
        /// and the humidity output with the value G_EP supplies, unchanged.
        /// </summary>
        const uint SETPOINTHEATX10SET__AnalogSerialOutput__ = 0;
        const uint SETPOINTCOOLX10SET__AnalogSerialOutput__ = 1;
        const uint SETPOINTAUTOX10SET__AnalogSerialOutput__ = 2;
        const uint HUMIDITYSETPCT__AnalogSerialOutput__ = 3;
        /// <summary>
        /// Parameter keys run upward from 10. The two label arrays each take five consecutive keys
        /// from their base, as the loops in LogosSplusInitialize show.
        /// </summary>
        const uint UNIQUEID__Parameter__ = 10;
        const uint FRIENDLYNAME__Parameter__ = 11;
        const uint ICONNAME__Parameter__ = 12;
        const uint TITLE__Parameter__ = 13;
        const uint CLIMATEHEADER__Parameter__ = 14;
        const uint FLOORHEADER__Parameter__ = 15;
        const uint HUMIDITYHEADER__Parameter__ = 16;
        const uint BOOSTHEADER__Parameter__ = 17;
        const uint UNITSELECT__Parameter__ = 18;
        const uint RANGEMIN__Parameter__ = 19;
        const uint RANGEMAX__Parameter__ = 20;
        const uint STEPSIZEX10__Parameter__ = 21;
        const uint TILELOCATION__Parameter__ = 22;
        const uint MODEOFF__Parameter__ = 23;
        const uint MODEHEAT__Parameter__ = 24;
        const uint MODECOOL__Parameter__ = 25;
        const uint MODEAUTO__Parameter__ = 26;
        const uint MODEDUAL__Parameter__ = 27;
        /// <summary>
        /// FANLABEL is only the base key of a five-entry array, which occupies 28 to 32. That is
        /// why the next key, SCHEDULELABEL, is 33 rather than 29. SCHEDULELABEL in turn occupies 33
        /// to 37.
        /// </summary>
        const uint FANLABEL__Parameter__ = 28;
        const uint SCHEDULELABEL__Parameter__ = 33;
        
        /// <summary>
        /// A push on one of these five inputs reports the current mode to G_EP as code 1, 2, 4, 8
        /// or 16, in declaration order.
        /// </summary>
        DigitalInput MODEOFFFB;
        DigitalInput MODEHEATFB;
        DigitalInput MODECOOLFB;
        DigitalInput MODEAUTOFB;
        DigitalInput MODEDUALFB;
        /// <summary>
        /// Fan feedback inputs. They report codes 1 to 16 to G_EP's UpdateFan in the same order as
        /// the mode inputs.
        /// </summary>
        DigitalInput FANOFFFB;
        DigitalInput FAN1FB;
        DigitalInput FAN2FB;
        DigitalInput FAN3FB;
        DigitalInput FAN4FB;
        /// <summary>
        /// Schedule feedback inputs. They report codes 1 to 16 to G_EP's UpdateSchedule in the same
        /// order again.
        /// </summary>
        DigitalInput SCHEDULEOFFFB;
        DigitalInput SCHEDULE1FB;
        DigitalInput SCHEDULE2FB;
        DigitalInput SCHEDULE3FB;
        DigitalInput SCHEDULE4FB;
        /// <summary>
        /// Each floor and humidity pair reports a single state: 1 when the ON input is pushed and 0
        /// when the OFF input is pushed.
        /// </summary>
        DigitalInput FLOORONFB;
        DigitalInput FLOOROFFFB;
        DigitalInput HUMIDITYONFB;
        DigitalInput HUMIDITYOFFFB;
        /// <summary>
        /// String feedback inputs, each created with a length of 32 in LogosSplusInitialize. On
        /// every change, the full current text is forwarded to a matching G_EP method.
        /// </summary>
        StringInput TILESTATUSFB;
        StringInput TSTATSTATUSFB;
        StringInput BOOSTICONFB;
        StringInput MODEBTNLABEL;
        StringInput FANBTNLABEL;
        StringInput SCHEDULEBTNLABEL;
        StringInput FLOORTOGLABEL;
        StringInput HUMIDITYTOGLABEL;
        StringInput HUMIDITYRSLWLABEL;
        /// <summary>
        /// Analog feedback inputs. Their current UshortValue is forwarded to G_EP without scaling;
        /// the three setpoint inputs are additionally tagged with a mode code.
        /// </summary>
        AnalogInput DEMANDSTATEFB;
        AnalogInput ROOMTEMPX10FB;
        AnalogInput SETPOINTHEATX10FB;
        AnalogInput SETPOINTCOOLX10FB;
        AnalogInput SETPOINTAUTOX10FB;
        AnalogInput HUMIDITYPCT;
        /// <summary>
        /// Mode select outputs. ONSTATMODEREQUESTED drives them so that at most one is high when it
        /// returns.
        /// </summary>
        DigitalOutput MODESELECTOFF;
        DigitalOutput MODESELECTHEAT;
        DigitalOutput MODESELECTCOOL;
        DigitalOutput MODESELECTAUTO;
        DigitalOutput MODESELECTDUAL;
        /// <summary>
        /// Fan select outputs. They are driven by ONSTATFANREQUESTED with the same rule of at most
        /// one high.
        /// </summary>
        DigitalOutput FANSELECTOFF;
        DigitalOutput FANSELECT1;
        DigitalOutput FANSELECT2;
        DigitalOutput FANSELECT3;
        DigitalOutput FANSELECT4;
        /// <summary>
        /// Schedule select outputs. They are driven by ONSTATSCHEDULEREQUESTED with the same rule
        /// of at most one high.
        /// </summary>
        DigitalOutput SCHEDULESELECTOFF;
        DigitalOutput SCHEDULESELECT1;
        DigitalOutput SCHEDULESELECT2;
        DigitalOutput SCHEDULESELECT3;
        DigitalOutput SCHEDULESELECT4;
        /// <summary>
        /// Floor and humidity outputs. Each ON/OFF pair is written together from one state value,
        /// so the two outputs of a pair are set as complements.
        /// </summary>
        DigitalOutput FLOORSELECTON;
        DigitalOutput FLOORSELECTOFF;
        DigitalOutput HUMIDITYSELECTON;
        DigitalOutput HUMIDITYSELECTOFF;
        /// <summary>
        /// Boost output. It is only ever pulsed, never held high.
        /// </summary>
        DigitalOutput BOOSTREQUEST;
        AnalogOutput SETPOINTHEATX10SET;
        AnalogOutput SETPOINTCOOLX10SET;
        AnalogOutput SETPOINTAUTOX10SET;
        AnalogOutput HUMIDITYSETPCT;
        /// <summary>
        /// Numeric configuration parameters. They are read once, in FunctionMain, when G_EP is
        /// configured; changing them has no effect on an endpoint that is already set up.
        /// </summary>
        UShortParameter UNIQUEID;
        StringParameter FRIENDLYNAME;
        StringParameter ICONNAME;
        StringParameter TITLE;
        StringParameter CLIMATEHEADER;
        StringParameter FLOORHEADER;
        StringParameter HUMIDITYHEADER;
        StringParameter BOOSTHEADER;
        UShortParameter UNITSELECT;
        UShortParameter RANGEMIN;
        UShortParameter RANGEMAX;
        UShortParameter STEPSIZEX10;
        UShortParameter TILELOCATION;
        /// <summary>
        /// Mode name parameters. A mode is registered with G_EP only when its text is non-empty, so
        /// leaving one blank removes that mode from the endpoint.
        /// </summary>
        StringParameter MODEOFF;
        StringParameter MODEHEAT;
        StringParameter MODECOOL;
        StringParameter MODEAUTO;
        StringParameter MODEDUAL;
        /// <summary>
        /// Label arrays of five entries each. They are filled at indices 1 to 5 by
        /// LogosSplusInitialize and read at the same indices by the loop in FunctionMain.
        /// </summary>
        InOutArray<StringParameter> FANLABEL;
        InOutArray<StringParameter> SCHEDULELABEL;
        /// <summary>
        /// Created in LogosSimplSharpInitialize. FunctionMain and every push and change handler
        /// dereference it, so they depend on that method having run first.
        /// </summary>
        TstatEndpoint G_EP;
        /// <summary>
        /// Structure holding no fields. It is created first in LogosSplusInitialize and handed to
        /// the base NVRAM property at the end of that method.
        /// </summary>
        SplusNVRAM _SplusNVRAM;
        /// <summary>
        /// Reports mode code 1 to G_EP when MODEOFFFB is pushed; releasing the input does nothing.
        /// Any exception goes to ObjectCatchHandler, ObjectFinallyHandler runs in every case, and
        /// the method returns this.
        /// </summary>
        object MODEOFFFB_OnPush_0(Object __EventInfo__)
        
            { 
            try
            {
                // The event info is cast to SignalEventArgs. An argument of another type would
                // throw InvalidCastException, and that exception is then caught and passed to
                // ObjectCatchHandler below.
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                // Obtains the execution context for this signal-driven call. SourceCodeLine is
                // recorded on this context before each statement that follows.
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 226;
                G_EP . UpdateMode ( (ushort)( 1 ) ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Reports mode code 2 when MODEHEATFB is pushed.
    /// </summary>
    object MODEHEATFB_OnPush_1(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 230;
                // Code 2 is the same value that ONSTATMODEREQUESTED maps back to MODESELECTHEAT.
                // Feedback and requests therefore share one code set, and the two must change
                // together.
                G_EP . UpdateMode ( (ushort)( 2 ) ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Reports mode code 4 when MODECOOLFB is pushed. Code 4 also tags the cool setpoint in
    /// SETPOINTCOOLX10FB_OnChange_31.
    /// </summary>
    object MODECOOLFB_OnPush_2(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 234;
                G_EP . UpdateMode ( (ushort)( 4 ) ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Reports mode code 8 when MODEAUTOFB is pushed. Code 8 also tags the auto setpoint feedback.
    /// </summary>
    object MODEAUTOFB_OnPush_3(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 238;
                G_EP . UpdateMode ( (ushort)( 8 ) ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Reports mode code 16, the highest of the five, when MODEDUALFB is pushed. No setpoint
    /// feedback uses this code.
    /// </summary>
    object MODEDUALFB_OnPush_4(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 242;
                G_EP . UpdateMode ( (ushort)( 16 ) ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Called by G_EP through the StatModeRequested delegate assigned in FunctionMain. It clears
    /// all five mode outputs, then raises the one matching MODE. For example, with MODE = 4 all
    /// five go to 0 and then MODESELECTCOOL goes to 1. There is no catch block, so an exception
    /// propagates back into G_EP after ObjectFinallyHandler runs.
    /// </summary>
    public void ONSTATMODEREQUESTED ( ushort MODE )
        { 
        try
        {
            // Uses the context variant meant for calls that arrive from the endpoint rather than
            // from a signal event, which is why no event info is involved here.
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 247;
            // Clearing every output before the match means the previous selection is always
            // dropped. Even when MODE matches nothing, two mode outputs never stay high together.
            MODESELECTOFF  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 248;
            MODESELECTHEAT  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 249;
            MODESELECTCOOL  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 250;
            MODESELECTAUTO  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 251;
            MODESELECTDUAL  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 253;
            
            int __SPLS_TMPVAR__SWTCH_1___;
            // MODE is copied into an int, and the chain below compares that copy against each code
            // in turn.
            __SPLS_TMPVAR__SWTCH_1___  = ( MODE ) ;
            
                { 
                // The codes mirror the push handlers: 1 is off, 2 heat, 4 cool, 8 auto and 16
                // dual.
                if ( __SPLS_TMPVAR__SWTCH_1___ == ( 1 ) ) 
                    { 
                    __context__.SourceCodeLine = 257;
                    MODESELECTOFF  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 258;
                    }
                
                else if ( __SPLS_TMPVAR__SWTCH_1___ == ( 2 ) ) 
                    { 
                    __context__.SourceCodeLine = 262;
                    MODESELECTHEAT  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 263;
                    }
                
                else if ( __SPLS_TMPVAR__SWTCH_1___ == ( 4 ) ) 
                    { 
                    __context__.SourceCodeLine = 267;
                    MODESELECTCOOL  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 268;
                    }
                
                else if ( __SPLS_TMPVAR__SWTCH_1___ == ( 8 ) ) 
                    { 
                    __context__.SourceCodeLine = 272;
                    MODESELECTAUTO  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 273;
                    }
                
                else if ( __SPLS_TMPVAR__SWTCH_1___ == ( 16 ) ) 
                    { 
                    __context__.SourceCodeLine = 277;
                    MODESELECTDUAL  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 278;
                    }
                
                else if ( __SPLS_TMPVAR__SWTCH_1___ == ( 3 ) ) 
                    { 
                    }
                
                } 
                
            
            
        }
        finally { ObjectFinallyHandler( ); }
        }
        
    /// <summary>
    /// Reports fan code 1 when FANOFFFB is pushed.
    /// </summary>
    object FANOFFFB_OnPush_5(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 285;
                G_EP . UpdateFan ( (ushort)( 1 ) ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Reports fan code 2 for FAN1FB, since the off input takes code 1. FunctionMain registers
    /// FANLABEL[2] with the same mask, 2.
    /// </summary>
    object FAN1FB_OnPush_6(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 289;
                G_EP . UpdateFan ( (ushort)( 2 ) ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Reports fan code 4 for FAN2FB. This matches FANLABEL[3] in FunctionMain's loop, where I = 3
    /// gives MASK = 4.
    /// </summary>
    object FAN2FB_OnPush_7(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 293;
                G_EP . UpdateFan ( (ushort)( 4 ) ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Reports fan code 8 for FAN3FB, matching FANLABEL[4].
    /// </summary>
    object FAN3FB_OnPush_8(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 297;
                G_EP . UpdateFan ( (ushort)( 8 ) ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Reports fan code 16 for FAN4FB, matching FANLABEL[5], the last loop pass.
    /// </summary>
    object FAN4FB_OnPush_9(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 301;
                G_EP . UpdateFan ( (ushort)( 16 ) ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Called by G_EP through StatFanRequested and mirrors ONSTATMODEREQUESTED for the fan outputs.
    /// For example, FAN = 16 clears all five outputs and then raises FANSELECT4. An exception is
    /// not caught here and returns to G_EP.
    /// </summary>
    public void ONSTATFANREQUESTED ( ushort FAN )
        { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 306;
            // Every fan output is cleared first, so at most one ends up high whatever FAN holds.
            FANSELECTOFF  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 307;
            FANSELECT1  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 308;
            FANSELECT2  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 309;
            FANSELECT3  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 310;
            FANSELECT4  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 312;
            
            int __SPLS_TMPVAR__SWTCH_2___;
            __SPLS_TMPVAR__SWTCH_2___  = ( FAN ) ;
            
                { 
                // Same code set as the fan push handlers: 1 is off, and 2, 4, 8 and 16 select fan
                // 1 to fan 4.
                if ( __SPLS_TMPVAR__SWTCH_2___ == ( 1 ) ) 
                    { 
                    __context__.SourceCodeLine = 316;
                    FANSELECTOFF  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 317;
                    }
                
                else if ( __SPLS_TMPVAR__SWTCH_2___ == ( 2 ) ) 
                    { 
                    __context__.SourceCodeLine = 321;
                    FANSELECT1  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 322;
                    }
                
                else if ( __SPLS_TMPVAR__SWTCH_2___ == ( 4 ) ) 
                    { 
                    __context__.SourceCodeLine = 326;
                    FANSELECT2  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 327;
                    }
                
                else if ( __SPLS_TMPVAR__SWTCH_2___ == ( 8 ) ) 
                    { 
                    __context__.SourceCodeLine = 331;
                    FANSELECT3  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 332;
                    }
                
                else if ( __SPLS_TMPVAR__SWTCH_2___ == ( 16 ) ) 
                    { 
                    __context__.SourceCodeLine = 336;
                    FANSELECT4  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 337;
                    }
                
                else if ( __SPLS_TMPVAR__SWTCH_2___ == ( 3 ) ) 
                    { 
                    }
                
                } 
                
            
            
        }
        finally { ObjectFinallyHandler( ); }
        }
        
    /// <summary>
    /// Reports schedule code 1 when SCHEDULEOFFFB is pushed.
    /// </summary>
    object SCHEDULEOFFFB_OnPush_10(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 344;
                G_EP . UpdateSchedule ( (ushort)( 1 ) ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Reports schedule code 2 for SCHEDULE1FB. This lines up with SCHEDULELABEL[2], which is
    /// registered with mask 2.
    /// </summary>
    object SCHEDULE1FB_OnPush_11(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 348;
                G_EP . UpdateSchedule ( (ushort)( 2 ) ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Reports schedule code 4 for SCHEDULE2FB.
    /// </summary>
    object SCHEDULE2FB_OnPush_12(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 352;
                G_EP . UpdateSchedule ( (ushort)( 4 ) ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Reports schedule code 8 for SCHEDULE3FB.
    /// </summary>
    object SCHEDULE3FB_OnPush_13(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 356;
                G_EP . UpdateSchedule ( (ushort)( 8 ) ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Reports schedule code 16 for SCHEDULE4FB.
    /// </summary>
    object SCHEDULE4FB_OnPush_14(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 360;
                G_EP . UpdateSchedule ( (ushort)( 16 ) ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Reports floor state 1 when FLOORONFB is pushed.
    /// </summary>
    object FLOORONFB_OnPush_15(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 365;
                G_EP . UpdateFloorState ( (ushort)( 1 ) ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Reports floor state 0 when FLOOROFFFB is pushed. The two floor inputs share one G_EP method
    /// and differ only in the value they send.
    /// </summary>
    object FLOOROFFFB_OnPush_16(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 369;
                G_EP . UpdateFloorState ( (ushort)( 0 ) ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Reports humidity state 1 when HUMIDITYONFB is pushed.
    /// </summary>
    object HUMIDITYONFB_OnPush_17(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 373;
                G_EP . UpdateHumState ( (ushort)( 1 ) ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Reports humidity state 0 when HUMIDITYOFFFB is pushed.
    /// </summary>
    object HUMIDITYOFFFB_OnPush_18(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 377;
                G_EP . UpdateHumState ( (ushort)( 0 ) ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Called by G_EP through StatScheduleRequested. It clears the five schedule outputs, then
    /// raises the one matching SCHED. For example, SCHED = 2 leaves only SCHEDULESELECT1 high.
    /// </summary>
    public void ONSTATSCHEDULEREQUESTED ( ushort SCHED )
        { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 382;
            // Every output is cleared first, so an unmatched SCHED leaves no schedule output high.
            SCHEDULESELECTOFF  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 383;
            SCHEDULESELECT1  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 384;
            SCHEDULESELECT2  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 385;
            SCHEDULESELECT3  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 386;
            SCHEDULESELECT4  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 388;
            
            int __SPLS_TMPVAR__SWTCH_3___;
            __SPLS_TMPVAR__SWTCH_3___  = ( SCHED ) ;
            
                { 
                // Same code set as the schedule push handlers: 1 is off, and 2, 4, 8 and 16 select
                // schedule 1 to schedule 4.
                if ( __SPLS_TMPVAR__SWTCH_3___ == ( 1 ) ) 
                    { 
                    __context__.SourceCodeLine = 392;
                    SCHEDULESELECTOFF  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 393;
                    }
                
                else if ( __SPLS_TMPVAR__SWTCH_3___ == ( 2 ) ) 
                    { 
                    __context__.SourceCodeLine = 397;
                    SCHEDULESELECT1  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 398;
                    }
                
                else if ( __SPLS_TMPVAR__SWTCH_3___ == ( 4 ) ) 
                    { 
                    __context__.SourceCodeLine = 402;
                    SCHEDULESELECT2  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 403;
                    }
                
                else if ( __SPLS_TMPVAR__SWTCH_3___ == ( 8 ) ) 
                    { 
                    __context__.SourceCodeLine = 407;
                    SCHEDULESELECT3  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 408;
                    }
                
                else if ( __SPLS_TMPVAR__SWTCH_3___ == ( 16 ) ) 
                    { 
                    __context__.SourceCodeLine = 412;
                    SCHEDULESELECT4  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 413;
                    }
                
                else if ( __SPLS_TMPVAR__SWTCH_3___ == ( 3 ) ) 
                    { 
                    }
                
                } 
                
            
            
        }
        finally { ObjectFinallyHandler( ); }
        }
        
    /// <summary>
    /// Called by G_EP through BoostTriggered. Each call produces a pulse on BOOSTREQUEST rather
    /// than a level, so downstream logic sees a momentary request on every trigger.
    /// </summary>
    public void ONBOOSTTRIGGERED ( ushort INDEX )
        { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 420;
            Functions.Pulse ( 1, BOOSTREQUEST ) ; 
            
            
        }
        finally { ObjectFinallyHandler( ); }
        }
        
    /// <summary>
    /// Called by G_EP through HeatSetPointValueRequested. It copies TEMPX10 to the output
    /// unchanged, so 215 stays 215. No range check is made here; the range is only handed to G_EP
    /// through SetUnitsRange in FunctionMain.
    /// </summary>
    public void ONHEATSETPOINTVALUEREQUESTED ( ushort TEMPX10 )
        { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 425;
            SETPOINTHEATX10SET  .Value = (ushort) ( TEMPX10 ) ; 
            
            
        }
        finally { ObjectFinallyHandler( ); }
        }
        
    /// <summary>
    /// Called through CoolSetPointValueRequested and copies the value to SETPOINTCOOLX10SET
    /// unchanged, like the heat setpoint callback.
    /// </summary>
    public void ONCOOLSETPOINTVALUEREQUESTED ( ushort TEMPX10 )
        { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 429;
            SETPOINTCOOLX10SET  .Value = (ushort) ( TEMPX10 ) ; 
            
            
        }
        finally { ObjectFinallyHandler( ); }
        }
        
    /// <summary>
    /// Called through AutoSetPointValueRequested and copies the value to SETPOINTAUTOX10SET
    /// unchanged.
    /// </summary>
    public void ONAUTOSETPOINTVALUEREQUESTED ( ushort TEMPX10 )
        { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 433;
            SETPOINTAUTOX10SET  .Value = (ushort) ( TEMPX10 ) ; 
            
            
        }
        finally { ObjectFinallyHandler( ); }
        }
        
    /// <summary>
    /// Called through FloorToggleStateChanged and writes a complementary output pair. STATE = 1
    /// gives ON 1 and OFF 0; STATE = 0 gives ON 0 and OFF 1. The pair is complementary only for
    /// these two values.
    /// </summary>
    public void ONFLOORTOGGLESTATECHANGED ( ushort STATE )
        { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 438;
            FLOORSELECTON  .Value = (ushort) ( STATE ) ; 
            __context__.SourceCodeLine = 439;
            // 1 - STATE is worked out in int arithmetic and then cast to ushort before it is
            // assigned to the output.
            FLOORSELECTOFF  .Value = (ushort) ( (1 - STATE) ) ; 
            
            
        }
        finally { ObjectFinallyHandler( ); }
        }
        
    /// <summary>
    /// Called through HumToggleStateChanged and follows the same complement rule as the floor
    /// toggle, for STATE 0 or 1.
    /// </summary>
    public void ONHUMTOGGLESTATECHANGED ( ushort STATE )
        { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 443;
            HUMIDITYSELECTON  .Value = (ushort) ( STATE ) ; 
            __context__.SourceCodeLine = 444;
            HUMIDITYSELECTOFF  .Value = (ushort) ( (1 - STATE) ) ; 
            
            
        }
        finally { ObjectFinallyHandler( ); }
        }
        
    /// <summary>
    /// Runs on every change of DEMANDSTATEFB. It forwards the value read at the moment the handler
    /// runs, not a value captured when the event was raised.
    /// </summary>
    object DEMANDSTATEFB_OnChange_19(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 449;
                G_EP . UpdateDemandState ( (ushort)( DEMANDSTATEFB  .UshortValue ) ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Forwards the boost icon text on every change. ToSimplSharpString turns the signal's contents
    /// into a .NET string before the call.
    /// </summary>
    object BOOSTICONFB_OnChange_20(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 454;
                G_EP . UpdateBoostIcon ( BOOSTICONFB .ToSimplSharpString() ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Forwards tile status text to G_EP on every change.
    /// </summary>
    object TILESTATUSFB_OnChange_21(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 459;
                G_EP . UpdateTileStatus ( TILESTATUSFB .ToSimplSharpString() ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Forwards thermostat status text to G_EP on every change.
    /// </summary>
    object TSTATSTATUSFB_OnChange_22(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 464;
                G_EP . UpdateTstatStatus ( TSTATSTATUSFB .ToSimplSharpString() ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Forwards the mode button label text to G_EP.
    /// </summary>
    object MODEBTNLABEL_OnChange_23(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 469;
                G_EP . UpdateModeLabel ( MODEBTNLABEL .ToSimplSharpString() ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Forwards the fan button label text to G_EP.
    /// </summary>
    object FANBTNLABEL_OnChange_24(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 474;
                G_EP . UpdateFanLabel ( FANBTNLABEL .ToSimplSharpString() ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Forwards the schedule button label text to G_EP.
    /// </summary>
    object SCHEDULEBTNLABEL_OnChange_25(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 479;
                G_EP . UpdateScheduleLabel ( SCHEDULEBTNLABEL .ToSimplSharpString() ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// The floor label is routed to G_EP's toggle-one method. This matches the floor pair being the
    /// first toggle and FLOORHEADER coming before HUMIDITYHEADER in SetLabels.
    /// </summary>
    object FLOORTOGLABEL_OnChange_26(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 484;
                G_EP . UpdateToggleOneLabel ( FLOORTOGLABEL .ToSimplSharpString() ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// The humidity label is routed to the toggle-two method, the second of the two toggles.
    /// </summary>
    object HUMIDITYTOGLABEL_OnChange_27(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 489;
                G_EP . UpdateToggleTwoLabel ( HUMIDITYTOGLABEL .ToSimplSharpString() ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Forwards the HUMIDITYRSLWLABEL text to G_EP's UpdateRsLwLabel on every change.
    /// </summary>
    object HUMIDITYRSLWLABEL_OnChange_28(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 494;
                G_EP . UpdateRsLwLabel ( HUMIDITYRSLWLABEL .ToSimplSharpString() ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Forwards room temperature feedback as a raw ushort, with no scaling.
    /// </summary>
    object ROOMTEMPX10FB_OnChange_29(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 499;
                G_EP . UpdateRoomTemp ( (ushort)( ROOMTEMPX10FB  .UshortValue ) ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Heat setpoint feedback is tagged with code 2, the heat mode code, so G_EP can tell the three
    /// setpoints apart even though they arrive through a single method.
    /// </summary>
    object SETPOINTHEATX10FB_OnChange_30(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 504;
                G_EP . UpdateSetPoint ( (ushort)( 2 ) , (ushort)( SETPOINTHEATX10FB  .UshortValue ) ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Cool setpoint feedback is tagged with code 4.
    /// </summary>
    object SETPOINTCOOLX10FB_OnChange_31(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 509;
                G_EP . UpdateSetPoint ( (ushort)( 4 ) , (ushort)( SETPOINTCOOLX10FB  .UshortValue ) ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Auto setpoint feedback is tagged with code 8. Dual, code 16, has no setpoint input of its
    /// own.
    /// </summary>
    object SETPOINTAUTOX10FB_OnChange_32(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 514;
                G_EP . UpdateSetPoint ( (ushort)( 8 ) , (ushort)( SETPOINTAUTOX10FB  .UshortValue ) ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Forwards the humidity percentage to G_EP unchanged.
    /// </summary>
    object HUMIDITYPCT_OnChange_33(Object __EventInfo__)
        
            { 
            try
            {
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 519;
                G_EP . UpdateHumValue ( (ushort)( HUMIDITYPCT  .UshortValue ) ) ; 
                
                
            }
            
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __EventInfo__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Called through HumValueChanged and copies VALUE to HUMIDITYSETPCT unchanged. This closes the
    /// humidity loop: HUMIDITYPCT feeds the value into G_EP, and this callback carries G_EP's
    /// requested value back out.
    /// </summary>
    public void ONHUMVALUECHANGED ( ushort VALUE )
        { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 524;
            HUMIDITYSETPCT  .Value = (ushort) ( VALUE ) ; 
            
            
        }
        finally { ObjectFinallyHandler( ); }
        }
        /// <summary>
        /// Runs once at start-up and depends on G_EP already existing. It assigns all ten
        /// callbacks, initialises the endpoint, applies labels, units, range, tile location and
        /// step size, and then registers the non-empty mode, fan and schedule names. It returns
        /// __obj__ unchanged, and any exception goes to ObjectCatchHandler.
        /// </summary>
        public override object FunctionMain (  object __obj__ )
            { 
            try
            {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            ushort I = 0;
            ushort MASK = 0;
            
            
            __context__.SourceCodeLine = 536;
            // All delegates are assigned before Initialise and the Register calls. This puts them
            // in place by the time the endpoint is set up and registrations are made.
            G_EP . StatModeRequested = new TstatEndpoint.UpdateDelegate(ONSTATMODEREQUESTED) ; 
            __context__.SourceCodeLine = 537;
            G_EP . StatFanRequested = new TstatEndpoint.UpdateDelegate(ONSTATFANREQUESTED) ; 
            __context__.SourceCodeLine = 538;
            G_EP . StatScheduleRequested = new TstatEndpoint.UpdateDelegate(ONSTATSCHEDULEREQUESTED) ; 
            __context__.SourceCodeLine = 539;
            G_EP . HeatSetPointValueRequested = new TstatEndpoint.UpdateDelegate(ONHEATSETPOINTVALUEREQUESTED) ; 
            __context__.SourceCodeLine = 540;
            G_EP . CoolSetPointValueRequested = new TstatEndpoint.UpdateDelegate(ONCOOLSETPOINTVALUEREQUESTED) ; 
            __context__.SourceCodeLine = 541;
            G_EP . AutoSetPointValueRequested = new TstatEndpoint.UpdateDelegate(ONAUTOSETPOINTVALUEREQUESTED) ; 
            __context__.SourceCodeLine = 542;
            G_EP . BoostTriggered = new TstatEndpoint.UpdateDelegate(ONBOOSTTRIGGERED) ; 
            __context__.SourceCodeLine = 544;
            G_EP . FloorToggleStateChanged = new TstatEndpoint.UpdateDelegate(ONFLOORTOGGLESTATECHANGED) ; 
            __context__.SourceCodeLine = 545;
            G_EP . HumToggleStateChanged = new TstatEndpoint.UpdateDelegate(ONHUMTOGGLESTATECHANGED) ; 
            __context__.SourceCodeLine = 546;
            G_EP . HumValueChanged = new TstatEndpoint.UpdateDelegate(ONHUMVALUECHANGED) ; 
            __context__.SourceCodeLine = 548;
            // Passes the UNIQUEID value, the fixed text "4.06", the FRIENDLYNAME text and 0, in
            // that order.
            G_EP . Initialise ( (ushort)( UNIQUEID  .Value ) , "4.06" , FRIENDLYNAME .ToSimplSharpString() , (ushort)( 0 ) ) ; 
            __context__.SourceCodeLine = 549;
            // The six label strings are passed positionally: icon, title, then the climate, floor,
            // humidity and boost headers. Reordering the arguments would swap headers on the
            // endpoint.
            G_EP . SetLabels ( ICONNAME .ToSimplSharpString() , TITLE .ToSimplSharpString() , CLIMATEHEADER .ToSimplSharpString() , FLOORHEADER .ToSimplSharpString() , HUMIDITYHEADER .ToSimplSharpString() , BOOSTHEADER .ToSimplSharpString() ) ; 
            __context__.SourceCodeLine = 550;
            // Unit selection and the range bounds are passed as given. Nothing here checks that
            // RANGEMIN is below RANGEMAX.
            G_EP . SetUnitsRange ( (ushort)( UNITSELECT  .Value ) , (ushort)( RANGEMIN  .Value ) , (ushort)( RANGEMAX  .Value ) ) ; 
            __context__.SourceCodeLine = 551;
            G_EP . SetTileLocation ( (ushort)( TILELOCATION  .Value ) ) ; 
            __context__.SourceCodeLine = 552;
            // STEPSIZEX10 is handed over as a raw ushort, like the other numeric parameters.
            G_EP . SetStepSize ( (ushort)( STEPSIZEX10  .Value ) ) ; 
            __context__.SourceCodeLine = 554;
            // An empty MODEOFF skips the call entirely, so G_EP only ever learns the modes that
            // have names. The same test guards each of the five modes below.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( MODEOFF != "" ) )  ) ) 
                { 
                __context__.SourceCodeLine = 556;
                G_EP . RegisterMode ( (ushort)( 1 ) , MODEOFF .ToSimplSharpString() ) ; 
                } 
            
            __context__.SourceCodeLine = 558;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( MODEHEAT != "" ) )  ) ) 
                { 
                __context__.SourceCodeLine = 560;
                G_EP . RegisterMode ( (ushort)( 2 ) , MODEHEAT .ToSimplSharpString() ) ; 
                } 
            
            __context__.SourceCodeLine = 562;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( MODECOOL != "" ) )  ) ) 
                { 
                __context__.SourceCodeLine = 564;
                G_EP . RegisterMode ( (ushort)( 4 ) , MODECOOL .ToSimplSharpString() ) ; 
                } 
            
            __context__.SourceCodeLine = 566;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( MODEAUTO != "" ) )  ) ) 
                { 
                __context__.SourceCodeLine = 568;
                G_EP . RegisterMode ( (ushort)( 8 ) , MODEAUTO .ToSimplSharpString() ) ; 
                } 
            
            __context__.SourceCodeLine = 570;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( MODEDUAL != "" ) )  ) ) 
                { 
                __context__.SourceCodeLine = 572;
                G_EP . RegisterMode ( (ushort)( 16 ) , MODEDUAL .ToSimplSharpString() ) ; 
                } 
            
            __context__.SourceCodeLine = 575;
            // MASK starts at 1 and doubles on every pass: I = 1, 2, 3, 4, 5 gives MASK = 1, 2, 4,
            // 8, 16. These are exactly the codes the fan and schedule push handlers send.
            MASK = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 576;
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__1 = (ushort)5; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 578;
                // The index is 1-based, matching the i + 1 used when the array was filled. A blank
                // entry is skipped, but MASK still doubles, so later entries keep their codes: a
                // blank FANLABEL[2] still leaves FANLABEL[3] at code 4.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( FANLABEL[ I ] != "" ) )  ) ) 
                    { 
                    __context__.SourceCodeLine = 580;
                    G_EP . RegisterFan ( (ushort)( MASK ) , FANLABEL[ I ] .ToSimplSharpString() ) ; 
                    } 
                
                __context__.SourceCodeLine = 583;
                // Schedules are registered in the same pass and with the same mask as fans,
                // independently of whether the fan entry was blank.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SCHEDULELABEL[ I ] != "" ) )  ) ) 
                    { 
                    __context__.SourceCodeLine = 585;
                    G_EP . RegisterSchedule ( (ushort)( MASK ) , SCHEDULELABEL[ I ] .ToSimplSharpString() ) ; 
                    } 
                
                __context__.SourceCodeLine = 587;
                // Shifting left once doubles the mask for the next index.
                MASK = (ushort) ( (MASK << 1) ) ; 
                __context__.SourceCodeLine = 576;
                } 
            
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( ); }
            return __obj__;
            }
            
        
    /// <summary>
    /// Creates every signal and parameter object, adds each to its base-class list under its
    /// constant key, attaches the push and change handlers, and finally hands the NVRAM structure
    /// to the base. Handlers are attached only after all inputs exist.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        // Created before anything else, and assigned to NVRAM only after
        // PopulateCustomAttributeList has run at the end of this method.
        _SplusNVRAM = new SplusNVRAM( this );
        
        // Each input is constructed with its position and then added under that same key. The
        // constant is therefore the single source of both values.
        MODEOFFFB = new DigitalInput( MODEOFFFB__DigitalInput__, this );
        m_DigitalInputList.Add( MODEOFFFB__DigitalInput__, MODEOFFFB );
        
        MODEHEATFB = new DigitalInput( MODEHEATFB__DigitalInput__, this );
        m_DigitalInputList.Add( MODEHEATFB__DigitalInput__, MODEHEATFB );
        
        MODECOOLFB = new DigitalInput( MODECOOLFB__DigitalInput__, this );
        m_DigitalInputList.Add( MODECOOLFB__DigitalInput__, MODECOOLFB );
        
        MODEAUTOFB = new DigitalInput( MODEAUTOFB__DigitalInput__, this );
        m_DigitalInputList.Add( MODEAUTOFB__DigitalInput__, MODEAUTOFB );
        
        MODEDUALFB = new DigitalInput( MODEDUALFB__DigitalInput__, this );
        m_DigitalInputList.Add( MODEDUALFB__DigitalInput__, MODEDUALFB );
        
        FANOFFFB = new DigitalInput( FANOFFFB__DigitalInput__, this );
        m_DigitalInputList.Add( FANOFFFB__DigitalInput__, FANOFFFB );
        
        FAN1FB = new DigitalInput( FAN1FB__DigitalInput__, this );
        m_DigitalInputList.Add( FAN1FB__DigitalInput__, FAN1FB );
        
        FAN2FB = new DigitalInput( FAN2FB__DigitalInput__, this );
        m_DigitalInputList.Add( FAN2FB__DigitalInput__, FAN2FB );
        
        FAN3FB = new DigitalInput( FAN3FB__DigitalInput__, this );
        m_DigitalInputList.Add( FAN3FB__DigitalInput__, FAN3FB );
        
        FAN4FB = new DigitalInput( FAN4FB__DigitalInput__, this );
        m_DigitalInputList.Add( FAN4FB__DigitalInput__, FAN4FB );
        
        SCHEDULEOFFFB = new DigitalInput( SCHEDULEOFFFB__DigitalInput__, this );
        m_DigitalInputList.Add( SCHEDULEOFFFB__DigitalInput__, SCHEDULEOFFFB );
        
        SCHEDULE1FB = new DigitalInput( SCHEDULE1FB__DigitalInput__, this );
        m_DigitalInputList.Add( SCHEDULE1FB__DigitalInput__, SCHEDULE1FB );
        
        SCHEDULE2FB = new DigitalInput( SCHEDULE2FB__DigitalInput__, this );
        m_DigitalInputList.Add( SCHEDULE2FB__DigitalInput__, SCHEDULE2FB );
        
        SCHEDULE3FB = new DigitalInput( SCHEDULE3FB__DigitalInput__, this );
        m_DigitalInputList.Add( SCHEDULE3FB__DigitalInput__, SCHEDULE3FB );
        
        SCHEDULE4FB = new DigitalInput( SCHEDULE4FB__DigitalInput__, this );
        m_DigitalInputList.Add( SCHEDULE4FB__DigitalInput__, SCHEDULE4FB );
        
        FLOORONFB = new DigitalInput( FLOORONFB__DigitalInput__, this );
        m_DigitalInputList.Add( FLOORONFB__DigitalInput__, FLOORONFB );
        
        FLOOROFFFB = new DigitalInput( FLOOROFFFB__DigitalInput__, this );
        m_DigitalInputList.Add( FLOOROFFFB__DigitalInput__, FLOOROFFFB );
        
        HUMIDITYONFB = new DigitalInput( HUMIDITYONFB__DigitalInput__, this );
        m_DigitalInputList.Add( HUMIDITYONFB__DigitalInput__, HUMIDITYONFB );
        
        HUMIDITYOFFFB = new DigitalInput( HUMIDITYOFFFB__DigitalInput__, this );
        m_DigitalInputList.Add( HUMIDITYOFFFB__DigitalInput__, HUMIDITYOFFFB );
        
        // Outputs follow the same pattern as inputs, using the DigitalOutput constants 0 to 19 and
        // m_DigitalOutputList.
        MODESELECTOFF = new DigitalOutput( MODESELECTOFF__DigitalOutput__, this );
        m_DigitalOutputList.Add( MODESELECTOFF__DigitalOutput__, MODESELECTOFF );
        
        MODESELECTHEAT = new DigitalOutput( MODESELECTHEAT__DigitalOutput__, this );
        m_DigitalOutputList.Add( MODESELECTHEAT__DigitalOutput__, MODESELECTHEAT );
        
        MODESELECTCOOL = new DigitalOutput( MODESELECTCOOL__DigitalOutput__, this );
        m_DigitalOutputList.Add( MODESELECTCOOL__DigitalOutput__, MODESELECTCOOL );
        
        MODESELECTAUTO = new DigitalOutput( MODESELECTAUTO__DigitalOutput__, this );
        m_DigitalOutputList.Add( MODESELECTAUTO__DigitalOutput__, MODESELECTAUTO );
        
        MODESELECTDUAL = new DigitalOutput( MODESELECTDUAL__DigitalOutput__, this );
        m_DigitalOutputList.Add( MODESELECTDUAL__DigitalOutput__, MODESELECTDUAL );
        
        FANSELECTOFF = new DigitalOutput( FANSELECTOFF__DigitalOutput__, this );
        m_DigitalOutputList.Add( FANSELECTOFF__DigitalOutput__, FANSELECTOFF );
        
        FANSELECT1 = new DigitalOutput( FANSELECT1__DigitalOutput__, this );
        m_DigitalOutputList.Add( FANSELECT1__DigitalOutput__, FANSELECT1 );
        
        FANSELECT2 = new DigitalOutput( FANSELECT2__DigitalOutput__, this );
        m_DigitalOutputList.Add( FANSELECT2__DigitalOutput__, FANSELECT2 );
        
        FANSELECT3 = new DigitalOutput( FANSELECT3__DigitalOutput__, this );
        m_DigitalOutputList.Add( FANSELECT3__DigitalOutput__, FANSELECT3 );
        
        FANSELECT4 = new DigitalOutput( FANSELECT4__DigitalOutput__, this );
        m_DigitalOutputList.Add( FANSELECT4__DigitalOutput__, FANSELECT4 );
        
        SCHEDULESELECTOFF = new DigitalOutput( SCHEDULESELECTOFF__DigitalOutput__, this );
        m_DigitalOutputList.Add( SCHEDULESELECTOFF__DigitalOutput__, SCHEDULESELECTOFF );
        
        SCHEDULESELECT1 = new DigitalOutput( SCHEDULESELECT1__DigitalOutput__, this );
        m_DigitalOutputList.Add( SCHEDULESELECT1__DigitalOutput__, SCHEDULESELECT1 );
        
        SCHEDULESELECT2 = new DigitalOutput( SCHEDULESELECT2__DigitalOutput__, this );
        m_DigitalOutputList.Add( SCHEDULESELECT2__DigitalOutput__, SCHEDULESELECT2 );
        
        SCHEDULESELECT3 = new DigitalOutput( SCHEDULESELECT3__DigitalOutput__, this );
        m_DigitalOutputList.Add( SCHEDULESELECT3__DigitalOutput__, SCHEDULESELECT3 );
        
        SCHEDULESELECT4 = new DigitalOutput( SCHEDULESELECT4__DigitalOutput__, this );
        m_DigitalOutputList.Add( SCHEDULESELECT4__DigitalOutput__, SCHEDULESELECT4 );
        
        FLOORSELECTON = new DigitalOutput( FLOORSELECTON__DigitalOutput__, this );
        m_DigitalOutputList.Add( FLOORSELECTON__DigitalOutput__, FLOORSELECTON );
        
        FLOORSELECTOFF = new DigitalOutput( FLOORSELECTOFF__DigitalOutput__, this );
        m_DigitalOutputList.Add( FLOORSELECTOFF__DigitalOutput__, FLOORSELECTOFF );
        
        HUMIDITYSELECTON = new DigitalOutput( HUMIDITYSELECTON__DigitalOutput__, this );
        m_DigitalOutputList.Add( HUMIDITYSELECTON__DigitalOutput__, HUMIDITYSELECTON );
        
        HUMIDITYSELECTOFF = new DigitalOutput( HUMIDITYSELECTOFF__DigitalOutput__, this );
        m_DigitalOutputList.Add( HUMIDITYSELECTOFF__DigitalOutput__, HUMIDITYSELECTOFF );
        
        BOOSTREQUEST = new DigitalOutput( BOOSTREQUEST__DigitalOutput__, this );
        m_DigitalOutputList.Add( BOOSTREQUEST__DigitalOutput__, BOOSTREQUEST );
        
        // Analog inputs use positions 9 to 14 from the shared serial and analog numbering, but go
        // into m_AnalogInputList.
        DEMANDSTATEFB = new AnalogInput( DEMANDSTATEFB__AnalogSerialInput__, this );
        m_AnalogInputList.Add( DEMANDSTATEFB__AnalogSerialInput__, DEMANDSTATEFB );
        
        ROOMTEMPX10FB = new AnalogInput( ROOMTEMPX10FB__AnalogSerialInput__, this );
        m_AnalogInputList.Add( ROOMTEMPX10FB__AnalogSerialInput__, ROOMTEMPX10FB );
        
        SETPOINTHEATX10FB = new AnalogInput( SETPOINTHEATX10FB__AnalogSerialInput__, this );
        m_AnalogInputList.Add( SETPOINTHEATX10FB__AnalogSerialInput__, SETPOINTHEATX10FB );
        
        SETPOINTCOOLX10FB = new AnalogInput( SETPOINTCOOLX10FB__AnalogSerialInput__, this );
        m_AnalogInputList.Add( SETPOINTCOOLX10FB__AnalogSerialInput__, SETPOINTCOOLX10FB );
        
        SETPOINTAUTOX10FB = new AnalogInput( SETPOINTAUTOX10FB__AnalogSerialInput__, this );
        m_AnalogInputList.Add( SETPOINTAUTOX10FB__AnalogSerialInput__, SETPOINTAUTOX10FB );
        
        HUMIDITYPCT = new AnalogInput( HUMIDITYPCT__AnalogSerialInput__, this );
        m_AnalogInputList.Add( HUMIDITYPCT__AnalogSerialInput__, HUMIDITYPCT );
        
        // Analog outputs 0 to 3 are added to m_AnalogOutputList.
        SETPOINTHEATX10SET = new AnalogOutput( SETPOINTHEATX10SET__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( SETPOINTHEATX10SET__AnalogSerialOutput__, SETPOINTHEATX10SET );
        
        SETPOINTCOOLX10SET = new AnalogOutput( SETPOINTCOOLX10SET__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( SETPOINTCOOLX10SET__AnalogSerialOutput__, SETPOINTCOOLX10SET );
        
        SETPOINTAUTOX10SET = new AnalogOutput( SETPOINTAUTOX10SET__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( SETPOINTAUTOX10SET__AnalogSerialOutput__, SETPOINTAUTOX10SET );
        
        HUMIDITYSETPCT = new AnalogOutput( HUMIDITYSETPCT__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( HUMIDITYSETPCT__AnalogSerialOutput__, HUMIDITYSETPCT );
        
        // Each string input is created with a length of 32, under positions 0 to 8.
        TILESTATUSFB = new StringInput( TILESTATUSFB__AnalogSerialInput__, 32, this );
        m_StringInputList.Add( TILESTATUSFB__AnalogSerialInput__, TILESTATUSFB );
        
        TSTATSTATUSFB = new StringInput( TSTATSTATUSFB__AnalogSerialInput__, 32, this );
        m_StringInputList.Add( TSTATSTATUSFB__AnalogSerialInput__, TSTATSTATUSFB );
        
        BOOSTICONFB = new StringInput( BOOSTICONFB__AnalogSerialInput__, 32, this );
        m_StringInputList.Add( BOOSTICONFB__AnalogSerialInput__, BOOSTICONFB );
        
        MODEBTNLABEL = new StringInput( MODEBTNLABEL__AnalogSerialInput__, 32, this );
        m_StringInputList.Add( MODEBTNLABEL__AnalogSerialInput__, MODEBTNLABEL );
        
        FANBTNLABEL = new StringInput( FANBTNLABEL__AnalogSerialInput__, 32, this );
        m_StringInputList.Add( FANBTNLABEL__AnalogSerialInput__, FANBTNLABEL );
        
        SCHEDULEBTNLABEL = new StringInput( SCHEDULEBTNLABEL__AnalogSerialInput__, 32, this );
        m_StringInputList.Add( SCHEDULEBTNLABEL__AnalogSerialInput__, SCHEDULEBTNLABEL );
        
        FLOORTOGLABEL = new StringInput( FLOORTOGLABEL__AnalogSerialInput__, 32, this );
        m_StringInputList.Add( FLOORTOGLABEL__AnalogSerialInput__, FLOORTOGLABEL );
        
        HUMIDITYTOGLABEL = new StringInput( HUMIDITYTOGLABEL__AnalogSerialInput__, 32, this );
        m_StringInputList.Add( HUMIDITYTOGLABEL__AnalogSerialInput__, HUMIDITYTOGLABEL );
        
        HUMIDITYRSLWLABEL = new StringInput( HUMIDITYRSLWLABEL__AnalogSerialInput__, 32, this );
        m_StringInputList.Add( HUMIDITYRSLWLABEL__AnalogSerialInput__, HUMIDITYRSLWLABEL );
        
        // Numeric parameters are created first, then the string parameters, each under its own
        // key.
        UNIQUEID = new UShortParameter( UNIQUEID__Parameter__, this );
        m_ParameterList.Add( UNIQUEID__Parameter__, UNIQUEID );
        
        UNITSELECT = new UShortParameter( UNITSELECT__Parameter__, this );
        m_ParameterList.Add( UNITSELECT__Parameter__, UNITSELECT );
        
        RANGEMIN = new UShortParameter( RANGEMIN__Parameter__, this );
        m_ParameterList.Add( RANGEMIN__Parameter__, RANGEMIN );
        
        RANGEMAX = new UShortParameter( RANGEMAX__Parameter__, this );
        m_ParameterList.Add( RANGEMAX__Parameter__, RANGEMAX );
        
        STEPSIZEX10 = new UShortParameter( STEPSIZEX10__Parameter__, this );
        m_ParameterList.Add( STEPSIZEX10__Parameter__, STEPSIZEX10 );
        
        TILELOCATION = new UShortParameter( TILELOCATION__Parameter__, this );
        m_ParameterList.Add( TILELOCATION__Parameter__, TILELOCATION );
        
        FRIENDLYNAME = new StringParameter( FRIENDLYNAME__Parameter__, this );
        m_ParameterList.Add( FRIENDLYNAME__Parameter__, FRIENDLYNAME );
        
        ICONNAME = new StringParameter( ICONNAME__Parameter__, this );
        m_ParameterList.Add( ICONNAME__Parameter__, ICONNAME );
        
        TITLE = new StringParameter( TITLE__Parameter__, this );
        m_ParameterList.Add( TITLE__Parameter__, TITLE );
        
        CLIMATEHEADER = new StringParameter( CLIMATEHEADER__Parameter__, this );
        m_ParameterList.Add( CLIMATEHEADER__Parameter__, CLIMATEHEADER );
        
        FLOORHEADER = new StringParameter( FLOORHEADER__Parameter__, this );
        m_ParameterList.Add( FLOORHEADER__Parameter__, FLOORHEADER );
        
        HUMIDITYHEADER = new StringParameter( HUMIDITYHEADER__Parameter__, this );
        m_ParameterList.Add( HUMIDITYHEADER__Parameter__, HUMIDITYHEADER );
        
        BOOSTHEADER = new StringParameter( BOOSTHEADER__Parameter__, this );
        m_ParameterList.Add( BOOSTHEADER__Parameter__, BOOSTHEADER );
        
        MODEOFF = new StringParameter( MODEOFF__Parameter__, this );
        m_ParameterList.Add( MODEOFF__Parameter__, MODEOFF );
        
        MODEHEAT = new StringParameter( MODEHEAT__Parameter__, this );
        m_ParameterList.Add( MODEHEAT__Parameter__, MODEHEAT );
        
        MODECOOL = new StringParameter( MODECOOL__Parameter__, this );
        m_ParameterList.Add( MODECOOL__Parameter__, MODECOOL );
        
        MODEAUTO = new StringParameter( MODEAUTO__Parameter__, this );
        m_ParameterList.Add( MODEAUTO__Parameter__, MODEAUTO );
        
        MODEDUAL = new StringParameter( MODEDUAL__Parameter__, this );
        m_ParameterList.Add( MODEDUAL__Parameter__, MODEDUAL );
        
        // Builds FANLABEL with five entries keyed 28 to 32, stored at indices 1 to 5. Each entry
        // is also given the array's base key as its second constructor argument.
        FANLABEL = new InOutArray<StringParameter>( 5, this );
        for ( uint i = 0; i < 5; i++ )
        {
            FANLABEL[i+1] = new StringParameter( FANLABEL__Parameter__ + i, FANLABEL__Parameter__, this );
            m_ParameterList.Add( FANLABEL__Parameter__ + i, FANLABEL[i+1] );
        }
        
        // Builds SCHEDULELABEL the same way, with keys 33 to 37 stored at indices 1 to 5.
        SCHEDULELABEL = new InOutArray<StringParameter>( 5, this );
        for ( uint i = 0; i < 5; i++ )
        {
            SCHEDULELABEL[i+1] = new StringParameter( SCHEDULELABEL__Parameter__ + i, SCHEDULELABEL__Parameter__, this );
            m_ParameterList.Add( SCHEDULELABEL__Parameter__ + i, SCHEDULELABEL[i+1] );
        }
        
        
        // Digital inputs get push handlers only, so releasing an input triggers nothing.
        MODEOFFFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( MODEOFFFB_OnPush_0, false ) );
        MODEHEATFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( MODEHEATFB_OnPush_1, false ) );
        MODECOOLFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( MODECOOLFB_OnPush_2, false ) );
        MODEAUTOFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( MODEAUTOFB_OnPush_3, false ) );
        MODEDUALFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( MODEDUALFB_OnPush_4, false ) );
        FANOFFFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( FANOFFFB_OnPush_5, false ) );
        FAN1FB.OnDigitalPush.Add( new InputChangeHandlerWrapper( FAN1FB_OnPush_6, false ) );
        FAN2FB.OnDigitalPush.Add( new InputChangeHandlerWrapper( FAN2FB_OnPush_7, false ) );
        FAN3FB.OnDigitalPush.Add( new InputChangeHandlerWrapper( FAN3FB_OnPush_8, false ) );
        FAN4FB.OnDigitalPush.Add( new InputChangeHandlerWrapper( FAN4FB_OnPush_9, false ) );
        SCHEDULEOFFFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( SCHEDULEOFFFB_OnPush_10, false ) );
        SCHEDULE1FB.OnDigitalPush.Add( new InputChangeHandlerWrapper( SCHEDULE1FB_OnPush_11, false ) );
        SCHEDULE2FB.OnDigitalPush.Add( new InputChangeHandlerWrapper( SCHEDULE2FB_OnPush_12, false ) );
        SCHEDULE3FB.OnDigitalPush.Add( new InputChangeHandlerWrapper( SCHEDULE3FB_OnPush_13, false ) );
        SCHEDULE4FB.OnDigitalPush.Add( new InputChangeHandlerWrapper( SCHEDULE4FB_OnPush_14, false ) );
        FLOORONFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( FLOORONFB_OnPush_15, false ) );
        FLOOROFFFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( FLOOROFFFB_OnPush_16, false ) );
        HUMIDITYONFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( HUMIDITYONFB_OnPush_17, false ) );
        HUMIDITYOFFFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( HUMIDITYOFFFB_OnPush_18, false ) );
        // Analog and serial inputs get change handlers. Each change calls its handler, which
        // forwards the current value to G_EP.
        DEMANDSTATEFB.OnAnalogChange.Add( new InputChangeHandlerWrapper( DEMANDSTATEFB_OnChange_19, false ) );
        BOOSTICONFB.OnSerialChange.Add( new InputChangeHandlerWrapper( BOOSTICONFB_OnChange_20, false ) );
        TILESTATUSFB.OnSerialChange.Add( new InputChangeHandlerWrapper( TILESTATUSFB_OnChange_21, false ) );
        TSTATSTATUSFB.OnSerialChange.Add( new InputChangeHandlerWrapper( TSTATSTATUSFB_OnChange_22, false ) );
        MODEBTNLABEL.OnSerialChange.Add( new InputChangeHandlerWrapper( MODEBTNLABEL_OnChange_23, false ) );
        FANBTNLABEL.OnSerialChange.Add( new InputChangeHandlerWrapper( FANBTNLABEL_OnChange_24, false ) );
        SCHEDULEBTNLABEL.OnSerialChange.Add( new InputChangeHandlerWrapper( SCHEDULEBTNLABEL_OnChange_25, false ) );
        FLOORTOGLABEL.OnSerialChange.Add( new InputChangeHandlerWrapper( FLOORTOGLABEL_OnChange_26, false ) );
        HUMIDITYTOGLABEL.OnSerialChange.Add( new InputChangeHandlerWrapper( HUMIDITYTOGLABEL_OnChange_27, false ) );
        HUMIDITYRSLWLABEL.OnSerialChange.Add( new InputChangeHandlerWrapper( HUMIDITYRSLWLABEL_OnChange_28, false ) );
        ROOMTEMPX10FB.OnAnalogChange.Add( new InputChangeHandlerWrapper( ROOMTEMPX10FB_OnChange_29, false ) );
        SETPOINTHEATX10FB.OnAnalogChange.Add( new InputChangeHandlerWrapper( SETPOINTHEATX10FB_OnChange_30, false ) );
        SETPOINTCOOLX10FB.OnAnalogChange.Add( new InputChangeHandlerWrapper( SETPOINTCOOLX10FB_OnChange_31, false ) );
        SETPOINTAUTOX10FB.OnAnalogChange.Add( new InputChangeHandlerWrapper( SETPOINTAUTOX10FB_OnChange_32, false ) );
        HUMIDITYPCT.OnAnalogChange.Add( new InputChangeHandlerWrapper( HUMIDITYPCT_OnChange_33, false ) );
        
        // Called with true once all signals exist, just before the structure is exposed through
        // NVRAM.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    /// <summary>
    /// Creates the endpoint that FunctionMain configures and that every handler forwards to.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        
        G_EP = new TstatEndpoint();
        
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and string encoding straight to SplusObject.
    /// </summary>
    public UserModuleClass_SIMPL_HOME_TSTAT_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    /// <summary>
    /// Returns 1 for a null reference and 0 otherwise, an int result rather than a bool.
    /// </summary>
    public int IsNull (object obj){ return (obj == null) ? 1 : 0; }
    
    
    
    /// <summary>
    /// Structure with no members. The module keeps no state of its own between runs; its state
    /// lives in G_EP and the signals.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) { }
        
    
    }
    
    /// <summary>
    /// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of true or false.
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
