/*
 * Bridges a directional keypad UI component to S+ signals. Two digital inputs drive the
 * component's enable and visibility state, and button codes that the component reports through a
 * callback become momentary pulses on five digital outputs. The component is created in
 * LogosSimplSharpInitialize, and the signals and their input handlers are built in
 * LogosSplusInitialize. FunctionMain then hooks ONBUTTONPRESSED as the component's ButtonPressed
 * delegate and registers the component under this module's instance name. Every input handler and
 * the callback work through the one component instance held in G_EP.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_SIMPL_HOME_MODULAR___DIRECTIONAL_KEYPAD_V4_06
{
    public class UserModuleClass_SIMPL_HOME_MODULAR___DIRECTIONAL_KEYPAD_V4_06 : SplusObject
    {
        /// <summary>
        /// Static, so one lock object is shared by every instance of this module class in the
        /// program.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        /// <summary>
        /// Indexes of the two digital inputs; each one keys m_DigitalInputList and numbers the
        /// inputs in declaration order.
        /// </summary>
        private const uint DISABLE__DigitalInput__ = 0;
        private const uint HIDE__DigitalInput__ = 1;
        /// <summary>
        /// Output indexes start again from 0, separate from the input indexes, because outputs go
        /// into their own m_DigitalOutputList.
        /// </summary>
        private const uint UPPRESS__DigitalOutput__ = 0;
        private const uint DOWNPRESS__DigitalOutput__ = 1;
        private const uint LEFTPRESS__DigitalOutput__ = 2;
        private const uint RIGHTPRESS__DigitalOutput__ = 3;
        private const uint CENTERPRESS__DigitalOutput__ = 4;
        /// <summary>
        /// Single component instance created in LogosSimplSharpInitialize; the input handlers and
        /// FunctionMain call it without a null check, so they depend on that method having run
        /// first.
        /// </summary>
        private Zenvatix.Ccd.SimplHost.DirectionalKeypadUiComponent G_EP;
        Crestron.Logos.SplusObjects.DigitalInput DISABLE;
        Crestron.Logos.SplusObjects.DigitalInput HIDE;
        Crestron.Logos.SplusObjects.DigitalOutput UPPRESS;
        Crestron.Logos.SplusObjects.DigitalOutput DOWNPRESS;
        Crestron.Logos.SplusObjects.DigitalOutput LEFTPRESS;
        Crestron.Logos.SplusObjects.DigitalOutput RIGHTPRESS;
        Crestron.Logos.SplusObjects.DigitalOutput CENTERPRESS;
        SplusNVRAM _SplusNVRAM;
        /// <summary>
        /// A push on DISABLE passes 1 to UpdateEnableState and the matching release passes 0, so
        /// the value sent tracks the DISABLE input level: 1 while it is held high.
        /// </summary>
        object DISABLE_OnPush_0 ( Object __EventInfo__ )
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                // Any exception in the body goes to ObjectCatchHandler instead of escaping to the
                // signal event source, and ObjectFinallyHandler runs afterwards with the same
                // event args.
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                
                __context__.SourceCodeLine = 65;
                G_EP . UpdateEnableState ( (ushort)( 1 )) ; 
                
                
            }
            catch (Exception __e_ex__)
            {
                ObjectCatchHandler(__e_ex__);
            }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
            }
            return this;
            
        }
        
    /// <summary>
    /// Release counterpart of DISABLE_OnPush_0; with it the component receives 0 once DISABLE goes
    /// low.
    /// </summary>
    object DISABLE_OnRelease_1 ( Object __EventInfo__ )
    {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            
            __context__.SourceCodeLine = 70;
            G_EP . UpdateEnableState ( (ushort)( 0 )) ; 
            
            
        }
        catch (Exception __e_ex__)
        {
            ObjectCatchHandler(__e_ex__);
        }
        finally
        {
            ObjectFinallyHandler(__SignalEventArg__);
        }
        return this;
        
    }
    
/// <summary>
/// HIDE mirrors DISABLE but drives UpdateVisibilityState: a push sends 1 and the release sends 0.
/// </summary>
object HIDE_OnPush_2 ( Object __EventInfo__ )
{
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 75;
        G_EP . UpdateVisibilityState ( (ushort)( 1 )) ; 
        
        
    }
    catch (Exception __e_ex__)
    {
        ObjectCatchHandler(__e_ex__);
    }
    finally
    {
        ObjectFinallyHandler(__SignalEventArg__);
    }
    return this;
    
}

object HIDE_OnRelease_3 ( Object __EventInfo__ )
{
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 80;
        G_EP . UpdateVisibilityState ( (ushort)( 0 )) ; 
        
        
    }
    catch (Exception __e_ex__)
    {
        ObjectCatchHandler(__e_ex__);
    }
    finally
    {
        ObjectFinallyHandler(__SignalEventArg__);
    }
    return this;
    
}

/// <summary>
/// Callback assigned to the component's ButtonPressed delegate. NUM 36, 37, 38, 39 and 40 select
/// UPPRESS, DOWNPRESS, LEFTPRESS, RIGHTPRESS and CENTERPRESS, and any other value leaves every
/// output untouched. For example, NUM 38 sets LEFTPRESS to 1 and then straight back to 0.
/// </summary>
public void ONBUTTONPRESSED ( ushort NUM )
{
    // Unlike the input handlers, this has no catch, so an exception leaves through the finally
    // block to whatever invoked the delegate.
    try
    {
        // Opens an execution context meant for a call arriving through a delegate from the
        // component, not from a signal event.
        Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 85;
        int __SPLS_TMPVAR__SWITCHVAR__1__;
        
        
        __SPLS_TMPVAR__SWITCHVAR__1__  = (int) ( NUM ) ;
        
            { 
            if ( ( __SPLS_TMPVAR__SWITCHVAR__1__ == 36) ) 
                { 
                __context__.SourceCodeLine = 89;
                // Setting 1 and then 0 back to back gives a momentary pulse instead of a held
                // level, so downstream logic sees one rising and one falling edge for each
                // reported press.
                UPPRESS . Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 90;
                UPPRESS . Value = (ushort) ( 0 ) ; 
                } 
            
            else if ( ( __SPLS_TMPVAR__SWITCHVAR__1__ == 37) ) 
                { 
                __context__.SourceCodeLine = 95;
                DOWNPRESS . Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 96;
                DOWNPRESS . Value = (ushort) ( 0 ) ; 
                } 
            
            else if ( ( __SPLS_TMPVAR__SWITCHVAR__1__ == 38) ) 
                { 
                __context__.SourceCodeLine = 101;
                LEFTPRESS . Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 102;
                LEFTPRESS . Value = (ushort) ( 0 ) ; 
                } 
            
            else if ( ( __SPLS_TMPVAR__SWITCHVAR__1__ == 39) ) 
                { 
                __context__.SourceCodeLine = 107;
                RIGHTPRESS . Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 108;
                RIGHTPRESS . Value = (ushort) ( 0 ) ; 
                } 
            
            else if ( ( __SPLS_TMPVAR__SWITCHVAR__1__ == 40) ) 
                { 
                __context__.SourceCodeLine = 113;
                CENTERPRESS . Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 114;
                CENTERPRESS . Value = (ushort) ( 0 ) ; 
                } 
            
            } 
        
        
    }
    finally
    { ObjectFinallyHandler(); }
    
}

/// <summary>
/// Runs when the module starts. The delegate is assigned before RegisterModule, so the handler is
/// already in place when the component is registered under this module's instance name.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        
        __context__.SourceCodeLine = 126;
        G_EP.ButtonPressed = new Zenvatix.Ccd.SimplHost.DirectionalKeypadUiComponent.UpdateStateDelegate(ONBUTTONPRESSED); 
        __context__.SourceCodeLine = 127;
        ( (Zenvatix.Ccd.SimplHost.AUiComponent) G_EP ) . RegisterModule( GetSymbolInstanceName().ToSimplSharpString()) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    }
    
/// <summary>
/// Creates the component that G_EP holds; the rest of the class assumes it exists.
/// </summary>
public override void LogosSimplSharpInitialize()
{
    
    G_EP  = new Zenvatix.Ccd.SimplHost.DirectionalKeypadUiComponent();
    
    
}

/// <summary>
/// Each signal is built with its index and added to its list under that same index. The push and
/// release handlers are attached only after DISABLE and HIDE exist, because they are added to those
/// objects' event lists.
/// </summary>
public override void LogosSplusInitialize()
{
    _SplusNVRAM = new SplusNVRAM( this );
    
    DISABLE = new Crestron.Logos.SplusObjects.DigitalInput( DISABLE__DigitalInput__, this );
    m_DigitalInputList.Add( DISABLE__DigitalInput__, DISABLE );
    
    HIDE = new Crestron.Logos.SplusObjects.DigitalInput( HIDE__DigitalInput__, this );
    m_DigitalInputList.Add( HIDE__DigitalInput__, HIDE );
    
    UPPRESS = new Crestron.Logos.SplusObjects.DigitalOutput( UPPRESS__DigitalOutput__, this );
    m_DigitalOutputList.Add( UPPRESS__DigitalOutput__, UPPRESS );
    
    DOWNPRESS = new Crestron.Logos.SplusObjects.DigitalOutput( DOWNPRESS__DigitalOutput__, this );
    m_DigitalOutputList.Add( DOWNPRESS__DigitalOutput__, DOWNPRESS );
    
    LEFTPRESS = new Crestron.Logos.SplusObjects.DigitalOutput( LEFTPRESS__DigitalOutput__, this );
    m_DigitalOutputList.Add( LEFTPRESS__DigitalOutput__, LEFTPRESS );
    
    RIGHTPRESS = new Crestron.Logos.SplusObjects.DigitalOutput( RIGHTPRESS__DigitalOutput__, this );
    m_DigitalOutputList.Add( RIGHTPRESS__DigitalOutput__, RIGHTPRESS );
    
    CENTERPRESS = new Crestron.Logos.SplusObjects.DigitalOutput( CENTERPRESS__DigitalOutput__, this );
    m_DigitalOutputList.Add( CENTERPRESS__DigitalOutput__, CENTERPRESS );
    
    DISABLE.OnDigitalPush.Add( new InputChangeHandlerWrapper(DISABLE_OnPush_0, false) );
    DISABLE.OnDigitalRelease.Add( new InputChangeHandlerWrapper(DISABLE_OnRelease_1, false) );
    HIDE.OnDigitalPush.Add( new InputChangeHandlerWrapper(HIDE_OnPush_2, false) );
    HIDE.OnDigitalRelease.Add( new InputChangeHandlerWrapper(HIDE_OnRelease_3, false) );
    // The NVRAM structure declares no fields, so this module keeps no values in it.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

/// <summary>
/// No work remains after the signal setup, so this stays empty.
/// </summary>
public override void LogosSplusFinalizeInitialize()
{
}

[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
    
}

public UserModuleClass_SIMPL_HOME_MODULAR___DIRECTIONAL_KEYPAD_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}




/// <summary>
/// Returns 1 when obj is null and 0 otherwise, giving an integer flag in place of a bool.
/// </summary>
public int IsNull ( object obj )
{
    
    
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (obj == null))  ) ) 
        { 
        return (int)(1); 
        } 
    
    else 
        {
        return (int)(0); 
        }
    
    
}

/// <summary>
/// Wraps CEvent so that Reset, Set and Wait report their result as 1 or 0 instead of a bool; Wait
/// takes its timeout in milliseconds.
/// </summary>
public class __CEvent__ : CEvent
{
    public __CEvent__() {}
    public void Close() { base.Close(); }
    public int Reset() { return base.Reset() ? 1 : 0; }
    public int Set() { return base.Set() ? 1 : 0; }
    public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
}
/// <summary>
/// Same integer-result wrapping for CMutex: WaitForMutex returns 1 when the base call returns true
/// and 0 otherwise.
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
