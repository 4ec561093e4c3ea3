/*
 * Connects a logic program's signals to a switcher endpoint and a layout endpoint for a six-window
 * multiview, with windows A to F mapped to indexes 1 to 6. Feedback arriving on the digital,
 * analog and string inputs is forwarded into G_LAYOUT, while callbacks from both endpoints drive
 * the module's outputs. LogosSimplSharpInitialize constructs the two endpoints;
 * LogosSplusInitialize creates and registers every signal and attaches the input handlers;
 * FunctionMain binds the callback delegates and then calls Initialise on each endpoint.
 * FunctionMain dereferences both endpoint fields, so it depends on LogosSimplSharpInitialize
 * having run before it.
 */
namespace UserModule_SIMPL_HOME_NVX_MULTIVIEW_V4_06
{
    /// <summary>
    /// All module state lives in the signal fields and the two endpoint fields. The handlers below
    /// keep no values of their own. They only translate between the signals and the endpoints, so
    /// no handler reads a value that another handler stored.
    /// </summary>
    public class UserModuleClass_SIMPL_HOME_NVX_MULTIVIEW_V4_06 : Crestron.Logos.SplusObjects.SplusObject
    {
        /// <summary>
        /// Digital input indexes. Each constant is both the index handed to the signal's
        /// constructor and its key in m_DigitalInputList, so the two uses must stay equal for every
        /// signal.
        /// </summary>
        private const uint WINDOWTEXTENABLEDFB__DigitalInput__ = 0u;
        private const uint WINDOWTEXTDISABLEDFB__DigitalInput__ = 1u;
        /// <summary>
        /// Analog inputs take 0 to 12 and the string inputs continue at 13 to 18, so an analog
        /// input and a string input never share a number. Source feedback for windows A to F fills
        /// the first six slots, 0 to 5.
        /// </summary>
        private const uint WINDOWASOURCEFB__POUND____AnalogSerialInput__ = 0u;
        private const uint WINDOWBSOURCEFB__POUND____AnalogSerialInput__ = 1u;
        private const uint WINDOWCSOURCEFB__POUND____AnalogSerialInput__ = 2u;
        private const uint WINDOWDSOURCEFB__POUND____AnalogSerialInput__ = 3u;
        private const uint WINDOWESOURCEFB__POUND____AnalogSerialInput__ = 4u;
        private const uint WINDOWFSOURCEFB__POUND____AnalogSerialInput__ = 5u;
        /// <summary>
        /// Transition feedback for windows A to F occupies 6 to 11, directly after the six source
        /// feedback slots, in the same A-to-F order.
        /// </summary>
        private const uint WINDOWATRANSITIONFB__POUND____AnalogSerialInput__ = 6u;
        private const uint WINDOWBTRANSITIONFB__POUND____AnalogSerialInput__ = 7u;
        private const uint WINDOWCTRANSITIONFB__POUND____AnalogSerialInput__ = 8u;
        private const uint WINDOWDTRANSITIONFB__POUND____AnalogSerialInput__ = 9u;
        private const uint WINDOWETRANSITIONFB__POUND____AnalogSerialInput__ = 10u;
        private const uint WINDOWFTRANSITIONFB__POUND____AnalogSerialInput__ = 11u;
        /// <summary>
        /// A single text location value for the whole layout, not one per window, which is why it
        /// has one slot where sources and transitions have six.
        /// </summary>
        private const uint WINDOWTEXTLOCATIONFB__POUND____AnalogSerialInput__ = 12u;
        /// <summary>
        /// String inputs for window text A to F carry on at 13 to 18, after the last analog input
        /// index.
        /// </summary>
        private const uint WINDOWATEXTFB__DOLLAR____AnalogSerialInput__ = 13u;
        private const uint WINDOWBTEXTFB__DOLLAR____AnalogSerialInput__ = 14u;
        private const uint WINDOWCTEXTFB__DOLLAR____AnalogSerialInput__ = 15u;
        private const uint WINDOWDTEXTFB__DOLLAR____AnalogSerialInput__ = 16u;
        private const uint WINDOWETEXTFB__DOLLAR____AnalogSerialInput__ = 17u;
        private const uint WINDOWFTEXTFB__DOLLAR____AnalogSerialInput__ = 18u;


        /// <summary>
        /// Digital outputs form three complementary pairs: 0 and 1 for TV, 2 and 3 for mute, 4 and
        /// 5 for window text. Each pair is driven by a single callback that sets one output high
        /// and the other low.
        /// </summary>
        private const uint TVREQUIRED__DigitalOutput__ = 0u;
        private const uint TVNOTREQUIRED__DigitalOutput__ = 1u;
        private const uint MUTEISON__DigitalOutput__ = 2u;
        private const uint MUTEISOFF__DigitalOutput__ = 3u;
        private const uint WINDOWTEXTENABLED__DigitalOutput__ = 4u;
        private const uint WINDOWTEXTDISABLED__DigitalOutput__ = 5u;
        /// <summary>
        /// Analog outputs run 0 to 16 and the string outputs continue at 17 to 22. Window source
        /// outputs for A to F take 0 to 5.
        /// </summary>
        private const uint WINDOWASOURCE__POUND____AnalogSerialOutput__ = 0u;
        private const uint WINDOWBSOURCE__POUND____AnalogSerialOutput__ = 1u;
        private const uint WINDOWCSOURCE__POUND____AnalogSerialOutput__ = 2u;
        private const uint WINDOWDSOURCE__POUND____AnalogSerialOutput__ = 3u;
        private const uint WINDOWESOURCE__POUND____AnalogSerialOutput__ = 4u;
        private const uint WINDOWFSOURCE__POUND____AnalogSerialOutput__ = 5u;
        /// <summary>
        /// Layout, audio window, audio source and volume at 6 to 9 sit between the per-window
        /// source and transition outputs. Each holds one value that is not indexed by window.
        /// </summary>
        private const uint LAYOUT__POUND____AnalogSerialOutput__ = 6u;
        private const uint AUDIOSELECTEDWINDOW__POUND____AnalogSerialOutput__ = 7u;
        private const uint AUDIOSELECTEDSOURCE__POUND____AnalogSerialOutput__ = 8u;
        private const uint VOLUME__POUND____AnalogSerialOutput__ = 9u;
        private const uint WINDOWATRANSITION__POUND____AnalogSerialOutput__ = 10u;
        private const uint WINDOWBTRANSITION__POUND____AnalogSerialOutput__ = 11u;
        private const uint WINDOWCTRANSITION__POUND____AnalogSerialOutput__ = 12u;
        private const uint WINDOWDTRANSITION__POUND____AnalogSerialOutput__ = 13u;
        private const uint WINDOWETRANSITION__POUND____AnalogSerialOutput__ = 14u;
        private const uint WINDOWFTRANSITION__POUND____AnalogSerialOutput__ = 15u;
        private const uint WINDOWTEXTLOCATION__POUND____AnalogSerialOutput__ = 16u;
        /// <summary>
        /// String outputs for window text A to F take 17 to 22, after the last analog output at 16.
        /// </summary>
        private const uint WINDOWATEXT__DOLLAR____AnalogSerialOutput__ = 17u;
        private const uint WINDOWBTEXT__DOLLAR____AnalogSerialOutput__ = 18u;
        private const uint WINDOWCTEXT__DOLLAR____AnalogSerialOutput__ = 19u;
        private const uint WINDOWDTEXT__DOLLAR____AnalogSerialOutput__ = 20u;
        private const uint WINDOWETEXT__DOLLAR____AnalogSerialOutput__ = 21u;
        private const uint WINDOWFTEXT__DOLLAR____AnalogSerialOutput__ = 22u;

