/*
 * Bridges SIMPL signals to a toggle button UI component held in G_EP. The DISABLE and HIDE inputs
 * drive the component's enable and visibility state. The two label inputs are forwarded only when
 * their text differs from a cached copy. TOGGLEDFB feedback sets the component state and mirrors
 * it onto the TOGGLED output, while button presses on the component come back through the
 * ButtonToggled delegate into ONBUTTONTOGGLED, which also drives TOGGLED. LogosSplusInitialize
 * wires signals and handlers and LogosSimplSharpInitialize creates G_EP; FunctionMain dereferences
 * G_EP, so it relies on the component already existing.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplHost;

namespace UserModule_SIMPL_HOME_MODULAR___TOGGLE_BUTTON_V4_06
{
    public class UserModuleClass_SIMPL_HOME_MODULAR___TOGGLE_BUTTON_V4_06 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        /// <summary>
        /// Indices into the per-kind signal lists filled in LogosSplusInitialize; digital inputs,
        /// string inputs and digital outputs are numbered separately, so several constants share
        /// the value 0 without clashing.
        /// </summary>
        private const uint TOGGLEDFB__DigitalInput__ = 0;
        private const uint DISABLE__DigitalInput__ = 1;
        private const uint HIDE__DigitalInput__ = 2;
        private const uint LABEL__AnalogSerialInput__ = 0;
        private const uint SECONDARYLABEL__AnalogSerialInput__ = 1;
        private const uint TOGGLED__DigitalOutput__ = 0;
        Crestron.Logos.SplusObjects.DigitalInput TOGGLEDFB;
        Crestron.Logos.SplusObjects.DigitalInput DISABLE;
        Crestron.Logos.SplusObjects.DigitalInput HIDE;
        Crestron.Logos.SplusObjects.StringInput LABEL;
        Crestron.Logos.SplusObjects.StringInput SECONDARYLABEL;
        Crestron.Logos.SplusObjects.DigitalOutput TOGGLED;
        /// <summary>
        /// Shared by every handler and by FunctionMain; it stays null until
        /// LogosSimplSharpInitialize runs.
        /// </summary>
        ToggleButtonUiComponent G_EP;
        /// <summary>
        /// Last primary label text sent to the component, compared in LABEL_OnChange_4 so an
        /// unchanged value is not sent again.
        /// </summary>
        CrestronString G_CACHEDLABELSTR;
        CrestronString G_CACHEDSECONDARYLABELSTR;
        /// <summary>
        /// Assigned to the base NVRAM property at the end of LogosSplusInitialize; the structure
        /// declares no members.
        /// </summary>
        SplusNVRAM _SplusNVRAM = null;
        
        
        
        
        
        
        
        
        
        
        
        
        /// <summary>
        /// Runs when DISABLE goes high and passes 1 to UpdateEnableState. Like every input handler
        /// here, an exception goes to ObjectCatchHandler, ObjectFinallyHandler always runs with the
        /// event args, and the method returns this.
        /// </summary>
        object DISABLE_OnPush_0(object __EventInfo__)
        
            { 
            SignalEventArgs __args__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__args__);
                __context__.SourceCodeLine = 69;
                ((AUiComponent)(G_EP)).UpdateEnableState((ushort)( 1 ));
                
                
                 
                
            
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
                
                }
                finally {
                ObjectFinallyHandler(__args__);}
            return this;
            
        }
        
    /// <summary>
    /// Runs when DISABLE goes low and passes 0 to UpdateEnableState, so the component's enable
    /// value follows the input level.
    /// </summary>
    object DISABLE_OnRelease_1(object __EventInfo__)
    
        { 
        SignalEventArgs __args__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__args__);
            __context__.SourceCodeLine = 74;
            ((AUiComponent)(G_EP)).UpdateEnableState((ushort)( 0 ));
            
            
             
            
        
        }
        catch(Exception __splus_exception__)
        {
            ObjectCatchHandler(__splus_exception__);
            
            }
            finally {
            ObjectFinallyHandler(__args__);}
        return this;
        
    }
    
/// <summary>
/// HIDE high passes 1 to UpdateVisibilityState.
/// </summary>
object HIDE_OnPush_2(object __EventInfo__)

    { 
    SignalEventArgs __args__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__args__);
        __context__.SourceCodeLine = 79;
        ((AUiComponent)(G_EP)).UpdateVisibilityState((ushort)( 1 ));
        
        
         
        
    
    }
    catch(Exception __splus_exception__)
    {
        ObjectCatchHandler(__splus_exception__);
        
        }
        finally {
        ObjectFinallyHandler(__args__);}
    return this;
    
}

/// <summary>
/// HIDE low passes 0 to UpdateVisibilityState, so visibility follows the input level.
/// </summary>
object HIDE_OnRelease_3(object __EventInfo__)

    { 
    SignalEventArgs __args__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__args__);
        __context__.SourceCodeLine = 84;
        ((AUiComponent)(G_EP)).UpdateVisibilityState((ushort)( 0 ));
        
        
         
        
    
    }
    catch(Exception __splus_exception__)
    {
        ObjectCatchHandler(__splus_exception__);
        
        }
        finally {
        ObjectFinallyHandler(__args__);}
    return this;
    
}

/// <summary>
/// Forwards the primary label only when it differs from G_CACHEDLABELSTR; for example, if "Lights"
/// arrives twice, the second event finds it equal to the cache and does nothing.
/// </summary>
object LABEL_OnChange_4(object __EventInfo__)

    { 
    SignalEventArgs __args__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__args__);
        __context__.SourceCodeLine = 89;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LABEL  != G_CACHEDLABELSTR ))  ) ) 
            {
            __context__.SourceCodeLine = 91;
            // The cache is updated before the component call, so if UpdateLabel throws, the same
            // text is not forwarded again until the input changes to something else.
            G_CACHEDLABELSTR  .UpdateValue ( LABEL  ) ; 
            __context__.SourceCodeLine = 92;
            // ToSimplSharpString turns the S+ string into a .NET string for the component's API.
            G_EP.UpdateLabel ( ( LABEL .ToSimplSharpString() ) ) ; 
            } 
        
        
    }
    catch(Exception __splus_exception__)
    {
        ObjectCatchHandler(__splus_exception__);
        
        }
        finally {
        ObjectFinallyHandler(__args__);}
    return this;
    
}

/// <summary>
/// Same change filter as the primary label, using its own cache so the two labels never suppress
/// each other.
/// </summary>
object SECONDARYLABEL_OnChange_5(object __EventInfo__)

    { 
    SignalEventArgs __args__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__args__);
        __context__.SourceCodeLine = 98;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SECONDARYLABEL  != G_CACHEDSECONDARYLABELSTR ))  ) ) 
            {
            __context__.SourceCodeLine = 100;
            G_CACHEDSECONDARYLABELSTR  .UpdateValue ( SECONDARYLABEL  ) ; 
            __context__.SourceCodeLine = 101;
            G_EP.UpdateSecLabel ( ( SECONDARYLABEL .ToSimplSharpString() ) ) ; 
            } 
        
        
    }
    catch(Exception __splus_exception__)
    {
        ObjectCatchHandler(__splus_exception__);
        
        }
        finally {
        ObjectFinallyHandler(__args__);}
    return this;
    
}

/// <summary>
/// Feedback high sets the component to the toggled state and raises TOGGLED, so the output tracks
/// external feedback even when nobody presses the button.
/// </summary>
object TOGGLEDFB_OnPush_6(object __EventInfo__)

    { 
    SignalEventArgs __args__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__args__);
        __context__.SourceCodeLine = 107;
        G_EP.UpdateState((ushort)( 1 ));
        __context__.SourceCodeLine = 108;
        TOGGLED  .Value = (ushort) ( 1 ) ; 
        
        
    }
    catch(Exception __splus_exception__)
    {
        ObjectCatchHandler(__splus_exception__);
        
        }
        finally {
        ObjectFinallyHandler(__args__);}
    return this;
    
}

/// <summary>
/// Feedback low clears both the component state and TOGGLED.
/// </summary>
object TOGGLEDFB_OnRelease_7(object __EventInfo__)

    { 
    SignalEventArgs __args__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__args__);
        __context__.SourceCodeLine = 113;
        G_EP.UpdateState((ushort)( 0 ));
        __context__.SourceCodeLine = 114;
        TOGGLED  .Value = (ushort) ( 0 ) ; 
        
        
    }
    catch(Exception __splus_exception__)
    {
        ObjectCatchHandler(__splus_exception__);
        
        }
        finally {
        ObjectFinallyHandler(__args__);}
    return this;
    
}


/// <summary>
/// Called from the component through the ButtonToggled delegate set in FunctionMain, so it uses the
/// delegate start code rather than an event start. STATE is copied straight to TOGGLED; for
/// example, a press reporting 1 drives the output high. With no catch block, an exception passes
/// back to the component after ObjectFinallyHandler runs.
/// </summary>
public void ONBUTTONTOGGLED ( ushort STATE )
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 119;
        TOGGLED  .Value = (ushort) ( STATE ) ; 
        
        
    }
    
    finally{ ObjectFinallyHandler();}
}
    
    /// <summary>
    /// Runs once the signals exist; it hooks the press callback before registering, so the
    /// component already has a delegate to call once it is registered.
    /// </summary>
    public override Object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            __context__.SourceCodeLine = 128;
            G_EP.ButtonToggled = new ToggleButtonUiComponent.UpdateStateDelegate( ONBUTTONTOGGLED );
            // Registers the component under this module's symbol instance name, which gives each
            // module instance its own key.
            __context__.SourceCodeLine = 130;
            ((AUiComponent)(G_EP)).RegisterModule( GetSymbolInstanceName().ToSimplSharpString()) ;
            
            
        }
        
        catch(Exception __splus_exception__) { ObjectCatchHandler(__splus_exception__);}
            
            finally { ObjectFinallyHandler();}
            return __obj__;
            
        }
        /// <summary>
        /// Creates each signal, stores it in the base class list under its index constant, then
        /// subscribes the handlers. Handlers are attached only after every signal object exists.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM(this);
            
            // 40-character ASCII buffers match the 40-character capacity of the LABEL and
            // SECONDARYLABEL inputs, so the cache can hold any value the input can.
            G_CACHEDLABELSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 40, this );
            G_CACHEDSECONDARYLABELSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 40, this );
            TOGGLEDFB = new DigitalInput( TOGGLEDFB__DigitalInput__, this );
            m_DigitalInputList.Add( TOGGLEDFB__DigitalInput__, TOGGLEDFB );
            
            DISABLE = new DigitalInput( DISABLE__DigitalInput__, this );
            m_DigitalInputList.Add( DISABLE__DigitalInput__, DISABLE );
            
            HIDE = new DigitalInput( HIDE__DigitalInput__, this );
            m_DigitalInputList.Add( HIDE__DigitalInput__, HIDE );
            
            TOGGLED = new DigitalOutput( TOGGLED__DigitalOutput__, this );
            m_DigitalOutputList.Add( TOGGLED__DigitalOutput__, TOGGLED );
            
            LABEL = new StringInput( LABEL__AnalogSerialInput__, 40, this );
            m_StringInputList.Add( LABEL__AnalogSerialInput__, LABEL );
            
            SECONDARYLABEL = new StringInput( SECONDARYLABEL__AnalogSerialInput__, 40, this );
            m_StringInputList.Add( SECONDARYLABEL__AnalogSerialInput__, SECONDARYLABEL );
            
            
            DISABLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLE_OnPush_0, false ) );
            DISABLE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( DISABLE_OnRelease_1, false ) );
            HIDE.OnDigitalPush.Add( new InputChangeHandlerWrapper( HIDE_OnPush_2, false ) );
            HIDE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( HIDE_OnRelease_3, false ) );
            LABEL.OnSerialChange.Add( new InputChangeHandlerWrapper( LABEL_OnChange_4, false ) );
            SECONDARYLABEL.OnSerialChange.Add( new InputChangeHandlerWrapper( SECONDARYLABEL_OnChange_5, false ) );
            TOGGLEDFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( TOGGLEDFB_OnPush_6, false ) );
            TOGGLEDFB.OnDigitalRelease.Add( new InputChangeHandlerWrapper( TOGGLEDFB_OnRelease_7, false ) );
            
            // Fills the NVRAM structure's attribute list before it is exposed through the base
            // NVRAM property.
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
            
        }
        
        public override void LogosSimplSharpInitialize()
        {
            // Creates the component that FunctionMain and every handler use.
            G_EP = new ToggleButtonUiComponent();
            
            
        }
        
        public UserModuleClass_SIMPL_HOME_MODULAR___TOGGLE_BUTTON_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
        
        /// <summary>
        /// Returns 1 for null and 0 otherwise, an integer form of the null test that S+ style truth
        /// checks can use.
        /// </summary>
        public int IsNull(object obj)
        {
            return (obj == null) ? 1 : 0;
        }
        
        
        /// <summary>
        /// Attributes mark this as the module's NVRAM structure; it declares no fields, so nothing
        /// is stored.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
        }
        
        /// <summary>
        /// Wraps CEvent so Reset, Set and Wait report success as 1 or 0 instead of bool; for
        /// example, a Wait that times out returns 0.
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
        /// Wraps CMutex the same way, so WaitForMutex returns 1 on success and 0 otherwise.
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
