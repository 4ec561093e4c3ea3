/*
 * Links a keypad UI component to SIMPL signals: the DISABLE and HIDE inputs pass their push and
 * release on to the component as state 1 and 0, and button presses reported by the component come
 * back as short pulses on digital outputs. LogosSplusInitialize builds the signals and their
 * handlers, and LogosSimplSharpInitialize creates the component in G_EP. FunctionMain needs both
 * of these done before it runs, because it hooks ONBUTTONPRESSED into the component and then
 * registers the two label parameters and the instance name. ONBUTTONPRESSED sends each button
 * number to exactly one output.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplHost;
namespace UserModule_SIMPL_HOME_MODULAR___KEYPAD_V4_06
{
    public class UserModuleClass_SIMPL_HOME_MODULAR___KEYPAD_V4_06 : SplusObject
    {
        /// <summary>
        /// Static, so a single lock object is shared by every instance of this module class.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        DigitalInput DISABLE;
        /// <summary>
        /// Digital inputs and digital outputs are numbered in separate series, so input 0 here and
        /// output 0 below do not clash.
        /// </summary>
        const uint DISABLE__DigitalInput__ = 0;
        DigitalInput HIDE;
        const uint HIDE__DigitalInput__ = 1;
        DigitalOutput FUNCTIONONEPRESS;
        const uint FUNCTIONONEPRESS__DigitalOutput__ = 0;
        DigitalOutput FUNCTIONTWOPRESS;
        const uint FUNCTIONTWOPRESS__DigitalOutput__ = 1;
        DigitalOutput KEYPRESS0;
        const uint KEYPRESS0__DigitalOutput__ = 2;
        /// <summary>
        /// Holds keypad buttons 1 to 9 at array indices 1 to 9, on output signal numbers 3 to 11.
        /// </summary>
        InOutArray<DigitalOutput> KEYPRESS;
        const uint KEYPRESS__DigitalOutput__ = 3;
        /// <summary>
        /// Parameters use a third numbering series, starting at 10 for these two labels.
        /// </summary>
        const uint FUNCTIONONELABEL__Parameter__ = 10;
        const uint FUNCTIONTWOLABEL__Parameter__ = 11;
        StringParameter FUNCTIONONELABEL;
        StringParameter FUNCTIONTWOLABEL;
        /// <summary>
        /// Created in LogosSimplSharpInitialize. Every handler and FunctionMain call into it.
        /// </summary>
        KeypadUiComponent G_EP;
        /// <summary>
        /// Declares no fields, so nothing here is kept in non-volatile memory.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
            public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ){}
        }
        
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// A push on DISABLE sets the component's enable state to 1, and its release (below) sets
        /// it back to 0, so that state follows the input level.
        /// </summary>
        object DISABLE_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 87;
                G_EP . UpdateEnableState ( (ushort)( 1 )) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        object DISABLE_OnRelease_1 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 92;
                G_EP . UpdateEnableState ( (ushort)( 0 )) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// A push on HIDE sets the visibility state to 1, and its release sets it to 0, in the same
        /// way as DISABLE.
        /// </summary>
        object HIDE_OnPush_2 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 97;
                G_EP . UpdateVisibilityState ( (ushort)( 1 )) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
        object HIDE_OnRelease_3 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 102;
                G_EP . UpdateVisibilityState ( (ushort)( 0 )) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
    /// <summary>
    /// Called by the component through its ButtonPressed delegate. Each branch writes 1 and then 0
    /// to one output, which gives a one-shot pulse instead of a held level. There is no catch block
    /// here, so an exception goes back to the component's call after the finally handler runs.
    /// </summary>
    public void ONBUTTONPRESSED ( ushort NUM ) 
        { 
        try
        {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 107;
        // Button 0 has its own output instead of a KEYPRESS slot, because that array starts at
        // index 1.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( NUM == 0 ))  ) ) 
            { 
            __context__.SourceCodeLine = 109;
            KEYPRESS0  .Value = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 110;
            KEYPRESS0  .Value = (ushort) ( 0 ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 112;
            // Numbers 10 and 11 go to the two function outputs, whose labels come from
            // FUNCTIONONELABEL and FUNCTIONTWOLABEL.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( NUM == 10 ))  ) ) 
                { 
                __context__.SourceCodeLine = 114;
                FUNCTIONONEPRESS  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 115;
                FUNCTIONONEPRESS  .Value = (ushort) ( 0 ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 117;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( NUM == 11 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 119;
                    FUNCTIONTWOPRESS  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 120;
                    FUNCTIONTWOPRESS  .Value = (ushort) ( 0 ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 124;
                    // Any other number is used directly as the array index. For example, NUM 4
                    // pulses KEYPRESS[4], the output with signal number 3 + 3 = 6.
                    KEYPRESS [ NUM]  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 125;
                    KEYPRESS [ NUM]  .Value = (ushort) ( 0 ) ; 
                    }
                
                }
            
            }
        
        }
        finally { ObjectFinallyHandler(); }
        }
        
    /// <summary>
    /// The delegate is assigned before the registration calls, so ONBUTTONPRESSED is already in
    /// place before the component learns of the keypad or the module.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            __context__.SourceCodeLine = 135;
            G_EP . ButtonPressed = new Zenvatix.Ccd.SimplHost.KeypadUiComponent.UpdateStateDelegate( ONBUTTONPRESSED ) ; 
            __context__.SourceCodeLine = 136;
            // Passes the two label parameters as plain strings, in the order function one, then
            // function two.
            G_EP . RegisterKeypad ( FUNCTIONONELABEL . ToSimplSharpString ( ) , FUNCTIONTWOLABEL . ToSimplSharpString ( ) ) ; 
            __context__.SourceCodeLine = 137;
            // Passes this module's symbol instance name, which ties the component to this
            // instance.
            G_EP . RegisterModule ( GetSymbolInstanceName ( )  .ToSimplSharpString()) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
        }
        
    /// <summary>
    /// Each signal is built with its number and then added to the base class list under that same
    /// number, so lookups by number find the matching object.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        DISABLE  = new Crestron.Logos.SplusObjects.DigitalInput( DISABLE__DigitalInput__, this );
        m_DigitalInputList.Add( DISABLE__DigitalInput__, DISABLE );
        
        HIDE  = new Crestron.Logos.SplusObjects.DigitalInput( HIDE__DigitalInput__, this );
        m_DigitalInputList.Add( HIDE__DigitalInput__, HIDE );
        
        FUNCTIONONEPRESS  = new Crestron.Logos.SplusObjects.DigitalOutput( FUNCTIONONEPRESS__DigitalOutput__, this );
        m_DigitalOutputList.Add( FUNCTIONONEPRESS__DigitalOutput__, FUNCTIONONEPRESS );
        
        FUNCTIONTWOPRESS  = new Crestron.Logos.SplusObjects.DigitalOutput( FUNCTIONTWOPRESS__DigitalOutput__, this );
        m_DigitalOutputList.Add( FUNCTIONTWOPRESS__DigitalOutput__, FUNCTIONTWOPRESS );
        
        KEYPRESS0  = new Crestron.Logos.SplusObjects.DigitalOutput( KEYPRESS0__DigitalOutput__, this );
        m_DigitalOutputList.Add( KEYPRESS0__DigitalOutput__, KEYPRESS0 );
        
        // The loop fills indices i+1 (1 to 9) with output numbers 3+i (3 to 11), so index n always
        // has output number n+2.
        KEYPRESS = new InOutArray<DigitalOutput>( 9, this );
        for( uint i = 0; i < 9; i++ )
        {
            KEYPRESS[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( KEYPRESS__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( KEYPRESS__DigitalOutput__ + i, KEYPRESS[i+1] );
        }
        
        
        FUNCTIONONELABEL = new Crestron.Logos.SplusObjects.StringParameter( FUNCTIONONELABEL__Parameter__, this );
        m_ParameterList.Add( FUNCTIONONELABEL__Parameter__, FUNCTIONONELABEL );
        
        
        FUNCTIONTWOLABEL = new Crestron.Logos.SplusObjects.StringParameter( FUNCTIONTWOLABEL__Parameter__, this );
        m_ParameterList.Add( FUNCTIONTWOLABEL__Parameter__, FUNCTIONTWOLABEL );
        
        
        // The handlers are added only after every signal exists. The false passed with each
        // handler is given to every wrapper alike.
        DISABLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLE_OnPush_0, false ) );
        DISABLE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( DISABLE_OnRelease_1, false ) );
        HIDE.OnDigitalPush.Add( new InputChangeHandlerWrapper( HIDE_OnPush_2, false ) );
        HIDE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( HIDE_OnRelease_3, false ) );
        
        // Assigns the empty structure to the base NVRAM property after its attribute list is
        // filled.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        // Only the component is built here. Its delegate and registration are set later, in
        // FunctionMain.
        G_EP = new Zenvatix.Ccd.SimplHost.KeypadUiComponent();
        
        
    }
    /// <summary>
    /// Passes the instance name, reference ID and string encoding straight to the base class.
    /// </summary>
    public UserModuleClass_SIMPL_HOME_MODULAR___KEYPAD_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    //*********************************************************************
    //	Summary:	Determines if object is null
    //*********************************************************************
    public int IsNull(object obj)
    {
        // Returns an int instead of a bool, with 1 meaning null and 0 meaning not null.
        return (obj == null) ? 1 : 0;
    }
    
    /// <summary>
    /// Wraps the base event so that its bool results come back as 1 or 0.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        /// <summary>
        /// Release resources.
        /// </summary>
        public new void Close()
        {
            base.Close(); 
        }
    
        /// <summary>
        /// Sets the state of the event to non signaled, causing threads to block.
        /// </summary>
        /// <returns>Whether or not succeed.</returns>
        public new int Reset()
        {
            // Returns 1 if the base Reset reports success, and 0 otherwise.
            return base.Reset() ? 1 : 0; 
        }
    
        /// <summary>
        /// Sets the state of the event to signaled, allowing one or more waiting threads to proceed.
        /// </summary>
        /// <returns>Whether or not succeed.</returns>
        public new int Set()
        {
            return base.Set() ? 1 : 0;
        }
        
        /// <summary>
        /// Blocks for at most timeOutInMs milliseconds, then returns 1 if the event was signaled
        /// and 0 if not.
        /// </summary>
        public new int Wait(int timeOutInMs)
        {
            return base.Wait(timeOutInMs)  ? 1 : 0;
        }  
    }
    
    /// <summary>
    /// Wraps the base mutex in the same way, turning its bool wait result into 1 or 0.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        /// <summary>
        /// Releases all resources used by this object.
        /// </summary>
        public new void Close()
        {
            base.Close(); 
        }
    
        /// <summary>
        /// Releases the CMutex object once.
        /// </summary>
        public new void ReleaseMutex()
        {
            base.ReleaseMutex(); 
        }
        
        /// <summary>
        /// Blocks the current thread until the current CWaitHandle receives a signal.
        /// </summary>
        /// <returns>Whether or not the current instance receives a signal.</returns>
        public new int WaitForMutex()
        {
            // Returns 1 once the base wait reports that the mutex was received, and 0 otherwise.
            return base.WaitForMutex() ? 1 : 0; 
        }
    }
}
}