        /// <summary>
        /// Parameter indexes, used as keys into m_ParameterList. The two unique IDs are ushort
        /// parameters and the two friendly names are string parameters. All four are read only in
        /// FunctionMain.
        /// </summary>
        private const uint SWITCHERUNIQUEID__Parameter__ = 10u;
        private const uint SWITCHERFRIENDLYNAME__Parameter__ = 11u;
        private const uint LAYOUTUNIQUEID__Parameter__ = 12u;
        private const uint LAYOUTFRIENDLYNAME__Parameter__ = 13u;
        /// <summary>
        /// Two separate push inputs set the window text state on the layout endpoint. A push on the
        /// first sends 1 and a push on the second sends 0, so whichever was pushed last decides.
        /// </summary>
        private Crestron.Logos.SplusObjects.DigitalInput WINDOWTEXTENABLEDFB;
        private Crestron.Logos.SplusObjects.DigitalInput WINDOWTEXTDISABLEDFB;
        /// <summary>
        /// Source feedback per window. A change on window A's input reaches G_LAYOUT as window
        /// index 1, B as 2, and so on up to F as 6.
        /// </summary>
        private Crestron.Logos.SplusObjects.AnalogInput WINDOWASOURCEFB__POUND__;
        private Crestron.Logos.SplusObjects.AnalogInput WINDOWBSOURCEFB__POUND__;
        private Crestron.Logos.SplusObjects.AnalogInput WINDOWCSOURCEFB__POUND__;
        private Crestron.Logos.SplusObjects.AnalogInput WINDOWDSOURCEFB__POUND__;
        private Crestron.Logos.SplusObjects.AnalogInput WINDOWESOURCEFB__POUND__;
        private Crestron.Logos.SplusObjects.AnalogInput WINDOWFSOURCEFB__POUND__;
        /// <summary>
        /// Transition feedback per window, forwarded with the same A=1 to F=6 numbering as the
        /// source feedback.
        /// </summary>
        private Crestron.Logos.SplusObjects.AnalogInput WINDOWATRANSITIONFB__POUND__;
        private Crestron.Logos.SplusObjects.AnalogInput WINDOWBTRANSITIONFB__POUND__;
        private Crestron.Logos.SplusObjects.AnalogInput WINDOWCTRANSITIONFB__POUND__;
        private Crestron.Logos.SplusObjects.AnalogInput WINDOWDTRANSITIONFB__POUND__;
        private Crestron.Logos.SplusObjects.AnalogInput WINDOWETRANSITIONFB__POUND__;
        private Crestron.Logos.SplusObjects.AnalogInput WINDOWFTRANSITIONFB__POUND__;
        /// <summary>
        /// Single text location feedback, forwarded without a window index.
        /// </summary>
        private Crestron.Logos.SplusObjects.AnalogInput WINDOWTEXTLOCATIONFB__POUND__;
        /// <summary>
        /// Window text feedback A to F, forwarded as strings with window indexes 1 to 6.
        /// </summary>
        private Crestron.Logos.SplusObjects.StringInput WINDOWATEXTFB__DOLLAR__;
        private Crestron.Logos.SplusObjects.StringInput WINDOWBTEXTFB__DOLLAR__;
        private Crestron.Logos.SplusObjects.StringInput WINDOWCTEXTFB__DOLLAR__;
        private Crestron.Logos.SplusObjects.StringInput WINDOWDTEXTFB__DOLLAR__;
        private Crestron.Logos.SplusObjects.StringInput WINDOWETEXTFB__DOLLAR__;
        private Crestron.Logos.SplusObjects.StringInput WINDOWFTEXTFB__DOLLAR__;
        /// <summary>
        /// Complementary TV outputs, written only by ONTVREQUIREDCHANGED.
        /// </summary>
        private Crestron.Logos.SplusObjects.DigitalOutput TVREQUIRED;
        private Crestron.Logos.SplusObjects.DigitalOutput TVNOTREQUIRED;
        /// <summary>
        /// Complementary mute outputs, written only by ONMUTESTATECHANGED.
        /// </summary>
        private Crestron.Logos.SplusObjects.DigitalOutput MUTEISON;
        private Crestron.Logos.SplusObjects.DigitalOutput MUTEISOFF;
        /// <summary>
        /// Complementary text outputs, written only by ONTEXTENABLEDCHANGED. They reflect what the
        /// layout endpoint reports, not the pushes on the two feedback inputs directly.
        /// </summary>
        private Crestron.Logos.SplusObjects.DigitalOutput WINDOWTEXTENABLED;
        private Crestron.Logos.SplusObjects.DigitalOutput WINDOWTEXTDISABLED;
        /// <summary>
        /// Per-window source outputs, written only by ONWINDOWCHANGED and only for window indexes 1
        /// to 6.
        /// </summary>
        private Crestron.Logos.SplusObjects.AnalogOutput WINDOWASOURCE__POUND__;
        private Crestron.Logos.SplusObjects.AnalogOutput WINDOWBSOURCE__POUND__;
        private Crestron.Logos.SplusObjects.AnalogOutput WINDOWCSOURCE__POUND__;
        private Crestron.Logos.SplusObjects.AnalogOutput WINDOWDSOURCE__POUND__;
        private Crestron.Logos.SplusObjects.AnalogOutput WINDOWESOURCE__POUND__;
        private Crestron.Logos.SplusObjects.AnalogOutput WINDOWFSOURCE__POUND__;
        /// <summary>
        /// Current layout number, written only by ONLAYOUTCHANGED.
        /// </summary>
        private Crestron.Logos.SplusObjects.AnalogOutput LAYOUT__POUND__;
        /// <summary>
        /// Audio window and audio source are written together by ONAUDIOCHANGED, window first.
        /// </summary>
        private Crestron.Logos.SplusObjects.AnalogOutput AUDIOSELECTEDWINDOW__POUND__;
        private Crestron.Logos.SplusObjects.AnalogOutput AUDIOSELECTEDSOURCE__POUND__;
        /// <summary>
        /// Volume output, written only by ONVOLUMECHANGED.
        /// </summary>
        private Crestron.Logos.SplusObjects.AnalogOutput VOLUME__POUND__;
        /// <summary>
        /// Per-window transition outputs, written only by ONTRANSITIONCHANGED for window indexes 1
        /// to 6.
        /// </summary>
        private Crestron.Logos.SplusObjects.AnalogOutput WINDOWATRANSITION__POUND__;
        private Crestron.Logos.SplusObjects.AnalogOutput WINDOWBTRANSITION__POUND__;
        private Crestron.Logos.SplusObjects.AnalogOutput WINDOWCTRANSITION__POUND__;
        private Crestron.Logos.SplusObjects.AnalogOutput WINDOWDTRANSITION__POUND__;
        private Crestron.Logos.SplusObjects.AnalogOutput WINDOWETRANSITION__POUND__;
        private Crestron.Logos.SplusObjects.AnalogOutput WINDOWFTRANSITION__POUND__;
        /// <summary>
        /// Text location output, written only by ONTEXTLOCATIONCHANGED.
        /// </summary>
        private Crestron.Logos.SplusObjects.AnalogOutput WINDOWTEXTLOCATION__POUND__;
        /// <summary>
        /// Per-window text outputs, written only by ONTEXTCHANGED through UpdateValue.
        /// </summary>
        private Crestron.Logos.SplusObjects.StringOutput WINDOWATEXT__DOLLAR__;
        private Crestron.Logos.SplusObjects.StringOutput WINDOWBTEXT__DOLLAR__;
        private Crestron.Logos.SplusObjects.StringOutput WINDOWCTEXT__DOLLAR__;
        private Crestron.Logos.SplusObjects.StringOutput WINDOWDTEXT__DOLLAR__;
        private Crestron.Logos.SplusObjects.StringOutput WINDOWETEXT__DOLLAR__;
        private Crestron.Logos.SplusObjects.StringOutput WINDOWFTEXT__DOLLAR__;
        /// <summary>
        /// The switcher pair goes to G_SWITCHER's Initialise and the layout pair to G_LAYOUT's.
        /// Both are read once, in FunctionMain. No other code here reads them.
        /// </summary>
        private Crestron.Logos.SplusObjects.UShortParameter SWITCHERUNIQUEID;
        private Crestron.Logos.SplusObjects.StringParameter SWITCHERFRIENDLYNAME;
        private Crestron.Logos.SplusObjects.UShortParameter LAYOUTUNIQUEID;
        private Crestron.Logos.SplusObjects.StringParameter LAYOUTFRIENDLYNAME;
        /// <summary>
        /// Receives none of the module's inputs. It only reports TV-required, mute, audio, window
        /// source and volume changes through the delegates that FunctionMain assigns.
        /// </summary>
        private Zenvatix.Ccd.SimplHomeHost.Endpoints.NvxMultiView.NvxMultiViewSwitcherEndpoint G_SWITCHER;
        /// <summary>
        /// Target of every feedback input handler. It is also the source of the layout, transition,
        /// text-enabled, text-location and text callbacks.
        /// </summary>
        private Zenvatix.Ccd.SimplHomeHost.Endpoints.NvxMultiView.NvxMultiViewLayoutEndpoint G_LAYOUT;
        /// <summary>
        /// Declares no fields. It is created first in LogosSplusInitialize and handed to NVRAM at
        /// the end of that method.
        /// </summary>
        private UserModuleClass_SIMPL_HOME_NVX_MULTIVIEW_V4_06.SplusNVRAM _SplusNVRAM;
        /// <summary>
        /// Runs on a push of WINDOWTEXTENABLEDFB and reports text as enabled to the layout
        /// endpoint. Only pushes are subscribed, so a release of this input changes nothing.
        /// </summary>
        private object WINDOWTEXTENABLEDFB_OnPush_0(object __EventInfo__)
        {
            // The runtime passes the event as object. The cast recovers the signal arguments that
            // both the start code and ObjectFinallyHandler take.
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                // Obtains the execution context for this event. It pairs with ObjectFinallyHandler
                // in the finally block, which runs whether or not the endpoint call throws.
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 133;
                G_LAYOUT.TextEnabledFb(1);
                
            }
            catch(System.Exception __e__)
            {
                // Any exception from the endpoint call is handed to ObjectCatchHandler and does
                // not propagate out of this handler. Every input handler here uses the same catch.
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            // Every input handler returns the module itself. The return value carries no result
            // from the endpoint call.
            return this;
            
        }
        
