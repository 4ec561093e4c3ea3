/*
 * Connects a SourceEndpoint object to the inputs, outputs and parameters of a Crestron SIMPL+
 * module that controls a source device. At start-up, FunctionMain binds each endpoint callback in
 * this class to a handler method. It then initialises the endpoint with the unique-id and
 * friendly-name parameters and registers every nonzero capability parameter with it. Commands flow
 * from the endpoint to these handlers and then to outputs: most handlers pulse one output high
 * then low, press/release pairs hold an output until release, and state callbacks drive
 * complementary on/off outputs. Feedback flows the other way, with input push and change events
 * forwarding debug, power, mute and volume state to the endpoint. G_EP is the one object all paths
 * share, so it must be created in LogosSimplSharpInitialize before FunctionMain or any input
 * handler runs.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Zenvatix.Ccd.SimplHost;

namespace UserModule_SIMPL_HOME_SOURCE_V4_06
{
    /// <summary>
    /// Each placed module gets its own instance, with its own signal objects and its own G_EP
    /// endpoint, while the static lock below is shared by all instances.
    /// </summary>
    public class UserModuleClass_SIMPL_HOME_SOURCE_V4_06 : SplusObject
    {
        /// <summary>
        /// Static, so a single lock object exists for the whole program and is shared by every
        /// instance of this class rather than one per module.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Non-volatile storage structure that declares no fields of its own; it is still created
        /// and handed to the base class as NVRAM in LogosSplusInitialize.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
            public SplusNVRAM(SplusObject __caller__) : base(__caller__)
            {
            }
        }
        
        /// <summary>
        /// Null until LogosSplusInitialize creates it; it is then published through the inherited
        /// NVRAM member as that method's last step.
        /// </summary>
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Index constants are the keys into the base class's per-kind signal lists, so each kind
        /// numbers from its own start. Digital inputs run 0 to 4, the analog input is 0, digital
        /// outputs run 0 to 51 and analog outputs are 0 and 1. The same number, such as 0, appears
        /// in several kinds without clashing because each kind has its own list.
        /// </summary>
        const uint DEBUGON__DigitalInput__ = 0;
        const uint POWERONFB__DigitalInput__ = 1;
        const uint POWEROFFFB__DigitalInput__ = 2;
        const uint MUTEONFB__DigitalInput__ = 3;
        const uint MUTEOFFFB__DigitalInput__ = 4;
        /// <summary>
        /// The only analog input; its change handler sends each new value to the endpoint as volume
        /// feedback.
        /// </summary>
        const uint VOLUMEFB__AnalogSerialInput__ = 0;
        /// <summary>
        /// Digital output indices run without gaps from 0 to 51 in the same order as the fields
        /// below; KEYPAD0 to KEYPAD9 take 42 to 51, so KEYPADn sits at 42 plus n.
        /// </summary>
        const uint POWERTOGGLE__DigitalOutput__ = 0;
        const uint POWERON__DigitalOutput__ = 1;
        const uint POWEROFF__DigitalOutput__ = 2;
        const uint MUTETOGGLE__DigitalOutput__ = 3;
        const uint MUTEON__DigitalOutput__ = 4;
        const uint MUTEOFF__DigitalOutput__ = 5;
        const uint VOLUMEUP__DigitalOutput__ = 6;
        const uint VOLUMEDOWN__DigitalOutput__ = 7;
        const uint BACK__DigitalOutput__ = 8;
        const uint MENU__DigitalOutput__ = 9;
        const uint EXIT__DigitalOutput__ = 10;
        const uint HOME__DigitalOutput__ = 11;
        const uint PAGEUP__DigitalOutput__ = 12;
        const uint PAGEDOWN__DigitalOutput__ = 13;
        const uint ARROWKEYUP__DigitalOutput__ = 14;
        const uint ARROWKEYDOWN__DigitalOutput__ = 15;
        const uint ARROWKEYLEFT__DigitalOutput__ = 16;
        const uint ARROWKEYRIGHT__DigitalOutput__ = 17;
        const uint SELECT__DigitalOutput__ = 18;
        const uint CHANNELUP__DigitalOutput__ = 19;
        const uint CHANNELDOWN__DigitalOutput__ = 20;
        const uint PLAY__DigitalOutput__ = 21;
        const uint PAUSE__DigitalOutput__ = 22;
        const uint REVERSESCAN__DigitalOutput__ = 23;
        const uint FORWARDSCAN__DigitalOutput__ = 24;
        const uint REVERSESKIP__DigitalOutput__ = 25;
        const uint FORWARDSKIP__DigitalOutput__ = 26;
        const uint STOP__DigitalOutput__ = 27;
        const uint REPLAY__DigitalOutput__ = 28;
        const uint RECORD__DigitalOutput__ = 29;
        const uint LIVE__DigitalOutput__ = 30;
        const uint DVR__DigitalOutput__ = 31;
        const uint GUIDE__DigitalOutput__ = 32;
        const uint INFO__DigitalOutput__ = 33;
        const uint LAST__DigitalOutput__ = 34;
        const uint COLOURBUTTONRED__DigitalOutput__ = 35;
        const uint COLOURBUTTONGREEN__DigitalOutput__ = 36;
        const uint COLOURBUTTONYELLOW__DigitalOutput__ = 37;
        const uint COLOURBUTTONBLUE__DigitalOutput__ = 38;
        const uint DASH__DigitalOutput__ = 39;
        const uint CLEAR__DigitalOutput__ = 40;
        const uint ENTER__DigitalOutput__ = 41;
        const uint KEYPAD0__DigitalOutput__ = 42;
        const uint KEYPAD1__DigitalOutput__ = 43;
        const uint KEYPAD2__DigitalOutput__ = 44;
        const uint KEYPAD3__DigitalOutput__ = 45;
        const uint KEYPAD4__DigitalOutput__ = 46;
        const uint KEYPAD5__DigitalOutput__ = 47;
        const uint KEYPAD6__DigitalOutput__ = 48;
        const uint KEYPAD7__DigitalOutput__ = 49;
        const uint KEYPAD8__DigitalOutput__ = 50;
        const uint KEYPAD9__DigitalOutput__ = 51;
        /// <summary>
        /// KEYPADNUMBER receives the raw number from the keypad callback and VOLUMESET receives the
        /// percent from the volume callback, both written unchanged.
        /// </summary>
        const uint KEYPADNUMBER__AnalogSerialOutput__ = 0;
        const uint VOLUMESET__AnalogSerialOutput__ = 1;
        /// <summary>
        /// Parameter indices run from 10 to 43 with no gaps; FRIENDLYNAME at 11 is the one string
        /// parameter, and every other parameter is an unsigned short.
        /// </summary>
        const uint UNIQUEID__Parameter__ = 10;
        const uint FRIENDLYNAME__Parameter__ = 11;
        const uint POWERTYPESUPPORTED__Parameter__ = 12;
        const uint MUTETYPESUPPORTED__Parameter__ = 13;
        const uint MUTEFEEDBACKSUPPORTED__Parameter__ = 14;
        const uint VOLUMETYPESUPPORTED__Parameter__ = 15;
        const uint VOLUMEPERCENTFEEDBACKSUPPORTED__Parameter__ = 16;
        const uint BACKSUPPORTED__Parameter__ = 17;
        const uint MENUSUPPORTED__Parameter__ = 18;
        const uint EXITSUPPORTED__Parameter__ = 19;
        const uint HOMESUPPORTED__Parameter__ = 20;
        const uint PAGECONTROLSSUPPORTED__Parameter__ = 21;
        const uint ARROWKEYSSUPPORTED__Parameter__ = 22;
        const uint CHANNELCONTROLSSUPPORTED__Parameter__ = 23;
        const uint SCANREVERSESUPPORTED__Parameter__ = 24;
        const uint PLAYSUPPORTED__Parameter__ = 25;
        const uint SCANFORWARDSUPPORTED__Parameter__ = 26;
        const uint SKIPREVERSESUPPORTED__Parameter__ = 27;
        const uint PAUSESUPPORTED__Parameter__ = 28;
        const uint SKIPFORWARDSUPPORTED__Parameter__ = 29;
        const uint STOPSUPPORTED__Parameter__ = 30;
        const uint REPLAYSUPPORTED__Parameter__ = 31;
        const uint RECORDSUPPORTED__Parameter__ = 32;
        const uint LIVESUPPORTED__Parameter__ = 33;
        const uint DVRSUPPORTED__Parameter__ = 34;
        const uint GUIDESUPPORTED__Parameter__ = 35;
        const uint INFOSUPPORTED__Parameter__ = 36;
        const uint LASTSUPPORTED__Parameter__ = 37;
        const uint COLOURBUTTONSSUPPORTED__Parameter__ = 38;
        const uint NUMBERKEYPADSUPPORTED__Parameter__ = 39;
        const uint DASHSUPPORTED__Parameter__ = 40;
        const uint CLEARSUPPORTED__Parameter__ = 41;
        const uint ENTERSUPPORTED__Parameter__ = 42;
        const uint SETCHANNELSUPPORTED__Parameter__ = 43;
        
        /// <summary>
        /// Feedback inputs. Only pushes are handled for the four power and mute inputs, while
        /// DEBUGON is handled on both push and release.
        /// </summary>
        DigitalInput DEBUGON;
        DigitalInput POWERONFB;
        DigitalInput POWEROFFFB;
        DigitalInput MUTEONFB;
        DigitalInput MUTEOFFFB;
        /// <summary>
        /// Read through UshortValue at the moment its change handler runs.
        /// </summary>
        AnalogInput VOLUMEFB;
        /// <summary>
        /// Command outputs driven by endpoint callbacks. Most are pulsed. Volume, page, arrow and
        /// channel outputs can also be held by press/release callbacks, and the power and mute
        /// on/off pairs follow the state callbacks.
        /// </summary>
        DigitalOutput POWERTOGGLE;
        DigitalOutput POWERON;
        DigitalOutput POWEROFF;
        DigitalOutput MUTETOGGLE;
        DigitalOutput MUTEON;
        DigitalOutput MUTEOFF;
        DigitalOutput VOLUMEUP;
        DigitalOutput VOLUMEDOWN;
        DigitalOutput BACK;
        DigitalOutput MENU;
        DigitalOutput EXIT;
        DigitalOutput HOME;
        DigitalOutput PAGEUP;
        DigitalOutput PAGEDOWN;
        DigitalOutput ARROWKEYUP;
        DigitalOutput ARROWKEYDOWN;
        DigitalOutput ARROWKEYLEFT;
        DigitalOutput ARROWKEYRIGHT;
        DigitalOutput SELECT;
        DigitalOutput CHANNELUP;
        DigitalOutput CHANNELDOWN;
        DigitalOutput PLAY;
        DigitalOutput PAUSE;
        DigitalOutput REVERSESCAN;
        DigitalOutput FORWARDSCAN;
        DigitalOutput REVERSESKIP;
        DigitalOutput FORWARDSKIP;
        DigitalOutput STOP;
        DigitalOutput REPLAY;
        DigitalOutput RECORD;
        DigitalOutput LIVE;
        DigitalOutput DVR;
        DigitalOutput GUIDE;
        DigitalOutput INFO;
        DigitalOutput LAST;
        DigitalOutput COLOURBUTTONRED;
        DigitalOutput COLOURBUTTONGREEN;
        DigitalOutput COLOURBUTTONYELLOW;
        DigitalOutput COLOURBUTTONBLUE;
        DigitalOutput DASH;
        DigitalOutput CLEAR;
        DigitalOutput ENTER;
        DigitalOutput KEYPAD0;
        DigitalOutput KEYPAD1;
        DigitalOutput KEYPAD2;
        DigitalOutput KEYPAD3;
        DigitalOutput KEYPAD4;
        DigitalOutput KEYPAD5;
        DigitalOutput KEYPAD6;
        DigitalOutput KEYPAD7;
        DigitalOutput KEYPAD8;
        DigitalOutput KEYPAD9;
        /// <summary>
        /// Analog outputs that hold their last written value until the next callback writes them.
        /// </summary>
        AnalogOutput KEYPADNUMBER;
        AnalogOutput VOLUMESET;
        /// <summary>
        /// Set when the module is configured; only FunctionMain reads these, once, during start-up.
        /// </summary>
        UShortParameter UNIQUEID;
        StringParameter FRIENDLYNAME;
        /// <summary>
        /// For each capability parameter, zero means the capability is skipped. Any other value is
        /// passed as-is to RegisterSupported, so the number chosen matters and not only whether it
        /// is set.
        /// </summary>
        UShortParameter POWERTYPESUPPORTED;
        UShortParameter MUTETYPESUPPORTED;
        UShortParameter MUTEFEEDBACKSUPPORTED;
        UShortParameter VOLUMETYPESUPPORTED;
        UShortParameter VOLUMEPERCENTFEEDBACKSUPPORTED;
        UShortParameter BACKSUPPORTED;
        UShortParameter MENUSUPPORTED;
        UShortParameter EXITSUPPORTED;
        UShortParameter HOMESUPPORTED;
        UShortParameter PAGECONTROLSSUPPORTED;
        UShortParameter ARROWKEYSSUPPORTED;
        UShortParameter CHANNELCONTROLSSUPPORTED;
        UShortParameter SCANREVERSESUPPORTED;
        UShortParameter PLAYSUPPORTED;
        UShortParameter SCANFORWARDSUPPORTED;
        UShortParameter SKIPREVERSESUPPORTED;
        UShortParameter PAUSESUPPORTED;
        UShortParameter SKIPFORWARDSUPPORTED;
        UShortParameter STOPSUPPORTED;
        UShortParameter REPLAYSUPPORTED;
        UShortParameter RECORDSUPPORTED;
        UShortParameter LIVESUPPORTED;
        UShortParameter DVRSUPPORTED;
        UShortParameter GUIDESUPPORTED;
        UShortParameter INFOSUPPORTED;
        UShortParameter LASTSUPPORTED;
        UShortParameter COLOURBUTTONSSUPPORTED;
        UShortParameter NUMBERKEYPADSUPPORTED;
        UShortParameter DASHSUPPORTED;
        UShortParameter CLEARSUPPORTED;
        UShortParameter ENTERSUPPORTED;
        UShortParameter SETCHANNELSUPPORTED;
        /// <summary>
        /// The endpoint that every callback and input handler goes through; it is null until
        /// LogosSimplSharpInitialize creates it.
        /// </summary>
        SourceEndpoint G_EP;
        
        /// <summary>
        /// Bound to BackTriggered in FunctionMain. Writes 1 then 0 to BACK in one call, producing a
        /// single momentary pulse on digital output 8, so nothing stays high and each trigger gives
        /// one more pulse. There is no catch block, so an exception from either write leaves this
        /// method and reaches whatever raised the callback, while ObjectFinallyHandler still runs
        /// in the finally block.
        /// </summary>
        public void ONBACKTRIGGERED( )
        {
            try
            {
                // Delegate-entry form of the context start, used by every endpoint callback here;
                // input handlers instead pass their event args to SplusThreadStartCode.
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 391;
                // The high write must come first; reversing the pair would leave BACK at 1 until
                // the next trigger instead of returning to 0.
                BACK  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 392;
                BACK  .Value = (ushort) ( 0 ) ; 
                
            }
            finally{ ObjectFinallyHandler(); }
            }
        
    /// <summary>
    /// Bound to MenuTriggered; uses the same high-then-low pulse as ONBACKTRIGGERED, on MENU,
    /// digital output 9.
    /// </summary>
    public void ONMENUTRIGGERED( )
    {
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 397;
            MENU  .Value = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 398;
            MENU  .Value = (ushort) ( 0 ) ; 
            
        }
        finally{ ObjectFinallyHandler(); }
        }
    
/// <summary>
/// Bound to ExitTriggered; pulses EXIT, digital output 10, and always leaves it at 0 when it
/// returns.
/// </summary>
public void ONEXITTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 403;
        EXIT  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 404;
        EXIT  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to HomeTriggered; pulses HOME, digital output 11, with no held form.
/// </summary>
public void ONHOMETRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 409;
        HOME  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 410;
        HOME  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Momentary page up, bound to PageUpTriggered. It shares PAGEUP with ONPAGEUPPRESSTRIGGERED, so if
/// it runs while a press is held, PAGEUP ends at 0 and the held press is dropped too.
/// </summary>
public void ONPAGEUPTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 415;
        PAGEUP  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 416;
        PAGEUP  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Momentary page down, bound to PageDownTriggered; it shares PAGEDOWN with the page-down press
/// handler, so it also ends any held press on that output.
/// </summary>
public void ONPAGEDOWNTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 421;
        PAGEDOWN  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 422;
        PAGEDOWN  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Held page up. Raises PAGEUP and leaves it high until ONPAGERELEASETRIGGERED clears it. It writes
/// only PAGEUP, so PAGEDOWN keeps whatever value it already had.
/// </summary>
public void ONPAGEUPPRESSTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 427;
        PAGEUP  .Value = (ushort) ( 1 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Held page down. Raises PAGEDOWN until the page release handler clears it, and writes nothing to
/// PAGEUP.
/// </summary>
public void ONPAGEDOWNPRESSTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 432;
        PAGEDOWN  .Value = (ushort) ( 1 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Shared release for both page presses. It clears both outputs whichever one was raised, so the
/// endpoint need not say which key was released, and a release with nothing held just rewrites
/// zeros.
/// </summary>
public void ONPAGERELEASETRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 437;
        PAGEUP  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 438;
        PAGEDOWN  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to SelectTriggered; pulses SELECT, digital output 18. Select has only this momentary form,
/// with no press/release pair.
/// </summary>
public void ONSELECTTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 443;
        SELECT  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 444;
        SELECT  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Momentary arrow up, bound to ArrowKeyUpTriggered. It writes only ARROWKEYUP and leaves the other
/// three arrow outputs as they are.
/// </summary>
public void ONARROWKEYUPTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 449;
        ARROWKEYUP  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 450;
        ARROWKEYUP  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Momentary arrow down; pulses ARROWKEYDOWN, digital output 15, and touches no other direction.
/// </summary>
public void ONARROWKEYDOWNTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 455;
        ARROWKEYDOWN  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 456;
        ARROWKEYDOWN  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Momentary arrow left; pulses ARROWKEYLEFT, digital output 16.
/// </summary>
public void ONARROWKEYLEFTTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 461;
        ARROWKEYLEFT  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 462;
        ARROWKEYLEFT  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Momentary arrow right; pulses ARROWKEYRIGHT, digital output 17.
/// </summary>
public void ONARROWKEYRIGHTTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 467;
        ARROWKEYRIGHT  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 468;
        ARROWKEYRIGHT  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Held arrow up. Raises ARROWKEYUP and forces the other three arrow outputs low, so at most one
/// direction stays held. Example: a left press followed by an up press with no release in between
/// leaves only ARROWKEYUP at 1 once this returns.
/// </summary>
public void ONARROWKEYUPPRESSTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 473;
        // Raised before the other three are cleared; after the method returns, only this direction
        // is high.
        ARROWKEYUP  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 474;
        ARROWKEYDOWN  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 475;
        ARROWKEYLEFT  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 476;
        ARROWKEYRIGHT  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Held arrow down. Raises ARROWKEYDOWN, then clears up, left and right, so it replaces any
/// direction held by an earlier press.
/// </summary>
public void ONARROWKEYDOWNPRESSTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 481;
        ARROWKEYDOWN  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 482;
        ARROWKEYUP  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 483;
        ARROWKEYLEFT  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 484;
        ARROWKEYRIGHT  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Held arrow left. Raises ARROWKEYLEFT and clears the other three; it stays high until
/// ONARROWKEYRELEASETRIGGERED or another arrow press.
/// </summary>
public void ONARROWKEYLEFTPRESSTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 489;
        ARROWKEYLEFT  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 490;
        ARROWKEYUP  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 491;
        ARROWKEYDOWN  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 492;
        ARROWKEYRIGHT  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Held arrow right. Raises ARROWKEYRIGHT and clears up, down and left, following the same
/// one-direction rule as the other press handlers.
/// </summary>
public void ONARROWKEYRIGHTPRESSTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 497;
        ARROWKEYRIGHT  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 498;
        ARROWKEYUP  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 499;
        ARROWKEYDOWN  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 500;
        ARROWKEYLEFT  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Single release for all four arrow presses. It clears every direction rather than only the
/// pressed one, so the endpoint does not have to say which key was released.
/// </summary>
public void ONARROWKEYRELEASETRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 505;
        ARROWKEYUP  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 506;
        ARROWKEYDOWN  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 507;
        ARROWKEYLEFT  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 508;
        ARROWKEYRIGHT  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Momentary channel up, bound to ChannelUpTriggered; pulses CHANNELUP, digital output 19, and
/// leaves CHANNELDOWN alone.
/// </summary>
public void ONCHANNELUPTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 513;
        CHANNELUP  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 514;
        CHANNELUP  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Momentary channel down; pulses CHANNELDOWN, digital output 20.
/// </summary>
public void ONCHANNELDOWNTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 519;
        CHANNELDOWN  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 520;
        CHANNELDOWN  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Held channel up. Raises CHANNELUP and clears CHANNELDOWN, so a direction change without a
/// release never leaves both outputs high after the call.
/// </summary>
public void ONCHANNELUPPRESSTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 525;
        CHANNELUP  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 526;
        CHANNELDOWN  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Held channel down. Raises CHANNELDOWN and clears CHANNELUP; it stays high until the channel
/// release handler runs.
/// </summary>
public void ONCHANNELDOWNPRESSTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 531;
        CHANNELDOWN  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 532;
        CHANNELUP  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Shared release for both channel presses; clears both outputs whichever was held.
/// </summary>
public void ONCHANNELRELEASETRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 537;
        CHANNELUP  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 538;
        CHANNELDOWN  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to ReverseScanTriggered. Scanning has only a momentary form here, so each trigger is one
/// pulse on REVERSESCAN and nothing is held between triggers.
/// </summary>
public void ONREVERSESCANTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 543;
        REVERSESCAN  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 544;
        REVERSESCAN  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to PlayTriggered; pulses PLAY, digital output 21.
/// </summary>
public void ONPLAYTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 549;
        PLAY  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 550;
        PLAY  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to ForwardScanTriggered; pulses FORWARDSCAN, digital output 24, with no held form.
/// </summary>
public void ONFORWARDSCANTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 555;
        FORWARDSCAN  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 556;
        FORWARDSCAN  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to ReverseSkipTriggered; pulses REVERSESKIP, digital output 25.
/// </summary>
public void ONREVERSESKIPTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 561;
        REVERSESKIP  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 562;
        REVERSESKIP  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to PauseTriggered; pulses PAUSE. It writes PLAY neither way, so play and pause are
/// separate outputs.
/// </summary>
public void ONPAUSETRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 567;
        PAUSE  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 568;
        PAUSE  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to ForwardSkipTriggered; pulses FORWARDSKIP, digital output 26.
/// </summary>
public void ONFORWARDSKIPTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 573;
        FORWARDSKIP  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 574;
        FORWARDSKIP  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to StopTriggered; pulses STOP, digital output 27.
/// </summary>
public void ONSTOPTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 579;
        STOP  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 580;
        STOP  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to ReplayTriggered; pulses REPLAY, digital output 28.
/// </summary>
public void ONREPLAYTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 585;
        REPLAY  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 586;
        REPLAY  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to RecordTriggered; pulses RECORD, digital output 29, as a single momentary edge per
/// trigger.
/// </summary>
public void ONRECORDTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 591;
        RECORD  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 592;
        RECORD  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to LiveTriggered; pulses LIVE, digital output 30.
/// </summary>
public void ONLIVETRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 597;
        LIVE  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 598;
        LIVE  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to DvrTriggered; pulses DVR, digital output 31.
/// </summary>
public void ONDVRTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 603;
        DVR  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 604;
        DVR  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to GuideTriggered; pulses GUIDE, digital output 32.
/// </summary>
public void ONGUIDETRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 609;
        GUIDE  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 610;
        GUIDE  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to InfoTriggered; pulses INFO, digital output 33.
/// </summary>
public void ONINFOTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 615;
        INFO  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 616;
        INFO  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to LastTriggered; pulses LAST, digital output 34.
/// </summary>
public void ONLASTTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 621;
        LAST  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 622;
        LAST  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Each colour button has its own callback and output, red through blue at 35 to 38. A single
/// capability parameter, COLOURBUTTONSSUPPORTED, covers all four.
/// </summary>
public void ONCOLOURBUTTONREDTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 627;
        COLOURBUTTONRED  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 628;
        COLOURBUTTONRED  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to ColourButtonGreenTriggered; pulses COLOURBUTTONGREEN.
/// </summary>
public void ONCOLOURBUTTONGREENTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 633;
        COLOURBUTTONGREEN  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 634;
        COLOURBUTTONGREEN  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to ColourButtonYellowTriggered; pulses COLOURBUTTONYELLOW.
/// </summary>
public void ONCOLOURBUTTONYELLOWTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 639;
        COLOURBUTTONYELLOW  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 640;
        COLOURBUTTONYELLOW  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to ColourButtonBlueTriggered; pulses COLOURBUTTONBLUE.
/// </summary>
public void ONCOLOURBUTTONBLUETRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 645;
        COLOURBUTTONBLUE  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 646;
        COLOURBUTTONBLUE  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to KeypadNumberTriggered, the one keypad callback, which carries the key as a number. It
/// copies NUM unchanged to the KEYPADNUMBER analog output, then pulses the matching KEYPAD0 to
/// KEYPAD9 output when NUM is 0 to 9. Example: NUM 7 sets KEYPADNUMBER to 7 and pulses KEYPAD7,
/// while NUM 12 sets KEYPADNUMBER to 12 and pulses nothing, since no branch matches.
/// </summary>
public void ONKEYPADNUMBERTRIGGERED( ushort NUM )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 651;
        // Written for every value before the range test, so numbers outside 0 to 9 still reach
        // this output.
        KEYPADNUMBER  .Value = (ushort) ( NUM ) ; 
        __context__.SourceCodeLine = 652;
        {
            // Widened to int for the comparisons; every ushort fits, so no value changes here.
            int KEYVALUE = NUM;
            
            // The chain is checked in order and stops at the first match, so at most one digit
            // output is pulsed per call.
            if ( Functions.TestForTrue ( KEYVALUE == 0 ) ) 
            {
                __context__.SourceCodeLine = 656;
                // Digit outputs are pulsed, not held, while KEYPADNUMBER keeps its new value after
                // the call returns.
                KEYPAD0  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 657;
                KEYPAD0  .Value = (ushort) ( 0 ) ; 
                
            }
            else if ( Functions.TestForTrue ( KEYVALUE == 1 ) ) 
            {
                __context__.SourceCodeLine = 661;
                KEYPAD1  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 662;
                KEYPAD1  .Value = (ushort) ( 0 ) ; 
                
            }
            else if ( Functions.TestForTrue ( KEYVALUE == 2 ) ) 
            {
                __context__.SourceCodeLine = 666;
                KEYPAD2  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 667;
                KEYPAD2  .Value = (ushort) ( 0 ) ; 
                
            }
            else if ( Functions.TestForTrue ( KEYVALUE == 3 ) ) 
            {
                __context__.SourceCodeLine = 671;
                KEYPAD3  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 672;
                KEYPAD3  .Value = (ushort) ( 0 ) ; 
                
            }
            else if ( Functions.TestForTrue ( KEYVALUE == 4 ) ) 
            {
                __context__.SourceCodeLine = 676;
                KEYPAD4  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 677;
                KEYPAD4  .Value = (ushort) ( 0 ) ; 
                
            }
            else if ( Functions.TestForTrue ( KEYVALUE == 5 ) ) 
            {
                __context__.SourceCodeLine = 681;
                KEYPAD5  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 682;
                KEYPAD5  .Value = (ushort) ( 0 ) ; 
                
            }
            else if ( Functions.TestForTrue ( KEYVALUE == 6 ) ) 
            {
                __context__.SourceCodeLine = 686;
                KEYPAD6  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 687;
                KEYPAD6  .Value = (ushort) ( 0 ) ; 
                
            }
            else if ( Functions.TestForTrue ( KEYVALUE == 7 ) ) 
            {
                __context__.SourceCodeLine = 691;
                KEYPAD7  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 692;
                KEYPAD7  .Value = (ushort) ( 0 ) ; 
                
            }
            else if ( Functions.TestForTrue ( KEYVALUE == 8 ) ) 
            {
                __context__.SourceCodeLine = 696;
                KEYPAD8  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 697;
                KEYPAD8  .Value = (ushort) ( 0 ) ; 
                
            }
            else if ( Functions.TestForTrue ( KEYVALUE == 9 ) ) 
            {
                __context__.SourceCodeLine = 701;
                KEYPAD9  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 702;
                KEYPAD9  .Value = (ushort) ( 0 ) ; 
                
            }
            
        }
        
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to DashTriggered; pulses DASH, digital output 39.
/// </summary>
public void ONDASHTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 709;
        DASH  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 710;
        DASH  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to ClearTriggered; pulses CLEAR, digital output 40.
/// </summary>
public void ONCLEARTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 715;
        CLEAR  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 716;
        CLEAR  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to EnterTriggered; pulses ENTER, digital output 41.
/// </summary>
public void ONENTERTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 721;
        ENTER  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 722;
        ENTER  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to MuteStateChanged. Only STATE 1 counts as muted; every other value, such as 0 or 2,
/// takes the else branch and selects MUTEOFF. The two outputs are held, not pulsed, so they act as
/// steady complementary levels until the next state change.
/// </summary>
public void ONMUTESTATECHANGED( ushort STATE )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 727;
        if ( Functions.TestForTrue ( Functions.BoolToInt (STATE == 1 ) ) ) 
            { 
            __context__.SourceCodeLine = 729;
            // The output being turned off is cleared before the other is raised, so MUTEON and
            // MUTEOFF are never both 1, even between the two writes.
            MUTEOFF  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 730;
            MUTEON  .Value = (ushort) ( 1 ) ; 
            
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 734;
            // Same clear-first order as the muted branch.
            MUTEON  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 735;
            MUTEOFF  .Value = (ushort) ( 1 ) ; 
            
            } 
        
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to MuteToggleTriggered. It pulses MUTETOGGLE and does not touch MUTEON or MUTEOFF, which
/// change only through ONMUTESTATECHANGED.
/// </summary>
public void ONMUTETOGGLETRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 741;
        MUTETOGGLE  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 742;
        MUTETOGGLE  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to PowerStateChanged. It follows the same rule as the mute state handler, applied to
/// POWERON and POWEROFF: STATE 1 means on and any other value means off.
/// </summary>
public void ONPOWERSTATECHANGED( ushort STATE )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 747;
        if ( Functions.TestForTrue ( Functions.BoolToInt (STATE == 1 ) ) ) 
            { 
            __context__.SourceCodeLine = 749;
            // Clear before set, so POWERON and POWEROFF are never high together.
            POWEROFF  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 750;
            POWERON  .Value = (ushort) ( 1 ) ; 
            
            } 
        
        else 
            { 
            // The off branch uses the same order: POWERON drops before POWEROFF rises.
            __context__.SourceCodeLine = 754;
            POWERON  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 755;
            POWEROFF  .Value = (ushort) ( 1 ) ; 
            
            } 
        
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to PowerToggleTriggered. It pulses POWERTOGGLE and leaves the held POWERON and POWEROFF
/// levels unchanged.
/// </summary>
public void ONPOWERTOGGLETRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 761;
        POWERTOGGLE  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 762;
        POWERTOGGLE  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Held volume up. Clears VOLUMEDOWN first, then raises VOLUMEUP, which stays high until
/// ONVOLUMERELEASETRIGGERED. Clearing first means a switch of direction without a release never
/// leaves both ramp outputs high at once.
/// </summary>
public void ONVOLUMEUPPRESSTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 767;
        VOLUMEDOWN  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 768;
        VOLUMEUP  .Value = (ushort) ( 1 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Held volume down. Clears VOLUMEUP, then raises VOLUMEDOWN. Volume has only press/release
/// bindings, with no momentary form.
/// </summary>
public void ONVOLUMEDOWNPRESSTRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 773;
        VOLUMEUP  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 774;
        VOLUMEDOWN  .Value = (ushort) ( 1 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Shared release for both volume presses; clears both outputs whichever was held.
/// </summary>
public void ONVOLUMERELEASETRIGGERED( )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 779;
        VOLUMEUP  .Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 780;
        VOLUMEDOWN  .Value = (ushort) ( 0 ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Bound to VolumeChanged. Copies PERCENT to VOLUMESET with no scaling or clamping, so the output
/// shows whatever value the endpoint sends.
/// </summary>
public void ONVOLUMECHANGED( ushort PERCENT )
{
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 785;
        VOLUMESET  .Value = (ushort) ( PERCENT ) ; 
        
    }
    finally{ ObjectFinallyHandler(); }
    }

/// <summary>
/// Runs when DEBUGON goes high and calls Debug(1); the release handler sends Debug(0), so the
/// endpoint follows the input's level. Input handlers catch exceptions and pass them to
/// ObjectCatchHandler, unlike the endpoint callbacks above, so a failure here stays inside the
/// handler.
/// </summary>
object DEBUGON_OnPush_0 ( Object __EventInfo__ )
{
    // The framework passes the event as object; it is cast here so the args can go to the context
    // start and to ObjectFinallyHandler.
    SignalEventArgs __splus_eventargs__ = ( SignalEventArgs ) __EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __splus_eventargs__ );
        __context__.SourceCodeLine = 792;
        G_EP . Debug ( (ushort)( 1 )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __splus_eventargs__ ); }
    // Returns the module itself, matching the object-in, object-out shape that
    // InputChangeHandlerWrapper is built with in LogosSplusInitialize.
    return this;
    }
    
/// <summary>
/// Runs when DEBUGON goes low and calls Debug(0), so turning the input off turns debugging off on
/// the endpoint.
/// </summary>
object DEBUGON_OnRelease_1 ( Object __EventInfo__ )
{
    SignalEventArgs __splus_eventargs__ = ( SignalEventArgs ) __EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __splus_eventargs__ );
        __context__.SourceCodeLine = 797;
        G_EP . Debug ( (ushort)( 0 )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __splus_eventargs__ ); }
    return this;
    }
    
/// <summary>
/// Runs on each change of the analog input and sends the value unchanged to UpdateVolume. It reads
/// VOLUMEFB when the handler runs, so the value sent is the input's current one.
/// </summary>
object VOLUMEFB_OnChange_2 ( Object __EventInfo__ )
{
    SignalEventArgs __splus_eventargs__ = ( SignalEventArgs ) __EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __splus_eventargs__ );
        __context__.SourceCodeLine = 802;
        G_EP . UpdateVolume ( (ushort)( VOLUMEFB  .UshortValue )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __splus_eventargs__ ); }
    return this;
    }
    
/// <summary>
/// A rising edge on POWERONFB calls UpdatePower(1). Only OnDigitalPush is attached, so when this
/// input falls nothing is sent; the endpoint is told off only by a POWEROFFFB push.
/// </summary>
object POWERONFB_OnPush_3 ( Object __EventInfo__ )
{
    SignalEventArgs __splus_eventargs__ = ( SignalEventArgs ) __EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __splus_eventargs__ );
        __context__.SourceCodeLine = 807;
        G_EP . UpdatePower ( (ushort)( 1 )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __splus_eventargs__ ); }
    return this;
    }
    
/// <summary>
/// A rising edge on POWEROFFFB calls UpdatePower(0); this input falling sends nothing.
/// </summary>
object POWEROFFFB_OnPush_4 ( Object __EventInfo__ )
{
    SignalEventArgs __splus_eventargs__ = ( SignalEventArgs ) __EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __splus_eventargs__ );
        __context__.SourceCodeLine = 812;
        G_EP . UpdatePower ( (ushort)( 0 )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __splus_eventargs__ ); }
    return this;
    }
    
/// <summary>
/// A rising edge on MUTEONFB calls UpdateMute(1); release is not handled.
/// </summary>
object MUTEONFB_OnPush_5 ( Object __EventInfo__ )
{
    SignalEventArgs __splus_eventargs__ = ( SignalEventArgs ) __EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __splus_eventargs__ );
        __context__.SourceCodeLine = 817;
        G_EP . UpdateMute ( (ushort)( 1 )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __splus_eventargs__ ); }
    return this;
    }
    
/// <summary>
/// A rising edge on MUTEOFFFB calls UpdateMute(0). Mute feedback therefore arrives as two separate
/// push inputs rather than one level.
/// </summary>
object MUTEOFFFB_OnPush_6 ( Object __EventInfo__ )
{
    SignalEventArgs __splus_eventargs__ = ( SignalEventArgs ) __EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __splus_eventargs__ );
        __context__.SourceCodeLine = 822;
        G_EP . UpdateMute ( (ushort)( 0 )) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __splus_eventargs__ ); }
    return this;
    }
    
/// <summary>
/// Start-up routine. It binds each callback, then initialises the endpoint, then registers
/// capabilities, in that order, so every handler is assigned before Initialise and
/// RegisterSupported are called. It uses G_EP without a null check, so LogosSimplSharpInitialize
/// must already have run. An exception stops the remaining steps and goes to ObjectCatchHandler, so
/// no capability after the failing step is registered.
/// </summary>
public override object FunctionMain (  object __obj__ )
{
    try
    {
        // Start-up form of the context call, distinct from the per-event and per-delegate forms
        // used by the handlers.
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        __context__.SourceCodeLine = 831;
        // Callbacks with no argument use SPlusEmptyDelegate; the four that carry a number, for
        // keypad, mute state, power state and volume, use SPlusIntegerDelegate.
        G_EP.BackTriggered = new SPlusEmptyDelegate( ONBACKTRIGGERED  ) ; 
        __context__.SourceCodeLine = 832;
        G_EP.MenuTriggered = new SPlusEmptyDelegate( ONMENUTRIGGERED  ) ; 
        __context__.SourceCodeLine = 833;
        G_EP.ExitTriggered = new SPlusEmptyDelegate( ONEXITTRIGGERED  ) ; 
        __context__.SourceCodeLine = 834;
        G_EP.HomeTriggered = new SPlusEmptyDelegate( ONHOMETRIGGERED  ) ; 
        __context__.SourceCodeLine = 836;
        // Page, arrow and channel get both momentary and press/release bindings, so the endpoint
        // can use either style, and both styles drive the same outputs. Volume gets only the
        // press/release style.
        G_EP.PageUpTriggered = new SPlusEmptyDelegate( ONPAGEUPTRIGGERED  ) ; 
        __context__.SourceCodeLine = 837;
        G_EP.PageDownTriggered = new SPlusEmptyDelegate( ONPAGEDOWNTRIGGERED  ) ; 
        __context__.SourceCodeLine = 838;
        G_EP.PageUpPressTriggered = new SPlusEmptyDelegate( ONPAGEUPPRESSTRIGGERED  ) ; 
        __context__.SourceCodeLine = 839;
        G_EP.PageDownPressTriggered = new SPlusEmptyDelegate( ONPAGEDOWNPRESSTRIGGERED  ) ; 
        __context__.SourceCodeLine = 840;
        G_EP.PageReleaseTriggered = new SPlusEmptyDelegate( ONPAGERELEASETRIGGERED  ) ; 
        __context__.SourceCodeLine = 842;
        G_EP.SelectTriggered = new SPlusEmptyDelegate( ONSELECTTRIGGERED  ) ; 
        __context__.SourceCodeLine = 843;
        G_EP.ArrowKeyUpTriggered = new SPlusEmptyDelegate( ONARROWKEYUPTRIGGERED  ) ; 
        __context__.SourceCodeLine = 844;
        G_EP.ArrowKeyDownTriggered = new SPlusEmptyDelegate( ONARROWKEYDOWNTRIGGERED  ) ; 
        __context__.SourceCodeLine = 845;
        G_EP.ArrowKeyLeftTriggered = new SPlusEmptyDelegate( ONARROWKEYLEFTTRIGGERED  ) ; 
        __context__.SourceCodeLine = 846;
        G_EP.ArrowKeyRightTriggered = new SPlusEmptyDelegate( ONARROWKEYRIGHTTRIGGERED  ) ; 
        __context__.SourceCodeLine = 847;
        G_EP.ArrowKeyUpPressTriggered = new SPlusEmptyDelegate( ONARROWKEYUPPRESSTRIGGERED  ) ; 
        __context__.SourceCodeLine = 848;
        G_EP.ArrowKeyDownPressTriggered = new SPlusEmptyDelegate( ONARROWKEYDOWNPRESSTRIGGERED  ) ; 
        __context__.SourceCodeLine = 849;
        G_EP.ArrowKeyLeftPressTriggered = new SPlusEmptyDelegate( ONARROWKEYLEFTPRESSTRIGGERED  ) ; 
        __context__.SourceCodeLine = 850;
        G_EP.ArrowKeyRightPressTriggered = new SPlusEmptyDelegate( ONARROWKEYRIGHTPRESSTRIGGERED  ) ; 
        __context__.SourceCodeLine = 851;
        G_EP.ArrowKeyReleaseTriggered = new SPlusEmptyDelegate( ONARROWKEYRELEASETRIGGERED  ) ; 
        __context__.SourceCodeLine = 853;
        G_EP.ChannelUpTriggered = new SPlusEmptyDelegate( ONCHANNELUPTRIGGERED  ) ; 
        __context__.SourceCodeLine = 854;
        G_EP.ChannelDownTriggered = new SPlusEmptyDelegate( ONCHANNELDOWNTRIGGERED  ) ; 
        __context__.SourceCodeLine = 855;
        G_EP.ChannelUpPressTriggered = new SPlusEmptyDelegate( ONCHANNELUPPRESSTRIGGERED  ) ; 
        __context__.SourceCodeLine = 856;
        G_EP.ChannelDownPressTriggered = new SPlusEmptyDelegate( ONCHANNELDOWNPRESSTRIGGERED  ) ; 
        __context__.SourceCodeLine = 857;
        G_EP.ChannelReleaseTriggered = new SPlusEmptyDelegate( ONCHANNELRELEASETRIGGERED  ) ; 
        __context__.SourceCodeLine = 859;
        G_EP.ReverseScanTriggered = new SPlusEmptyDelegate( ONREVERSESCANTRIGGERED  ) ; 
        __context__.SourceCodeLine = 860;
        G_EP.PlayTriggered = new SPlusEmptyDelegate( ONPLAYTRIGGERED  ) ; 
        __context__.SourceCodeLine = 861;
        G_EP.ForwardScanTriggered = new SPlusEmptyDelegate( ONFORWARDSCANTRIGGERED  ) ; 
        __context__.SourceCodeLine = 862;
        G_EP.ReverseSkipTriggered = new SPlusEmptyDelegate( ONREVERSESKIPTRIGGERED  ) ; 
        __context__.SourceCodeLine = 863;
        G_EP.PauseTriggered = new SPlusEmptyDelegate( ONPAUSETRIGGERED  ) ; 
        __context__.SourceCodeLine = 864;
        G_EP.ForwardSkipTriggered = new SPlusEmptyDelegate( ONFORWARDSKIPTRIGGERED  ) ; 
        __context__.SourceCodeLine = 865;
        G_EP.StopTriggered = new SPlusEmptyDelegate( ONSTOPTRIGGERED  ) ; 
        __context__.SourceCodeLine = 866;
        G_EP.ReplayTriggered = new SPlusEmptyDelegate( ONREPLAYTRIGGERED  ) ; 
        __context__.SourceCodeLine = 867;
        G_EP.RecordTriggered = new SPlusEmptyDelegate( ONRECORDTRIGGERED  ) ; 
        __context__.SourceCodeLine = 868;
        G_EP.LiveTriggered = new SPlusEmptyDelegate( ONLIVETRIGGERED  ) ; 
        __context__.SourceCodeLine = 869;
        G_EP.DvrTriggered = new SPlusEmptyDelegate( ONDVRTRIGGERED  ) ; 
        __context__.SourceCodeLine = 870;
        G_EP.GuideTriggered = new SPlusEmptyDelegate( ONGUIDETRIGGERED  ) ; 
        __context__.SourceCodeLine = 871;
        G_EP.InfoTriggered = new SPlusEmptyDelegate( ONINFOTRIGGERED  ) ; 
        __context__.SourceCodeLine = 872;
        G_EP.LastTriggered = new SPlusEmptyDelegate( ONLASTTRIGGERED  ) ; 
        __context__.SourceCodeLine = 874;
        G_EP.ColourButtonRedTriggered = new SPlusEmptyDelegate( ONCOLOURBUTTONREDTRIGGERED  ) ; 
        __context__.SourceCodeLine = 875;
        G_EP.ColourButtonGreenTriggered = new SPlusEmptyDelegate( ONCOLOURBUTTONGREENTRIGGERED  ) ; 
        __context__.SourceCodeLine = 876;
        G_EP.ColourButtonYellowTriggered = new SPlusEmptyDelegate( ONCOLOURBUTTONYELLOWTRIGGERED  ) ; 
        __context__.SourceCodeLine = 877;
        G_EP.ColourButtonBlueTriggered = new SPlusEmptyDelegate( ONCOLOURBUTTONBLUETRIGGERED  ) ; 
        __context__.SourceCodeLine = 879;
        // The keypad callback carries the digit as a number, so it needs the integer delegate.
        G_EP.KeypadNumberTriggered = new SPlusIntegerDelegate( ONKEYPADNUMBERTRIGGERED  ) ; 
        __context__.SourceCodeLine = 880;
        G_EP.DashTriggered = new SPlusEmptyDelegate( ONDASHTRIGGERED  ) ; 
        __context__.SourceCodeLine = 881;
        G_EP.ClearTriggered = new SPlusEmptyDelegate( ONCLEARTRIGGERED  ) ; 
        __context__.SourceCodeLine = 882;
        G_EP.EnterTriggered = new SPlusEmptyDelegate( ONENTERTRIGGERED  ) ; 
        __context__.SourceCodeLine = 884;
        // Mute and power each have a state callback, which drives the held on/off pair, and a
        // toggle callback, which drives a pulse.
        G_EP.MuteStateChanged = new SPlusIntegerDelegate( ONMUTESTATECHANGED  ) ; 
        __context__.SourceCodeLine = 885;
        G_EP.MuteToggleTriggered = new SPlusEmptyDelegate( ONMUTETOGGLETRIGGERED  ) ; 
        __context__.SourceCodeLine = 887;
        G_EP.PowerStateChanged = new SPlusIntegerDelegate( ONPOWERSTATECHANGED  ) ; 
        __context__.SourceCodeLine = 888;
        G_EP.PowerToggleTriggered = new SPlusEmptyDelegate( ONPOWERTOGGLETRIGGERED  ) ; 
        __context__.SourceCodeLine = 890;
        G_EP.VolumeUpPressTriggered = new SPlusEmptyDelegate( ONVOLUMEUPPRESSTRIGGERED  ) ; 
        __context__.SourceCodeLine = 891;
        G_EP.VolumeDownPressTriggered = new SPlusEmptyDelegate( ONVOLUMEDOWNPRESSTRIGGERED  ) ; 
        __context__.SourceCodeLine = 892;
        G_EP.VolumeReleaseTriggered = new SPlusEmptyDelegate( ONVOLUMERELEASETRIGGERED  ) ; 
        __context__.SourceCodeLine = 893;
        // Last binding; Initialise follows, so every handler is in place before it is called.
        G_EP.VolumeChanged = new SPlusIntegerDelegate( ONVOLUMECHANGED  ) ; 
        // Initialise is called through the AEndpoint type with the unique id, the fixed text
        // "4.06", the friendly name converted to SimplSharpString, and a final 0. UNIQUEID and
        // FRIENDLYNAME are read only here.
        __context__.SourceCodeLine = 895;
        ((AEndpoint)G_EP ).Initialise( UNIQUEID  .Value, (SimplSharpString)"4.06", FRIENDLYNAME  .ToSimplSharpString(), (ushort)( 0 )) ; 
        __context__.SourceCodeLine = 897;
        // POWERTYPESUPPORTED is registered only when nonzero, whereas the value 35 on the next
        // step is registered unconditionally, whatever the parameters say.
        if ( Functions.TestForTrue ( Functions.BoolToInt ( POWERTYPESUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 899;
            G_EP . RegisterSupported ( (ushort)( POWERTYPESUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 903;
        // Fixed value, passed on every start-up regardless of any parameter.
        G_EP . RegisterSupported ( (ushort)( 35 )) ; 
        __context__.SourceCodeLine = 910;
        // From here each capability follows one rule: a zero parameter is skipped and a nonzero
        // one passes its own value. Example: MUTETYPESUPPORTED 0 registers nothing, and
        // MUTETYPESUPPORTED 4 calls RegisterSupported(4). The calls are made one per nonzero
        // parameter, in parameter order.
        if ( Functions.TestForTrue ( Functions.BoolToInt ( MUTETYPESUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 912;
            G_EP . RegisterSupported ( (ushort)( MUTETYPESUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 914;
        // Feedback capabilities are registered separately from their control types, so mute
        // control and mute feedback can be declared independently.
        if ( Functions.TestForTrue ( Functions.BoolToInt ( MUTEFEEDBACKSUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 916;
            G_EP . RegisterSupported ( (ushort)( MUTEFEEDBACKSUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 918;
        if ( Functions.TestForTrue ( Functions.BoolToInt ( VOLUMETYPESUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 920;
            G_EP . RegisterSupported ( (ushort)( VOLUMETYPESUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 922;
        // Volume percent feedback is declared apart from the volume control type, in the same way
        // as mute.
        if ( Functions.TestForTrue ( Functions.BoolToInt ( VOLUMEPERCENTFEEDBACKSUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 924;
            G_EP . RegisterSupported ( (ushort)( VOLUMEPERCENTFEEDBACKSUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 926;
        // Navigation capabilities (back, menu, exit, home, page, arrows) each depend only on their
        // own parameter.
        if ( Functions.TestForTrue ( Functions.BoolToInt ( BACKSUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 928;
            G_EP . RegisterSupported ( (ushort)( BACKSUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 930;
        if ( Functions.TestForTrue ( Functions.BoolToInt ( MENUSUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 932;
            G_EP . RegisterSupported ( (ushort)( MENUSUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 934;
        if ( Functions.TestForTrue ( Functions.BoolToInt ( EXITSUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 936;
            G_EP . RegisterSupported ( (ushort)( EXITSUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 938;
        if ( Functions.TestForTrue ( Functions.BoolToInt ( HOMESUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 940;
            G_EP . RegisterSupported ( (ushort)( HOMESUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 942;
        if ( Functions.TestForTrue ( Functions.BoolToInt ( PAGECONTROLSSUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 944;
            G_EP . RegisterSupported ( (ushort)( PAGECONTROLSSUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 946;
        // One parameter covers all four arrow directions, in both momentary and held forms.
        if ( Functions.TestForTrue ( Functions.BoolToInt ( ARROWKEYSSUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 948;
            G_EP . RegisterSupported ( (ushort)( ARROWKEYSSUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 950;
        // One parameter covers channel up and down in both styles.
        if ( Functions.TestForTrue ( Functions.BoolToInt ( CHANNELCONTROLSSUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 952;
            G_EP . RegisterSupported ( (ushort)( CHANNELCONTROLSSUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 954;
        // Transport capabilities follow; note that the parameter order here (scan reverse, play,
        // scan forward, skip reverse, pause, skip forward) differs from the order of the output
        // indices.
        if ( Functions.TestForTrue ( Functions.BoolToInt ( SCANREVERSESUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 956;
            G_EP . RegisterSupported ( (ushort)( SCANREVERSESUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 958;
        if ( Functions.TestForTrue ( Functions.BoolToInt ( PLAYSUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 960;
            G_EP . RegisterSupported ( (ushort)( PLAYSUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 962;
        if ( Functions.TestForTrue ( Functions.BoolToInt ( SCANFORWARDSUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 964;
            G_EP . RegisterSupported ( (ushort)( SCANFORWARDSUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 966;
        if ( Functions.TestForTrue ( Functions.BoolToInt ( SKIPREVERSESUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 968;
            G_EP . RegisterSupported ( (ushort)( SKIPREVERSESUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 970;
        if ( Functions.TestForTrue ( Functions.BoolToInt ( PAUSESUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 972;
            G_EP . RegisterSupported ( (ushort)( PAUSESUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 974;
        if ( Functions.TestForTrue ( Functions.BoolToInt ( SKIPFORWARDSUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 976;
            G_EP . RegisterSupported ( (ushort)( SKIPFORWARDSUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 978;
        if ( Functions.TestForTrue ( Functions.BoolToInt ( STOPSUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 980;
            G_EP . RegisterSupported ( (ushort)( STOPSUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 982;
        if ( Functions.TestForTrue ( Functions.BoolToInt ( REPLAYSUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 984;
            G_EP . RegisterSupported ( (ushort)( REPLAYSUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 986;
        if ( Functions.TestForTrue ( Functions.BoolToInt ( RECORDSUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 988;
            G_EP . RegisterSupported ( (ushort)( RECORDSUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 990;
        if ( Functions.TestForTrue ( Functions.BoolToInt ( LIVESUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 992;
            G_EP . RegisterSupported ( (ushort)( LIVESUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 994;
        if ( Functions.TestForTrue ( Functions.BoolToInt ( DVRSUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 996;
            G_EP . RegisterSupported ( (ushort)( DVRSUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 998;
        if ( Functions.TestForTrue ( Functions.BoolToInt ( GUIDESUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 1000;
            G_EP . RegisterSupported ( (ushort)( GUIDESUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 1002;
        if ( Functions.TestForTrue ( Functions.BoolToInt ( INFOSUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 1004;
            G_EP . RegisterSupported ( (ushort)( INFOSUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 1006;
        if ( Functions.TestForTrue ( Functions.BoolToInt ( LASTSUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 1008;
            G_EP . RegisterSupported ( (ushort)( LASTSUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 1010;
        // One parameter covers all four colour buttons.
        if ( Functions.TestForTrue ( Functions.BoolToInt ( COLOURBUTTONSSUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 1012;
            G_EP . RegisterSupported ( (ushort)( COLOURBUTTONSSUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 1014;
        // One parameter covers the ten digit outputs together with the KEYPADNUMBER analog output.
        if ( Functions.TestForTrue ( Functions.BoolToInt ( NUMBERKEYPADSUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 1016;
            G_EP . RegisterSupported ( (ushort)( NUMBERKEYPADSUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 1018;
        if ( Functions.TestForTrue ( Functions.BoolToInt ( DASHSUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 1020;
            G_EP . RegisterSupported ( (ushort)( DASHSUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 1022;
        if ( Functions.TestForTrue ( Functions.BoolToInt ( CLEARSUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 1024;
            G_EP . RegisterSupported ( (ushort)( CLEARSUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 1026;
        if ( Functions.TestForTrue ( Functions.BoolToInt ( ENTERSUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 1028;
            G_EP . RegisterSupported ( (ushort)( ENTERSUPPORTED  .Value )) ; 
            
            } 
        
        __context__.SourceCodeLine = 1030;
        // Last capability check; its value goes to RegisterSupported under the same rule that zero
        // is skipped.
        if ( Functions.TestForTrue ( Functions.BoolToInt ( SETCHANNELSUPPORTED  .Value != 0 ) ) ) 
            { 
            __context__.SourceCodeLine = 1032;
            G_EP . RegisterSupported ( (ushort)( SETCHANNELSUPPORTED  .Value )) ; 
            
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    // Returns the argument it was given, unchanged.
    return __obj__;
    }
    
/// <summary>
/// Builds every signal and parameter object and adds each to the base class list for its kind under
/// its index constant. It then attaches the input handlers and publishes the NVRAM structure.
/// Handlers are attached only after all signal objects exist.
/// </summary>
public override void LogosSplusInitialize()
{
    // The NVRAM object is created first and published last.
    _SplusNVRAM = new SplusNVRAM( this );
    
    // Each signal is built with its index and this module, then added under the same index
    // constant; every pair here uses one constant for both.
    DEBUGON = new DigitalInput( DEBUGON__DigitalInput__, this );
    m_DigitalInputList.Add( DEBUGON__DigitalInput__, DEBUGON );
    
    POWERONFB = new DigitalInput( POWERONFB__DigitalInput__, this );
    m_DigitalInputList.Add( POWERONFB__DigitalInput__, POWERONFB );
    
    POWEROFFFB = new DigitalInput( POWEROFFFB__DigitalInput__, this );
    m_DigitalInputList.Add( POWEROFFFB__DigitalInput__, POWEROFFFB );
    
    MUTEONFB = new DigitalInput( MUTEONFB__DigitalInput__, this );
    m_DigitalInputList.Add( MUTEONFB__DigitalInput__, MUTEONFB );
    
    MUTEOFFFB = new DigitalInput( MUTEOFFFB__DigitalInput__, this );
    m_DigitalInputList.Add( MUTEOFFFB__DigitalInput__, MUTEOFFFB );
    
    // Digital outputs are created in index order, from 0 to 51.
    POWERTOGGLE = new DigitalOutput( POWERTOGGLE__DigitalOutput__, this );
    m_DigitalOutputList.Add( POWERTOGGLE__DigitalOutput__, POWERTOGGLE );
    
    POWERON = new DigitalOutput( POWERON__DigitalOutput__, this );
    m_DigitalOutputList.Add( POWERON__DigitalOutput__, POWERON );
    
    POWEROFF = new DigitalOutput( POWEROFF__DigitalOutput__, this );
    m_DigitalOutputList.Add( POWEROFF__DigitalOutput__, POWEROFF );
    
    MUTETOGGLE = new DigitalOutput( MUTETOGGLE__DigitalOutput__, this );
    m_DigitalOutputList.Add( MUTETOGGLE__DigitalOutput__, MUTETOGGLE );
    
    MUTEON = new DigitalOutput( MUTEON__DigitalOutput__, this );
    m_DigitalOutputList.Add( MUTEON__DigitalOutput__, MUTEON );
    
    MUTEOFF = new DigitalOutput( MUTEOFF__DigitalOutput__, this );
    m_DigitalOutputList.Add( MUTEOFF__DigitalOutput__, MUTEOFF );
    
    VOLUMEUP = new DigitalOutput( VOLUMEUP__DigitalOutput__, this );
    m_DigitalOutputList.Add( VOLUMEUP__DigitalOutput__, VOLUMEUP );
    
    VOLUMEDOWN = new DigitalOutput( VOLUMEDOWN__DigitalOutput__, this );
    m_DigitalOutputList.Add( VOLUMEDOWN__DigitalOutput__, VOLUMEDOWN );
    
    BACK = new DigitalOutput( BACK__DigitalOutput__, this );
    m_DigitalOutputList.Add( BACK__DigitalOutput__, BACK );
    
    MENU = new DigitalOutput( MENU__DigitalOutput__, this );
    m_DigitalOutputList.Add( MENU__DigitalOutput__, MENU );
    
    EXIT = new DigitalOutput( EXIT__DigitalOutput__, this );
    m_DigitalOutputList.Add( EXIT__DigitalOutput__, EXIT );
    
    HOME = new DigitalOutput( HOME__DigitalOutput__, this );
    m_DigitalOutputList.Add( HOME__DigitalOutput__, HOME );
    
    PAGEUP = new DigitalOutput( PAGEUP__DigitalOutput__, this );
    m_DigitalOutputList.Add( PAGEUP__DigitalOutput__, PAGEUP );
    
    PAGEDOWN = new DigitalOutput( PAGEDOWN__DigitalOutput__, this );
    m_DigitalOutputList.Add( PAGEDOWN__DigitalOutput__, PAGEDOWN );
    
    ARROWKEYUP = new DigitalOutput( ARROWKEYUP__DigitalOutput__, this );
    m_DigitalOutputList.Add( ARROWKEYUP__DigitalOutput__, ARROWKEYUP );
    
    ARROWKEYDOWN = new DigitalOutput( ARROWKEYDOWN__DigitalOutput__, this );
    m_DigitalOutputList.Add( ARROWKEYDOWN__DigitalOutput__, ARROWKEYDOWN );
    
    ARROWKEYLEFT = new DigitalOutput( ARROWKEYLEFT__DigitalOutput__, this );
    m_DigitalOutputList.Add( ARROWKEYLEFT__DigitalOutput__, ARROWKEYLEFT );
    
    ARROWKEYRIGHT = new DigitalOutput( ARROWKEYRIGHT__DigitalOutput__, this );
    m_DigitalOutputList.Add( ARROWKEYRIGHT__DigitalOutput__, ARROWKEYRIGHT );
    
    SELECT = new DigitalOutput( SELECT__DigitalOutput__, this );
    m_DigitalOutputList.Add( SELECT__DigitalOutput__, SELECT );
    
    CHANNELUP = new DigitalOutput( CHANNELUP__DigitalOutput__, this );
    m_DigitalOutputList.Add( CHANNELUP__DigitalOutput__, CHANNELUP );
    
    CHANNELDOWN = new DigitalOutput( CHANNELDOWN__DigitalOutput__, this );
    m_DigitalOutputList.Add( CHANNELDOWN__DigitalOutput__, CHANNELDOWN );
    
    PLAY = new DigitalOutput( PLAY__DigitalOutput__, this );
    m_DigitalOutputList.Add( PLAY__DigitalOutput__, PLAY );
    
    PAUSE = new DigitalOutput( PAUSE__DigitalOutput__, this );
    m_DigitalOutputList.Add( PAUSE__DigitalOutput__, PAUSE );
    
    REVERSESCAN = new DigitalOutput( REVERSESCAN__DigitalOutput__, this );
    m_DigitalOutputList.Add( REVERSESCAN__DigitalOutput__, REVERSESCAN );
    
    FORWARDSCAN = new DigitalOutput( FORWARDSCAN__DigitalOutput__, this );
    m_DigitalOutputList.Add( FORWARDSCAN__DigitalOutput__, FORWARDSCAN );
    
    REVERSESKIP = new DigitalOutput( REVERSESKIP__DigitalOutput__, this );
    m_DigitalOutputList.Add( REVERSESKIP__DigitalOutput__, REVERSESKIP );
    
    FORWARDSKIP = new DigitalOutput( FORWARDSKIP__DigitalOutput__, this );
    m_DigitalOutputList.Add( FORWARDSKIP__DigitalOutput__, FORWARDSKIP );
    
    STOP = new DigitalOutput( STOP__DigitalOutput__, this );
    m_DigitalOutputList.Add( STOP__DigitalOutput__, STOP );
    
    REPLAY = new DigitalOutput( REPLAY__DigitalOutput__, this );
    m_DigitalOutputList.Add( REPLAY__DigitalOutput__, REPLAY );
    
    RECORD = new DigitalOutput( RECORD__DigitalOutput__, this );
    m_DigitalOutputList.Add( RECORD__DigitalOutput__, RECORD );
    
    LIVE = new DigitalOutput( LIVE__DigitalOutput__, this );
    m_DigitalOutputList.Add( LIVE__DigitalOutput__, LIVE );
    
    DVR = new DigitalOutput( DVR__DigitalOutput__, this );
    m_DigitalOutputList.Add( DVR__DigitalOutput__, DVR );
    
    GUIDE = new DigitalOutput( GUIDE__DigitalOutput__, this );
    m_DigitalOutputList.Add( GUIDE__DigitalOutput__, GUIDE );
    
    INFO = new DigitalOutput( INFO__DigitalOutput__, this );
    m_DigitalOutputList.Add( INFO__DigitalOutput__, INFO );
    
    LAST = new DigitalOutput( LAST__DigitalOutput__, this );
    m_DigitalOutputList.Add( LAST__DigitalOutput__, LAST );
    
    COLOURBUTTONRED = new DigitalOutput( COLOURBUTTONRED__DigitalOutput__, this );
    m_DigitalOutputList.Add( COLOURBUTTONRED__DigitalOutput__, COLOURBUTTONRED );
    
    COLOURBUTTONGREEN = new DigitalOutput( COLOURBUTTONGREEN__DigitalOutput__, this );
    m_DigitalOutputList.Add( COLOURBUTTONGREEN__DigitalOutput__, COLOURBUTTONGREEN );
    
    COLOURBUTTONYELLOW = new DigitalOutput( COLOURBUTTONYELLOW__DigitalOutput__, this );
    m_DigitalOutputList.Add( COLOURBUTTONYELLOW__DigitalOutput__, COLOURBUTTONYELLOW );
    
    COLOURBUTTONBLUE = new DigitalOutput( COLOURBUTTONBLUE__DigitalOutput__, this );
    m_DigitalOutputList.Add( COLOURBUTTONBLUE__DigitalOutput__, COLOURBUTTONBLUE );
    
    DASH = new DigitalOutput( DASH__DigitalOutput__, this );
    m_DigitalOutputList.Add( DASH__DigitalOutput__, DASH );
    
    CLEAR = new DigitalOutput( CLEAR__DigitalOutput__, this );
    m_DigitalOutputList.Add( CLEAR__DigitalOutput__, CLEAR );
    
    ENTER = new DigitalOutput( ENTER__DigitalOutput__, this );
    m_DigitalOutputList.Add( ENTER__DigitalOutput__, ENTER );
    
    KEYPAD0 = new DigitalOutput( KEYPAD0__DigitalOutput__, this );
    m_DigitalOutputList.Add( KEYPAD0__DigitalOutput__, KEYPAD0 );
    
    KEYPAD1 = new DigitalOutput( KEYPAD1__DigitalOutput__, this );
    m_DigitalOutputList.Add( KEYPAD1__DigitalOutput__, KEYPAD1 );
    
    KEYPAD2 = new DigitalOutput( KEYPAD2__DigitalOutput__, this );
    m_DigitalOutputList.Add( KEYPAD2__DigitalOutput__, KEYPAD2 );
    
    KEYPAD3 = new DigitalOutput( KEYPAD3__DigitalOutput__, this );
    m_DigitalOutputList.Add( KEYPAD3__DigitalOutput__, KEYPAD3 );
    
    KEYPAD4 = new DigitalOutput( KEYPAD4__DigitalOutput__, this );
    m_DigitalOutputList.Add( KEYPAD4__DigitalOutput__, KEYPAD4 );
    
    KEYPAD5 = new DigitalOutput( KEYPAD5__DigitalOutput__, this );
    m_DigitalOutputList.Add( KEYPAD5__DigitalOutput__, KEYPAD5 );
    
    KEYPAD6 = new DigitalOutput( KEYPAD6__DigitalOutput__, this );
    m_DigitalOutputList.Add( KEYPAD6__DigitalOutput__, KEYPAD6 );
    
    KEYPAD7 = new DigitalOutput( KEYPAD7__DigitalOutput__, this );
    m_DigitalOutputList.Add( KEYPAD7__DigitalOutput__, KEYPAD7 );
    
    KEYPAD8 = new DigitalOutput( KEYPAD8__DigitalOutput__, this );
    m_DigitalOutputList.Add( KEYPAD8__DigitalOutput__, KEYPAD8 );
    
    KEYPAD9 = new DigitalOutput( KEYPAD9__DigitalOutput__, this );
    m_DigitalOutputList.Add( KEYPAD9__DigitalOutput__, KEYPAD9 );
    
    // Analog signals come after the digital ones, and each analog list is keyed from 0 again.
    VOLUMEFB = new AnalogInput( VOLUMEFB__AnalogSerialInput__, this );
    m_AnalogInputList.Add( VOLUMEFB__AnalogSerialInput__, VOLUMEFB );
    
    KEYPADNUMBER = new AnalogOutput( KEYPADNUMBER__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( KEYPADNUMBER__AnalogSerialOutput__, KEYPADNUMBER );
    
    VOLUMESET = new AnalogOutput( VOLUMESET__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( VOLUMESET__AnalogSerialOutput__, VOLUMESET );
    
    // Parameters are added in index order, except FRIENDLYNAME at index 11, which is created after
    // all the unsigned-short parameters.
    UNIQUEID = new UShortParameter( UNIQUEID__Parameter__, this );
    m_ParameterList.Add( UNIQUEID__Parameter__, UNIQUEID );
    
    POWERTYPESUPPORTED = new UShortParameter( POWERTYPESUPPORTED__Parameter__, this );
    m_ParameterList.Add( POWERTYPESUPPORTED__Parameter__, POWERTYPESUPPORTED );
    
    MUTETYPESUPPORTED = new UShortParameter( MUTETYPESUPPORTED__Parameter__, this );
    m_ParameterList.Add( MUTETYPESUPPORTED__Parameter__, MUTETYPESUPPORTED );
    
    MUTEFEEDBACKSUPPORTED = new UShortParameter( MUTEFEEDBACKSUPPORTED__Parameter__, this );
    m_ParameterList.Add( MUTEFEEDBACKSUPPORTED__Parameter__, MUTEFEEDBACKSUPPORTED );
    
    VOLUMETYPESUPPORTED = new UShortParameter( VOLUMETYPESUPPORTED__Parameter__, this );
    m_ParameterList.Add( VOLUMETYPESUPPORTED__Parameter__, VOLUMETYPESUPPORTED );
    
    VOLUMEPERCENTFEEDBACKSUPPORTED = new UShortParameter( VOLUMEPERCENTFEEDBACKSUPPORTED__Parameter__, this );
    m_ParameterList.Add( VOLUMEPERCENTFEEDBACKSUPPORTED__Parameter__, VOLUMEPERCENTFEEDBACKSUPPORTED );
    
    BACKSUPPORTED = new UShortParameter( BACKSUPPORTED__Parameter__, this );
    m_ParameterList.Add( BACKSUPPORTED__Parameter__, BACKSUPPORTED );
    
    MENUSUPPORTED = new UShortParameter( MENUSUPPORTED__Parameter__, this );
    m_ParameterList.Add( MENUSUPPORTED__Parameter__, MENUSUPPORTED );
    
    EXITSUPPORTED = new UShortParameter( EXITSUPPORTED__Parameter__, this );
    m_ParameterList.Add( EXITSUPPORTED__Parameter__, EXITSUPPORTED );
    
    HOMESUPPORTED = new UShortParameter( HOMESUPPORTED__Parameter__, this );
    m_ParameterList.Add( HOMESUPPORTED__Parameter__, HOMESUPPORTED );
    
    PAGECONTROLSSUPPORTED = new UShortParameter( PAGECONTROLSSUPPORTED__Parameter__, this );
    m_ParameterList.Add( PAGECONTROLSSUPPORTED__Parameter__, PAGECONTROLSSUPPORTED );
    
    ARROWKEYSSUPPORTED = new UShortParameter( ARROWKEYSSUPPORTED__Parameter__, this );
    m_ParameterList.Add( ARROWKEYSSUPPORTED__Parameter__, ARROWKEYSSUPPORTED );
    
    CHANNELCONTROLSSUPPORTED = new UShortParameter( CHANNELCONTROLSSUPPORTED__Parameter__, this );
    m_ParameterList.Add( CHANNELCONTROLSSUPPORTED__Parameter__, CHANNELCONTROLSSUPPORTED );
    
    SCANREVERSESUPPORTED = new UShortParameter( SCANREVERSESUPPORTED__Parameter__, this );
    m_ParameterList.Add( SCANREVERSESUPPORTED__Parameter__, SCANREVERSESUPPORTED );
    
    PLAYSUPPORTED = new UShortParameter( PLAYSUPPORTED__Parameter__, this );
    m_ParameterList.Add( PLAYSUPPORTED__Parameter__, PLAYSUPPORTED );
    
    SCANFORWARDSUPPORTED = new UShortParameter( SCANFORWARDSUPPORTED__Parameter__, this );
    m_ParameterList.Add( SCANFORWARDSUPPORTED__Parameter__, SCANFORWARDSUPPORTED );
    
    SKIPREVERSESUPPORTED = new UShortParameter( SKIPREVERSESUPPORTED__Parameter__, this );
    m_ParameterList.Add( SKIPREVERSESUPPORTED__Parameter__, SKIPREVERSESUPPORTED );
    
    PAUSESUPPORTED = new UShortParameter( PAUSESUPPORTED__Parameter__, this );
    m_ParameterList.Add( PAUSESUPPORTED__Parameter__, PAUSESUPPORTED );
    
    SKIPFORWARDSUPPORTED = new UShortParameter( SKIPFORWARDSUPPORTED__Parameter__, this );
    m_ParameterList.Add( SKIPFORWARDSUPPORTED__Parameter__, SKIPFORWARDSUPPORTED );
    
    STOPSUPPORTED = new UShortParameter( STOPSUPPORTED__Parameter__, this );
    m_ParameterList.Add( STOPSUPPORTED__Parameter__, STOPSUPPORTED );
    
    REPLAYSUPPORTED = new UShortParameter( REPLAYSUPPORTED__Parameter__, this );
    m_ParameterList.Add( REPLAYSUPPORTED__Parameter__, REPLAYSUPPORTED );
    
    RECORDSUPPORTED = new UShortParameter( RECORDSUPPORTED__Parameter__, this );
    m_ParameterList.Add( RECORDSUPPORTED__Parameter__, RECORDSUPPORTED );
    
    LIVESUPPORTED = new UShortParameter( LIVESUPPORTED__Parameter__, this );
    m_ParameterList.Add( LIVESUPPORTED__Parameter__, LIVESUPPORTED );
    
    DVRSUPPORTED = new UShortParameter( DVRSUPPORTED__Parameter__, this );
    m_ParameterList.Add( DVRSUPPORTED__Parameter__, DVRSUPPORTED );
    
    GUIDESUPPORTED = new UShortParameter( GUIDESUPPORTED__Parameter__, this );
    m_ParameterList.Add( GUIDESUPPORTED__Parameter__, GUIDESUPPORTED );
    
    INFOSUPPORTED = new UShortParameter( INFOSUPPORTED__Parameter__, this );
    m_ParameterList.Add( INFOSUPPORTED__Parameter__, INFOSUPPORTED );
    
    LASTSUPPORTED = new UShortParameter( LASTSUPPORTED__Parameter__, this );
    m_ParameterList.Add( LASTSUPPORTED__Parameter__, LASTSUPPORTED );
    
    COLOURBUTTONSSUPPORTED = new UShortParameter( COLOURBUTTONSSUPPORTED__Parameter__, this );
    m_ParameterList.Add( COLOURBUTTONSSUPPORTED__Parameter__, COLOURBUTTONSSUPPORTED );
    
    NUMBERKEYPADSUPPORTED = new UShortParameter( NUMBERKEYPADSUPPORTED__Parameter__, this );
    m_ParameterList.Add( NUMBERKEYPADSUPPORTED__Parameter__, NUMBERKEYPADSUPPORTED );
    
    DASHSUPPORTED = new UShortParameter( DASHSUPPORTED__Parameter__, this );
    m_ParameterList.Add( DASHSUPPORTED__Parameter__, DASHSUPPORTED );
    
    CLEARSUPPORTED = new UShortParameter( CLEARSUPPORTED__Parameter__, this );
    m_ParameterList.Add( CLEARSUPPORTED__Parameter__, CLEARSUPPORTED );
    
    ENTERSUPPORTED = new UShortParameter( ENTERSUPPORTED__Parameter__, this );
    m_ParameterList.Add( ENTERSUPPORTED__Parameter__, ENTERSUPPORTED );
    
    SETCHANNELSUPPORTED = new UShortParameter( SETCHANNELSUPPORTED__Parameter__, this );
    m_ParameterList.Add( SETCHANNELSUPPORTED__Parameter__, SETCHANNELSUPPORTED );
    
    // The only StringParameter; FunctionMain reads it through ToSimplSharpString.
    FRIENDLYNAME = new StringParameter( FRIENDLYNAME__Parameter__, this );
    m_ParameterList.Add( FRIENDLYNAME__Parameter__, FRIENDLYNAME );
    
    
    // DEBUGON is the one input with both push and release handlers, so the endpoint hears both of
    // its levels.
    DEBUGON.OnDigitalPush.Add( new InputChangeHandlerWrapper( DEBUGON_OnPush_0, false ) );
    DEBUGON.OnDigitalRelease.Add( new InputChangeHandlerWrapper( DEBUGON_OnRelease_1, false ) );
    // VOLUMEFB uses OnAnalogChange, so its handler runs for each new value rather than on an edge.
    VOLUMEFB.OnAnalogChange.Add( new InputChangeHandlerWrapper( VOLUMEFB_OnChange_2, false ) );
    // Power and mute feedback inputs get push handlers only; a falling edge is ignored, and the
    // opposite state is reported when the paired input goes high.
    POWERONFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( POWERONFB_OnPush_3, false ) );
    POWEROFFFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( POWEROFFFB_OnPush_4, false ) );
    MUTEONFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( MUTEONFB_OnPush_5, false ) );
    MUTEOFFFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( MUTEOFFFB_OnPush_6, false ) );
    
    // Fills the structure's attribute list before it is handed to the base class below.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    // Assigned last, after the attribute list is filled.
    NVRAM = _SplusNVRAM;
    
}

/// <summary>
/// Creates the endpoint. FunctionMain and every input handler use G_EP, so they rely on this having
/// run before them.
/// </summary>
public override void LogosSimplSharpInitialize()
{
    G_EP  = new SourceEndpoint();
    
    
}

/// <summary>
/// Passes the instance name, reference id and string encoding straight to the base class; all
/// signal setup happens in the two initialise methods, not here.
/// </summary>
public UserModuleClass_SIMPL_HOME_SOURCE_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}




/// <summary>
/// Returns 1 for null and 0 otherwise, an integer rather than a bool.
/// </summary>
public int IsNull ( object obj )
{
    if (obj == null)
        return 1;
    
    return 0;
}


/// <summary>
/// Wraps CEvent so that its bool results come back as the integers 1 and 0.
/// </summary>
public class __CEvent__ : CEvent
{
    public __CEvent__() : base() {}
    /// <summary>
    /// Declared with the same name as the base member, so it hides it rather than overriding it; a
    /// call through a CEvent reference goes to the base method.
    /// </summary>
    public void Close() { base.Close(); }
    
    /// <summary>
    /// Returns 1 when the base Reset returns true and 0 when it returns false.
    /// </summary>
    public int Reset() 
    {
        if (base.Reset()) 
            return 1;
        else
            return 0;
    }
    
    /// <summary>
    /// Returns 1 when the base Set returns true and 0 when it returns false.
    /// </summary>
    public int Set() 
    {
        if (base.Set())
            return 1;
        else
            return 0;
    }
    
    /// <summary>
    /// Passes the timeout in milliseconds through unchanged, then returns 1 when the base Wait
    /// returns true and 0 when it returns false.
    /// </summary>
    public int Wait( int timeOutInMs ) 
    { 
        if (base.Wait( timeOutInMs ))
            return 1;
        else
            return 0;
    }
}

/// <summary>
/// Wraps CMutex in the same way as the event wrapper, turning its bool result into 1 or 0.
/// </summary>
public class __CMutex__ : CMutex
{
    public __CMutex__() : base() {}
    public void Close() { base.Close(); }
    /// <summary>
    /// Passes straight through to the base ReleaseMutex with no result of its own.
    /// </summary>
    public void ReleaseMutex() { base.ReleaseMutex(); }
    
    /// <summary>
    /// Returns 1 when the base WaitForMutex returns true and 0 otherwise.
    /// </summary>
    public int WaitForMutex() 
    { 
        if ( base.WaitForMutex() )
            return 1;
        else
            return 0;
    }
}

}

}
