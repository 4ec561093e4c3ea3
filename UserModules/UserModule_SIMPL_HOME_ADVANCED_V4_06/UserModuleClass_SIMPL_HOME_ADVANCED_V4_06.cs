/*
 * Connects a block of control-program signals to a BasicEndpoint object. It passes that object
 * tile icon and status text, per-slot action icons and labels, button and toggle states, analog
 * values, disable flags and three groups of four text boxes. LogosSplusInitialize builds and
 * numbers every signal and attaches the change handlers. LogosSimplSharpInitialize creates the
 * endpoint. FunctionMain then wires the endpoint's four callbacks, configures the endpoint from
 * the parameters, and seeds its slot registrations and the module outputs. Incoming signal changes
 * reach the endpoint with the 1-based array position turned into a 0-based index, endpoint
 * callbacks come back with a 0-based index that is shifted up by one, and per-slot caches suppress
 * repeated sends and echoes.
 */
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_SIMPL_HOME_ADVANCED_V4_06
{
    public class UserModuleClass_SIMPL_HOME_ADVANCED_V4_06 : Crestron.Logos.SplusObjects.SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        /// <summary>
        /// Signal numbers for the five 20-wide digital input arrays. Each array takes 20
        /// consecutive numbers from its base, so ACTIONDISABLE uses 0..19, TOGGLEDISABLE 20..39,
        /// VALUEDISABLE 40..59, BUTTONFB 60..79 and TOGGLEFB 80..99. Element n of an array sits at
        /// base + n - 1, so changing one width means moving every later base to keep the ranges
        /// apart.
        /// </summary>
        private const uint ACTIONDISABLE__DigitalInput__ = 0;
        private const uint TOGGLEDISABLE__DigitalInput__ = 20;
        private const uint VALUEDISABLE__DigitalInput__ = 40;
        private const uint BUTTONFB__DigitalInput__ = 60;
        private const uint TOGGLEFB__DigitalInput__ = 80;
        /// <summary>
        /// Analog and serial inputs share one numbering. TILEICON is 0 and TILESTATUS is 1. The
        /// three 4-wide text box arrays start at 2, 6 and 10. The 20-wide ACTIONICON, VALUEFB and
        /// three label arrays start at 14, 34, 54, 74 and 94, which puts the last label at 113.
        /// </summary>
        private const uint TILEICON__AnalogSerialInput__ = 0;
        private const uint TILESTATUS__AnalogSerialInput__ = 1;
        private const uint TEXTBOXONE__AnalogSerialInput__ = 2;
        private const uint TEXTBOXTWO__AnalogSerialInput__ = 6;
        private const uint TEXTBOXTHREE__AnalogSerialInput__ = 10;
        private const uint ACTIONICON__AnalogSerialInput__ = 14;
        private const uint VALUEFB__AnalogSerialInput__ = 34;
        private const uint DYNAMICACTIONLABEL__AnalogSerialInput__ = 54;
        private const uint DYNAMICBUTTONLABEL__AnalogSerialInput__ = 74;
        private const uint DYNAMICVALUELABEL__AnalogSerialInput__ = 94;
        /// <summary>
        /// Digital outputs: TILEPRESSED is the single signal 0, followed by the 20-wide BUTTONPRESS
        /// (1..20), TOGGLESTATE (21..40) and ACTIONPRESS (41..60) arrays.
        /// </summary>
        private const uint TILEPRESSED__DigitalOutput__ = 0;
        private const uint BUTTONPRESS__DigitalOutput__ = 1;
        private const uint TOGGLESTATE__DigitalOutput__ = 21;
        private const uint ACTIONPRESS__DigitalOutput__ = 41;
        /// <summary>
        /// VALUESET is the only analog output array and is numbered 0..19.
        /// </summary>
        private const uint VALUESET__AnalogSerialOutput__ = 0;
        /// <summary>
        /// Parameter numbers start at 10. The eleven single parameters take 10..20, and the 20-wide
        /// TOGGLESELECT array follows at 21..40.
        /// </summary>
        private const uint UNIQUEID__Parameter__ = 10;
        private const uint FRIENDLYNAME__Parameter__ = 11;
        private const uint ICONNAME__Parameter__ = 12;
        private const uint TITLE__Parameter__ = 13;
        private const uint TILELOCATION__Parameter__ = 14;
        private const uint ACTIONHEADER__Parameter__ = 15;
        private const uint BUTTONHEADER__Parameter__ = 16;
        private const uint VALUEHEADER__Parameter__ = 17;
        private const uint ACTIONSNEEDED__Parameter__ = 18;
        private const uint BUTTONSNEEDED__Parameter__ = 19;
        private const uint VALUESNEEDED__Parameter__ = 20;
        private const uint TOGGLESELECT__Parameter__ = 21;
        /// <summary>
        /// The signal arrays are 1-based InOutArray collections, so element 1 is the first signal.
        /// Every handler reads the firing position with GetLastModifiedArrayIndex and subtracts 1
        /// before calling the endpoint, and every endpoint callback adds 1 to reach the output.
        /// </summary>
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> ACTIONDISABLE;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> TOGGLEDISABLE;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> VALUEDISABLE;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> BUTTONFB;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> TOGGLEFB;
        private Crestron.Logos.SplusObjects.StringInput TILEICON;
        private Crestron.Logos.SplusObjects.StringInput TILESTATUS;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringInput> TEXTBOXONE;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringInput> TEXTBOXTWO;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringInput> TEXTBOXTHREE;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringInput> ACTIONICON;
        /// <summary>
        /// VALUEFB is the only analog input array. Its values are passed to UpdateValue when they
        /// change, and they seed VALUESET and G_SLIDERCACHE at startup.
        /// </summary>
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogInput> VALUEFB;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringInput> DYNAMICACTIONLABEL;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringInput> DYNAMICBUTTONLABEL;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringInput> DYNAMICVALUELABEL;
        private Crestron.Logos.SplusObjects.DigitalOutput TILEPRESSED;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> BUTTONPRESS;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> TOGGLESTATE;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> ACTIONPRESS;
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> VALUESET;
        /// <summary>
        /// UNIQUEID is passed to Initialise and TILELOCATION to SetTileLocation. Each of the three
        /// NEEDED counts is passed to RegisterDisables and also serves as the upper bound of one
        /// startup loop in FunctionMain.
        /// </summary>
        private Crestron.Logos.SplusObjects.UShortParameter UNIQUEID;
        private Crestron.Logos.SplusObjects.StringParameter FRIENDLYNAME;
        private Crestron.Logos.SplusObjects.StringParameter ICONNAME;
        private Crestron.Logos.SplusObjects.StringParameter TITLE;
        private Crestron.Logos.SplusObjects.UShortParameter TILELOCATION;
        private Crestron.Logos.SplusObjects.StringParameter ACTIONHEADER;
        private Crestron.Logos.SplusObjects.StringParameter BUTTONHEADER;
        private Crestron.Logos.SplusObjects.StringParameter VALUEHEADER;
        private Crestron.Logos.SplusObjects.UShortParameter ACTIONSNEEDED;
        private Crestron.Logos.SplusObjects.UShortParameter BUTTONSNEEDED;
        private Crestron.Logos.SplusObjects.UShortParameter VALUESNEEDED;
        /// <summary>
        /// One parameter per value slot. It is read each time that slot's label is registered and
        /// becomes the third argument of RegisterValue.
        /// </summary>
        private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.UShortParameter> TOGGLESELECT;
        /// <summary>
        /// Endpoint that every handler and callback uses. LogosSimplSharpInitialize creates it, and
        /// it must exist before FunctionMain assigns its delegates and calls Initialise.
        /// </summary>
        private Zenvatix.Ccd.SimplHost.BasicEndpoint G_EP;
        /// <summary>
        /// Last tile icon text sent to the endpoint. FunctionMain primes it with ICONNAME, so a
        /// TILEICON value equal to that parameter is not forwarded while the cache still holds it.
        /// </summary>
        private Crestron.Logos.SplusObjects.CrestronString G_ICONCACHE;
        /// <summary>
        /// Last tile status text sent to the endpoint. Unlike the icon cache, nothing primes it at
        /// startup, so the first status change that differs from its initial content is sent.
        /// </summary>
        private Crestron.Logos.SplusObjects.CrestronString G_STATUSCACHE;
        /// <summary>
        /// Last analog value known for each value slot, indexed 1..20 like VALUEFB, with element 0
        /// unused. It is written when a VALUEFB change is forwarded, when the endpoint pushes a
        /// value, and at startup. The write on an endpoint push is what stops the pushed value from
        /// being sent straight back.
        /// </summary>
        private ushort[] G_SLIDERCACHE;
        /// <summary>
        /// Per-slot caches of the last string sent for each text box and label slot. They are
        /// indexed by the same 1-based position as their input arrays, so the text box caches have
        /// 5 entries for 4 inputs and the label caches 21 for 20, with entry 0 unused.
        /// </summary>
        private Crestron.Logos.SplusObjects.CrestronString[] G_TEXTBOXONECACHE;
        private Crestron.Logos.SplusObjects.CrestronString[] G_TEXTBOXTWOCACHE;
        private Crestron.Logos.SplusObjects.CrestronString[] G_TEXTBOXTHREECACHE;
        private Crestron.Logos.SplusObjects.CrestronString[] G_DYNAMICACTIONCACHE;
        private Crestron.Logos.SplusObjects.CrestronString[] G_DYNAMICBUTTONCACHE;
        private Crestron.Logos.SplusObjects.CrestronString[] G_DYNAMICVALUECACHE;
        /// <summary>
        /// Non-volatile storage structure with no fields. It is only constructed during
        /// initialisation and handed to the base NVRAM property.
        /// </summary>
        [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : Crestron.Logos.SplusObjects.SplusStructureBase
        {

            public SplusNVRAM( Crestron.Logos.SplusObjects.SplusObject __caller__ ) : base ( __caller__ ) {}
        }

        /// <summary>
        /// Instance built in LogosSplusInitialize and then exposed through the inherited NVRAM
        /// property.
        /// </summary>
        private UserModuleClass_SIMPL_HOME_ADVANCED_V4_06.SplusNVRAM _SplusNVRAM;

        /// <summary>
        /// Sends the action icon string for the slot that changed to the endpoint on every serial
        /// change. There is no cache here, so setting the same text again sends it again. For
        /// example, a change on ACTIONICON[3] calls UpdateIcon(2, text).
        /// </summary>
        private object ACTIONICON_OnChange_0 ( object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            // Any exception goes to ObjectCatchHandler instead of leaving the signal event, and
            // ObjectFinallyHandler runs with the same event arguments either way; every signal
            // handler below uses this frame.
            try
            {
                // Sets up the execution context from the event arguments before any signal value
                // is read.
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IDX = 0;
                
                
                __context__.SourceCodeLine = 217;
                // GetLastModifiedArrayIndex yields the 1-based position of the element that fired,
                // 1..20 for this array, so IDX - 1 gives the endpoint slot 0..19.
                IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 218;
                G_EP . UpdateIcon ( (ushort)( (IDX - 1) ), ( (Crestron.Logos.SplusObjects.CrestronString) ACTIONICON [ IDX ] ) .ToSimplSharpString()) ; 
                
                
            }
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            // Returns the module itself as the event result, as every signal handler in this class
            // does.
            return this;
        }


        /// <summary>
        /// Called by the endpoint through its ActionTriggered delegate, with a 0-based action
        /// index. Index 300 pulses TILEPRESSED instead of an action output. Any other index n
        /// pulses ACTIONPRESS[n + 1], so endpoint action 0 pulses the first ACTIONPRESS output.
        /// There is no catch clause, so an exception here propagates back to the endpoint after
        /// ObjectFinallyHandler runs.
        /// </summary>
        public void ONACTIONTRIGGERED ( ushort IDX ) 
            { 
            try
            {
                // Builds the execution context for a call that arrives through an endpoint
                // delegate rather than a signal event.
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 223;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IDX == 300))  ) ) 
                    { 
                    __context__.SourceCodeLine = 225;
                    Functions.Pulse ( 1, TILEPRESSED ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 229;
                    // IDX + 1 turns the endpoint's 0-based index into the 1-based array position;
                    // the 20 outputs cover IDX 0..19.
                    Functions.Pulse ( 1, ACTIONPRESS[ IDX + 1 ] ) ; 
                    }
                
                
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Button feedback went high. Reports state 1 for slot IDX - 1 to the endpoint and raises
        /// the matching BUTTONPRESS output, so the output follows the feedback input as well as the
        /// endpoint's own state changes.
        /// </summary>
        private object BUTTONFB_OnPush_1 ( object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IDX = 0;
                
                
                __context__.SourceCodeLine = 236;
                IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 237;
                // The endpoint is told first and the output changes second, both for the same
                // slot. For example, BUTTONFB[5] going high sends UpdateState(4, 1) and then sets
                // BUTTONPRESS[5] to 1.
                G_EP . UpdateState ( (ushort)( (IDX - 1) ), (ushort)( 1 )) ; 
                __context__.SourceCodeLine = 238;
                BUTTONPRESS[ IDX ] . Value = (ushort) ( 1 ) ; 
                
                
            }
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }


        /// <summary>
        /// Release counterpart of the push handler: sends state 0 for slot IDX - 1 and drops
        /// BUTTONPRESS[IDX].
        /// </summary>
        private object BUTTONFB_OnRelease_2 ( object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IDX = 0;
                
                
                __context__.SourceCodeLine = 244;
                IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 245;
                G_EP . UpdateState ( (ushort)( (IDX - 1) ), (ushort)( 0 )) ; 
                __context__.SourceCodeLine = 246;
                BUTTONPRESS[ IDX ] . Value = (ushort) ( 0 ) ; 
                
                
            }
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }


        /// <summary>
        /// Disable flags only travel to the endpoint: a push sends 1 for action slot IDX - 1 and no
        /// output is touched.
        /// </summary>
        private object ACTIONDISABLE_OnPush_3 ( object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IDX = 0;
                
                
                __context__.SourceCodeLine = 252;
                IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 253;
                G_EP . UpdateActionDisable ( (ushort)( (IDX - 1) ), (ushort)( 1 )) ; 
                
                
            }
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }


        /// <summary>
        /// Clears the action slot's disable flag when the input falls; pairs with
        /// ACTIONDISABLE_OnPush_3.
        /// </summary>
        private object ACTIONDISABLE_OnRelease_4 ( object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IDX = 0;
                
                
                __context__.SourceCodeLine = 259;
                IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 260;
                G_EP . UpdateActionDisable ( (ushort)( (IDX - 1) ), (ushort)( 0 )) ; 
                
                
            }
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }


        /// <summary>
        /// Same pattern as the action disables, but through UpdateToggleDisable. For example,
        /// TOGGLEDISABLE[1] going high sends UpdateToggleDisable(0, 1).
        /// </summary>
        private object TOGGLEDISABLE_OnPush_5 ( object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IDX = 0;
                
                
                __context__.SourceCodeLine = 266;
                IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 267;
                G_EP . UpdateToggleDisable ( (ushort)( (IDX - 1) ), (ushort)( 1 )) ; 
                
                
            }
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }


        /// <summary>
        /// Sends 0 to UpdateToggleDisable for slot IDX - 1 when the toggle disable input falls.
        /// </summary>
        private object TOGGLEDISABLE_OnRelease_6 ( object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IDX = 0;
                
                
                __context__.SourceCodeLine = 273;
                IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 274;
                G_EP . UpdateToggleDisable ( (ushort)( (IDX - 1) ), (ushort)( 0 )) ; 
                
                
            }
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }


        /// <summary>
        /// Value slot disable went high: sends UpdateValueDisable(IDX - 1, 1) and changes no
        /// output.
        /// </summary>
        private object VALUEDISABLE_OnPush_7 ( object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IDX = 0;
                
                
                __context__.SourceCodeLine = 280;
                IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 281;
                G_EP . UpdateValueDisable ( (ushort)( (IDX - 1) ), (ushort)( 1 )) ; 
                
                
            }
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }


        /// <summary>
        /// Value slot disable fell: sends UpdateValueDisable(IDX - 1, 0).
        /// </summary>
        private object VALUEDISABLE_OnRelease_8 ( object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IDX = 0;
                
                
                __context__.SourceCodeLine = 287;
                IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 288;
                G_EP . UpdateValueDisable ( (ushort)( (IDX - 1) ), (ushort)( 0 )) ; 
                
                
            }
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }


        /// <summary>
        /// Called by the endpoint through ButtonStateChanged. Writes STATE to BUTTONPRESS at IDX +
        /// 1 without calling UpdateState, so the change is not reported back to the endpoint.
        /// BUTTONFB stays untouched, so the output can differ from the feedback input until the
        /// next push or release.
        /// </summary>
        public void ONBUTTONSTATECHANGED ( ushort IDX ,  ushort STATE ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 293;
                BUTTONPRESS[ IDX + 1 ] . Value = (ushort) ( STATE ) ; 
                
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Toggle feedback went high: sends UpdateToggleState(IDX - 1, 1) and raises
        /// TOGGLESTATE[IDX]. The release handler below does the same with 0.
        /// </summary>
        private object TOGGLEFB_OnPush_9 ( object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IDX = 0;
                
                
                __context__.SourceCodeLine = 299;
                IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 300;
                G_EP . UpdateToggleState ( (ushort)( (IDX - 1) ), (ushort)( 1 )) ; 
                __context__.SourceCodeLine = 301;
                TOGGLESTATE[ IDX ] . Value = (ushort) ( 1 ) ; 
                
                
            }
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }


        /// <summary>
        /// Falling toggle feedback: sends state 0 for slot IDX - 1 and clears TOGGLESTATE[IDX].
        /// </summary>
        private object TOGGLEFB_OnRelease_10 ( object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IDX = 0;
                
                
                __context__.SourceCodeLine = 307;
                IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 308;
                G_EP . UpdateToggleState ( (ushort)( (IDX - 1) ), (ushort)( 0 )) ; 
                __context__.SourceCodeLine = 309;
                TOGGLESTATE[ IDX ] . Value = (ushort) ( 0 ) ; 
                
                
            }
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }


        /// <summary>
        /// Called by the endpoint through ToggleStateChanged. Sets TOGGLESTATE at the 1-based
        /// position IDX + 1 and, like ONBUTTONSTATECHANGED, does not call back into the endpoint.
        /// </summary>
        public void ONTOGGLESTATECHANGED ( ushort IDX ,  ushort STATE ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 314;
                TOGGLESTATE[ IDX + 1 ] . Value = (ushort) ( STATE ) ; 
                
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Forwards an analog feedback value only when it differs from the cached value for that
        /// slot, then records it. Example: the endpoint sets slot 2 to 500 through ONVALUECHANGED,
        /// which stores 500 in G_SLIDERCACHE[3]. If VALUEFB[3] then changes to 500, the comparison
        /// finds them equal and UpdateValue is not called.
        /// </summary>
        private object VALUEFB_OnChange_11 ( object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IDX = 0;
                
                
                __context__.SourceCodeLine = 320;
                IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 321;
                // Compares the raw ushort values, so any difference, even 1, counts as a change.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( VALUEFB[ IDX ] .UshortValue != G_SLIDERCACHE[ IDX ])))) 
                    { 
                    __context__.SourceCodeLine = 323;
                    G_EP . UpdateValue ( (ushort)( (IDX - 1) ), (ushort)( VALUEFB[ IDX ] .UshortValue )) ; 
                    __context__.SourceCodeLine = 324;
                    // The cache is written after the endpoint call, so the next change is compared
                    // against the value just sent.
                    G_SLIDERCACHE [ IDX ] = (ushort) ( VALUEFB[ IDX ] .UshortValue ) ; 
                    } 
                
                
            }
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }


        /// <summary>
        /// Called by the endpoint through ValueChanged. Drives VALUESET at IDX + 1 and stores the
        /// same number in the slider cache, so a matching VALUEFB change is treated as already
        /// known and not sent back. Both writes use the same shifted index; for example, IDX 0
        /// touches VALUESET[1] and G_SLIDERCACHE[1].
        /// </summary>
        public void ONVALUECHANGED ( ushort IDX ,  ushort VALUE ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                
                __context__.SourceCodeLine = 330;
                VALUESET[ IDX + 1 ] . Value = (ushort) ( VALUE ) ; 
                __context__.SourceCodeLine = 331;
                G_SLIDERCACHE [ IDX + 1 ] = (ushort) ( VALUE ) ; 
                
            }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Sends the tile icon text only when it differs from the last value sent, then copies it
        /// into G_ICONCACHE. The comparison starts from the ICONNAME value primed by FunctionMain.
        /// </summary>
        private object TILEICON_OnChange_12 ( object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 336;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_ICONCACHE != TILEICON))  ) ) 
                    { 
                    __context__.SourceCodeLine = 338;
                    G_EP . UpdateTileIcon ( ( (Crestron.Logos.SplusObjects.CrestronString) TILEICON ) .ToSimplSharpString()) ; 
                    __context__.SourceCodeLine = 339;
                    G_ICONCACHE . UpdateValue ( TILEICON  ) ; 
                    } 
                
                
            }
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }


        /// <summary>
        /// Same compare, send and cache steps for the tile status text, using G_STATUSCACHE and
        /// UpdateTileStatus.
        /// </summary>
        private object TILESTATUS_OnChange_13 ( object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 345;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_STATUSCACHE != TILESTATUS))  ) ) 
                    { 
                    __context__.SourceCodeLine = 347;
                    G_EP . UpdateTileStatus ( ( (Crestron.Logos.SplusObjects.CrestronString) TILESTATUS ) .ToSimplSharpString()) ; 
                    __context__.SourceCodeLine = 348;
                    G_STATUSCACHE . UpdateValue ( TILESTATUS  ) ; 
                    } 
                
                
            }
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }


        /// <summary>
        /// Text box one at position IDX (1..4) is sent as UpdateTextBoxOne(IDX - 1, text) only when
        /// it differs from its cache entry, and that entry is then updated. The next two handlers
        /// repeat this for text boxes two and three, each with its own cache.
        /// </summary>
        private object TEXTBOXONE_OnChange_14 ( object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IDX = 0;
                
                
                __context__.SourceCodeLine = 355;
                IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 356;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_TEXTBOXONECACHE[ IDX] != TEXTBOXONE[ IDX ]))  ) ) 
                    { 
                    __context__.SourceCodeLine = 358;
                    G_EP . UpdateTextBoxOne ( (ushort)( (IDX - 1) ), ( (Crestron.Logos.SplusObjects.CrestronString) TEXTBOXONE [ IDX] ) .ToSimplSharpString()) ; 
                    __context__.SourceCodeLine = 359;
                    G_TEXTBOXONECACHE [ IDX] . UpdateValue ( TEXTBOXONE [ IDX ]  ) ; 
                    } 
                
                
            }
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }


        /// <summary>
        /// Text box two follows the same pattern against G_TEXTBOXTWOCACHE and UpdateTextBoxTwo.
        /// </summary>
        private object TEXTBOXTWO_OnChange_15 ( object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IDX = 0;
                
                
                __context__.SourceCodeLine = 366;
                IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 367;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_TEXTBOXTWOCACHE[ IDX] != TEXTBOXTWO[ IDX ]))  ) ) 
                    { 
                    __context__.SourceCodeLine = 369;
                    G_EP . UpdateTextBoxTwo ( (ushort)( (IDX - 1) ), ( (Crestron.Logos.SplusObjects.CrestronString) TEXTBOXTWO [ IDX] ) .ToSimplSharpString()) ; 
                    __context__.SourceCodeLine = 370;
                    G_TEXTBOXTWOCACHE [ IDX] . UpdateValue ( TEXTBOXTWO [ IDX ]  ) ; 
                    } 
                
                
            }
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }


        /// <summary>
        /// Text box three follows the same pattern against G_TEXTBOXTHREECACHE and
        /// UpdateTextBoxThree.
        /// </summary>
        private object TEXTBOXTHREE_OnChange_16 ( object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IDX = 0;
                
                
                __context__.SourceCodeLine = 377;
                IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 378;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_TEXTBOXTHREECACHE[ IDX] != TEXTBOXTHREE[ IDX ]))  ) ) 
                    { 
                    __context__.SourceCodeLine = 380;
                    G_EP . UpdateTextBoxThree ( (ushort)( (IDX - 1) ), ( (Crestron.Logos.SplusObjects.CrestronString) TEXTBOXTHREE [ IDX] ) .ToSimplSharpString()) ; 
                    __context__.SourceCodeLine = 381;
                    G_TEXTBOXTHREECACHE [ IDX] . UpdateValue ( TEXTBOXTHREE [ IDX ]  ) ; 
                    } 
                
                
            }
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }


        /// <summary>
        /// When the label text differs from the cached one, re-registers the action slot with
        /// RegisterAction, the same call FunctionMain makes at startup. This handler is attached to
        /// all 20 positions, so it also registers slots beyond ACTIONSNEEDED that the startup loop
        /// skipped.
        /// </summary>
        private object DYNAMICACTIONLABEL_OnChange_17 ( object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IDX = 0;
                
                
                __context__.SourceCodeLine = 388;
                IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 389;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_DYNAMICACTIONCACHE[ IDX] != DYNAMICACTIONLABEL[ IDX ]))  ) ) 
                    { 
                    __context__.SourceCodeLine = 391;
                    G_EP . RegisterAction ( (ushort)( (IDX - 1) ), ( (Crestron.Logos.SplusObjects.CrestronString) DYNAMICACTIONLABEL [ IDX] ) .ToSimplSharpString()) ; 
                    __context__.SourceCodeLine = 392;
                    G_DYNAMICACTIONCACHE [ IDX] . UpdateValue ( DYNAMICACTIONLABEL [ IDX ]  ) ; 
                    } 
                
                
            }
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }


        /// <summary>
        /// Re-registers a button slot with its new label when it differs from the cached one.
        /// Unlike startup, it does not copy BUTTONFB into BUTTONPRESS.
        /// </summary>
        private object DYNAMICBUTTONLABEL_OnChange_18 ( object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IDX = 0;
                
                
                __context__.SourceCodeLine = 399;
                IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 400;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_DYNAMICBUTTONCACHE[ IDX] != DYNAMICBUTTONLABEL[ IDX ]))  ) ) 
                    { 
                    __context__.SourceCodeLine = 402;
                    G_EP . RegisterButton ( (ushort)( (IDX - 1) ), ( (Crestron.Logos.SplusObjects.CrestronString) DYNAMICBUTTONLABEL [ IDX] ) .ToSimplSharpString()) ; 
                    __context__.SourceCodeLine = 403;
                    G_DYNAMICBUTTONCACHE [ IDX] . UpdateValue ( DYNAMICBUTTONLABEL [ IDX ]  ) ; 
                    } 
                
                
            }
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }


        /// <summary>
        /// Re-registers a value slot when its label changes. It reads the slot's TOGGLESELECT
        /// parameter again, so RegisterValue gets the same third argument as at startup.
        /// </summary>
        private object DYNAMICVALUELABEL_OnChange_19 ( object __EventInfo__ )
        { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort IDX = 0;
                
                
                __context__.SourceCodeLine = 410;
                IDX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 411;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (G_DYNAMICVALUECACHE[ IDX] != DYNAMICVALUELABEL[ IDX ]))  ) ) 
                    { 
                    __context__.SourceCodeLine = 413;
                    G_EP . RegisterValue ( (ushort)( (IDX - 1) ), ( (Crestron.Logos.SplusObjects.CrestronString) DYNAMICVALUELABEL [ IDX] ) .ToSimplSharpString(), (ushort)( TOGGLESELECT[ IDX ] .Value )) ; 
                    __context__.SourceCodeLine = 414;
                    G_DYNAMICVALUECACHE [ IDX] . UpdateValue ( DYNAMICVALUELABEL [ IDX ]  ) ; 
                    } 
                
                
            }
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }


        /// <summary>
        /// Startup sequence. Wires the four endpoint callbacks, initialises the endpoint, and sends
        /// it the labels, tile location and slot counts. It then registers each configured action,
        /// button and value slot and seeds outputs and caches from the current inputs. Each loop
        /// runs from 1 to its NEEDED parameter, so a count of 0 skips that loop, and the counts
        /// index 20-entry arrays.
        /// </summary>
        public override object FunctionMain (  object __obj__ ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                ushort IDX = 0;
                
                
                __context__.SourceCodeLine = 425;
                // All four callbacks are assigned before Initialise, so the endpoint holds them
                // from its first call onward.
                G_EP . ButtonStateChanged = ONBUTTONSTATECHANGED ; 
                __context__.SourceCodeLine = 426;
                G_EP . ToggleStateChanged = ONTOGGLESTATECHANGED ; 
                __context__.SourceCodeLine = 427;
                G_EP . ValueChanged = ONVALUECHANGED ; 
                __context__.SourceCodeLine = 428;
                G_EP . ActionTriggered = ONACTIONTRIGGERED ; 
                // Initialise is reached through the AEndpoint base type. It receives the UNIQUEID
                // value, a fixed version string, the friendly name text and 0.
                __context__.SourceCodeLine = 430;
                ( (Zenvatix.Ccd.SimplHost.AEndpoint) G_EP ) . Initialise ( UNIQUEID  .Value, (Crestron.SimplSharp.SimplSharpString) "4.06", ( (Crestron.Logos.SplusObjects.CrestronString) FRIENDLYNAME ) .ToSimplSharpString(), (ushort)( 0 )) ; 
                __context__.SourceCodeLine = 431;
                // SetLabels takes the icon name, title and the three section headers, in that
                // order.
                G_EP . SetLabels ( ( (Crestron.Logos.SplusObjects.CrestronString) ICONNAME ) .ToSimplSharpString(), ( (Crestron.Logos.SplusObjects.CrestronString) TITLE ) .ToSimplSharpString(), ( (Crestron.Logos.SplusObjects.CrestronString) ACTIONHEADER ) .ToSimplSharpString(), ( (Crestron.Logos.SplusObjects.CrestronString) BUTTONHEADER ) .ToSimplSharpString(), ( (Crestron.Logos.SplusObjects.CrestronString) VALUEHEADER ) .ToSimplSharpString()) ; 
                __context__.SourceCodeLine = 432;
                G_EP . SetTileLocation ( TILELOCATION  .Value) ; 
                __context__.SourceCodeLine = 433;
                // The endpoint is told all three slot counts before any slot is registered below.
                G_EP . RegisterDisables ( ACTIONSNEEDED  .Value, BUTTONSNEEDED  .Value, VALUESNEEDED  .Value) ; 
                __context__.SourceCodeLine = 435;
                // Primes the icon cache with the configured icon name, so TILEICON_OnChange_12
                // only sends icon text that differs from it.
                G_ICONCACHE . UpdateValue ( ICONNAME  ) ; 
                __context__.SourceCodeLine = 437;
                // The loop bounds are captured before the loop starts. With a step of 1, only the
                // first branch of the condition applies, so IDX runs 1..ACTIONSNEEDED. For
                // example, ACTIONSNEEDED 3 registers action slots 0, 1 and 2 with the labels on
                // DYNAMICACTIONLABEL[1..3].
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                ushort __FN_FOREND_VAL__1 = (ushort)( ACTIONSNEEDED  .Value ) ;
                int __FN_FORSTEP_VAL__1 = (int)1;
                for ( IDX  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (IDX  >= __FN_FORSTART_VAL__1) && (IDX  <= __FN_FOREND_VAL__1) ) : ( (IDX  <= __FN_FORSTART_VAL__1) && (IDX  >= __FN_FOREND_VAL__1) ) ; IDX  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 439;
                    G_EP . RegisterAction ( (ushort)( (IDX - 1) ), ( (Crestron.Logos.SplusObjects.CrestronString) DYNAMICACTIONLABEL [ IDX] ) .ToSimplSharpString()) ; 
                    __context__.SourceCodeLine = 440;
                    // Caching the registered label stops DYNAMICACTIONLABEL_OnChange_17 from
                    // registering the same text a second time.
                    G_DYNAMICACTIONCACHE [ IDX] . UpdateValue ( DYNAMICACTIONLABEL [ IDX ]  ) ; 
                    __context__.SourceCodeLine = 437;
                    } 
                
                __context__.SourceCodeLine = 443;
                ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
                // Button slots 1..BUTTONSNEEDED are registered with their labels the same way as
                // actions.
                ushort __FN_FOREND_VAL__2 = (ushort)( BUTTONSNEEDED  .Value ) ;
                int __FN_FORSTEP_VAL__2 = (int)1;
                for ( IDX  = __FN_FORSTART_VAL__2; (__FN_FORSTEP_VAL__2 > 0)  ? ( (IDX  >= __FN_FORSTART_VAL__2) && (IDX  <= __FN_FOREND_VAL__2) ) : ( (IDX  <= __FN_FORSTART_VAL__2) && (IDX  >= __FN_FOREND_VAL__2) ) ; IDX  += (ushort)__FN_FORSTEP_VAL__2) 
                    { 
                    __context__.SourceCodeLine = 445;
                    G_EP . RegisterButton ( (ushort)( (IDX - 1) ), ( (Crestron.Logos.SplusObjects.CrestronString) DYNAMICBUTTONLABEL [ IDX] ) .ToSimplSharpString()) ; 
                    __context__.SourceCodeLine = 446;
                    G_DYNAMICBUTTONCACHE [ IDX] . UpdateValue ( DYNAMICBUTTONLABEL [ IDX ]  ) ; 
                    __context__.SourceCodeLine = 447;
                    // Copies the current button feedback straight to the output; no UpdateState is
                    // sent to the endpoint here.
                    BUTTONPRESS[ IDX ] . Value = (ushort) ( ((ushort)  ( BUTTONFB[ IDX ] .Value ))  ) ; 
                    __context__.SourceCodeLine = 443;
                    } 
                
                __context__.SourceCodeLine = 450;
                ushort __FN_FORSTART_VAL__3 = (ushort) ( 1 ) ;
                // Value slots 1..VALUESNEEDED are registered with their label and TOGGLESELECT
                // parameter. The toggle output, analog output and slider cache are then all seeded
                // from the current feedback inputs.
                ushort __FN_FOREND_VAL__3 = (ushort)( VALUESNEEDED  .Value ) ;
                int __FN_FORSTEP_VAL__3 = (int)1;
                for ( IDX  = __FN_FORSTART_VAL__3; (__FN_FORSTEP_VAL__3 > 0)  ? ( (IDX  >= __FN_FORSTART_VAL__3) && (IDX  <= __FN_FOREND_VAL__3) ) : ( (IDX  <= __FN_FORSTART_VAL__3) && (IDX  >= __FN_FOREND_VAL__3) ) ; IDX  += (ushort)__FN_FORSTEP_VAL__3) 
                    { 
                    __context__.SourceCodeLine = 452;
                    G_EP . RegisterValue ( (ushort)( (IDX - 1) ), ( (Crestron.Logos.SplusObjects.CrestronString) DYNAMICVALUELABEL [ IDX] ) .ToSimplSharpString(), (ushort)( TOGGLESELECT[ IDX ] .Value )) ; 
                    __context__.SourceCodeLine = 453;
                    G_DYNAMICVALUECACHE [ IDX] . UpdateValue ( DYNAMICVALUELABEL [ IDX ]  ) ; 
                    __context__.SourceCodeLine = 454;
                    // TOGGLESTATE starts equal to TOGGLEFB, with no UpdateToggleState call to the
                    // endpoint.
                    TOGGLESTATE[ IDX ] . Value = (ushort) ( ((ushort)  ( TOGGLEFB[ IDX ] .Value ))  ) ; 
                    __context__.SourceCodeLine = 455;
                    VALUESET[ IDX ] . Value = (ushort) ( VALUEFB[ IDX ] .UshortValue ) ; 
                    __context__.SourceCodeLine = 456;
                    // Seeding the cache means a later VALUEFB change equal to the startup value is
                    // not forwarded.
                    G_SLIDERCACHE [ IDX] = (ushort) ( VALUEFB[ IDX ] .UshortValue ) ; 
                    __context__.SourceCodeLine = 450;
                    } 
                
                
            }
            catch (System.Exception __e__) { ObjectCatchHandler(__e__); }
            finally { ObjectFinallyHandler(); }
            return __obj__; 
            }
            
        /// <summary>
        /// Builds every signal, parameter and cache, registers each signal in the base-class lists
        /// under its signal number, then attaches the change handlers. Array elements are stored at
        /// i + 1 because InOutArray is 1-based, while the signal number is base + i. For example,
        /// TOGGLEDISABLE element 1 gets number 20 and element 20 gets 39.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new UserModuleClass_SIMPL_HOME_ADVANCED_V4_06.SplusNVRAM( this );
            
            // Sized 21 so positions 1..20 line up with VALUEFB directly; position 0 stays unused.
            G_SLIDERCACHE  = new ushort[ 21 ];
            // The icon and status caches hold ASCII strings of up to 40 characters.
            G_ICONCACHE  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 40, this );
            G_STATUSCACHE  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 40, this );
            // Five entries, so the 1-based text box positions 1..4 can index the cache directly.
            G_TEXTBOXONECACHE  = new Crestron.Logos.SplusObjects.CrestronString[ 5 ];
            for( uint i = 0; i < 5; i++ )
            {
                G_TEXTBOXONECACHE [i] = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 40, this );
            }
            
            G_TEXTBOXTWOCACHE  = new Crestron.Logos.SplusObjects.CrestronString[ 5 ];
            for( uint i = 0; i < 5; i++ )
            {
                // The text box two and three caches hold up to 60 characters, the same as their
                // inputs.
                G_TEXTBOXTWOCACHE [i] = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 60, this );
            }
            
            G_TEXTBOXTHREECACHE  = new Crestron.Logos.SplusObjects.CrestronString[ 5 ];
            for( uint i = 0; i < 5; i++ )
            {
                G_TEXTBOXTHREECACHE [i] = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 60, this );
            }
            
            // Each label cache has 21 entries for its 20 label inputs, again leaving position 0
            // unused.
            G_DYNAMICACTIONCACHE  = new Crestron.Logos.SplusObjects.CrestronString[ 21 ];
            for( uint i = 0; i < 21; i++ )
            {
                G_DYNAMICACTIONCACHE [i] = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 40, this );
            }
            
            G_DYNAMICBUTTONCACHE  = new Crestron.Logos.SplusObjects.CrestronString[ 21 ];
            for( uint i = 0; i < 21; i++ )
            {
                G_DYNAMICBUTTONCACHE [i] = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 40, this );
            }
            
            G_DYNAMICVALUECACHE  = new Crestron.Logos.SplusObjects.CrestronString[ 21 ];
            for( uint i = 0; i < 21; i++ )
            {
                G_DYNAMICVALUECACHE [i] = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 40, this );
            }
            
            
            // Each DigitalInput receives its own number and the array's base number, and its own
            // number is also its key in m_DigitalInputList.
            ACTIONDISABLE = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                ACTIONDISABLE[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( ACTIONDISABLE__DigitalInput__ + i, ACTIONDISABLE__DigitalInput__, this );
                m_DigitalInputList.Add( ACTIONDISABLE__DigitalInput__ + i, ACTIONDISABLE[i+1] );
            }
            
            TOGGLEDISABLE = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                TOGGLEDISABLE[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( TOGGLEDISABLE__DigitalInput__ + i, TOGGLEDISABLE__DigitalInput__, this );
                m_DigitalInputList.Add( TOGGLEDISABLE__DigitalInput__ + i, TOGGLEDISABLE[i+1] );
            }
            
            VALUEDISABLE = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                VALUEDISABLE[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( VALUEDISABLE__DigitalInput__ + i, VALUEDISABLE__DigitalInput__, this );
                m_DigitalInputList.Add( VALUEDISABLE__DigitalInput__ + i, VALUEDISABLE[i+1] );
            }
            
            BUTTONFB = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                BUTTONFB[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( BUTTONFB__DigitalInput__ + i, BUTTONFB__DigitalInput__, this );
                m_DigitalInputList.Add( BUTTONFB__DigitalInput__ + i, BUTTONFB[i+1] );
            }
            
            TOGGLEFB = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                TOGGLEFB[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( TOGGLEFB__DigitalInput__ + i, TOGGLEFB__DigitalInput__, this );
                m_DigitalInputList.Add( TOGGLEFB__DigitalInput__ + i, TOGGLEFB[i+1] );
            }
            
            // TILEPRESSED is a single output, pulsed only from ONACTIONTRIGGERED when the endpoint
            // reports index 300.
            TILEPRESSED = new Crestron.Logos.SplusObjects.DigitalOutput( TILEPRESSED__DigitalOutput__, this );
            m_DigitalOutputList.Add( TILEPRESSED__DigitalOutput__, TILEPRESSED );
            
            BUTTONPRESS = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                BUTTONPRESS[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( BUTTONPRESS__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( BUTTONPRESS__DigitalOutput__ + i, BUTTONPRESS[i+1] );
            }
            
            TOGGLESTATE = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                TOGGLESTATE[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( TOGGLESTATE__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( TOGGLESTATE__DigitalOutput__ + i, TOGGLESTATE[i+1] );
            }
            
            ACTIONPRESS = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                ACTIONPRESS[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( ACTIONPRESS__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( ACTIONPRESS__DigitalOutput__ + i, ACTIONPRESS[i+1] );
            }
            
            // Analog inputs are registered in m_AnalogInputList, separate from the string input
            // list.
            VALUEFB = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogInput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                VALUEFB[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( VALUEFB__AnalogSerialInput__ + i, VALUEFB__AnalogSerialInput__, this );
                m_AnalogInputList.Add( VALUEFB__AnalogSerialInput__ + i, VALUEFB[i+1] );
            }
            
            // VALUESET elements are driven by ONVALUECHANGED and at startup by FunctionMain.
            VALUESET = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                VALUESET[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( VALUESET__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( VALUESET__AnalogSerialOutput__ + i, VALUESET[i+1] );
            }
            
            // String inputs take a maximum length: 40 for the icon, the status, the action icons
            // and the labels, and 60 for the text boxes.
            TILEICON = new Crestron.Logos.SplusObjects.StringInput( TILEICON__AnalogSerialInput__, 40, this );
            m_StringInputList.Add( TILEICON__AnalogSerialInput__, TILEICON );
            
            TILESTATUS = new Crestron.Logos.SplusObjects.StringInput( TILESTATUS__AnalogSerialInput__, 40, this );
            m_StringInputList.Add( TILESTATUS__AnalogSerialInput__, TILESTATUS );
            
            TEXTBOXONE = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringInput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                TEXTBOXONE[i+1] = new Crestron.Logos.SplusObjects.StringInput( TEXTBOXONE__AnalogSerialInput__ + i, TEXTBOXONE__AnalogSerialInput__, 60, this );
                m_StringInputList.Add( TEXTBOXONE__AnalogSerialInput__ + i, TEXTBOXONE[i+1] );
            }
            
            TEXTBOXTWO = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringInput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                TEXTBOXTWO[i+1] = new Crestron.Logos.SplusObjects.StringInput( TEXTBOXTWO__AnalogSerialInput__ + i, TEXTBOXTWO__AnalogSerialInput__, 60, this );
                m_StringInputList.Add( TEXTBOXTWO__AnalogSerialInput__ + i, TEXTBOXTWO[i+1] );
            }
            
            TEXTBOXTHREE = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringInput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                TEXTBOXTHREE[i+1] = new Crestron.Logos.SplusObjects.StringInput( TEXTBOXTHREE__AnalogSerialInput__ + i, TEXTBOXTHREE__AnalogSerialInput__, 60, this );
                m_StringInputList.Add( TEXTBOXTHREE__AnalogSerialInput__ + i, TEXTBOXTHREE[i+1] );
            }
            
            ACTIONICON = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringInput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                ACTIONICON[i+1] = new Crestron.Logos.SplusObjects.StringInput( ACTIONICON__AnalogSerialInput__ + i, ACTIONICON__AnalogSerialInput__, 40, this );
                m_StringInputList.Add( ACTIONICON__AnalogSerialInput__ + i, ACTIONICON[i+1] );
            }
            
            DYNAMICACTIONLABEL = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringInput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                DYNAMICACTIONLABEL[i+1] = new Crestron.Logos.SplusObjects.StringInput( DYNAMICACTIONLABEL__AnalogSerialInput__ + i, DYNAMICACTIONLABEL__AnalogSerialInput__, 40, this );
                m_StringInputList.Add( DYNAMICACTIONLABEL__AnalogSerialInput__ + i, DYNAMICACTIONLABEL[i+1] );
            }
            
            DYNAMICBUTTONLABEL = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringInput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                DYNAMICBUTTONLABEL[i+1] = new Crestron.Logos.SplusObjects.StringInput( DYNAMICBUTTONLABEL__AnalogSerialInput__ + i, DYNAMICBUTTONLABEL__AnalogSerialInput__, 40, this );
                m_StringInputList.Add( DYNAMICBUTTONLABEL__AnalogSerialInput__ + i, DYNAMICBUTTONLABEL[i+1] );
            }
            
            DYNAMICVALUELABEL = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.StringInput>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                DYNAMICVALUELABEL[i+1] = new Crestron.Logos.SplusObjects.StringInput( DYNAMICVALUELABEL__AnalogSerialInput__ + i, DYNAMICVALUELABEL__AnalogSerialInput__, 40, this );
                m_StringInputList.Add( DYNAMICVALUELABEL__AnalogSerialInput__ + i, DYNAMICVALUELABEL[i+1] );
            }
            
            // Parameters are registered in m_ParameterList under their numbers 10..40.
            UNIQUEID = new Crestron.Logos.SplusObjects.UShortParameter( UNIQUEID__Parameter__, this );
            m_ParameterList.Add( UNIQUEID__Parameter__, UNIQUEID );
            
            TILELOCATION = new Crestron.Logos.SplusObjects.UShortParameter( TILELOCATION__Parameter__, this );
            m_ParameterList.Add( TILELOCATION__Parameter__, TILELOCATION );
            
            ACTIONSNEEDED = new Crestron.Logos.SplusObjects.UShortParameter( ACTIONSNEEDED__Parameter__, this );
            m_ParameterList.Add( ACTIONSNEEDED__Parameter__, ACTIONSNEEDED );
            
            BUTTONSNEEDED = new Crestron.Logos.SplusObjects.UShortParameter( BUTTONSNEEDED__Parameter__, this );
            m_ParameterList.Add( BUTTONSNEEDED__Parameter__, BUTTONSNEEDED );
            
            VALUESNEEDED = new Crestron.Logos.SplusObjects.UShortParameter( VALUESNEEDED__Parameter__, this );
            m_ParameterList.Add( VALUESNEEDED__Parameter__, VALUESNEEDED );
            
            // TOGGLESELECT elements are numbered 21..40 and read by position in the value label
            // handler and in FunctionMain.
            TOGGLESELECT = new Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.UShortParameter>( 20, this );
            for( uint i = 0; i < 20; i++ )
            {
                TOGGLESELECT[i+1] = new Crestron.Logos.SplusObjects.UShortParameter( TOGGLESELECT__Parameter__ + i, TOGGLESELECT__Parameter__, this );
                m_ParameterList.Add( TOGGLESELECT__Parameter__ + i, TOGGLESELECT[i+1] );
            }
            
            FRIENDLYNAME = new Crestron.Logos.SplusObjects.StringParameter( FRIENDLYNAME__Parameter__, this );
            m_ParameterList.Add( FRIENDLYNAME__Parameter__, FRIENDLYNAME );
            
            ICONNAME = new Crestron.Logos.SplusObjects.StringParameter( ICONNAME__Parameter__, this );
            m_ParameterList.Add( ICONNAME__Parameter__, ICONNAME );
            
            TITLE = new Crestron.Logos.SplusObjects.StringParameter( TITLE__Parameter__, this );
            m_ParameterList.Add( TITLE__Parameter__, TITLE );
            
            ACTIONHEADER = new Crestron.Logos.SplusObjects.StringParameter( ACTIONHEADER__Parameter__, this );
            m_ParameterList.Add( ACTIONHEADER__Parameter__, ACTIONHEADER );
            
            BUTTONHEADER = new Crestron.Logos.SplusObjects.StringParameter( BUTTONHEADER__Parameter__, this );
            m_ParameterList.Add( BUTTONHEADER__Parameter__, BUTTONHEADER );
            
            VALUEHEADER = new Crestron.Logos.SplusObjects.StringParameter( VALUEHEADER__Parameter__, this );
            m_ParameterList.Add( VALUEHEADER__Parameter__, VALUEHEADER );
            
            
            // Every element of an array gets the same handler, and the handler recovers which
            // element fired through GetLastModifiedArrayIndex.
            for( uint i = 0; i < 20; i++ )
                ACTIONICON[i+1].OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( ACTIONICON_OnChange_0, false ) );
                
            // Button, toggle and disable inputs each get separate push and release handlers, so
            // both edges reach the endpoint.
            for( uint i = 0; i < 20; i++ )
                BUTTONFB[i+1].OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( BUTTONFB_OnPush_1, false ) );
                
            for( uint i = 0; i < 20; i++ )
                BUTTONFB[i+1].OnDigitalRelease.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( BUTTONFB_OnRelease_2, false ) );
                
            for( uint i = 0; i < 20; i++ )
                ACTIONDISABLE[i+1].OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( ACTIONDISABLE_OnPush_3, false ) );
                
            for( uint i = 0; i < 20; i++ )
                ACTIONDISABLE[i+1].OnDigitalRelease.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( ACTIONDISABLE_OnRelease_4, false ) );
                
            for( uint i = 0; i < 20; i++ )
                TOGGLEDISABLE[i+1].OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( TOGGLEDISABLE_OnPush_5, false ) );
                
            for( uint i = 0; i < 20; i++ )
                TOGGLEDISABLE[i+1].OnDigitalRelease.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( TOGGLEDISABLE_OnRelease_6, false ) );
                
            for( uint i = 0; i < 20; i++ )
                VALUEDISABLE[i+1].OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( VALUEDISABLE_OnPush_7, false ) );
                
            for( uint i = 0; i < 20; i++ )
                VALUEDISABLE[i+1].OnDigitalRelease.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( VALUEDISABLE_OnRelease_8, false ) );
                
            for( uint i = 0; i < 20; i++ )
                TOGGLEFB[i+1].OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( TOGGLEFB_OnPush_9, false ) );
                
            for( uint i = 0; i < 20; i++ )
                TOGGLEFB[i+1].OnDigitalRelease.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( TOGGLEFB_OnRelease_10, false ) );
                
            // VALUEFB uses OnAnalogChange, so every value change reaches the cache comparison in
            // VALUEFB_OnChange_11.
            for( uint i = 0; i < 20; i++ )
                VALUEFB[i+1].OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( VALUEFB_OnChange_11, false ) );
                
            // TILEICON and TILESTATUS are single signals with one serial change handler each.
            TILEICON.OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( TILEICON_OnChange_12, false ) );
            TILESTATUS.OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( TILESTATUS_OnChange_13, false ) );
            for( uint i = 0; i < 4; i++ )
                TEXTBOXONE[i+1].OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( TEXTBOXONE_OnChange_14, false ) );
                
            for( uint i = 0; i < 4; i++ )
                TEXTBOXTWO[i+1].OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( TEXTBOXTWO_OnChange_15, false ) );
                
            for( uint i = 0; i < 4; i++ )
                TEXTBOXTHREE[i+1].OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( TEXTBOXTHREE_OnChange_16, false ) );
                
            for( uint i = 0; i < 20; i++ )
                DYNAMICACTIONLABEL[i+1].OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( DYNAMICACTIONLABEL_OnChange_17, false ) );
                
            for( uint i = 0; i < 20; i++ )
                DYNAMICBUTTONLABEL[i+1].OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( DYNAMICBUTTONLABEL_OnChange_18, false ) );
                
            for( uint i = 0; i < 20; i++ )
                DYNAMICVALUELABEL[i+1].OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( DYNAMICVALUELABEL_OnChange_19, false ) );
                
            // The structure's attribute list is populated, and then the instance is assigned to
            // the base NVRAM property.
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
            
        }
        
        /// <summary>
        /// Creates the endpoint separately from the signal setup. FunctionMain and every handler
        /// depend on G_EP having been set here.
        /// </summary>
        public override void LogosSimplSharpInitialize()
        {
            G_EP  = new Zenvatix.Ccd.SimplHost.BasicEndpoint();
            
        }
        
        /// <summary>
        /// Passes the instance name, reference id and string encoding straight to the base class.
        /// </summary>
        public UserModuleClass_SIMPL_HOME_ADVANCED_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
        /// <summary>
        /// Returns 1 for null and 0 otherwise, giving an integer result instead of a bool.
        /// </summary>
        public int IsNull ( object obj )
        {
            return (obj == null) ? 1 : 0;
        }
        
        
        /// <summary>
        /// Wraps CEvent so that each bool result comes back as 1 or 0.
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
        /// Same integer wrapping for CMutex; WaitForMutex returns 1 when the base call returns true
        /// and 0 otherwise.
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