        /// <summary>
        /// A push here sends 0, the opposite of the enabled input. A push after one on
        /// WINDOWTEXTENABLEDFB therefore leaves the layout endpoint holding 0, because 0 was the
        /// last value it received.
        /// </summary>
        private object WINDOWTEXTDISABLEDFB_OnPush_1(object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 138;
                G_LAYOUT.TextEnabledFb(0);
                
            }
            catch(System.Exception __e__)
            {
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Forwards window A's source feedback as window index 1. For example, a new value of 7 on
        /// this input becomes WindowSourceFb(1, 7). The value is passed unchanged, with no range
        /// check here.
        /// </summary>
        private object WINDOWASOURCEFB__POUND___OnChange_2(object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 143;
                // UshortValue is read when the handler runs, so the value forwarded is whatever
                // the input holds at that moment.
                G_LAYOUT.WindowSourceFb(1, WINDOWASOURCEFB__POUND__  .UshortValue);
                
            }
            catch(System.Exception __e__)
            {
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Same pattern as window A, with index 2. The letter-to-number mapping exists only as each
        /// handler's literal first argument, so changing that literal routes feedback to a
        /// different window.
        /// </summary>
        private object WINDOWBSOURCEFB__POUND___OnChange_3(object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 148;
                G_LAYOUT.WindowSourceFb(2, WINDOWBSOURCEFB__POUND__  .UshortValue);
                
            }
            catch(System.Exception __e__)
            {
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Window C's source feedback goes to index 3. A value of 0 is forwarded like any other;
        /// nothing here treats it as "no source".
        /// </summary>
        private object WINDOWCSOURCEFB__POUND___OnChange_4(object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 153;
                G_LAYOUT.WindowSourceFb(3, WINDOWCSOURCEFB__POUND__  .UshortValue);
                
            }
            catch(System.Exception __e__)
            {
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Window D's source feedback goes to index 4, again with the raw ushort value and no
        /// check.
        /// </summary>
        private object WINDOWDSOURCEFB__POUND___OnChange_5(object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 158;
                G_LAYOUT.WindowSourceFb(4, WINDOWDSOURCEFB__POUND__  .UshortValue);
                
            }
            catch(System.Exception __e__)
            {
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Window E's source feedback goes to index 5.
        /// </summary>
        private object WINDOWESOURCEFB__POUND___OnChange_6(object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 163;
                G_LAYOUT.WindowSourceFb(5, WINDOWESOURCEFB__POUND__  .UshortValue);
                
            }
            catch(System.Exception __e__)
            {
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Window F's source feedback goes to index 6. It is the last of the six source handlers,
        /// and no input here can produce a window index above 6.
        /// </summary>
        private object WINDOWFSOURCEFB__POUND___OnChange_7(object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 168;
                G_LAYOUT.WindowSourceFb(6, WINDOWFSOURCEFB__POUND__  .UshortValue);
                
            }
            catch(System.Exception __e__)
            {
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Forwards window A's transition feedback as window index 1. For example, a value of 2
        /// becomes WindowTransitionFb(1, 2). As with sources, the value is not checked here.
        /// </summary>
        private object WINDOWATRANSITIONFB__POUND___OnChange_8(object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 173;
                G_LAYOUT.WindowTransitionFb(1, WINDOWATRANSITIONFB__POUND__  .UshortValue);
                
            }
            catch(System.Exception __e__)
            {
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Window B's transition feedback goes to index 2, following the same A=1 numbering as the
        /// source handlers.
        /// </summary>
        private object WINDOWBTRANSITIONFB__POUND___OnChange_9(object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 178;
                G_LAYOUT.WindowTransitionFb(2, WINDOWBTRANSITIONFB__POUND__  .UshortValue);
                
            }
            catch(System.Exception __e__)
            {
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Window C's transition feedback goes to index 3.
        /// </summary>
        private object WINDOWCTRANSITIONFB__POUND___OnChange_10(object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 183;
                G_LAYOUT.WindowTransitionFb(3, WINDOWCTRANSITIONFB__POUND__  .UshortValue);
                
            }
            catch(System.Exception __e__)
            {
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Window D's transition feedback goes to index 4.
        /// </summary>
        private object WINDOWDTRANSITIONFB__POUND___OnChange_11(object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 188;
                G_LAYOUT.WindowTransitionFb(4, WINDOWDTRANSITIONFB__POUND__  .UshortValue);
                
            }
            catch(System.Exception __e__)
            {
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Window E's transition feedback goes to index 5.
        /// </summary>
        private object WINDOWETRANSITIONFB__POUND___OnChange_12(object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 193;
                G_LAYOUT.WindowTransitionFb(5, WINDOWETRANSITIONFB__POUND__  .UshortValue);
                
            }
            catch(System.Exception __e__)
            {
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Window F's transition feedback goes to index 6. It is the last of the six transition
        /// handlers.
        /// </summary>
        private object WINDOWFTRANSITIONFB__POUND___OnChange_13(object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 198;
                G_LAYOUT.WindowTransitionFb(6, WINDOWFTRANSITIONFB__POUND__  .UshortValue);
                
            }
            catch(System.Exception __e__)
            {
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Text location has no window index because it is one value for the whole layout. The
        /// input's value is forwarded as received.
        /// </summary>
        private object WINDOWTEXTLOCATIONFB__POUND___OnChange_14(object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 203;
                G_LAYOUT.TextLocationFb(WINDOWTEXTLOCATIONFB__POUND__  .UshortValue);
                
            }
            catch(System.Exception __e__)
            {
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Forwards window A's text as window 1. ToSimplSharpString converts the input's contents
        /// into the string type that WindowTextFb takes.
        /// </summary>
        private object WINDOWATEXTFB__DOLLAR___OnChange_15(object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 208;
                G_LAYOUT.WindowTextFb(1, WINDOWATEXTFB__DOLLAR__ .ToSimplSharpString());
                
            }
            catch(System.Exception __e__)
            {
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Window B's text goes to window 2. The whole current string is sent on each change, not
        /// only the part that changed.
        /// </summary>
        private object WINDOWBTEXTFB__DOLLAR___OnChange_16(object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 213;
                G_LAYOUT.WindowTextFb(2, WINDOWBTEXTFB__DOLLAR__ .ToSimplSharpString());
                
            }
            catch(System.Exception __e__)
            {
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Window C's text goes to window 3.
        /// </summary>
        private object WINDOWCTEXTFB__DOLLAR___OnChange_17(object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 218;
                G_LAYOUT.WindowTextFb(3, WINDOWCTEXTFB__DOLLAR__ .ToSimplSharpString());
                
            }
            catch(System.Exception __e__)
            {
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Window D's text goes to window 4.
        /// </summary>
        private object WINDOWDTEXTFB__DOLLAR___OnChange_18(object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 223;
                G_LAYOUT.WindowTextFb(4, WINDOWDTEXTFB__DOLLAR__ .ToSimplSharpString());
                
            }
            catch(System.Exception __e__)
            {
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Window E's text goes to window 5.
        /// </summary>
        private object WINDOWETEXTFB__DOLLAR___OnChange_19(object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 228;
                G_LAYOUT.WindowTextFb(5, WINDOWETEXTFB__DOLLAR__ .ToSimplSharpString());
                
            }
            catch(System.Exception __e__)
            {
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Window F's text goes to window 6. It is the last of the six text handlers.
        /// </summary>
        private object WINDOWFTEXTFB__DOLLAR___OnChange_20(object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 233;
                G_LAYOUT.WindowTextFb(6, WINDOWFTEXTFB__DOLLAR__ .ToSimplSharpString());
                
            }
            catch(System.Exception __e__)
            {
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
        /// <summary>
        /// Bound to G_SWITCHER.TvRequiredChanged in FunctionMain, so the switcher endpoint calls
        /// it. For example, ISREQUIRED = 5 sets TVNOTREQUIRED to 0 and then TVREQUIRED to 1.
        /// </summary>
        public void ONTVREQUIREDCHANGED ( ushort ISREQUIRED )
        {
            try
            {
                // Uses the delegate start code, not the signal start code, because this runs from
                // an endpoint callback with no signal event. The try has no catch, so an exception
                // returns to the calling endpoint after ObjectFinallyHandler runs.
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 240;
                // TestForTrue treats any non-zero value as true, so 1 and 5 both take the first
                // branch and only 0 takes the second.
                if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( ISREQUIRED)  ) ) 
                    {
                    __context__.SourceCodeLine = 242;
                    // The opposite output is dropped before this one rises, so the pair is never
                    // both high between the two writes.
                    TVNOTREQUIRED  .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 243;
                    TVREQUIRED  .Value = (ushort) ( 1 ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 247;
                    // Same ordering in this branch: TVREQUIRED falls before TVNOTREQUIRED rises.
                    TVREQUIRED  .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 248;
                    TVNOTREQUIRED  .Value = (ushort) ( 1 ) ; 
                    }
                
                
            }
            finally
            {
                ObjectFinallyHandler();
                }
            
        }
        
    /// <summary>
    /// Bound to G_SWITCHER.MuteStateChanged. Any non-zero ISON drives MUTEISON high and MUTEISOFF
    /// low; 0 does the reverse.
    /// </summary>
    public void ONMUTESTATECHANGED ( ushort ISON )
        {
        try
        {
            Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 254;
            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( ISON)  ) ) 
                {
                __context__.SourceCodeLine = 256;
                // Clearing MUTEISOFF first keeps the two mute outputs from being high together at
                // any point.
                MUTEISOFF  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 257;
                MUTEISON  .Value = (ushort) ( 1 ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 261;
                // In the off branch MUTEISON falls first, mirroring the order used for the on
                // branch.
                MUTEISON  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 262;
                MUTEISOFF  .Value = (ushort) ( 1 ) ; 
                }
            
            
        }
        finally
        {
            ObjectFinallyHandler();
        }
        
    }
    
/// <summary>
/// Bound to G_LAYOUT.TextEnabledChanged. Any non-zero ISENABLED selects WINDOWTEXTENABLED; 0
/// selects WINDOWTEXTDISABLED. The opposite output is always cleared first.
/// </summary>
public void ONTEXTENABLEDCHANGED ( ushort ISENABLED )
        {
        try
        {
            Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 268;
            if ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( ISENABLED)  ) ) 
                {
                __context__.SourceCodeLine = 270;
                WINDOWTEXTDISABLED  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 271;
                WINDOWTEXTENABLED  .Value = (ushort) ( 1 ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 275;
                WINDOWTEXTENABLED  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 276;
                WINDOWTEXTDISABLED  .Value = (ushort) ( 1 ) ; 
                }
            
            
        }
        finally
        {
            ObjectFinallyHandler();
        }
        
    }
    
/// <summary>
/// Bound to G_SWITCHER.AudioChanged. Both values are copied straight to the outputs, without the
/// 1-to-6 check used by ONWINDOWCHANGED, so a window of 0 or 9 still reaches AUDIOSELECTEDWINDOW.
/// </summary>
public void ONAUDIOCHANGED ( ushort WINDOW , ushort SOURCE )
        {
        try
        {
            Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 282;
            AUDIOSELECTEDWINDOW__POUND__  .Value = (ushort) ( WINDOW ) ; 
            __context__.SourceCodeLine = 283;
            AUDIOSELECTEDSOURCE__POUND__  .Value = (ushort) ( SOURCE ) ; 
            
        }
        finally
        {
            ObjectFinallyHandler();
        }
        
    }
    
/// <summary>
/// Bound to G_SWITCHER.WindowChanged. WINDOW picks which source output receives SOURCE. For
/// example, WINDOW = 3 with SOURCE = 12 sets WINDOWCSOURCE to 12 and leaves the other five
/// unchanged.
/// </summary>
public void ONWINDOWCHANGED ( ushort WINDOW , ushort SOURCE )
        {
        try
        {
            Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 288;
            // A window outside 1 to 6 matches no case, and there is no default branch, so such a
            // call changes no output.
            switch ((ushort)(WINDOW))
            { 
                case 1 : 
                    {
                    __context__.SourceCodeLine = 292;
                    WINDOWASOURCE__POUND__  .Value = (ushort) ( SOURCE ) ; 
                    __context__.SourceCodeLine = 293;
                    break ; 
                    } 
                
                case 2 : 
                    {
                    __context__.SourceCodeLine = 297;
                    WINDOWBSOURCE__POUND__  .Value = (ushort) ( SOURCE ) ; 
                    __context__.SourceCodeLine = 298;
                    break ; 
                    } 
                
                case 3 : 
                    {
                    __context__.SourceCodeLine = 302;
                    WINDOWCSOURCE__POUND__  .Value = (ushort) ( SOURCE ) ; 
                    __context__.SourceCodeLine = 303;
                    break ; 
                    } 
                
                case 4 : 
                    {
                    __context__.SourceCodeLine = 307;
                    WINDOWDSOURCE__POUND__  .Value = (ushort) ( SOURCE ) ; 
                    __context__.SourceCodeLine = 308;
                    break ; 
                    } 
                
                case 5 : 
                    {
                    __context__.SourceCodeLine = 312;
                    WINDOWESOURCE__POUND__  .Value = (ushort) ( SOURCE ) ; 
                    __context__.SourceCodeLine = 313;
                    break ; 
                    } 
                
                case 6 : 
                    {
                    __context__.SourceCodeLine = 317;
                    WINDOWFSOURCE__POUND__  .Value = (ushort) ( SOURCE ) ; 
                    __context__.SourceCodeLine = 318;
                    break ; 
                    } 
                
            }
            
            
        }
        finally
        {
            ObjectFinallyHandler();
        }
        
    }
    
/// <summary>
/// Bound to G_SWITCHER.VolumeChanged. The value is copied to VOLUME as received, with no scaling or
/// limit here.
/// </summary>
public void ONVOLUMECHANGED ( ushort VOLUME )
        {
        try
        {
            Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 325;
            VOLUME__POUND__  .Value = (ushort) ( VOLUME ) ; 
            
        }
        finally
        {
            ObjectFinallyHandler();
        }
        
    }
    
/// <summary>
/// Bound to G_LAYOUT.LayoutChanged. The layout number is copied to LAYOUT unchanged.
/// </summary>
public void ONLAYOUTCHANGED ( ushort LAYOUTID )
        {
        try
        {
            Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 330;
            LAYOUT__POUND__  .Value = (ushort) ( LAYOUTID ) ; 
            
        }
        finally
        {
            ObjectFinallyHandler();
        }
        
    }
    
/// <summary>
/// Bound to G_LAYOUT.TransitionChanged. It uses the same 1-to-6 window mapping as ONWINDOWCHANGED.
/// For example, WINDOW = 6 with TRANSITION = 3 sets WINDOWFTRANSITION to 3.
/// </summary>
public void ONTRANSITIONCHANGED ( ushort WINDOW , ushort TRANSITION )
        {
        try
        {
            Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 335;
            // As with window sources, a window outside 1 to 6 falls through without a match and no
            // output is written.
            switch ((ushort)(WINDOW))
            { 
                case 1 : 
                    {
                    __context__.SourceCodeLine = 339;
                    WINDOWATRANSITION__POUND__  .Value = (ushort) ( TRANSITION ) ; 
                    __context__.SourceCodeLine = 340;
                    break ; 
                    } 
                
                case 2 : 
                    {
                    __context__.SourceCodeLine = 344;
                    WINDOWBTRANSITION__POUND__  .Value = (ushort) ( TRANSITION ) ; 
                    __context__.SourceCodeLine = 345;
                    break ; 
                    } 
                
                case 3 : 
                    {
                    __context__.SourceCodeLine = 349;
                    WINDOWCTRANSITION__POUND__  .Value = (ushort) ( TRANSITION ) ; 
                    __context__.SourceCodeLine = 350;
                    break ; 
                    } 
                
                case 4 : 
                    {
                    __context__.SourceCodeLine = 354;
                    WINDOWDTRANSITION__POUND__  .Value = (ushort) ( TRANSITION ) ; 
                    __context__.SourceCodeLine = 355;
                    break ; 
                    } 
                
                case 5 : 
                    {
                    __context__.SourceCodeLine = 359;
                    WINDOWETRANSITION__POUND__  .Value = (ushort) ( TRANSITION ) ; 
                    __context__.SourceCodeLine = 360;
                    break ; 
                    } 
                
                case 6 : 
                    {
                    __context__.SourceCodeLine = 364;
                    WINDOWFTRANSITION__POUND__  .Value = (ushort) ( TRANSITION ) ; 
                    __context__.SourceCodeLine = 365;
                    break ; 
                    } 
                
            }
            
            
        }
        finally
        {
            ObjectFinallyHandler();
        }
        
    }
    
/// <summary>
/// Bound to G_LAYOUT.TextLocationChanged. The location is copied to the single text location output
/// unchanged.
/// </summary>
public void ONTEXTLOCATIONCHANGED ( ushort LOCATION )
        {
        try
        {
            Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 372;
            WINDOWTEXTLOCATION__POUND__  .Value = (ushort) ( LOCATION ) ; 
            
        }
        finally
        {
            ObjectFinallyHandler();
        }
        
    }
    
/// <summary>
/// Bound to G_LAYOUT.TextChanged. TEXT is converted with ToString and written with UpdateValue to
/// the chosen window's string output. As with the other indexed callbacks, a window outside 1 to 6
/// changes nothing.
/// </summary>
public void ONTEXTCHANGED ( ushort WINDOW , Crestron.SimplSharp.SimplSharpString TEXT )
        {
        try
        {
            Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 377;
            switch ((ushort)(WINDOW))
            { 
                case 1 : 
                    {
                    __context__.SourceCodeLine = 381;
                    WINDOWATEXT__DOLLAR__  .UpdateValue ( TEXT .ToString() ) ; 
                    __context__.SourceCodeLine = 382;
                    break ; 
                    } 
                
                case 2 : 
                    {
                    __context__.SourceCodeLine = 386;
                    WINDOWBTEXT__DOLLAR__  .UpdateValue ( TEXT .ToString() ) ; 
                    __context__.SourceCodeLine = 387;
                    break ; 
                    } 
                
                case 3 : 
                    {
                    __context__.SourceCodeLine = 391;
                    WINDOWCTEXT__DOLLAR__  .UpdateValue ( TEXT .ToString() ) ; 
                    __context__.SourceCodeLine = 392;
                    break ; 
                    } 
                
                case 4 : 
                    {
                    __context__.SourceCodeLine = 396;
                    WINDOWDTEXT__DOLLAR__  .UpdateValue ( TEXT .ToString() ) ; 
                    __context__.SourceCodeLine = 397;
                    break ; 
                    } 
                
                case 5 : 
                    {
                    __context__.SourceCodeLine = 401;
                    WINDOWETEXT__DOLLAR__  .UpdateValue ( TEXT .ToString() ) ; 
                    __context__.SourceCodeLine = 402;
                    break ; 
                    } 
                
                case 6 : 
                    {
                    __context__.SourceCodeLine = 406;
                    WINDOWFTEXT__DOLLAR__  .UpdateValue ( TEXT .ToString() ) ; 
                    __context__.SourceCodeLine = 407;
                    break ; 
                    } 
                
            }
            
            
        }
        finally
        {
            ObjectFinallyHandler();
        }
        
    }
    
/// <summary>
/// Binds every endpoint callback and then initialises each endpoint: the switcher first, then the
/// layout. Each endpoint's delegates are assigned before its own Initialise call, so a callback
/// raised from Initialise would already have a target.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
        { 
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                __context__.SourceCodeLine = 418;
                // The delegates wrap this module's public callback methods. Each endpoint
                // therefore calls straight into the output-writing code above, with no queue in
                // between.
                G_SWITCHER . TvRequiredChanged = new Zenvatix.Ccd.SimplHost.SPlusIntegerDelegate( ONTVREQUIREDCHANGED ) ; 
                __context__.SourceCodeLine = 419;
                G_SWITCHER . MuteStateChanged = new Zenvatix.Ccd.SimplHost.SPlusIntegerDelegate( ONMUTESTATECHANGED ) ; 
                __context__.SourceCodeLine = 420;
                G_SWITCHER . AudioChanged = new Zenvatix.Ccd.SimplHost.SPlusIndexIntegerDelegate( ONAUDIOCHANGED ) ; 
                __context__.SourceCodeLine = 421;
                G_SWITCHER . WindowChanged = new Zenvatix.Ccd.SimplHost.SPlusIndexIntegerDelegate( ONWINDOWCHANGED ) ; 
                __context__.SourceCodeLine = 422;
                G_SWITCHER . VolumeChanged = new Zenvatix.Ccd.SimplHost.SPlusIntegerDelegate( ONVOLUMECHANGED ) ; 
                // Initialise is reached through the AEndpoint base type. It takes the switcher's
                // unique ID, the literal "4.06" (which matches the class name's suffix), the
                // friendly name converted with ToSimplSharpString, and 0.
                __context__.SourceCodeLine = 423;
                 (G_SWITCHER as Zenvatix.Ccd.SimplHost.AEndpoint) . Initialise ( SWITCHERUNIQUEID  .Value, "4.06", SWITCHERFRIENDLYNAME  .ToSimplSharpString(), (ushort)(0) ) ; 
                __context__.SourceCodeLine = 425;
                // Layout delegates are bound only after the switcher's Initialise returns. If that
                // call throws, control jumps to the catch and none of the layout setup below runs.
                G_LAYOUT . LayoutChanged = new Zenvatix.Ccd.SimplHost.SPlusIntegerDelegate( ONLAYOUTCHANGED ) ; 
                __context__.SourceCodeLine = 426;
                G_LAYOUT . TransitionChanged = new Zenvatix.Ccd.SimplHost.SPlusIndexIntegerDelegate( ONTRANSITIONCHANGED ) ; 
                __context__.SourceCodeLine = 427;
                G_LAYOUT . TextEnabledChanged = new Zenvatix.Ccd.SimplHost.SPlusIntegerDelegate( ONTEXTENABLEDCHANGED ) ; 
                __context__.SourceCodeLine = 428;
                G_LAYOUT . TextLocationChanged = new Zenvatix.Ccd.SimplHost.SPlusIntegerDelegate( ONTEXTLOCATIONCHANGED ) ; 
                __context__.SourceCodeLine = 429;
                G_LAYOUT . TextChanged = new Zenvatix.Ccd.SimplHost.SPlusIndexedStringDelegate( ONTEXTCHANGED ) ; 
                // The layout endpoint is initialised the same way, with its own unique ID and
                // friendly name and the same "4.06" literal and 0.
                __context__.SourceCodeLine = 430;
                 (G_LAYOUT as Zenvatix.Ccd.SimplHost.AEndpoint) . Initialise ( LAYOUTUNIQUEID  .Value, "4.06", LAYOUTFRIENDLYNAME  .ToSimplSharpString(), (ushort)(0) ) ; 
                
                
            }
            catch(System.Exception __e__)
            {
                // An exception anywhere in the binding or initialisation is handed to
                // ObjectCatchHandler. Any steps after the failing one are skipped, but steps
                // already completed stay in effect.
                ObjectCatchHandler(__e__);
            }
            finally
            {
                ObjectFinallyHandler();
                }
            // Returns the argument it received, unchanged.
            return __obj__;
            
        }
        
    /// <summary>
    /// Creates each signal object with its index constant and adds it to the matching list under
    /// the same constant. Input handlers are attached only after every signal exists, so no handler
    /// can be registered on a field that is still null.
    /// </summary>
    public override void LogosSplusInitialize()
        {
            // The NVRAM structure is created first. Its attribute list is filled and assigned to
            // NVRAM only at the end of this method.
            _SplusNVRAM = new UserModuleClass_SIMPL_HOME_NVX_MULTIVIEW_V4_06.SplusNVRAM( this ) ;
            // Digital inputs are registered before the outputs, but registration order does not
            // matter for lookup, because each list is keyed by the index constant.
            WINDOWTEXTENABLEDFB  = new Crestron.Logos.SplusObjects.DigitalInput( WINDOWTEXTENABLEDFB__DigitalInput__, this );
            m_DigitalInputList.Add( WINDOWTEXTENABLEDFB__DigitalInput__, WINDOWTEXTENABLEDFB );
            
            WINDOWTEXTDISABLEDFB  = new Crestron.Logos.SplusObjects.DigitalInput( WINDOWTEXTDISABLEDFB__DigitalInput__, this );
            m_DigitalInputList.Add( WINDOWTEXTDISABLEDFB__DigitalInput__, WINDOWTEXTDISABLEDFB );
            
            // The six digital outputs are registered in index order 0 to 5, matching the three
            // complementary pairs.
            TVREQUIRED = new Crestron.Logos.SplusObjects.DigitalOutput( TVREQUIRED__DigitalOutput__, this );
            m_DigitalOutputList.Add( TVREQUIRED__DigitalOutput__, TVREQUIRED );
            
            TVNOTREQUIRED = new Crestron.Logos.SplusObjects.DigitalOutput( TVNOTREQUIRED__DigitalOutput__, this );
            m_DigitalOutputList.Add( TVNOTREQUIRED__DigitalOutput__, TVNOTREQUIRED );
            
            MUTEISON = new Crestron.Logos.SplusObjects.DigitalOutput( MUTEISON__DigitalOutput__, this );
            m_DigitalOutputList.Add( MUTEISON__DigitalOutput__, MUTEISON );
            
            MUTEISOFF = new Crestron.Logos.SplusObjects.DigitalOutput( MUTEISOFF__DigitalOutput__, this );
            m_DigitalOutputList.Add( MUTEISOFF__DigitalOutput__, MUTEISOFF );
            
            WINDOWTEXTENABLED = new Crestron.Logos.SplusObjects.DigitalOutput( WINDOWTEXTENABLED__DigitalOutput__, this );
            m_DigitalOutputList.Add( WINDOWTEXTENABLED__DigitalOutput__, WINDOWTEXTENABLED );
            
            WINDOWTEXTDISABLED = new Crestron.Logos.SplusObjects.DigitalOutput( WINDOWTEXTDISABLED__DigitalOutput__, this );
            m_DigitalOutputList.Add( WINDOWTEXTDISABLED__DigitalOutput__, WINDOWTEXTDISABLED );
            
            // Analog inputs 0 to 12 go into m_AnalogInputList. The string inputs share this index
            // range but go into their own list further down.
            WINDOWASOURCEFB__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( WINDOWASOURCEFB__POUND____AnalogSerialInput__, this );
            m_AnalogInputList.Add( WINDOWASOURCEFB__POUND____AnalogSerialInput__, WINDOWASOURCEFB__POUND__ );
            
            WINDOWBSOURCEFB__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( WINDOWBSOURCEFB__POUND____AnalogSerialInput__, this );
            m_AnalogInputList.Add( WINDOWBSOURCEFB__POUND____AnalogSerialInput__, WINDOWBSOURCEFB__POUND__ );
            
            WINDOWCSOURCEFB__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( WINDOWCSOURCEFB__POUND____AnalogSerialInput__, this );
            m_AnalogInputList.Add( WINDOWCSOURCEFB__POUND____AnalogSerialInput__, WINDOWCSOURCEFB__POUND__ );
            
            WINDOWDSOURCEFB__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( WINDOWDSOURCEFB__POUND____AnalogSerialInput__, this );
            m_AnalogInputList.Add( WINDOWDSOURCEFB__POUND____AnalogSerialInput__, WINDOWDSOURCEFB__POUND__ );
            
            WINDOWESOURCEFB__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( WINDOWESOURCEFB__POUND____AnalogSerialInput__, this );
            m_AnalogInputList.Add( WINDOWESOURCEFB__POUND____AnalogSerialInput__, WINDOWESOURCEFB__POUND__ );
            
            WINDOWFSOURCEFB__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( WINDOWFSOURCEFB__POUND____AnalogSerialInput__, this );
            m_AnalogInputList.Add( WINDOWFSOURCEFB__POUND____AnalogSerialInput__, WINDOWFSOURCEFB__POUND__ );
            
            WINDOWATRANSITIONFB__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( WINDOWATRANSITIONFB__POUND____AnalogSerialInput__, this );
            m_AnalogInputList.Add( WINDOWATRANSITIONFB__POUND____AnalogSerialInput__, WINDOWATRANSITIONFB__POUND__ );
            
            WINDOWBTRANSITIONFB__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( WINDOWBTRANSITIONFB__POUND____AnalogSerialInput__, this );
            m_AnalogInputList.Add( WINDOWBTRANSITIONFB__POUND____AnalogSerialInput__, WINDOWBTRANSITIONFB__POUND__ );
            
            WINDOWCTRANSITIONFB__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( WINDOWCTRANSITIONFB__POUND____AnalogSerialInput__, this );
            m_AnalogInputList.Add( WINDOWCTRANSITIONFB__POUND____AnalogSerialInput__, WINDOWCTRANSITIONFB__POUND__ );
            
            WINDOWDTRANSITIONFB__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( WINDOWDTRANSITIONFB__POUND____AnalogSerialInput__, this );
            m_AnalogInputList.Add( WINDOWDTRANSITIONFB__POUND____AnalogSerialInput__, WINDOWDTRANSITIONFB__POUND__ );
            
            WINDOWETRANSITIONFB__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( WINDOWETRANSITIONFB__POUND____AnalogSerialInput__, this );
            m_AnalogInputList.Add( WINDOWETRANSITIONFB__POUND____AnalogSerialInput__, WINDOWETRANSITIONFB__POUND__ );
            
            WINDOWFTRANSITIONFB__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( WINDOWFTRANSITIONFB__POUND____AnalogSerialInput__, this );
            m_AnalogInputList.Add( WINDOWFTRANSITIONFB__POUND____AnalogSerialInput__, WINDOWFTRANSITIONFB__POUND__ );
            
            WINDOWTEXTLOCATIONFB__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( WINDOWTEXTLOCATIONFB__POUND____AnalogSerialInput__, this );
            m_AnalogInputList.Add( WINDOWTEXTLOCATIONFB__POUND____AnalogSerialInput__, WINDOWTEXTLOCATIONFB__POUND__ );
            
            // Analog outputs 0 to 16 go into m_AnalogOutputList, starting with the six window
            // source outputs.
            WINDOWASOURCE__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput( WINDOWASOURCE__POUND____AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( WINDOWASOURCE__POUND____AnalogSerialOutput__, WINDOWASOURCE__POUND__ );
            
            WINDOWBSOURCE__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput( WINDOWBSOURCE__POUND____AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( WINDOWBSOURCE__POUND____AnalogSerialOutput__, WINDOWBSOURCE__POUND__ );
            
            WINDOWCSOURCE__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput( WINDOWCSOURCE__POUND____AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( WINDOWCSOURCE__POUND____AnalogSerialOutput__, WINDOWCSOURCE__POUND__ );
            
            WINDOWDSOURCE__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput( WINDOWDSOURCE__POUND____AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( WINDOWDSOURCE__POUND____AnalogSerialOutput__, WINDOWDSOURCE__POUND__ );
            
            WINDOWESOURCE__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput( WINDOWESOURCE__POUND____AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( WINDOWESOURCE__POUND____AnalogSerialOutput__, WINDOWESOURCE__POUND__ );
            
            WINDOWFSOURCE__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput( WINDOWFSOURCE__POUND____AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( WINDOWFSOURCE__POUND____AnalogSerialOutput__, WINDOWFSOURCE__POUND__ );
            
            LAYOUT__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput( LAYOUT__POUND____AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( LAYOUT__POUND____AnalogSerialOutput__, LAYOUT__POUND__ );
            
            AUDIOSELECTEDWINDOW__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput( AUDIOSELECTEDWINDOW__POUND____AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( AUDIOSELECTEDWINDOW__POUND____AnalogSerialOutput__, AUDIOSELECTEDWINDOW__POUND__ );
            
            AUDIOSELECTEDSOURCE__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput( AUDIOSELECTEDSOURCE__POUND____AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( AUDIOSELECTEDSOURCE__POUND____AnalogSerialOutput__, AUDIOSELECTEDSOURCE__POUND__ );
            
            VOLUME__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput( VOLUME__POUND____AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( VOLUME__POUND____AnalogSerialOutput__, VOLUME__POUND__ );
            
            WINDOWATRANSITION__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput( WINDOWATRANSITION__POUND____AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( WINDOWATRANSITION__POUND____AnalogSerialOutput__, WINDOWATRANSITION__POUND__ );
            
            WINDOWBTRANSITION__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput( WINDOWBTRANSITION__POUND____AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( WINDOWBTRANSITION__POUND____AnalogSerialOutput__, WINDOWBTRANSITION__POUND__ );
            
            WINDOWCTRANSITION__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput( WINDOWCTRANSITION__POUND____AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( WINDOWCTRANSITION__POUND____AnalogSerialOutput__, WINDOWCTRANSITION__POUND__ );
            
            WINDOWDTRANSITION__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput( WINDOWDTRANSITION__POUND____AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( WINDOWDTRANSITION__POUND____AnalogSerialOutput__, WINDOWDTRANSITION__POUND__ );
            
            WINDOWETRANSITION__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput( WINDOWETRANSITION__POUND____AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( WINDOWETRANSITION__POUND____AnalogSerialOutput__, WINDOWETRANSITION__POUND__ );
            
            WINDOWFTRANSITION__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput( WINDOWFTRANSITION__POUND____AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( WINDOWFTRANSITION__POUND____AnalogSerialOutput__, WINDOWFTRANSITION__POUND__ );
            
            WINDOWTEXTLOCATION__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput( WINDOWTEXTLOCATION__POUND____AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( WINDOWTEXTLOCATION__POUND____AnalogSerialOutput__, WINDOWTEXTLOCATION__POUND__ );
            
            // Each string input is built with its index, the value 18 and the module, then stored
            // in m_StringInputList under the same index.
            WINDOWATEXTFB__DOLLAR__ = new Crestron.Logos.SplusObjects.StringInput( WINDOWATEXTFB__DOLLAR____AnalogSerialInput__, 18, this );
            m_StringInputList.Add( WINDOWATEXTFB__DOLLAR____AnalogSerialInput__, WINDOWATEXTFB__DOLLAR__ );
            
            WINDOWBTEXTFB__DOLLAR__ = new Crestron.Logos.SplusObjects.StringInput( WINDOWBTEXTFB__DOLLAR____AnalogSerialInput__, 18, this );
            m_StringInputList.Add( WINDOWBTEXTFB__DOLLAR____AnalogSerialInput__, WINDOWBTEXTFB__DOLLAR__ );
            
            WINDOWCTEXTFB__DOLLAR__ = new Crestron.Logos.SplusObjects.StringInput( WINDOWCTEXTFB__DOLLAR____AnalogSerialInput__, 18, this );
            m_StringInputList.Add( WINDOWCTEXTFB__DOLLAR____AnalogSerialInput__, WINDOWCTEXTFB__DOLLAR__ );
            
            WINDOWDTEXTFB__DOLLAR__ = new Crestron.Logos.SplusObjects.StringInput( WINDOWDTEXTFB__DOLLAR____AnalogSerialInput__, 18, this );
            m_StringInputList.Add( WINDOWDTEXTFB__DOLLAR____AnalogSerialInput__, WINDOWDTEXTFB__DOLLAR__ );
            
            WINDOWETEXTFB__DOLLAR__ = new Crestron.Logos.SplusObjects.StringInput( WINDOWETEXTFB__DOLLAR____AnalogSerialInput__, 18, this );
            m_StringInputList.Add( WINDOWETEXTFB__DOLLAR____AnalogSerialInput__, WINDOWETEXTFB__DOLLAR__ );
            
            WINDOWFTEXTFB__DOLLAR__ = new Crestron.Logos.SplusObjects.StringInput( WINDOWFTEXTFB__DOLLAR____AnalogSerialInput__, 18, this );
            m_StringInputList.Add( WINDOWFTEXTFB__DOLLAR____AnalogSerialInput__, WINDOWFTEXTFB__DOLLAR__ );
            
            // String outputs 17 to 22 go into m_StringOutputList. ONTEXTCHANGED writes to them
            // through UpdateValue.
            WINDOWATEXT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( WINDOWATEXT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( WINDOWATEXT__DOLLAR____AnalogSerialOutput__, WINDOWATEXT__DOLLAR__ );
            
            WINDOWBTEXT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( WINDOWBTEXT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( WINDOWBTEXT__DOLLAR____AnalogSerialOutput__, WINDOWBTEXT__DOLLAR__ );
            
            WINDOWCTEXT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( WINDOWCTEXT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( WINDOWCTEXT__DOLLAR____AnalogSerialOutput__, WINDOWCTEXT__DOLLAR__ );
            
            WINDOWDTEXT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( WINDOWDTEXT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( WINDOWDTEXT__DOLLAR____AnalogSerialOutput__, WINDOWDTEXT__DOLLAR__ );
            
            WINDOWETEXT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( WINDOWETEXT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( WINDOWETEXT__DOLLAR____AnalogSerialOutput__, WINDOWETEXT__DOLLAR__ );
            
            WINDOWFTEXT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( WINDOWFTEXT__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( WINDOWFTEXT__DOLLAR____AnalogSerialOutput__, WINDOWFTEXT__DOLLAR__ );
            
            // Parameters are registered ushort first, then string. Each is keyed by its constant
            // in m_ParameterList, so the registration order does not change the lookup.
            SWITCHERUNIQUEID = new Crestron.Logos.SplusObjects.UShortParameter( SWITCHERUNIQUEID__Parameter__, this );
            m_ParameterList.Add( SWITCHERUNIQUEID__Parameter__, SWITCHERUNIQUEID );
            
            LAYOUTUNIQUEID = new Crestron.Logos.SplusObjects.UShortParameter( LAYOUTUNIQUEID__Parameter__, this );
            m_ParameterList.Add( LAYOUTUNIQUEID__Parameter__, LAYOUTUNIQUEID );
            
            SWITCHERFRIENDLYNAME = new Crestron.Logos.SplusObjects.StringParameter( SWITCHERFRIENDLYNAME__Parameter__, this );
            m_ParameterList.Add( SWITCHERFRIENDLYNAME__Parameter__, SWITCHERFRIENDLYNAME );
            
            LAYOUTFRIENDLYNAME = new Crestron.Logos.SplusObjects.StringParameter( LAYOUTFRIENDLYNAME__Parameter__, this );
            m_ParameterList.Add( LAYOUTFRIENDLYNAME__Parameter__, LAYOUTFRIENDLYNAME );
            
            
            // The two digital inputs subscribe only to OnDigitalPush, which is why releases are
            // ignored.
            WINDOWTEXTENABLEDFB.OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( WINDOWTEXTENABLEDFB_OnPush_0, false ) );
            WINDOWTEXTDISABLEDFB.OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( WINDOWTEXTDISABLEDFB_OnPush_1, false ) );
            // Each analog input gets exactly one change handler. The handler's literal window
            // number fixes which window index the value reaches on G_LAYOUT.
            WINDOWASOURCEFB__POUND__.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( WINDOWASOURCEFB__POUND___OnChange_2, false ) );
            WINDOWBSOURCEFB__POUND__.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( WINDOWBSOURCEFB__POUND___OnChange_3, false ) );
            WINDOWCSOURCEFB__POUND__.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( WINDOWCSOURCEFB__POUND___OnChange_4, false ) );
            WINDOWDSOURCEFB__POUND__.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( WINDOWDSOURCEFB__POUND___OnChange_5, false ) );
            WINDOWESOURCEFB__POUND__.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( WINDOWESOURCEFB__POUND___OnChange_6, false ) );
            WINDOWFSOURCEFB__POUND__.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( WINDOWFSOURCEFB__POUND___OnChange_7, false ) );
            WINDOWATRANSITIONFB__POUND__.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( WINDOWATRANSITIONFB__POUND___OnChange_8, false ) );
            WINDOWBTRANSITIONFB__POUND__.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( WINDOWBTRANSITIONFB__POUND___OnChange_9, false ) );
            WINDOWCTRANSITIONFB__POUND__.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( WINDOWCTRANSITIONFB__POUND___OnChange_10, false ) );
            WINDOWDTRANSITIONFB__POUND__.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( WINDOWDTRANSITIONFB__POUND___OnChange_11, false ) );
            WINDOWETRANSITIONFB__POUND__.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( WINDOWETRANSITIONFB__POUND___OnChange_12, false ) );
            WINDOWFTRANSITIONFB__POUND__.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( WINDOWFTRANSITIONFB__POUND___OnChange_13, false ) );
            WINDOWTEXTLOCATIONFB__POUND__.OnAnalogChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( WINDOWTEXTLOCATIONFB__POUND___OnChange_14, false ) );
            // String inputs subscribe to OnSerialChange, so each handler forwards the full current
            // text on every change.
            WINDOWATEXTFB__DOLLAR__.OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( WINDOWATEXTFB__DOLLAR___OnChange_15, false ) );
            WINDOWBTEXTFB__DOLLAR__.OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( WINDOWBTEXTFB__DOLLAR___OnChange_16, false ) );
            WINDOWCTEXTFB__DOLLAR__.OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( WINDOWCTEXTFB__DOLLAR___OnChange_17, false ) );
            WINDOWDTEXTFB__DOLLAR__.OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( WINDOWDTEXTFB__DOLLAR___OnChange_18, false ) );
            WINDOWETEXTFB__DOLLAR__.OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( WINDOWETEXTFB__DOLLAR___OnChange_19, false ) );
            WINDOWFTEXTFB__DOLLAR__.OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( WINDOWFTEXTFB__DOLLAR___OnChange_20, false ) );
            // Fills the NVRAM structure's attribute list before it is published through NVRAM on
            // the next step.
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
            
        }
        
    /// <summary>
    /// Creates both endpoints. FunctionMain reads and assigns members on G_SWITCHER and G_LAYOUT,
    /// so these constructions must happen before it runs.
    /// </summary>
    public override void LogosSimplSharpInitialize()
        {
            // Only one switcher and one layout endpoint exist per module instance, and each is
            // created only here.
            G_SWITCHER  = new Zenvatix.Ccd.SimplHomeHost.Endpoints.NvxMultiView.NvxMultiViewSwitcherEndpoint();
            G_LAYOUT  = new Zenvatix.Ccd.SimplHomeHost.Endpoints.NvxMultiView.NvxMultiViewLayoutEndpoint();
            
        }
        
    /// <summary>
    /// Passes the instance name, reference ID and string encoding to the base object. All signal
    /// setup happens in LogosSplusInitialize instead.
    /// </summary>
    public UserModuleClass_SIMPL_HOME_NVX_MULTIVIEW_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    /// <summary>
    /// Returns an int rather than a bool: 1 when obj is null and 0 otherwise. For example,
    /// IsNull(G_LAYOUT) gives 0 once LogosSimplSharpInitialize has run.
    /// </summary>
    public int IsNull ( object obj )
        { 
        if ( (object)(obj) != (object)(null) )
        return 0;
        return 1; 
        }
        
    /// <summary>
    /// Static, so every instance of this module class shares this one critical section.
    /// </summary>
    private static Crestron.SimplSharp.CCriticalSection g_criticalSection = new Crestron.SimplSharp.CCriticalSection();
    
    /// <summary>
    /// Nested structure type used for the module's NVRAM. It declares no members of its own and
    /// only forwards the caller to its base.
    /// </summary>
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : Crestron.Logos.SplusObjects.SplusStructureBase
    {
    
        public SplusNVRAM( Crestron.Logos.SplusObjects.SplusObject __caller__ ) : base ( __caller__ ) {}
        
    }
    
    /// <summary>
    /// Wraps CEvent so that its bool results come back as 1 or 0 ints, matching the integer truth
    /// values used elsewhere in this module.
    /// </summary>
    public class __CEvent__ : Crestron.SimplSharp.CEvent
    {
        public __CEvent__() : base() {}
        /// <summary>
        /// Close forwards directly to the base and returns nothing, so it has no result to convert.
        /// </summary>
        public void Close() { base.Close(); }
        
        /// <summary>
        /// Reset converts the base result to 1 on true and 0 on false.
        /// </summary>
        public int Reset() { return base.Reset() ? 1 : 0;  }
        
        /// <summary>
        /// Set uses the same 1-or-0 conversion as Reset.
        /// </summary>
        public int Set() { return base.Set() ? 1 : 0; }
        
        /// <summary>
        /// The timeout is in milliseconds and is passed to the base unchanged. The result is 1 if
        /// the wait succeeded and 0 otherwise.
        /// </summary>
        public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        
    }
    
    /// <summary>
    /// Wraps CMutex in the same way as __CEvent__, so its bool results come back as ints.
    /// </summary>
    public class __CMutex__ : Crestron.SimplSharp.CMutex
    {
        public __CMutex__() : base() {}
        public void Close() { base.Close(); }
        
        /// <summary>
        /// ReleaseMutex forwards directly to the base and returns nothing.
        /// </summary>
        public void ReleaseMutex() { base.ReleaseMutex(); }
        
        /// <summary>
        /// WaitForMutex returns 1 when the base wait reports true and 0 otherwise.
        /// </summary>
        public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        
    }
    
    }
}
