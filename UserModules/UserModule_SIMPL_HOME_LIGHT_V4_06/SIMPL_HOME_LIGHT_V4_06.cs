/*
 * Connects a Crestron SIMPL+ light module's signals to a host light endpoint held in G_EP, in both
 * directions. Commands from the endpoint arrive as callbacks that set the analog outputs directly,
 * build ramps on them through BUILDRAMP, or drive the raise, lower, on and off digital outputs.
 * Feedback on the analog and digital inputs goes the other way, to the endpoint as plain updates
 * or as one report per ramp, filtered by the LIGHTTYPE parameter. LogosSimplSharpInitialize
 * creates the endpoint, LogosSplusInitialize builds the signals and registers the input handlers,
 * and FunctionMain attaches every callback before it initialises and configures the endpoint.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_SIMPL_HOME_LIGHT_V4_06
{
    /// <summary>
    /// The module class. Besides the signal objects it keeps one piece of state that lasts between
    /// handler runs: the last ramp identifier seen on each of the four feedback channels. Each
    /// identifier is read and written only by its own feedback handler.
    /// </summary>
    public class UserModuleClass_SIMPL_HOME_LIGHT_V4_06 : Crestron.Logos.SplusObjects.SplusObject
    {
        #pragma warning disable 0169, 0649
        /// <summary>
        /// A push calls G_EP.Debug with 1 and a release calls it with 0, so the endpoint's debug
        /// state follows the level of this input.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput DEBUGON;
        /// <summary>
        /// Push and release map to UpdateIsOnValue with 1 and 0. Both handlers ignore the input
        /// unless LIGHTTYPE is 6.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput ISONFB;
        /// <summary>
        /// Its change handler does nothing when LIGHTTYPE is 6. For every other type it forwards
        /// either the value or the running ramp to the endpoint.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput INTENSITYFB;
        /// <summary>
        /// Forwarded only when LIGHTTYPE is 2, 4 or 5. For any other type a change on this input
        /// has no effect.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput CCTFB;
        /// <summary>
        /// Forwarded only when LIGHTTYPE is 3, 4 or 5, the same types as saturation feedback.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput HUEFB;
        Crestron.Logos.SplusObjects.AnalogInput SATURATIONFB;
        /// <summary>
        /// TURNON and TURNOFF are each set high and then low again within a single ONSWITCHCHANGED
        /// call. Neither one is left held.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput TURNON;
        Crestron.Logos.SplusObjects.DigitalOutput TURNOFF;
        /// <summary>
        /// The four raise and lower outputs are driven only by their matching endpoint callbacks,
        /// each of which takes a release, hold or pulse state.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput INTENSITYRAISE;
        Crestron.Logos.SplusObjects.DigitalOutput INTENSITYLOWER;
        Crestron.Logos.SplusObjects.DigitalOutput CCTRAISE;
        Crestron.Logos.SplusObjects.DigitalOutput CCTLOWER;
        /// <summary>
        /// Written directly by ONINTENSITYCHANGED, or ramped by BUILDRAMP when OUTPUT is 0. CCT,
        /// HUE and SATURATION are handled the same way with OUTPUT 1, 2 and 3.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogOutput INTENSITY;
        Crestron.Logos.SplusObjects.AnalogOutput CCT;
        /// <summary>
        /// CCTMINFB and CCTMAXFB are written once, in FunctionMain, with the CCTMIN and CCTMAX
        /// parameter values. This happens only for light types 2, 4 and 5, so for other types they
        /// are never set here.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogOutput CCTMINFB;
        Crestron.Logos.SplusObjects.AnalogOutput CCTMAXFB;
        Crestron.Logos.SplusObjects.AnalogOutput HUE;
        Crestron.Logos.SplusObjects.AnalogOutput SATURATION;
        /// <summary>
        /// Passed as the first argument to the endpoint's Initialise call in FunctionMain.
        /// </summary>
        Crestron.Logos.SplusObjects.UShortParameter UNIQUEID;
        Crestron.Logos.SplusObjects.StringParameter FRIENDLYNAME;
        /// <summary>
        /// Read on every feedback event and once at start-up. Type 6 takes only on/off feedback.
        /// Types 2, 4 and 5 take CCT. Types 3, 4 and 5 take hue and saturation. Every type except 6
        /// takes intensity.
        /// </summary>
        Crestron.Logos.SplusObjects.UShortParameter LIGHTTYPE;
        /// <summary>
        /// CCTMIN and CCTMAX act as the lower and upper bounds of every CCT ramp built from the
        /// endpoint. For types 2, 4 and 5 they are also sent to the endpoint as the CCT range at
        /// start-up.
        /// </summary>
        Crestron.Logos.SplusObjects.UShortParameter CCTMIN;
        Crestron.Logos.SplusObjects.UShortParameter CCTMAX;
        /// <summary>
        /// Passed once to SetRampingState in FunctionMain. Nothing else in this class reads it.
        /// </summary>
        Crestron.Logos.SplusObjects.UShortParameter RAMPENABLED;
        /// <summary>
        /// Null until LogosSimplSharpInitialize assigns it. Every handler and FunctionMain call
        /// into it without a null check.
        /// </summary>
        Zenvatix.Ccd.SimplHomeHost.Endpoints.Light.LightEndpoint G_EP;
        /// <summary>
        /// The last ramp identifier already forwarded to the host for this channel. Each one is
        /// compared against the active ramp so the same ramp is not reported twice.
        /// </summary>
        uint G_INTENSITYRAMPID;
        /// <summary>
        /// Read and written only by CCTFB_OnChange_3, in the same way G_INTENSITYRAMPID is used by
        /// the intensity handler. Like any uint field it starts at zero.
        /// </summary>
        uint G_CCTRAMPID;
        uint G_HUERAMPID;
        uint G_SATURATIONRAMPID;
        /// <summary>
        /// Created at the start of LogosSplusInitialize and handed to the base class through NVRAM
        /// at the end.
        /// </summary>
        SplusNVRAM _SplusNVRAM = null;
        /// <summary>
        /// Digital input indices. Each one is the key under which its signal is added to
        /// m_DigitalInputList, and it is also passed to the signal's constructor.
        /// </summary>
        const uint DEBUGON__DigitalInput__ = 0;
        const uint ISONFB__DigitalInput__ = 1;
        /// <summary>
        /// Analog input indices, used as keys in m_AnalogInputList and as constructor arguments.
        /// </summary>
        const uint INTENSITYFB__AnalogSerialInput__ = 0;
        const uint CCTFB__AnalogSerialInput__ = 1;
        const uint HUEFB__AnalogSerialInput__ = 2;
        const uint SATURATIONFB__AnalogSerialInput__ = 3;
        /// <summary>
        /// Digital output indices 0 to 5, used as keys in m_DigitalOutputList.
        /// </summary>
        const uint TURNON__DigitalOutput__ = 0;
        const uint TURNOFF__DigitalOutput__ = 1;
        const uint INTENSITYRAISE__DigitalOutput__ = 2;
        const uint INTENSITYLOWER__DigitalOutput__ = 3;
        const uint CCTRAISE__DigitalOutput__ = 4;
        const uint CCTLOWER__DigitalOutput__ = 5;
        /// <summary>
        /// Analog output indices 0 to 5, used as keys in m_AnalogOutputList.
        /// </summary>
        const uint INTENSITY__AnalogSerialOutput__ = 0;
        const uint CCT__AnalogSerialOutput__ = 1;
        const uint CCTMINFB__AnalogSerialOutput__ = 2;
        const uint CCTMAXFB__AnalogSerialOutput__ = 3;
        const uint HUE__AnalogSerialOutput__ = 4;
        const uint SATURATION__AnalogSerialOutput__ = 5;
        /// <summary>
        /// Parameter indices run from 10 to 15 and are the keys used in m_ParameterList.
        /// </summary>
        const uint UNIQUEID__Parameter__ = 10;
        const uint FRIENDLYNAME__Parameter__ = 11;
        const uint LIGHTTYPE__Parameter__ = 12;
        const uint CCTMIN__Parameter__ = 13;
        const uint CCTMAX__Parameter__ = 14;
        const uint RAMPENABLED__Parameter__ = 15;
        /// <summary>
        /// Starts a ramp on one of the four analog outputs, chosen by OUTPUT: 0 is intensity, 1 is
        /// CCT, 2 is hue and 3 is saturation. Any other value does nothing. The bounds are passed
        /// as given, so callers set the range for each output.
        /// </summary>
        private void BUILDRAMP (  SplusExecutionContext __context__, ushort OUTPUT , ushort END , ushort RAMPTIME , ushort ISABSOLUTE , ushort LOWERBOUND , ushort UPPERBOUND ) 
            { 
            // A new RAMP_INFO is made on each call and PopulateDefaults is run before the five
            // fields below are set, so any field not assigned here keeps its default value.
            Crestron.Logos.SplusObjects.RAMP_INFO RAMPINFO;
            RAMPINFO  = new Crestron.Logos.SplusObjects.RAMP_INFO();
            RAMPINFO.PopulateDefaults();
            
            
            __context__.SourceCodeLine = 150;
            // The arguments are copied as given, with no check that END lies between the bounds.
            // For example, a CCT request of 2000 with CCTMIN at 2700 arrives here as target 2000
            // and lower bound 2700, and the ramp engine decides what happens next.
            RAMPINFO . rampTargetValue = (ushort) ( END ) ; 
            __context__.SourceCodeLine = 151;
            RAMPINFO . rampTransitionTime = (ushort) ( RAMPTIME ) ; 
            __context__.SourceCodeLine = 152;
            RAMPINFO . rampIsAbsolute = (ushort) ( ISABSOLUTE ) ; 
            __context__.SourceCodeLine = 153;
            RAMPINFO . rampLowerBound = (ushort) ( LOWERBOUND ) ; 
            __context__.SourceCodeLine = 154;
            RAMPINFO . rampUpperBound = (ushort) ( UPPERBOUND ) ; 
            __context__.SourceCodeLine = 156;
            // The OUTPUT tests form an else-if chain, so at most one CreateRamp call is made. Each
            // branch passes the same populated RAMPINFO by reference.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( OUTPUT == 0 ))  ) )  
                { 
                __context__.SourceCodeLine = 158;
                CreateRamp ( INTENSITY , ref RAMPINFO ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 160;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( OUTPUT == 1 ))  ) )  
                    { 
                    __context__.SourceCodeLine = 162;
                    CreateRamp ( CCT , ref RAMPINFO ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 164;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( OUTPUT == 2 ))  ) )  
                        { 
                        __context__.SourceCodeLine = 166;
                        CreateRamp ( HUE , ref RAMPINFO ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 168;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( OUTPUT == 3 ))  ) )  
                            { 
                            __context__.SourceCodeLine = 170;
                            CreateRamp ( SATURATION , ref RAMPINFO ) ; 
                            } 
                        
                        }
                    
                    }
                
                }
            
            
            }
            
        /// <summary>
        /// Called by the host endpoint. It sets the intensity output directly, with no ramp.
        /// </summary>
        public void ONINTENSITYCHANGED ( ushort VALUE ) 
            { 
            try 
            { 
            // The try has no catch, only finally. ObjectFinallyHandler therefore always runs, but
            // any exception thrown while setting the output goes back to the endpoint that made
            // the callback. This holds for every endpoint callback below.
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 180;
            // The value is written without limits, so any ushort from 0 to 65535 reaches the
            // output at once, with no ramp.
            INTENSITY  .Value = (ushort) ( VALUE ) ; 
            
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Sets CCT straight from TEMP. Unlike the ramp path, it is not held within CCTMIN and
        /// CCTMAX, so a TEMP of 1000 with CCTMIN at 2700 is written as 1000.
        /// </summary>
        public void ONCCTCHANGED ( ushort TEMP ) 
            { 
            try 
            { 
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 185;
            CCT  .Value = (ushort) ( TEMP ) ; 
            
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Writes HUE directly. The 0 to 3600 bounds used by ONHUERAMPED do not apply, so any
        /// ushort passes through.
        /// </summary>
        public void ONHUECHANGED ( ushort DEGREES ) 
            { 
            try 
            { 
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 190;
            HUE  .Value = (ushort) ( DEGREES ) ; 
            
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Writes SATURATION directly from VALUE, with no ramp and no limits.
        /// </summary>
        public void ONSATURATIONCHANGED ( ushort VALUE ) 
            { 
            try 
            { 
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 195;
            SATURATION  .Value = (ushort) ( VALUE ) ; 
            
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Example: VALUE 32768, TRANSITIONTIME 200, ISABSOLUTE 1, ISRAMPEND 0 leads to BUILDRAMP
        /// with output 0, end 32768, time 200, absolute 1 and bounds 0 and 65535. That in turn
        /// calls CreateRamp on INTENSITY.
        /// </summary>
        public void ONINTENSITYRAMPED ( ushort VALUE , ushort TRANSITIONTIME , ushort ISABSOLUTE , ushort ISRAMPEND ) 
            { 
            try 
            { 
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 200;
            // A host ramp call with ISRAMPEND set stops the current intensity ramp and ignores the
            // other arguments. Otherwise a new ramp is built over the full 0 to 65535 range.
            if ( Functions.TestForTrue  ( ( ISRAMPEND)  ) )  
                { 
                __context__.SourceCodeLine = 202;
                StopRamp ( INTENSITY ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 206;
                BUILDRAMP (  __context__ , (ushort)( 0 ), (ushort)( VALUE ), (ushort)( TRANSITIONTIME ), (ushort)( ISABSOLUTE ), (ushort)( 0 ), (ushort)( 65535 )) ; 
                }
            
            
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Example: with CCTMIN 2700 and CCTMAX 6500, a call with TEMP 4000, ISRAMPEND 0 becomes
        /// BUILDRAMP with output 1, end 4000 and bounds 2700 and 6500. The parameters are read on
        /// every call.
        /// </summary>
        public void ONCCTRAMPED ( ushort TEMP , ushort TRANSITIONTIME , ushort ISABSOLUTE , ushort ISRAMPEND ) 
            { 
            try 
            { 
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 212;
            // A non-zero ISRAMPEND stops the CCT ramp. Otherwise a new ramp is built between the
            // configured CCT limits.
            if ( Functions.TestForTrue  ( ( ISRAMPEND)  ) )  
                { 
                __context__.SourceCodeLine = 214;
                StopRamp ( CCT ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 218;
                // A CCT ramp is bounded by the configured CCTMIN and CCTMAX parameters, not by the
                // full 0 to 65535 range used for intensity and saturation.
                BUILDRAMP (  __context__ , (ushort)( 1 ), (ushort)( TEMP ), (ushort)( TRANSITIONTIME ), (ushort)( ISABSOLUTE ), (ushort)( CCTMIN.Value ), (ushort)( CCTMAX.Value )) ; 
                }
            
            
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// DEGREES is passed unchanged as the ramp target with output 2. The only range applied is
        /// the pair of bounds given to BUILDRAMP.
        /// </summary>
        public void ONHUERAMPED ( ushort DEGREES , ushort TRANSITIONTIME , ushort ISABSOLUTE , ushort ISRAMPEND ) 
            { 
            try 
            { 
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 224;
            // A non-zero ISRAMPEND stops the hue ramp. Otherwise a new ramp is built between 0 and
            // 3600.
            if ( Functions.TestForTrue  ( ( ISRAMPEND)  ) )  
                { 
                __context__.SourceCodeLine = 226;
                StopRamp ( HUE ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 230;
                // Hue ramps are bounded to the range 0 to 3600. Every other ramp uses a wider or
                // configured range.
                BUILDRAMP (  __context__ , (ushort)( 2 ), (ushort)( DEGREES ), (ushort)( TRANSITIONTIME ), (ushort)( ISABSOLUTE ), (ushort)( 0 ), (ushort)( 3600 )) ; 
                }
            
            
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Behaves like ONINTENSITYRAMPED but sends output 3, so the ramp lands on SATURATION with
        /// bounds 0 and 65535.
        /// </summary>
        public void ONSATURATIONRAMPED ( ushort VALUE , ushort TRANSITIONTIME , ushort ISABSOLUTE , ushort ISRAMPEND ) 
            { 
            try 
            { 
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 236;
            // A non-zero ISRAMPEND stops the saturation ramp. Otherwise a new ramp is built over
            // the full 0 to 65535 range.
            if ( Functions.TestForTrue  ( ( ISRAMPEND)  ) )  
                { 
                __context__.SourceCodeLine = 238;
                StopRamp ( SATURATION ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 242;
                BUILDRAMP (  __context__ , (ushort)( 3 ), (ushort)( VALUE ), (ushort)( TRANSITIONTIME ), (ushort)( ISABSOLUTE ), (ushort)( 0 ), (ushort)( 65535 )) ; 
                }
            
            
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Sets the lower signal from a three-way state. 0 releases it, 1 holds it, and 2 sends a
        /// single pulse. Any other state leaves the output as it is.
        /// </summary>
        public void ONINTENSITYLOWER ( ushort STATE ) 
            { 
            try 
            { 
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 248;
            // The three state tests form an else-if chain, so exactly one action runs for states
            // 0, 1 and 2, and none for any other value.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STATE == 0 ))  ) )  
                { 
                __context__.SourceCodeLine = 250;
                INTENSITYLOWER  .Value = (ushort) ( 0 ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 252;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STATE == 1 ))  ) )  
                    { 
                    __context__.SourceCodeLine = 254;
                    INTENSITYLOWER  .Value = (ushort) ( 1 ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 256;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STATE == 2 ))  ) )  
                        {
                        __context__.SourceCodeLine = 258;
                        // Functions.Pulse with a time of 1 drives the output high and returns it
                        // low after that time, without the caller setting it back.
                        Functions.Pulse ( 1, INTENSITYLOWER ) ; 
                        }
                    
                    }
                
                }
            
            
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Uses the same three-way state as ONINTENSITYLOWER: 0 releases, 1 holds, 2 pulses once.
        /// Other values are ignored.
        /// </summary>
        public void ONCCTLOWER ( ushort STATE ) 
            { 
            try 
            { 
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 264;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STATE == 0 ))  ) )  
                { 
                __context__.SourceCodeLine = 266;
                // The CCT lower output follows the same pattern as intensity lower: a level write
                // for states 0 and 1 and a timed pulse for state 2.
                CCTLOWER  .Value = (ushort) ( 0 ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 268;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STATE == 1 ))  ) )  
                    { 
                    __context__.SourceCodeLine = 270;
                    CCTLOWER  .Value = (ushort) ( 1 ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 272;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STATE == 2 ))  ) )  
                        {
                        __context__.SourceCodeLine = 274;
                        // A short pulse of the same length as the other three pulse callbacks, for
                        // a single step request.
                        Functions.Pulse ( 1, CCTLOWER ) ; 
                        }
                    
                    }
                
                }
            
            
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Uses the same three-way state as ONINTENSITYLOWER: 0 releases, 1 holds, 2 pulses once.
        /// Other values are ignored.
        /// </summary>
        public void ONINTENSITYRAISE ( ushort STATE ) 
            { 
            try 
            { 
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 280;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STATE == 0 ))  ) )  
                { 
                __context__.SourceCodeLine = 282;
                // Releasing raise sets the output low. This branch does not touch INTENSITYLOWER.
                INTENSITYRAISE  .Value = (ushort) ( 0 ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 284;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STATE == 1 ))  ) )  
                    { 
                    __context__.SourceCodeLine = 286;
                    INTENSITYRAISE  .Value = (ushort) ( 1 ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 288;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STATE == 2 ))  ) )  
                        {
                        __context__.SourceCodeLine = 290;
                        // A single pulse on INTENSITYRAISE for state 2, the same length as the
                        // lower pulses.
                        Functions.Pulse ( 1, INTENSITYRAISE ) ; 
                        }
                    
                    }
                
                }
            
            
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Uses the same three-way state as ONINTENSITYLOWER: 0 releases, 1 holds, 2 pulses once.
        /// Other values are ignored.
        /// </summary>
        public void ONCCTRAISE ( ushort STATE ) 
            { 
            try 
            { 
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 296;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STATE == 0 ))  ) )  
                { 
                __context__.SourceCodeLine = 298;
                CCTRAISE  .Value = (ushort) ( 0 ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 300;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STATE == 1 ))  ) )  
                    { 
                    __context__.SourceCodeLine = 302;
                    CCTRAISE  .Value = (ushort) ( 1 ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 304;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STATE == 2 ))  ) )  
                        {
                        __context__.SourceCodeLine = 306;
                        // Single-step CCT raise, the same as the other three pulse branches.
                        Functions.Pulse ( 1, CCTRAISE ) ; 
                        }
                    
                    }
                
                }
            
            
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// A switch command turns into a rising then falling edge on TURNON or TURNOFF, never a
        /// held level. The same direction can therefore be sent again without first clearing it.
        /// Any non-zero SWITCHON counts as on.
        /// </summary>
        public void ONSWITCHCHANGED ( ushort SWITCHON ) 
            { 
            try 
            { 
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 312;
            // TestForTrue treats any non-zero value as true. For example, 1 and 255 both take the
            // TURNON branch, and only 0 reaches TURNOFF.
            if ( Functions.TestForTrue  ( ( SWITCHON)  ) )  
                { 
                __context__.SourceCodeLine = 314;
                TURNON  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 315;
                TURNON  .Value = (ushort) ( 0 ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 319;
                // The off branch uses its own output, so a single call never changes TURNON and
                // TURNOFF together.
                TURNOFF  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 320;
                TURNOFF  .Value = (ushort) ( 0 ) ; 
                } 
            
            
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Handler registered for a DEBUGON push. Unlike the endpoint callbacks, the handlers on
        /// this module's own inputs catch exceptions and pass them to ObjectCatchHandler, so a
        /// failure in G_EP.Debug does not escape. Each one returns this.
        /// </summary>
        object DEBUGON_OnPush_0 ( Object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 326;
                G_EP . Debug ( (ushort)( 1 )) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
    /// <summary>
    /// Release counterpart of the push handler above. It sends 0 so the endpoint turns debug off
    /// again.
    /// </summary>
    object DEBUGON_OnRelease_1 ( Object __EventInfo__ )
    
        { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 331;
            G_EP . Debug ( (ushort)( 0 )) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
/// <summary>
/// Worked trace: the input moves to 1000 with no ramp, so VALUE is 1000 and
/// UpdateIntensityValue(1000) is sent. After the delay, if the input still reads 1000 the loop
/// ends. If it now reads 1200, a second pass sends 1200 and checks again. During a ramp, each pass
/// sees the same identifier and sends nothing, and the value keeps moving, so the loop keeps
/// turning. Once IsRamping no longer reports 1, the final value is sent as a plain update.
/// </summary>
object INTENSITYFB_OnChange_2 ( Object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        // A snapshot taken at the start of each pass. The loop condition compares it with the live
        // input after the delay.
        ushort VALUE = 0;
        
        // Filled by GetRampInfo only while the input is ramping. Otherwise its default values are
        // never read.
        Crestron.Logos.SplusObjects.RAMP_INFO RAMPINFO;
        RAMPINFO  = new Crestron.Logos.SplusObjects.RAMP_INFO();
        RAMPINFO.PopulateDefaults();
        
        
        __context__.SourceCodeLine = 339;
        // Intensity feedback is ignored entirely for light type 6. That type reports only on/off
        // through the ISONFB handlers, which act for type 6 alone.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LIGHTTYPE  .Value != 6 ))  ) )  
            { 
            __context__.SourceCodeLine = 341;
            // Re-reads the feedback until it holds still across one 10 ms pass, so a value that
            // moved while the host was being updated is sent again rather than lost. The loop ends
            // only when the value read at the start of a pass still equals the input after that
            // pass's delay.
            do 
                { 
                __context__.SourceCodeLine = 343;
                VALUE = (ushort) ( INTENSITYFB  .UshortValue ) ; 
                __context__.SourceCodeLine = 344;
                // Ramp status is checked on every pass, so a ramp that starts while the loop is
                // already running is still seen and reported.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IsRamping( INTENSITYFB ) == 1 ))  ) )  
                    { 
                    __context__.SourceCodeLine = 346;
                    // Loads the running ramp's identifier, target and transition time from the
                    // input into RAMPINFO.
                    GetRampInfo ( INTENSITYFB, ref RAMPINFO ) ; 
                    __context__.SourceCodeLine = 347;
                    // A running ramp is forwarded to the host only once, when its identifier first
                    // differs from the one last seen. Later change events raised by the same ramp
                    // fall through without another host call, so a fade is reported as a single
                    // ramp and not as a stream of steps.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( RAMPINFO . rampIdentifier != G_INTENSITYRAMPID ))  ) )  
                        { 
                        __context__.SourceCodeLine = 349;
                        // Stored before the endpoint call, so the identifier is already recorded
                        // even if RampIntensityValue throws and ObjectCatchHandler takes over.
                        G_INTENSITYRAMPID = (uint) ( RAMPINFO . rampIdentifier ) ; 
                        __context__.SourceCodeLine = 350;
                        // Forwards the ramp's target and transition time rather than the value the
                        // input holds now, so the host can run the fade itself. The two trailing
                        // arguments are fixed at 1 and 0 in all four feedback handlers.
                        G_EP . RampIntensityValue ( (ushort)( RAMPINFO . rampTargetValue ), (ushort)( RAMPINFO . rampTransitionTime ), (uint)( 1 ), (uint)( 0 )) ; 
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 355;
                    // With no ramp in progress, the current value goes to the host as a plain
                    // update.
                    G_EP . UpdateIntensityValue ( (ushort)( INTENSITYFB  .UshortValue )) ; 
                    } 
                
                __context__.SourceCodeLine = 357;
                // The pause that sets the re-check interval. Events arriving during it do not
                // interrupt the loop, and the next comparison picks up whatever value the input
                // then holds.
                Functions.Delay (  (int) ( 10 ) ) ; 
                } 
            while (false == ( Functions.TestForTrue  ( ( Functions.BoolToInt ( VALUE == INTENSITYFB  .UshortValue ))  ) )); 
            } 
        
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Mirror of the intensity feedback handler for CCTFB. It uses RampCctValue, UpdateCctValue and
/// G_CCTRAMPID, and it runs only for the CCT light types.
/// </summary>
object CCTFB_OnChange_3 ( Object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort VALUE = 0;
        
        Crestron.Logos.SplusObjects.RAMP_INFO RAMPINFO;
        RAMPINFO  = new Crestron.Logos.SplusObjects.RAMP_INFO();
        RAMPINFO.PopulateDefaults();
        
        
        __context__.SourceCodeLine = 368;
        // Colour temperature feedback is handled only for light types 2, 4 and 5. FunctionMain
        // uses the same set of types to decide whether to send the CCT range.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (Functions.TestForTrue  ( ( Functions.TestForTrue  ( ( Functions.BoolToInt( LIGHTTYPE .Value == 2 ) )) ) || Functions.TestForTrue  ( ( Functions.BoolToInt( LIGHTTYPE .Value == 4 ) )) )  ) || Functions.TestForTrue  ( ( Functions.BoolToInt( LIGHTTYPE .Value == 5 ) )) )  )) ) 
            { 
            __context__.SourceCodeLine = 370;
            // Works like the intensity loop: it repeats until the feedback has stayed unchanged
            // across one 10 ms pass. A given ramp identifier is forwarded to the host once.
            do 
                { 
                __context__.SourceCodeLine = 372;
                VALUE = (ushort) ( CCTFB  .UshortValue ) ; 
                __context__.SourceCodeLine = 373;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IsRamping( CCTFB ) == 1 ))  ) )  
                    { 
                    __context__.SourceCodeLine = 375;
                    GetRampInfo ( CCTFB, ref RAMPINFO ) ; 
                    __context__.SourceCodeLine = 376;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( RAMPINFO . rampIdentifier != G_CCTRAMPID ))  ) )  
                        { 
                        __context__.SourceCodeLine = 378;
                        G_CCTRAMPID = (uint) ( RAMPINFO . rampIdentifier ) ; 
                        __context__.SourceCodeLine = 379;
                        // Sends the ramp's target and time, with the same fixed 1 and 0 as the
                        // other ramp reports.
                        G_EP . RampCctValue ( (ushort)( RAMPINFO . rampTargetValue ), (ushort)( RAMPINFO . rampTransitionTime ), (uint)( 1 ), (uint)( 0 )) ; 
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 384;
                    // Sends the live CCT feedback value, not the snapshot, as in the intensity
                    // handler.
                    G_EP . UpdateCctValue ( (ushort)( CCTFB  .UshortValue )) ; 
                    } 
                
                __context__.SourceCodeLine = 386;
                Functions.Delay (  (int) ( 10 ) ) ; 
                } 
            while (false == ( Functions.TestForTrue  ( ( Functions.BoolToInt ( VALUE == CCTFB  .UshortValue ))  ) )); 
            } 
        
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Mirror of the intensity feedback handler for HUEFB. It uses RampHueValue, UpdateHueValue and
/// G_HUERAMPID.
/// </summary>
object HUEFB_OnChange_4 ( Object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort VALUE = 0;
        
        Crestron.Logos.SplusObjects.RAMP_INFO RAMPINFO;
        RAMPINFO  = new Crestron.Logos.SplusObjects.RAMP_INFO();
        RAMPINFO.PopulateDefaults();
        
        
        __context__.SourceCodeLine = 397;
        // Hue feedback is handled only for light types 3, 4 and 5. Saturation uses the same set.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (Functions.TestForTrue  ( ( Functions.TestForTrue  ( ( Functions.BoolToInt( LIGHTTYPE .Value == 3 ) )) ) || Functions.TestForTrue  ( ( Functions.BoolToInt( LIGHTTYPE .Value == 4 ) )) )  ) || Functions.TestForTrue  ( ( Functions.BoolToInt( LIGHTTYPE .Value == 5 ) )) )  )) ) 
            { 
            __context__.SourceCodeLine = 399;
            // Works like the intensity loop: it repeats until the feedback has stayed unchanged
            // across one 10 ms pass. A given ramp identifier is forwarded to the host once.
            do 
                { 
                __context__.SourceCodeLine = 401;
                VALUE = (ushort) ( HUEFB  .UshortValue ) ; 
                __context__.SourceCodeLine = 402;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IsRamping( HUEFB ) == 1 ))  ) )  
                    { 
                    __context__.SourceCodeLine = 404;
                    GetRampInfo ( HUEFB, ref RAMPINFO ) ; 
                    __context__.SourceCodeLine = 405;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( RAMPINFO . rampIdentifier != G_HUERAMPID ))  ) )  
                        { 
                        __context__.SourceCodeLine = 407;
                        G_HUERAMPID = (uint) ( RAMPINFO . rampIdentifier ) ; 
                        __context__.SourceCodeLine = 408;
                        G_EP . RampHueValue ( (ushort)( RAMPINFO . rampTargetValue ), (ushort)( RAMPINFO . rampTransitionTime ), (uint)( 1 ), (uint)( 0 )) ; 
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 413;
                    // Plain hue update of the live input value when no ramp is running.
                    G_EP . UpdateHueValue ( (ushort)( HUEFB  .UshortValue )) ; 
                    } 
                
                __context__.SourceCodeLine = 415;
                Functions.Delay (  (int) ( 10 ) ) ; 
                } 
            while (false == ( Functions.TestForTrue  ( ( Functions.BoolToInt ( VALUE == HUEFB  .UshortValue ))  ) )); 
            } 
        
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Mirror of the intensity feedback handler for SATURATIONFB. It uses RampSaturationValue,
/// UpdateSaturationValue and G_SATURATIONRAMPID.
/// </summary>
object SATURATIONFB_OnChange_5 ( Object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort VALUE = 0;
        
        Crestron.Logos.SplusObjects.RAMP_INFO RAMPINFO;
        RAMPINFO  = new Crestron.Logos.SplusObjects.RAMP_INFO();
        RAMPINFO.PopulateDefaults();
        
        
        __context__.SourceCodeLine = 426;
        // Saturation feedback is handled only for light types 3, 4 and 5, the same types as hue.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (Functions.TestForTrue  ( ( Functions.TestForTrue  ( ( Functions.BoolToInt( LIGHTTYPE .Value == 3 ) )) ) || Functions.TestForTrue  ( ( Functions.BoolToInt( LIGHTTYPE .Value == 4 ) )) )  ) || Functions.TestForTrue  ( ( Functions.BoolToInt( LIGHTTYPE .Value == 5 ) )) )  )) ) 
            { 
            __context__.SourceCodeLine = 428;
            // Works like the intensity loop: it repeats until the feedback has stayed unchanged
            // across one 10 ms pass. A given ramp identifier is forwarded to the host once.
            do 
                { 
                __context__.SourceCodeLine = 430;
                VALUE = (ushort) ( SATURATIONFB  .UshortValue ) ; 
                __context__.SourceCodeLine = 431;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( IsRamping( SATURATIONFB ) == 1 ))  ) )  
                    { 
                    __context__.SourceCodeLine = 433;
                    GetRampInfo ( SATURATIONFB, ref RAMPINFO ) ; 
                    __context__.SourceCodeLine = 434;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( RAMPINFO . rampIdentifier != G_SATURATIONRAMPID ))  ) )  
                        { 
                        __context__.SourceCodeLine = 436;
                        G_SATURATIONRAMPID = (uint) ( RAMPINFO . rampIdentifier ) ; 
                        __context__.SourceCodeLine = 437;
                        // Reported once per saturation ramp identifier, with the target and time
                        // taken from the running ramp.
                        G_EP . RampSaturationValue ( (ushort)( RAMPINFO . rampTargetValue ), (ushort)( RAMPINFO . rampTransitionTime ), (uint)( 1 ), (uint)( 0 )) ; 
                        } 
                    
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 442;
                    // Sends the live saturation value when the input is not ramping.
                    G_EP . UpdateSaturationValue ( (ushort)( SATURATIONFB  .UshortValue )) ; 
                    } 
                
                __context__.SourceCodeLine = 444;
                Functions.Delay (  (int) ( 10 ) ) ; 
                } 
            while (false == ( Functions.TestForTrue  ( ( Functions.BoolToInt ( VALUE == SATURATIONFB  .UshortValue ))  ) )); 
            } 
        
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// On/off feedback is passed to the host only for light type 6. Every other type takes its state
/// from the analog feedback handlers.
/// </summary>
object ISONFB_OnPush_6 ( Object __EventInfo__ )

    { 
    // Runs on each rising edge of ISONFB. For light types other than 6 the event passes through
    // without any endpoint call.
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 451;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( LIGHTTYPE .Value == 6 ) )  ) )  
            {
            __context__.SourceCodeLine = 453;
            G_EP . UpdateIsOnValue ( (ushort)( 1 )) ; 
            }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Runs on each falling edge of ISONFB. For type 6 it reports off to the endpoint with
/// UpdateIsOnValue(0).
/// </summary>
object ISONFB_OnRelease_7 ( Object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 459;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( LIGHTTYPE .Value == 6 ) )  ) )  
            {
            __context__.SourceCodeLine = 461;
            G_EP . UpdateIsOnValue ( (ushort)( 0 )) ; 
            }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// All host callbacks are attached before Initialise is called. The type, ramping state and CCT
/// range are then sent in that order.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        __context__.SourceCodeLine = 471;
        // Each line stores one of this class's public methods as an endpoint delegate. Assigning
        // replaces any delegate already there rather than adding another. All thirteen callbacks
        // are set before Initialise, so the endpoint has a handler for every command once it
        // starts.
        G_EP.IntensityChanged = ONINTENSITYCHANGED;
        __context__.SourceCodeLine = 472;
        G_EP.CctChanged = ONCCTCHANGED;
        __context__.SourceCodeLine = 473;
        G_EP.HueChanged = ONHUECHANGED;
        __context__.SourceCodeLine = 474;
        G_EP.SaturationChanged = ONSATURATIONCHANGED;
        __context__.SourceCodeLine = 476;
        G_EP.IntensityRamped = ONINTENSITYRAMPED;
        __context__.SourceCodeLine = 477;
        G_EP.CctRamped = ONCCTRAMPED;
        __context__.SourceCodeLine = 478;
        G_EP.HueRamped = ONHUERAMPED;
        __context__.SourceCodeLine = 479;
        G_EP.SaturationRamped = ONSATURATIONRAMPED;
        __context__.SourceCodeLine = 481;
        G_EP.IntensityLower = ONINTENSITYLOWER;
        __context__.SourceCodeLine = 482;
        G_EP.CctLower = ONCCTLOWER;
        __context__.SourceCodeLine = 483;
        G_EP.IntensityRaise = ONINTENSITYRAISE;
        __context__.SourceCodeLine = 484;
        G_EP.CctRaise = ONCCTRAISE;
        __context__.SourceCodeLine = 486;
        G_EP.SwitchChanged = ONSWITCHCHANGED;
        __context__.SourceCodeLine = 488;
        ((Zenvatix.Ccd.SimplHost.AEndpoint) G_EP ) . Initialise ( (ushort)( UNIQUEID  .Value ), (Crestron.SimplSharp.SimplSharpString)( "4.06" ), ( (Crestron.Logos.SplusObjects.CrestronString)FRIENDLYNAME ).ToSimplSharpString() , (ushort)( 0 ) ) ; 
        __context__.SourceCodeLine = 489;
        // Sent after Initialise. The same LIGHTTYPE value also decides which feedback inputs are
        // forwarded later.
        G_EP . SetType ( (ushort)( LIGHTTYPE  .Value )) ; 
        __context__.SourceCodeLine = 490;
        // The RAMPENABLED parameter is passed through unchanged.
        G_EP . SetRampingState ( (ushort)( RAMPENABLED  .Value )) ; 
        __context__.SourceCodeLine = 491;
        // The CCT range goes to the host, and is echoed back out on the CCT range feedback
        // outputs, only for light types 2, 4 and 5.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (Functions.TestForTrue  ( ( Functions.TestForTrue  ( ( Functions.BoolToInt( LIGHTTYPE .Value == 2 ) )) ) || Functions.TestForTrue  ( ( Functions.BoolToInt( LIGHTTYPE .Value == 4 ) )) )  ) || Functions.TestForTrue  ( ( Functions.BoolToInt( LIGHTTYPE .Value == 5 ) )) )  )) ) 
            { 
            __context__.SourceCodeLine = 493;
            // The host receives the range first, and the same two values are then written to
            // CCTMINFB and CCTMAXFB so the program can read the limits in use.
            G_EP . SetCctRange ( (ushort)( CCTMIN  .Value ), (ushort)( CCTMAX  .Value )) ; 
            __context__.SourceCodeLine = 494;
            CCTMINFB  .Value = (ushort) ( CCTMIN  .Value ) ; 
            __context__.SourceCodeLine = 495;
            CCTMAXFB  .Value = (ushort) ( CCTMAX  .Value ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    }
    
    
/// <summary>
/// Builds every signal object with its index constant, adds each one to the matching base-class
/// list, creates the parameters the same way, and only then registers the input handlers.
/// </summary>
public override void LogosSplusInitialize()
{
    // Created first so it can be passed to NVRAM at the end of this method.
    _SplusNVRAM = new SplusNVRAM( this );
    
    DEBUGON  = new Crestron.Logos.SplusObjects.DigitalInput( DEBUGON__DigitalInput__, this );
    m_DigitalInputList.Add( DEBUGON__DigitalInput__, DEBUGON );
    
    ISONFB  = new Crestron.Logos.SplusObjects.DigitalInput( ISONFB__DigitalInput__, this );
    m_DigitalInputList.Add( ISONFB__DigitalInput__, ISONFB );
    
    TURNON  = new Crestron.Logos.SplusObjects.DigitalOutput( TURNON__DigitalOutput__, this );
    m_DigitalOutputList.Add( TURNON__DigitalOutput__, TURNON );
    
    TURNOFF  = new Crestron.Logos.SplusObjects.DigitalOutput( TURNOFF__DigitalOutput__, this );
    m_DigitalOutputList.Add( TURNOFF__DigitalOutput__, TURNOFF );
    
    INTENSITYRAISE  = new Crestron.Logos.SplusObjects.DigitalOutput( INTENSITYRAISE__DigitalOutput__, this );
    m_DigitalOutputList.Add( INTENSITYRAISE__DigitalOutput__, INTENSITYRAISE );
    
    INTENSITYLOWER  = new Crestron.Logos.SplusObjects.DigitalOutput( INTENSITYLOWER__DigitalOutput__, this );
    m_DigitalOutputList.Add( INTENSITYLOWER__DigitalOutput__, INTENSITYLOWER );
    
    CCTRAISE  = new Crestron.Logos.SplusObjects.DigitalOutput( CCTRAISE__DigitalOutput__, this );
    m_DigitalOutputList.Add( CCTRAISE__DigitalOutput__, CCTRAISE );
    
    CCTLOWER  = new Crestron.Logos.SplusObjects.DigitalOutput( CCTLOWER__DigitalOutput__, this );
    m_DigitalOutputList.Add( CCTLOWER__DigitalOutput__, CCTLOWER );
    
    INTENSITYFB  = new Crestron.Logos.SplusObjects.AnalogInput( INTENSITYFB__AnalogSerialInput__, this );
    m_AnalogInputList.Add( INTENSITYFB__AnalogSerialInput__, INTENSITYFB );
    
    CCTFB  = new Crestron.Logos.SplusObjects.AnalogInput( CCTFB__AnalogSerialInput__, this );
    m_AnalogInputList.Add( CCTFB__AnalogSerialInput__, CCTFB );
    
    HUEFB  = new Crestron.Logos.SplusObjects.AnalogInput( HUEFB__AnalogSerialInput__, this );
    m_AnalogInputList.Add( HUEFB__AnalogSerialInput__, HUEFB );
    
    SATURATIONFB  = new Crestron.Logos.SplusObjects.AnalogInput( SATURATIONFB__AnalogSerialInput__, this );
    m_AnalogInputList.Add( SATURATIONFB__AnalogSerialInput__, SATURATIONFB );
    
    INTENSITY  = new Crestron.Logos.SplusObjects.AnalogOutput( INTENSITY__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( INTENSITY__AnalogSerialOutput__, INTENSITY );
    
    CCT  = new Crestron.Logos.SplusObjects.AnalogOutput( CCT__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( CCT__AnalogSerialOutput__, CCT );
    
    CCTMINFB  = new Crestron.Logos.SplusObjects.AnalogOutput( CCTMINFB__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( CCTMINFB__AnalogSerialOutput__, CCTMINFB );
    
    CCTMAXFB  = new Crestron.Logos.SplusObjects.AnalogOutput( CCTMAXFB__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( CCTMAXFB__AnalogSerialOutput__, CCTMAXFB );
    
    HUE  = new Crestron.Logos.SplusObjects.AnalogOutput( HUE__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( HUE__AnalogSerialOutput__, HUE );
    
    SATURATION  = new Crestron.Logos.SplusObjects.AnalogOutput( SATURATION__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( SATURATION__AnalogSerialOutput__, SATURATION );
    
    UNIQUEID = new Crestron.Logos.SplusObjects.UShortParameter( UNIQUEID__Parameter__, this );
    m_ParameterList.Add( UNIQUEID__Parameter__, UNIQUEID );
    
    LIGHTTYPE = new Crestron.Logos.SplusObjects.UShortParameter( LIGHTTYPE__Parameter__, this );
    m_ParameterList.Add( LIGHTTYPE__Parameter__, LIGHTTYPE );
    
    CCTMIN = new Crestron.Logos.SplusObjects.UShortParameter( CCTMIN__Parameter__, this );
    m_ParameterList.Add( CCTMIN__Parameter__, CCTMIN );
    
    CCTMAX = new Crestron.Logos.SplusObjects.UShortParameter( CCTMAX__Parameter__, this );
    m_ParameterList.Add( CCTMAX__Parameter__, CCTMAX );
    
    RAMPENABLED = new Crestron.Logos.SplusObjects.UShortParameter( RAMPENABLED__Parameter__, this );
    m_ParameterList.Add( RAMPENABLED__Parameter__, RAMPENABLED );
    
    FRIENDLYNAME = new Crestron.Logos.SplusObjects.StringParameter( FRIENDLYNAME__Parameter__, this );
    m_ParameterList.Add( FRIENDLYNAME__Parameter__, FRIENDLYNAME );
    
    
    // DEBUGON's push and release handlers are added separately, so each edge calls its own method.
    DEBUGON.OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( DEBUGON_OnPush_0, false ) );
    DEBUGON.OnDigitalRelease.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( DEBUGON_OnRelease_1, false ) );
    // The analog feedback handlers are registered with true and the digital handlers with false.
    INTENSITYFB.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( INTENSITYFB_OnChange_2, true ) );
    CCTFB.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( CCTFB_OnChange_3, true ) );
    HUEFB.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( HUEFB_OnChange_4, true ) );
    SATURATIONFB.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( SATURATIONFB_OnChange_5, true ) );
    // ISONFB gets separate push and release handlers that report 1 and 0.
    ISONFB.OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( ISONFB_OnPush_6, false ) );
    ISONFB.OnDigitalRelease.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( ISONFB_OnRelease_7, false ) );
    // Called with true on the NVRAM object after every signal and handler is in place.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    // Hands the NVRAM object to the base class's NVRAM member.
    NVRAM = _SplusNVRAM;
    
}

/// <summary>
/// The endpoint is created here, so FunctionMain can attach the callbacks to it.
/// </summary>
public override void LogosSimplSharpInitialize()
{
    // Only here is G_EP assigned. Every other method in the class that uses the endpoint depends
    // on this having run first.
    G_EP = new Zenvatix.Ccd.SimplHomeHost.Endpoints.Light.LightEndpoint();
    
    
}

/// <summary>
/// Passes the instance name, reference identifier and string encoding to the SplusObject base and
/// does nothing else.
/// </summary>
public UserModuleClass_SIMPL_HOME_LIGHT_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}



/// <summary>
/// Returns 1 or 0 rather than a bool, matching the integer truth values that the
/// Functions.TestForTrue conditions above work with.
/// </summary>
public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
/// <summary>
/// Static, so one lock object is shared by every instance of this module class in the process.
/// </summary>
private static Crestron.SimplSharp.CCriticalSection g_criticalSection = new Crestron.SimplSharp.CCriticalSection();


/// <summary>
/// Declares no members of its own. It inherits everything from SplusStructureBase and is given its
/// owning module through the base constructor.
/// </summary>
[Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : Crestron.Logos.SplusObjects.SplusStructureBase
{

    public SplusNVRAM( Crestron.Logos.SplusObjects.SplusObject __caller__ ) : base( __caller__ ) {}
    
    
};

/// <summary>
/// Wraps the SIMPL# CEvent so that Reset, Set and Wait return 1 or 0 instead of bool. Wait returns
/// 0 when base Wait returns false within the timeout given in milliseconds.
/// </summary>
public class __CEvent__ : Crestron.SimplSharp.CEvent
{
    public __CEvent__() : base() {}
    public void Close() { base.Close(); }
    public int Reset() { return base.Reset() ? 1 : 0; }
    public int Set() { return base.Set() ? 1 : 0; }
    public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
};
/// <summary>
/// Wraps the SIMPL# CMutex the same way. WaitForMutex returns 1 or 0, and ReleaseMutex and Close
/// call the base directly.
/// </summary>
public class __CMutex__ : Crestron.SimplSharp.CMutex
{
    public __CMutex__() : base() {}
    public void Close() { base.Close(); }
    public void ReleaseMutex() { base.ReleaseMutex();  }
    public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
};

    #pragma warning restore 0169, 0649
}
}
