/*
 * Connects one keypad tile between the control program's signals and a KeypadEndpoint object held
 * in G_EP, carrying traffic in both directions. On the way in, each change on a string or digital
 * input runs a handler that sends the new value to a matching G_EP update method, with array slots
 * shifted from 1-based to 0-based. On the way out, FunctionMain gives G_EP two delegates, and the
 * endpoint calls them with an action number, plus an index for d-pad, keypad and custom-button
 * actions, which the module turns into a short pulse on one digital output. LogosSplusInitialize
 * builds the signals and attaches the handlers, LogosSimplSharpInitialize builds G_EP, and
 * FunctionMain wires the delegates, initialises the endpoint and sends the fixed parameters.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_SIMPL_HOME_KEYPAD_V4_06
{
    /// <summary>
    /// Connects one keypad tile to a KeypadEndpoint. It forwards input changes to the endpoint and
    /// turns the actions reported by the endpoint into output pulses.
    /// </summary>
    public class UserModuleClass_SIMPL_HOME_KEYPAD_V4_06 : Crestron.Logos.SplusObjects.SplusObject
    {
        
        /// <summary>
        /// The digital, serial and parameter numbers each form a separate space. Array constants
        /// mark the first of five consecutive slots.
        /// </summary>
        const uint HIDEKEYPADVIS__DigitalInput__ = 0;
        /// <summary>
        /// Single string inputs take serial slots 0 to 6, one slot each: tile icon, tile status,
        /// secondary icon, header and the three text lines. Numbers only have to be unique within
        /// the serial space, so serial slot 0 does not clash with digital input 0 or digital output
        /// 0.
        /// </summary>
        const uint TILEICON__AnalogSerialInput__ = 0;
        const uint TILESTATUS__AnalogSerialInput__ = 1;
        const uint SECONDARYTILEICON__AnalogSerialInput__ = 2;
        const uint TEXTDISPLAYHEADER__AnalogSerialInput__ = 3;
        const uint TEXTDISPLAYONE__AnalogSerialInput__ = 4;
        const uint TEXTDISPLAYTWO__AnalogSerialInput__ = 5;
        const uint TEXTDISPLAYTHREE__AnalogSerialInput__ = 6;
        /// <summary>
        /// The icon inputs use slots 7 to 11, so the label inputs start at 12.
        /// </summary>
        const uint BUTTONICON__AnalogSerialInput__ = 7;
        const uint UPDATEBUTTONLABEL__AnalogSerialInput__ = 12;
        /// <summary>
        /// Single digital outputs take slots 0 to 18, and each one is pulsed by exactly one case of
        /// the two action delegates. A new single output placed at 19 or above would collide with
        /// the BUTTONPRESS array unless BUTTONPRESS__DigitalOutput__ is moved past it.
        /// </summary>
        const uint TILEPRESSED__DigitalOutput__ = 0;
        const uint DPADUP__DigitalOutput__ = 1;
        const uint DPADDOWN__DigitalOutput__ = 2;
        const uint DPADLEFT__DigitalOutput__ = 3;
        const uint DPADRIGHT__DigitalOutput__ = 4;
        const uint DPADSELECT__DigitalOutput__ = 5;
        const uint BACKBUTTON__DigitalOutput__ = 6;
        const uint KEYPAD0__DigitalOutput__ = 7;
        const uint KEYPAD1__DigitalOutput__ = 8;
        const uint KEYPAD2__DigitalOutput__ = 9;
        const uint KEYPAD3__DigitalOutput__ = 10;
        const uint KEYPAD4__DigitalOutput__ = 11;
        const uint KEYPAD5__DigitalOutput__ = 12;
        const uint KEYPAD6__DigitalOutput__ = 13;
        const uint KEYPAD7__DigitalOutput__ = 14;
        const uint KEYPAD8__DigitalOutput__ = 15;
        const uint KEYPAD9__DigitalOutput__ = 16;
        const uint KEYPADBL__DigitalOutput__ = 17;
        const uint KEYPADBR__DigitalOutput__ = 18;
        /// <summary>
        /// Custom button outputs use slots 19 to 23.
        /// </summary>
        const uint BUTTONPRESS__DigitalOutput__ = 19;
        /// <summary>
        /// Parameter slots start at 10, not 0, and the single parameters run without a gap up to
        /// 19. Each constant is both the constructor argument and the list key in
        /// LogosSplusInitialize, so changing a number changes which parameter slot the value is
        /// read from.
        /// </summary>
        const uint UNIQUEID__Parameter__ = 10;
        const uint FRIENDLYNAME__Parameter__ = 11;
        const uint ICONNAME__Parameter__ = 12;
        const uint TITLE__Parameter__ = 13;
        const uint TILELOCATION__Parameter__ = 14;
        const uint DPADCONFIG__Parameter__ = 15;
        const uint SELECTENABLED__Parameter__ = 16;
        const uint BACKENABLED__Parameter__ = 17;
        const uint KEYPADLABELBL__Parameter__ = 18;
        const uint KEYPADLABELBR__Parameter__ = 19;
        /// <summary>
        /// Button label parameters use slots 20 to 24.
        /// </summary>
        const uint BUTTONLABEL__Parameter__ = 20;
        
        /// <summary>
        /// These signal fields stay null until LogosSplusInitialize assigns them. Every handler and
        /// both action delegates read them, so nothing may touch them before that method has run.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput HIDEKEYPADVIS;
        Crestron.Logos.SplusObjects.StringInput TILEICON;
        Crestron.Logos.SplusObjects.StringInput TILESTATUS;
        Crestron.Logos.SplusObjects.StringInput SECONDARYTILEICON;
        Crestron.Logos.SplusObjects.StringInput TEXTDISPLAYHEADER;
        Crestron.Logos.SplusObjects.StringInput TEXTDISPLAYONE;
        Crestron.Logos.SplusObjects.StringInput TEXTDISPLAYTWO;
        Crestron.Logos.SplusObjects.StringInput TEXTDISPLAYTHREE;
        /// <summary>
        /// Both serial arrays hold five elements addressed 1 to 5. LogosSplusInitialize fills only
        /// elements 1 to 5, and the handlers index them with the 1-based value taken from the
        /// event.
        /// </summary>
        InOutArray<StringInput> BUTTONICON;
        InOutArray<StringInput> UPDATEBUTTONLABEL;
        Crestron.Logos.SplusObjects.DigitalOutput TILEPRESSED;
        Crestron.Logos.SplusObjects.DigitalOutput DPADUP;
        Crestron.Logos.SplusObjects.DigitalOutput DPADDOWN;
        Crestron.Logos.SplusObjects.DigitalOutput DPADLEFT;
        Crestron.Logos.SplusObjects.DigitalOutput DPADRIGHT;
        Crestron.Logos.SplusObjects.DigitalOutput DPADSELECT;
        Crestron.Logos.SplusObjects.DigitalOutput BACKBUTTON;
        Crestron.Logos.SplusObjects.DigitalOutput KEYPAD0;
        Crestron.Logos.SplusObjects.DigitalOutput KEYPAD1;
        Crestron.Logos.SplusObjects.DigitalOutput KEYPAD2;
        Crestron.Logos.SplusObjects.DigitalOutput KEYPAD3;
        Crestron.Logos.SplusObjects.DigitalOutput KEYPAD4;
        Crestron.Logos.SplusObjects.DigitalOutput KEYPAD5;
        Crestron.Logos.SplusObjects.DigitalOutput KEYPAD6;
        Crestron.Logos.SplusObjects.DigitalOutput KEYPAD7;
        Crestron.Logos.SplusObjects.DigitalOutput KEYPAD8;
        Crestron.Logos.SplusObjects.DigitalOutput KEYPAD9;
        Crestron.Logos.SplusObjects.DigitalOutput KEYPADBL;
        Crestron.Logos.SplusObjects.DigitalOutput KEYPADBR;
        /// <summary>
        /// BUTTONPRESS is the only output array. The indexed delegate reaches it with IDX + 1, so
        /// endpoint button numbers 0 to 4 land on elements 1 to 5.
        /// </summary>
        InOutArray<DigitalOutput> BUTTONPRESS;
        /// <summary>
        /// Parameters are read only once, in FunctionMain. UShortParameter values are taken through
        /// .Value and StringParameter text through ToSimplSharpString, and later handlers never
        /// read them again.
        /// </summary>
        UShortParameter UNIQUEID;
        StringParameter FRIENDLYNAME;
        StringParameter ICONNAME;
        StringParameter TITLE;
        UShortParameter TILELOCATION;
        UShortParameter DPADCONFIG;
        UShortParameter SELECTENABLED;
        UShortParameter BACKENABLED;
        StringParameter KEYPADLABELBL;
        StringParameter KEYPADLABELBR;
        InOutArray<StringParameter> BUTTONLABEL;
        /// <summary>
        /// Created in LogosSimplSharpInitialize. Every handler and FunctionMain call it, so it has
        /// to exist before any input event runs.
        /// </summary>
        Zenvatix.Ccd.SimplHost.KeypadEndpoint G_EP;
        /// <summary>
        /// Holds the empty NVRAM structure. It is built first in LogosSplusInitialize and handed to
        /// the base class's NVRAM member at the end of that method.
        /// </summary>
        SplusNVRAM _SplusNVRAM;
        
        #region Event Handler for a digital input
        /// <summary>
        /// A push of HIDEKEYPADVIS sends visibility state 1 and the matching release sends 0, so
        /// the endpoint follows the input level.
        /// </summary>
        object HIDEKEYPADVIS_OnPush_0 ( object __EventInfo__ )
        
            { 
            // The cast happens outside the try block, so only failures that happen after it are
            // routed to ObjectCatchHandler.
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                // SplusThreadStartCode receives the same event args that the finally block later
                // passes to ObjectFinallyHandler, so each start here is matched by a finish on
                // every way out of the handler, including the catch path.
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 172;
                // The value sent is the constant 1. The input's level is not read, so the result
                // depends only on which edge raised the handler.
                G_EP . UpdateKeypadVisState ( (ushort)( 1 )) ; 
                
                
            }
            
            catch(Exception ObjectCatchHandlerException)
                {
                // An exception thrown by G_EP is passed to ObjectCatchHandler and not rethrown, so
                // the push handler still returns normally and later events keep arriving.
                ObjectCatchHandler(ObjectCatchHandlerException);
                } 
            finally
                {
                // Runs after both the normal path and the catch, closing the start made above.
                ObjectFinallyHandler( __SignalEventArg__ );
                }
            // Every change handler in this class returns the module instance itself rather than
            // any result value.
            return this;
            
        }
        
    
        #endregion
        
        
        #region Event Handler for a digital input
        /// <summary>
        /// A release sends 0, clearing the state set by the push handler.
        /// </summary>
        object HIDEKEYPADVIS_OnRelease_1 ( object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                // Same start-and-finish pairing as the push handler. Only the constant passed to
                // the endpoint differs.
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 177;
                G_EP . UpdateKeypadVisState ( (ushort)( 0 )) ; 
                
                
            }
            
            catch(Exception ObjectCatchHandlerException)
                {
                // As on push, a failure in the endpoint call is handled here and does not escape
                // the release handler.
                ObjectCatchHandler(ObjectCatchHandlerException);
                } 
            finally
                {
                ObjectFinallyHandler( __SignalEventArg__ );
                }
            return this;
            
        }
        
    
        #endregion
        
        
        #region Event Handler for an analog change
        /// <summary>
        /// Shared handler for all five button icon inputs.
        /// </summary>
        object BUTTONICON_OnChange_2 ( object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                // The index starts at 0 and is overwritten on the next step, so that 0 never
                // reaches the endpoint.
                ushort index = 0;
                
                
                __context__.SourceCodeLine = 183;
                // All five icon inputs share this handler, so the array slot that changed has to
                // be read from the event rather than assumed.
                index = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 184;
                // Array inputs are numbered from 1 but the endpoint numbers buttons from 0, so the
                // index is shifted down by one. A change on the third icon input gives index 3 and
                // updates button 2.
                G_EP . UpdateIcon ( (ushort)( (index - 1) ) , BUTTONICON [ index ] . ToSimplSharpString ( ) ) ; 
                
                
            }
            
            catch(Exception ObjectCatchHandlerException)
                {
                ObjectCatchHandler(ObjectCatchHandlerException);
                } 
            finally
                {
                ObjectFinallyHandler( __SignalEventArg__ );
                }
            return this;
            
        }
        
    
        #endregion
        
        
        #region Event Handler for an analog change
        /// <summary>
        /// Shared handler for all five button label inputs.
        /// </summary>
        object UPDATEBUTTONLABEL_OnChange_3 ( object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                // Holds the 1-based slot of whichever label input changed, which is read from the
                // event on the next step.
                ushort index = 0;
                
                
                __context__.SourceCodeLine = 190;
                // All five label inputs share this handler, so the slot that changed is read from
                // the event.
                index = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
                __context__.SourceCodeLine = 191;
                // The label index is shifted the same way as the icons: UPDATEBUTTONLABEL[1]
                // updates button 0 and UPDATEBUTTONLABEL[5] updates button 4.
                G_EP . UpdateButtonLabel ( (ushort)( (index - 1) ) , UPDATEBUTTONLABEL [ index ] . ToSimplSharpString ( ) ) ; 
                
                
            }
            
            catch(Exception ObjectCatchHandlerException)
                {
                ObjectCatchHandler(ObjectCatchHandlerException);
                } 
            finally
                {
                ObjectFinallyHandler( __SignalEventArg__ );
                }
            return this;
            
        }
        
    
        #endregion
        
        
        /// <summary>
        /// Handles the single actions raised by the endpoint. Case 1 is the tile, 4 is select and 5
        /// is back. Any other number falls through the switch and does nothing.
        /// </summary>
        public void ONACTIONTRIGGERED ( ushort CASENUM )
        {
            // There is no catch here. An exception raised inside this method reaches whoever
            // invoked the delegate, and the finally block still runs.
            try
            {
                // Delegate calls use SplusSimplSharpDelegateThreadStartCode, which takes no event
                // args. The finally block matches it with the no-argument ObjectFinallyHandler
                // overload, unlike the input handlers, which pass their event args to both calls.
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 196;
                // Each action only produces a short pulse. No output is ever left high.
                switch ( CASENUM)
                
                    { 
                    // This handler owns action numbers 1, 4 and 5. Numbers 2, 3 and 6 carry an
                    // index and are handled by ONINDEXEDACTIONTRIGGERED, so the two delegates
                    // split the action numbers between them without overlap. The order of cases in
                    // the switch does not change which one runs.
                    case 1 : 
                    
                        {
                        __context__.SourceCodeLine = 200;
                        // Functions.Pulse counts its time in hundredths of a second, so 1 gives a
                        // pulse of about 10 ms.
                        Functions.Pulse ( 1, TILEPRESSED ) ; 
                        __context__.SourceCodeLine = 201;
                        break ; 
                        } 
                    
                    // Back action: a one-unit pulse on BACKBUTTON, digital output slot 6.
                    case 5 : 
                    
                        {
                        __context__.SourceCodeLine = 205;
                        Functions.Pulse ( 1, BACKBUTTON ) ; 
                        __context__.SourceCodeLine = 206;
                        break ; 
                        } 
                    
                    // Select action: a one-unit pulse on DPADSELECT, digital output slot 5. It
                    // comes after case 5 in the text but is reached directly by its value.
                    case 4 : 
                    
                        {
                        __context__.SourceCodeLine = 210;
                        Functions.Pulse ( 1, DPADSELECT ) ; 
                        __context__.SourceCodeLine = 211;
                        break ; 
                        } 
                    
                }
                
            }
            finally
            {
                // Runs on every exit from the switch, including when a pulse call throws, so the
                // delegate start above is always closed.
                ObjectFinallyHandler();
                }
            
            }
            
        /// <summary>
        /// Handles the indexed actions raised by the endpoint. Case 2 selects a direction, 3 a
        /// keypad key and 6 a custom button, each picked by IDX. Unknown case or index values pulse
        /// nothing.
        /// </summary>
        public void ONINDEXEDACTIONTRIGGERED ( ushort CASENUM , ushort IDX )
        {
            // There is no catch here either, so exceptions reach the delegate caller after the
            // finally block has run.
            try
            {
                // Uses the same delegate start and no-argument finish as ONACTIONTRIGGERED.
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 218;
                switch ( CASENUM)
                
                    { 
                    // Direction action. IDX picks the output, and an IDX above 3 matches no inner
                    // case, so the inner switch is left and nothing is pulsed.
                    case 2 : 
                    
                        {
                        __context__.SourceCodeLine = 222;
                        // The loop body always ends in an unconditional break, so it runs exactly
                        // once. It only gives the inner switch a block to leave.
                        while ( true )
                            {
                            __context__.SourceCodeLine = 224;
                            // Direction indexes map as 0 left, 1 down, 2 up and 3 right. This is
                            // not the order in which the outputs are declared.
                            switch ( IDX)
                            
                                { 
                                // IDX 0 pulses DPADLEFT, digital output slot 3.
                                case 0 : 
                                
                                    {
                                    __context__.SourceCodeLine = 226;
                                    Functions.Pulse ( 1, DPADLEFT ) ; 
                                    __context__.SourceCodeLine = 227;
                                    // This break leaves only the inner switch. Control then
                                    // reaches the break after the switch, which leaves the while
                                    // loop.
                                    break ; 
                                    } 
                                
                                // IDX 1 pulses DPADDOWN, digital output slot 2.
                                case 1 : 
                                
                                    {
                                    __context__.SourceCodeLine = 231;
                                    Functions.Pulse ( 1, DPADDOWN ) ; 
                                    __context__.SourceCodeLine = 232;
                                    break ; 
                                    } 
                                
                                // IDX 2 pulses DPADUP, digital output slot 1.
                                case 2 : 
                                
                                    {
                                    __context__.SourceCodeLine = 236;
                                    Functions.Pulse ( 1, DPADUP ) ; 
                                    __context__.SourceCodeLine = 237;
                                    break ; 
                                    } 
                                
                                // IDX 3 pulses DPADRIGHT, digital output slot 4. For example, a
                                // right press that arrives as CASENUM 2 with IDX 3 pulses output
                                // slot 4, not slot 3 as the IDX value might suggest.
                                case 3 : 
                                
                                    {
                                    __context__.SourceCodeLine = 241;
                                    Functions.Pulse ( 1, DPADRIGHT ) ; 
                                    __context__.SourceCodeLine = 242;
                                    break ; 
                                    } 
                                
                                }
                                
                            __context__.SourceCodeLine = 245;
                            // Leaves the while loop after its single pass, whether or not the
                            // inner switch pulsed anything.
                            break ; 
                            }
                        
                        // Ends the direction case of the outer switch.
                        break ; 
                        } 
                    
                    // Custom button action. FunctionMain registers buttons 0 to 4 with the
                    // endpoint, and those IDX values match BUTTONPRESS[1] to BUTTONPRESS[5], which
                    // are output slots 19 to 23.
                    case 6 : 
                    
                        {
                        __context__.SourceCodeLine = 249;
                        // The endpoint numbers custom buttons from 0 and the output array from 1,
                        // so IDX 0 pulses BUTTONPRESS[1] and IDX 4 pulses BUTTONPRESS[5].
                        Functions.Pulse ( 1, BUTTONPRESS[ IDX + 1 ] ) ; 
                        __context__.SourceCodeLine = 250;
                        break ; 
                        } 
                    
                    // Keypad action. IDX values above 11 match no inner case, so nothing is pulsed
                    // and the loop is left by the break after the switch.
                    case 3 : 
                    
                        {
                        __context__.SourceCodeLine = 254;
                        // This runs exactly once, as with the direction loop above.
                        while ( true )
                            {
                            __context__.SourceCodeLine = 256;
                            // Indexes 0 to 9 map to the digit outputs of the same number. 10 is
                            // the bottom-left key and 11 the bottom-right key.
                            switch ( IDX)
                            
                                { 
                                // IDX 0 pulses KEYPAD0, digital output slot 7. Each digit key's
                                // output slot is its IDX plus 7.
                                case 0 : 
                                
                                    {
                                    __context__.SourceCodeLine = 258;
                                    Functions.Pulse ( 1, KEYPAD0 ) ; 
                                    __context__.SourceCodeLine = 259;
                                    break ; 
                                    } 
                                
                                case 1 : 
                                
                                    {
                                    __context__.SourceCodeLine = 263;
                                    Functions.Pulse ( 1, KEYPAD1 ) ; 
                                    __context__.SourceCodeLine = 264;
                                    break ; 
                                    } 
                                
                                // IDX 2 pulses KEYPAD2, slot 9, following the same IDX plus 7
                                // rule.
                                case 2 : 
                                
                                    {
                                    __context__.SourceCodeLine = 268;
                                    Functions.Pulse ( 1, KEYPAD2 ) ; 
                                    __context__.SourceCodeLine = 269;
                                    break ; 
                                    } 
                                
                                case 3 : 
                                
                                    {
                                    __context__.SourceCodeLine = 273;
                                    Functions.Pulse ( 1, KEYPAD3 ) ; 
                                    __context__.SourceCodeLine = 274;
                                    break ; 
                                    } 
                                
                                case 4 : 
                                
                                    {
                                    __context__.SourceCodeLine = 278;
                                    Functions.Pulse ( 1, KEYPAD4 ) ; 
                                    __context__.SourceCodeLine = 279;
                                    break ; 
                                    } 
                                
                                case 5 : 
                                
                                    {
                                    __context__.SourceCodeLine = 283;
                                    Functions.Pulse ( 1, KEYPAD5 ) ; 
                                    __context__.SourceCodeLine = 284;
                                    break ; 
                                    } 
                                
                                case 6 : 
                                
                                    {
                                    __context__.SourceCodeLine = 288;
                                    Functions.Pulse ( 1, KEYPAD6 ) ; 
                                    __context__.SourceCodeLine = 289;
                                    break ; 
                                    } 
                                
                                // For example, the 7 key arriving as CASENUM 3 with IDX 7 pulses
                                // KEYPAD7, slot 14.
                                case 7 : 
                                
                                    {
                                    __context__.SourceCodeLine = 293;
                                    Functions.Pulse ( 1, KEYPAD7 ) ; 
                                    __context__.SourceCodeLine = 294;
                                    break ; 
                                    } 
                                
                                case 8 : 
                                
                                    {
                                    __context__.SourceCodeLine = 298;
                                    Functions.Pulse ( 1, KEYPAD8 ) ; 
                                    __context__.SourceCodeLine = 299;
                                    break ; 
                                    } 
                                
                                // IDX 9 pulses KEYPAD9, slot 16, the last of the digit outputs.
                                case 9 : 
                                
                                    {
                                    __context__.SourceCodeLine = 303;
                                    Functions.Pulse ( 1, KEYPAD9 ) ; 
                                    __context__.SourceCodeLine = 304;
                                    break ; 
                                    } 
                                
                                // IDX 10 pulses KEYPADBL, slot 17. This is the key whose label
                                // FunctionMain sends from the KEYPADLABELBL parameter through
                                // ConfigureMenuAction.
                                case 10 : 
                                
                                    {
                                    __context__.SourceCodeLine = 308;
                                    Functions.Pulse ( 1, KEYPADBL ) ; 
                                    __context__.SourceCodeLine = 309;
                                    break ; 
                                    } 
                                
                                // IDX 11 pulses KEYPADBR, slot 18, the key labelled from
                                // KEYPADLABELBR.
                                case 11 : 
                                
                                    {
                                    __context__.SourceCodeLine = 313;
                                    Functions.Pulse ( 1, KEYPADBR ) ; 
                                    __context__.SourceCodeLine = 314;
                                    break ; 
                                    } 
                                
                                }
                                
                            __context__.SourceCodeLine = 317;
                            // Leaves the while loop after its single pass.
                            break ; 
                            }
                        
                        // Ends the keypad case of the outer switch.
                        break ; 
                        } 
                    
                }
                
            }
            finally
            {
                // Closes the delegate start on every path out of this method.
                ObjectFinallyHandler();
                }
            
            }
            
        #region Event Handler for an analog change
        /// <summary>
        /// Sends the new tile icon text to the endpoint.
        /// </summary>
        object TILEICON_OnChange_4 ( object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                // The single string input handlers all open and close their context the same way
                // as the array handlers above.
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 325;
                // The whole current string, up to the 50 characters the input holds, is sent on
                // each change. It is not compared with the previous value first.
                G_EP . UpdateTileIcon ( TILEICON . ToSimplSharpString ( ) ) ; 
                
                
            }
            
            catch(Exception ObjectCatchHandlerException)
                {
                ObjectCatchHandler(ObjectCatchHandlerException);
                } 
            finally
                {
                ObjectFinallyHandler( __SignalEventArg__ );
                }
            return this;
            
        }
        
    
        #endregion
        
        
        #region Event Handler for an analog change
        /// <summary>
        /// Sends the new tile status text to the endpoint.
        /// </summary>
        object TILESTATUS_OnChange_5 ( object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 330;
                // Like the tile icon, the whole current text is sent on every change and is not
                // stored in the module.
                G_EP . UpdateTileStatus ( TILESTATUS . ToSimplSharpString ( ) ) ; 
                
                
            }
            
            catch(Exception ObjectCatchHandlerException)
                {
                ObjectCatchHandler(ObjectCatchHandlerException);
                } 
            finally
                {
                ObjectFinallyHandler( __SignalEventArg__ );
                }
            return this;
            
        }
        
    
        #endregion
        
        
        #region Event Handler for an analog change
        /// <summary>
        /// Sends a change of the secondary tile icon input, serial slot 2, to the endpoint's
        /// UpdateSecIcon. It uses the same try, catch and finally shape as the other change
        /// handlers.
        /// </summary>
        object SECONDARYTILEICON_OnChange_6 ( object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 335;
                G_EP . UpdateSecIcon ( SECONDARYTILEICON . ToSimplSharpString ( ) ) ; 
                
                
            }
            
            catch(Exception ObjectCatchHandlerException)
                {
                ObjectCatchHandler(ObjectCatchHandlerException);
                } 
            finally
                {
                ObjectFinallyHandler( __SignalEventArg__ );
                }
            return this;
            
        }
        
    
        #endregion
        
        
        #region Event Handler for an analog change
        /// <summary>
        /// Sends the text header to the endpoint.
        /// </summary>
        object TEXTDISPLAYHEADER_OnChange_7 ( object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 340;
                // The header has its own endpoint method and is not counted as one of the numbered
                // text boxes.
                G_EP . UpdateTextHeader ( TEXTDISPLAYHEADER . ToSimplSharpString ( ) ) ; 
                
                
            }
            
            catch(Exception ObjectCatchHandlerException)
                {
                ObjectCatchHandler(ObjectCatchHandlerException);
                } 
            finally
                {
                ObjectFinallyHandler( __SignalEventArg__ );
                }
            return this;
            
        }
        
    
        #endregion
        
        
        #region Event Handler for an analog change
        /// <summary>
        /// The three text lines go to text boxes 0, 1 and 2 in order: ONE to 0, TWO to 1 and THREE
        /// to 2.
        /// </summary>
        object TEXTDISPLAYONE_OnChange_8 ( object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 345;
                // Text line one goes to text box 0.
                G_EP . UpdateTextBox ( (ushort)( 0 ) , TEXTDISPLAYONE . ToSimplSharpString ( ) ) ; 
                
                
            }
            
            catch(Exception ObjectCatchHandlerException)
                {
                ObjectCatchHandler(ObjectCatchHandlerException);
                } 
            finally
                {
                ObjectFinallyHandler( __SignalEventArg__ );
                }
            return this;
            
        }
        
    
        #endregion
        
        
        #region Event Handler for an analog change
        /// <summary>
        /// Second text line handler. Only the fixed box number differs from the handlers for lines
        /// one and three.
        /// </summary>
        object TEXTDISPLAYTWO_OnChange_9 ( object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 350;
                // Text line two goes to text box 1.
                G_EP . UpdateTextBox ( (ushort)( 1 ) , TEXTDISPLAYTWO . ToSimplSharpString ( ) ) ; 
                
                
            }
            
            catch(Exception ObjectCatchHandlerException)
                {
                ObjectCatchHandler(ObjectCatchHandlerException);
                } 
            finally
                {
                ObjectFinallyHandler( __SignalEventArg__ );
                }
            return this;
            
        }
        
    
        #endregion
        
        
        #region Event Handler for an analog change
        /// <summary>
        /// Third text line handler. Box 2 is the highest box number any of these handlers sends.
        /// </summary>
        object TEXTDISPLAYTHREE_OnChange_10 ( object __EventInfo__ )
        
            { 
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 355;
                // Text line three goes to text box 2.
                G_EP . UpdateTextBox ( (ushort)( 2 ) , TEXTDISPLAYTHREE . ToSimplSharpString ( ) ) ; 
                
                
            }
            
            catch(Exception ObjectCatchHandlerException)
                {
                ObjectCatchHandler(ObjectCatchHandlerException);
                } 
            finally
                {
                ObjectFinallyHandler( __SignalEventArg__ );
                }
            return this;
            
        }
        
    
        #endregion
        
        
        /// <summary>
        /// Startup sequence. It wires the callbacks, registers the endpoint and then pushes the
        /// fixed parameters. Any exception goes to ObjectCatchHandler, so setup stops at the
        /// failing step without stopping the module.
        /// </summary>
        public override object FunctionMain (  object __obj__ ) 
            { 
            // Loop counter for the button registration below. It is a ushort, matching the ushort
            // button number passed to RegisterButton.
            ushort i = 0;
            
            
            try
            {
                // FunctionMain uses its own start call, SplusFunctionMainStartCode, and the
                // finally block closes it with the no-argument ObjectFinallyHandler.
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                
                __context__.SourceCodeLine = 365;
                // Both callbacks are assigned before Initialise so that any action the endpoint
                // raises once it is registered already reaches a handler.
                G_EP . ActionTriggered  = new Zenvatix.Ccd.SimplHost.SPlusIntegerDelegate ( ONACTIONTRIGGERED ) ; 
                __context__.SourceCodeLine = 366;
                G_EP . IndexedActionTriggered  = new Zenvatix.Ccd.SimplHost.SPlusIndexIntegerDelegate ( ONINDEXEDACTIONTRIGGERED ) ; 
                __context__.SourceCodeLine = 368;
                ((Zenvatix.Ccd.SimplHost.AEndpoint)G_EP) . Initialise ( UNIQUEID  .Value , "4.06" , FRIENDLYNAME  .ToSimplSharpString() , (ushort)( 0 )) ; 
                __context__.SourceCodeLine = 369;
                // Icon name and title come from fixed parameters and are sent once at startup
                // only.
                G_EP . SetLabels ( ICONNAME  .ToSimplSharpString() , TITLE  .ToSimplSharpString() ) ; 
                __context__.SourceCodeLine = 370;
                // TILELOCATION is passed as its raw ushort value. No range is applied in this
                // module.
                G_EP . SetTileLocation ( (ushort)( TILELOCATION  .Value ) ) ; 
                __context__.SourceCodeLine = 371;
                // The d-pad, select and back settings and the two bottom key labels are all sent
                // in a single call.
                G_EP . ConfigureMenuAction ( DPADCONFIG  .Value , SELECTENABLED  .Value , BACKENABLED  .Value , KEYPADLABELBL  .ToSimplSharpString() , KEYPADLABELBR  .ToSimplSharpString() ) ; 
                __context__.SourceCodeLine = 373;
                // Start, end and step are fixed at 1, 5 and +1, matching the five BUTTONLABEL
                // elements.
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                ushort __FN_FOREND_VAL__1 = (ushort)5;
                int __FN_FORSTEP_VAL__1 = (int)1;
                // With a step of +1 the condition reduces to 1 <= i <= 5, so the loop runs five
                // times with i = 1..5, one pass per BUTTONLABEL slot.
                for ( i  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (i  >= __FN_FORSTART_VAL__1) && (i  <= __FN_FOREND_VAL__1) ) : ( (i  <= __FN_FORSTART_VAL__1) && (i  >= __FN_FOREND_VAL__1) ) ; i  += (ushort)__FN_FORSTEP_VAL__1)
                    { 
                    __context__.SourceCodeLine = 375;
                    // Parameter slots run from 1 to 5 and endpoint buttons from 0 to 4, so
                    // BUTTONLABEL[1] is registered as button 0.
                    G_EP . RegisterButton ( (ushort)( (i - 1) ) , BUTTONLABEL [ i ] .ToSimplSharpString()) ; 
                    __context__.SourceCodeLine = 373;
                    } 
                
                
            }
            
            catch(Exception ObjectCatchHandlerException)
                {
                ObjectCatchHandler(ObjectCatchHandlerException);
                } 
            finally
                {
                ObjectFinallyHandler( );
                }
            // FunctionMain returns the object it was given, unchanged, on both the normal and the
            // caught path.
            return __obj__;
            }
            
        /// <summary>
        /// Creates every input, output and parameter and adds it to its list under its slot number.
        /// After that it attaches the change handlers. The handlers are attached last, once the
        /// arrays they index have been filled.
        /// </summary>
        public override void LogosSplusInitialize()
            {
            // The NVRAM structure is created before any signal but is assigned to NVRAM only at
            // the very end of this method.
            _SplusNVRAM = new SplusNVRAM( this );
            
            // Every signal is built with its slot constant and then added to its list under that
            // same constant, so the object's own number and its list key always agree.
            HIDEKEYPADVIS = new Crestron.Logos.SplusObjects.DigitalInput( HIDEKEYPADVIS__DigitalInput__, this );
            m_DigitalInputList.Add( HIDEKEYPADVIS__DigitalInput__, HIDEKEYPADVIS );
            
            // Single outputs are created in slot order, 0 through 18.
            TILEPRESSED = new Crestron.Logos.SplusObjects.DigitalOutput( TILEPRESSED__DigitalOutput__, this );
            m_DigitalOutputList.Add( TILEPRESSED__DigitalOutput__, TILEPRESSED );
            
            DPADUP = new Crestron.Logos.SplusObjects.DigitalOutput( DPADUP__DigitalOutput__, this );
            m_DigitalOutputList.Add( DPADUP__DigitalOutput__, DPADUP );
            
            DPADDOWN = new Crestron.Logos.SplusObjects.DigitalOutput( DPADDOWN__DigitalOutput__, this );
            m_DigitalOutputList.Add( DPADDOWN__DigitalOutput__, DPADDOWN );
            
            DPADLEFT = new Crestron.Logos.SplusObjects.DigitalOutput( DPADLEFT__DigitalOutput__, this );
            m_DigitalOutputList.Add( DPADLEFT__DigitalOutput__, DPADLEFT );
            
            DPADRIGHT = new Crestron.Logos.SplusObjects.DigitalOutput( DPADRIGHT__DigitalOutput__, this );
            m_DigitalOutputList.Add( DPADRIGHT__DigitalOutput__, DPADRIGHT );
            
            DPADSELECT = new Crestron.Logos.SplusObjects.DigitalOutput( DPADSELECT__DigitalOutput__, this );
            m_DigitalOutputList.Add( DPADSELECT__DigitalOutput__, DPADSELECT );
            
            BACKBUTTON = new Crestron.Logos.SplusObjects.DigitalOutput( BACKBUTTON__DigitalOutput__, this );
            m_DigitalOutputList.Add( BACKBUTTON__DigitalOutput__, BACKBUTTON );
            
            KEYPAD0 = new Crestron.Logos.SplusObjects.DigitalOutput( KEYPAD0__DigitalOutput__, this );
            m_DigitalOutputList.Add( KEYPAD0__DigitalOutput__, KEYPAD0 );
            
            KEYPAD1 = new Crestron.Logos.SplusObjects.DigitalOutput( KEYPAD1__DigitalOutput__, this );
            m_DigitalOutputList.Add( KEYPAD1__DigitalOutput__, KEYPAD1 );
            
            KEYPAD2 = new Crestron.Logos.SplusObjects.DigitalOutput( KEYPAD2__DigitalOutput__, this );
            m_DigitalOutputList.Add( KEYPAD2__DigitalOutput__, KEYPAD2 );
            
            KEYPAD3 = new Crestron.Logos.SplusObjects.DigitalOutput( KEYPAD3__DigitalOutput__, this );
            m_DigitalOutputList.Add( KEYPAD3__DigitalOutput__, KEYPAD3 );
            
            KEYPAD4 = new Crestron.Logos.SplusObjects.DigitalOutput( KEYPAD4__DigitalOutput__, this );
            m_DigitalOutputList.Add( KEYPAD4__DigitalOutput__, KEYPAD4 );
            
            KEYPAD5 = new Crestron.Logos.SplusObjects.DigitalOutput( KEYPAD5__DigitalOutput__, this );
            m_DigitalOutputList.Add( KEYPAD5__DigitalOutput__, KEYPAD5 );
            
            KEYPAD6 = new Crestron.Logos.SplusObjects.DigitalOutput( KEYPAD6__DigitalOutput__, this );
            m_DigitalOutputList.Add( KEYPAD6__DigitalOutput__, KEYPAD6 );
            
            KEYPAD7 = new Crestron.Logos.SplusObjects.DigitalOutput( KEYPAD7__DigitalOutput__, this );
            m_DigitalOutputList.Add( KEYPAD7__DigitalOutput__, KEYPAD7 );
            
            KEYPAD8 = new Crestron.Logos.SplusObjects.DigitalOutput( KEYPAD8__DigitalOutput__, this );
            m_DigitalOutputList.Add( KEYPAD8__DigitalOutput__, KEYPAD8 );
            
            KEYPAD9 = new Crestron.Logos.SplusObjects.DigitalOutput( KEYPAD9__DigitalOutput__, this );
            m_DigitalOutputList.Add( KEYPAD9__DigitalOutput__, KEYPAD9 );
            
            KEYPADBL = new Crestron.Logos.SplusObjects.DigitalOutput( KEYPADBL__DigitalOutput__, this );
            m_DigitalOutputList.Add( KEYPADBL__DigitalOutput__, KEYPADBL );
            
            KEYPADBR = new Crestron.Logos.SplusObjects.DigitalOutput( KEYPADBR__DigitalOutput__, this );
            m_DigitalOutputList.Add( KEYPADBR__DigitalOutput__, KEYPADBR );
            
            // The output array is 1-based. Element i+1 takes slot 19+i, so BUTTONPRESS[1] is slot
            // 19 and BUTTONPRESS[5] is slot 23.
            BUTTONPRESS = new InOutArray<DigitalOutput>( 5, this );
            // i runs from 0 to 4 while the element index is i + 1, so the slot offset and the
            // array index always differ by one. For i = 2, BUTTONPRESS[3] gets slot 21.
            for( uint i = 0; i < 5; i++ )
            {
                BUTTONPRESS[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( BUTTONPRESS__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( BUTTONPRESS__DigitalOutput__ + i, BUTTONPRESS[i+1] );
            }
            
            // Tile and header inputs hold at most 50 characters. Text lines one to three hold 100.
            TILEICON = new Crestron.Logos.SplusObjects.StringInput( TILEICON__AnalogSerialInput__, 50, this );
            m_StringInputList.Add( TILEICON__AnalogSerialInput__, TILEICON );
            
            TILESTATUS = new Crestron.Logos.SplusObjects.StringInput( TILESTATUS__AnalogSerialInput__, 50, this );
            m_StringInputList.Add( TILESTATUS__AnalogSerialInput__, TILESTATUS );
            
            SECONDARYTILEICON = new Crestron.Logos.SplusObjects.StringInput( SECONDARYTILEICON__AnalogSerialInput__, 50, this );
            m_StringInputList.Add( SECONDARYTILEICON__AnalogSerialInput__, SECONDARYTILEICON );
            
            TEXTDISPLAYHEADER = new Crestron.Logos.SplusObjects.StringInput( TEXTDISPLAYHEADER__AnalogSerialInput__, 50, this );
            m_StringInputList.Add( TEXTDISPLAYHEADER__AnalogSerialInput__, TEXTDISPLAYHEADER );
            
            TEXTDISPLAYONE = new Crestron.Logos.SplusObjects.StringInput( TEXTDISPLAYONE__AnalogSerialInput__, 100, this );
            m_StringInputList.Add( TEXTDISPLAYONE__AnalogSerialInput__, TEXTDISPLAYONE );
            
            TEXTDISPLAYTWO = new Crestron.Logos.SplusObjects.StringInput( TEXTDISPLAYTWO__AnalogSerialInput__, 100, this );
            m_StringInputList.Add( TEXTDISPLAYTWO__AnalogSerialInput__, TEXTDISPLAYTWO );
            
            TEXTDISPLAYTHREE = new Crestron.Logos.SplusObjects.StringInput( TEXTDISPLAYTHREE__AnalogSerialInput__, 100, this );
            m_StringInputList.Add( TEXTDISPLAYTHREE__AnalogSerialInput__, TEXTDISPLAYTHREE );
            
            BUTTONICON = new InOutArray<StringInput>( 5, this );
            // With base 7, i = 4 puts BUTTONICON[5] on slot 11, the last slot before the
            // UPDATEBUTTONLABEL array begins at 12.
            for( uint i = 0; i < 5; i++ )
            {
                // Each element gets its own slot number and also carries the base slot of the
                // array.
                BUTTONICON[i+1] = new Crestron.Logos.SplusObjects.StringInput( BUTTONICON__AnalogSerialInput__ + i, BUTTONICON__AnalogSerialInput__, 50, this );
                m_StringInputList.Add( BUTTONICON__AnalogSerialInput__ + i, BUTTONICON[i+1] );
            }
            
            UPDATEBUTTONLABEL = new InOutArray<StringInput>( 5, this );
            for( uint i = 0; i < 5; i++ )
            {
                // Slots 12 to 16, mapped to elements 1 to 5.
                UPDATEBUTTONLABEL[i+1] = new Crestron.Logos.SplusObjects.StringInput( UPDATEBUTTONLABEL__AnalogSerialInput__ + i, UPDATEBUTTONLABEL__AnalogSerialInput__, 50, this );
                m_StringInputList.Add( UPDATEBUTTONLABEL__AnalogSerialInput__ + i, UPDATEBUTTONLABEL[i+1] );
            }
            
            // Parameters are created out of slot order, ushort ones first and string ones after.
            // Each is keyed by its own constant, so its slot does not depend on the order of
            // creation.
            UNIQUEID = new Crestron.Logos.SplusObjects.UShortParameter( UNIQUEID__Parameter__, this );
            m_ParameterList.Add( UNIQUEID__Parameter__, UNIQUEID );
            
            TILELOCATION = new Crestron.Logos.SplusObjects.UShortParameter( TILELOCATION__Parameter__, this );
            m_ParameterList.Add( TILELOCATION__Parameter__, TILELOCATION );
            
            DPADCONFIG = new Crestron.Logos.SplusObjects.UShortParameter( DPADCONFIG__Parameter__, this );
            m_ParameterList.Add( DPADCONFIG__Parameter__, DPADCONFIG );
            
            SELECTENABLED = new Crestron.Logos.SplusObjects.UShortParameter( SELECTENABLED__Parameter__, this );
            m_ParameterList.Add( SELECTENABLED__Parameter__, SELECTENABLED );
            
            BACKENABLED = new Crestron.Logos.SplusObjects.UShortParameter( BACKENABLED__Parameter__, this );
            m_ParameterList.Add( BACKENABLED__Parameter__, BACKENABLED );
            
            FRIENDLYNAME = new Crestron.Logos.SplusObjects.StringParameter( FRIENDLYNAME__Parameter__, this );
            m_ParameterList.Add( FRIENDLYNAME__Parameter__, FRIENDLYNAME );
            
            ICONNAME = new Crestron.Logos.SplusObjects.StringParameter( ICONNAME__Parameter__, this );
            m_ParameterList.Add( ICONNAME__Parameter__, ICONNAME );
            
            TITLE = new Crestron.Logos.SplusObjects.StringParameter( TITLE__Parameter__, this );
            m_ParameterList.Add( TITLE__Parameter__, TITLE );
            
            KEYPADLABELBL = new Crestron.Logos.SplusObjects.StringParameter( KEYPADLABELBL__Parameter__, this );
            m_ParameterList.Add( KEYPADLABELBL__Parameter__, KEYPADLABELBL );
            
            KEYPADLABELBR = new Crestron.Logos.SplusObjects.StringParameter( KEYPADLABELBR__Parameter__, this );
            m_ParameterList.Add( KEYPADLABELBR__Parameter__, KEYPADLABELBR );
            
            // Uses the same 1-based, five-element layout as the serial arrays.
            BUTTONLABEL = new InOutArray<StringParameter>( 5, this );
            for( uint i = 0; i < 5; i++ )
            {
                // Slots 20 to 24. This matches the loop in FunctionMain, which reads elements 1 to
                // 5.
                BUTTONLABEL[i+1] = new Crestron.Logos.SplusObjects.StringParameter( BUTTONLABEL__Parameter__ + i, BUTTONLABEL__Parameter__, this );
                m_ParameterList.Add( BUTTONLABEL__Parameter__ + i, BUTTONLABEL[i+1] );
            }
            
            
            // A push and a release each have their own handler, so both edges reach the endpoint.
            HIDEKEYPADVIS.OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( HIDEKEYPADVIS_OnPush_0, false ) );
            // Without this second registration only the push would reach the endpoint, and the
            // visibility state would stay at 1.
            HIDEKEYPADVIS.OnDigitalRelease.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( HIDEKEYPADVIS_OnRelease_1, false ) );
            // The same handler is attached to all five elements. It reads from the event which
            // element fired.
            for( uint i = 0; i < 5; i++ )
                BUTTONICON[i+1].OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( BUTTONICON_OnChange_2, false ) ); 
                
            // Uses the same shared-handler pattern for the label inputs. GetLastModifiedArrayIndex
            // inside the handler tells the five elements apart.
            for( uint i = 0; i < 5; i++ )
                UPDATEBUTTONLABEL[i+1].OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( UPDATEBUTTONLABEL_OnChange_3, false ) ); 
                
            // Each single string input gets its own handler, so these handlers do not need to read
            // an index from the event.
            TILEICON.OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( TILEICON_OnChange_4, false ) );
            TILESTATUS.OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( TILESTATUS_OnChange_5, false ) );
            SECONDARYTILEICON.OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( SECONDARYTILEICON_OnChange_6, false ) );
            TEXTDISPLAYHEADER.OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( TEXTDISPLAYHEADER_OnChange_7, false ) );
            // The three text line inputs are attached to three separate handlers, each with a
            // fixed box number, rather than one handler that reads an index.
            TEXTDISPLAYONE.OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( TEXTDISPLAYONE_OnChange_8, false ) );
            TEXTDISPLAYTWO.OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( TEXTDISPLAYTWO_OnChange_9, false ) );
            TEXTDISPLAYTHREE.OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( TEXTDISPLAYTHREE_OnChange_10, false ) );
            
            // Called once, after all signals exist, with the argument true.
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            // Hands the structure to the base class's NVRAM member.
            NVRAM = _SplusNVRAM;
            
        }
        
        /// <summary>
        /// Runs the endpoint construction separately from the signal setup in LogosSplusInitialize.
        /// </summary>
        public override void LogosSimplSharpInitialize()
            {
            // The endpoint is constructed with no arguments. Its identity and settings arrive
            // later, through Initialise and the setup calls in FunctionMain.
            G_EP = new Zenvatix.Ccd.SimplHost.KeypadEndpoint();
            
            
            }
            
        /// <summary>
        /// All three arguments go unchanged to the SplusObject base constructor, and the body adds
        /// nothing.
        /// </summary>
        public UserModuleClass_SIMPL_HOME_KEYPAD_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        /// <summary>
        /// Returns 1 or 0 rather than a bool, so the result can be used as an integer.
        /// </summary>
        public int IsNull( object obj )
            {
            // Any non-null reference gives 0. Only a null reference gives 1.
            return (obj == null) ? 1 : 0;
            }
            
        /// <summary>
        /// Static, so a single critical section object is shared by all instances of this module
        /// class.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        /// <summary>
        /// NVRAM structure with no fields. It is still assigned to NVRAM at the end of
        /// LogosSplusInitialize.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            /// <summary>
            /// Passes the owning module to the SplusStructureBase constructor and adds nothing
            /// more.
            /// </summary>
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
            
            
        }
        
        
    /// <summary>
    /// Wraps CEvent so each result comes back as 1 for true or 0 for false instead of a bool.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        /// <summary>
        /// Nested inside the module class, so outside code reaches it through the module class
        /// name.
        /// </summary>
        public __CEvent__() {}
        /// <summary>
        /// Close passes straight through to the base class.
        /// </summary>
        public void Close() { base.Close(); }
        /// <summary>
        /// Reset gives 1 when the base Reset returns true and 0 otherwise.
        /// </summary>
        public int Reset() { return base.Reset() ? 1 : 0; }
        /// <summary>
        /// Set converts the base result the same way, true to 1 and false to 0.
        /// </summary>
        public int Set() { return base.Set() ? 1 : 0; }
        /// <summary>
        /// Returns 1 if the event was signalled within timeOutInMs and 0 otherwise.
        /// </summary>
        public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    }
    /// <summary>
    /// Wraps CMutex in the same way, returning 1 or 0 from the wait.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        /// <summary>
        /// Also nested inside the module class, alongside __CEvent__.
        /// </summary>
        public __CMutex__() {}
        public void Close() { base.Close(); }
        /// <summary>
        /// ReleaseMutex passes straight through and returns nothing.
        /// </summary>
        public void ReleaseMutex() { base.ReleaseMutex(); }
        /// <summary>
        /// Gives 1 when the base WaitForMutex returns true and 0 otherwise.
        /// </summary>
        public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
     }

}
}
