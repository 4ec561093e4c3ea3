/*
 * Connects the module's SIMPL signals to an ActionButtonUiComponent held in G_EP, in both
 * directions. A push on DISABLE or HIDE sends 1 to the component's enable or visibility update,
 * and a release sends 0. LABEL and ICON changes are forwarded as strings, but only when they
 * differ from the last value cached. In the other direction, the component calls ONBUTTONPRESSED
 * through its ButtonPressed delegate, which pulses the BUTTONPRESS output. LogosSplusInitialize
 * builds the signals and attaches the handlers, LogosSimplSharpInitialize creates the component,
 * and FunctionMain wires the delegate and registers the instance name and linked layout.
 */
using System;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;
using Zenvatix.Ccd.SimplHost;
namespace UserModule_SIMPL_HOME_MODULAR___ACTION_BUTTON_V4_06
{
    public partial class UserModuleClass_SIMPL_HOME_MODULAR___ACTION_BUTTON_V4_06 : SplusObject
    {
        
        Crestron.Logos.SplusObjects.DigitalInput DISABLE;
        Crestron.Logos.SplusObjects.DigitalInput HIDE;
        Crestron.Logos.SplusObjects.StringInput LABEL;
        Crestron.Logos.SplusObjects.StringInput ICON;
        Crestron.Logos.SplusObjects.DigitalOutput BUTTONPRESS;
        StringParameter LINKEDLAYOUTNAME;
        /// <summary>
        /// The UI component that receives state from the inputs and raises ButtonPressed back into
        /// this module.
        /// </summary>
        ActionButtonUiComponent G_EP;
        /// <summary>
        /// Last label value forwarded to the component, sized at 40 ASCII characters to match the
        /// LABEL input.
        /// </summary>
        CrestronString G_CACHEDLABELSTR;
        /// <summary>
        /// Plays the same role for ICON that G_CACHEDLABELSTR plays for LABEL.
        /// </summary>
        CrestronString G_CACHEDICONSTR;
       
        /// <summary>
        /// A push on DISABLE passes 1 to UpdateEnableState and the release handler below passes 0,
        /// so the component follows the input level.
        /// </summary>
        object DISABLE_OnPush_0(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__; 
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 82;
                G_EP . UpdateEnableState (  (ushort) ( 1 )  ) ; 
                
                
            }
            
            catch(Exception e)
                { ObjectCatchHandler(e); }
            finally
                { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
            
        }
        
    object DISABLE_OnRelease_1(Object __EventInfo__)
    
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__; 
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 87;
            G_EP . UpdateEnableState (  (ushort) ( 0 )  ) ; 
            
            
        }
        
        catch(Exception e)
            { ObjectCatchHandler(e); }
        finally
            { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
        
    }
    
/// <summary>
/// HIDE mirrors DISABLE but drives UpdateVisibilityState: a push sends 1 and a release sends 0.
/// </summary>
object HIDE_OnPush_2(Object __EventInfo__)

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__; 
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 92;
        G_EP . UpdateVisibilityState (  (ushort) ( 1 )  ) ; 
        
        
    }
    
    catch(Exception e)
        { ObjectCatchHandler(e); }
    finally
        { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

object HIDE_OnRelease_3(Object __EventInfo__)

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__; 
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 97;
        G_EP . UpdateVisibilityState (  (ushort) ( 0 )  ) ; 
        
        
    }
    
    catch(Exception e)
        { ObjectCatchHandler(e); }
    finally
        { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

object LABEL_OnChange_4(Object __EventInfo__)

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__; 
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 102;
        // Forwards only on a real change: if LABEL is set to "Lights" twice, the second event
        // matches the cache and UpdateLabel is not called again.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LABEL  !=  G_CACHEDLABELSTR ))  ) ) 
            { 
            __context__.SourceCodeLine = 104;
            // The cache is updated before the call, so if UpdateLabel throws, the text still
            // counts as sent and a later event with the same text is skipped.
            G_CACHEDLABELSTR  .UpdateValue ( LABEL  ) ; 
            __context__.SourceCodeLine = 105;
            G_EP . UpdateLabel ( ( (CrestronString) LABEL ) .ToSimplSharpString() ) ; 
            } 
        
        
    }
    
    catch(Exception e)
        { ObjectCatchHandler(e); }
    finally
        { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

object ICON_OnChange_5(Object __EventInfo__)

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__; 
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 111;
        // Uses the same change filter as the label handler, with G_CACHEDICONSTR and UpdateIcon.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( ICON  !=  G_CACHEDICONSTR ))  ) ) 
            { 
            __context__.SourceCodeLine = 113;
            G_CACHEDICONSTR  .UpdateValue ( ICON  ) ; 
            __context__.SourceCodeLine = 114;
            G_EP . UpdateIcon ( ( (CrestronString) ICON ) .ToSimplSharpString() ) ; 
            } 
        
        
    }
    
    catch(Exception e)
        { ObjectCatchHandler(e); }
    finally
        { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
    
}

/// <summary>
/// Runs when the component invokes its ButtonPressed delegate, not on a SIMPL signal, so it starts
/// its context with the SIMPL# delegate variant. It has no catch block, so an exception here goes
/// back to the component after the finally handler runs.
/// </summary>
public void ONBUTTONPRESSED ( ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 120;
        // Setting 1 and then 0 in the same call gives one pulse on BUTTONPRESS rather than a held
        // level.
        BUTTONPRESS  .Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 121;
        BUTTONPRESS  .Value = (ushort) ( 0 ) ; 
        
        
    }
    
        finally { ObjectFinallyHandler(); }
    
}

public override object FunctionMain (  object __obj__ ) 
    { 
    try
        {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        __context__.SourceCodeLine = 130;
        // The delegate is assigned before RegisterModule, so the callback is already in place when
        // the component learns this instance.
        G_EP . ButtonPressed = (ActionButtonUiComponent.UpdateStateDelegate)ONBUTTONPRESSED; 
        __context__.SourceCodeLine = 132;
        // Registers under this module's symbol instance name, then passes the LINKEDLAYOUTNAME
        // parameter value as the linked layout.
        G_EP . RegisterModule (  GetSymbolInstanceName ( ) .ToSimplSharpString()  ) ; 
        __context__.SourceCodeLine = 133;
        G_EP . RegisterLinkedLayout (  ( (CrestronString) LINKEDLAYOUTNAME ) .ToSimplSharpString()  ) ; 
        
        
    }
    
    catch(Exception e)
        { ObjectCatchHandler(e); }
    finally
        { ObjectFinallyHandler(); }
    return __obj__;
    }
    
    public override void LogosSplusInitialize()
    {
        // The NVRAM structure has no fields, so it holds no persisted values, but it is still
        // created and published through NVRAM.
        _SplusNVRAM = new SplusNVRAM( this );
        
        G_CACHEDLABELSTR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 40, this );
        G_CACHEDICONSTR  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 40, this );
        
        
        // Each signal is stored under its index constant in its own list, so reusing 0 and 1
        // across the digital and string lists causes no clash.
        DISABLE = new Crestron.Logos.SplusObjects.DigitalInput( DISABLE__DigitalInput__, this );
        m_DigitalInputList.Add( DISABLE__DigitalInput__, DISABLE );
        
        HIDE = new Crestron.Logos.SplusObjects.DigitalInput( HIDE__DigitalInput__, this );
        m_DigitalInputList.Add( HIDE__DigitalInput__, HIDE );
        
        BUTTONPRESS = new Crestron.Logos.SplusObjects.DigitalOutput( BUTTONPRESS__DigitalOutput__, this );
        m_DigitalOutputList.Add( BUTTONPRESS__DigitalOutput__, BUTTONPRESS );
        
        LABEL = new Crestron.Logos.SplusObjects.StringInput( LABEL__AnalogSerialInput__, 40, this );
        m_StringInputList.Add( LABEL__AnalogSerialInput__, LABEL );
        
        ICON = new Crestron.Logos.SplusObjects.StringInput( ICON__AnalogSerialInput__, 40, this );
        m_StringInputList.Add( ICON__AnalogSerialInput__, ICON );
        
        LINKEDLAYOUTNAME = new Crestron.Logos.SplusObjects.StringParameter( LINKEDLAYOUTNAME__Parameter__, this );
        m_ParameterList.Add( LINKEDLAYOUTNAME__Parameter__, LINKEDLAYOUTNAME );
        
        
        // The handlers are attached only after the signals and the cache strings exist, since the
        // LABEL and ICON handlers read the caches.
        DISABLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLE_OnPush_0, false ) );
        DISABLE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( DISABLE_OnRelease_1, false ) );
        HIDE.OnDigitalPush.Add( new InputChangeHandlerWrapper( HIDE_OnPush_2, false ) );
        HIDE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( HIDE_OnRelease_3, false ) );
        LABEL.OnSerialChange.Add( new InputChangeHandlerWrapper( LABEL_OnChange_4, false ) );
        ICON.OnSerialChange.Add( new InputChangeHandlerWrapper( ICON_OnChange_5, false ) );
        
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
    }
    
    public override void LogosSimplSharpInitialize()
    {
        // This is the only assignment of G_EP, which every handler and FunctionMain need to be
        // non-null.
        G_EP  = new ActionButtonUiComponent();
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and string encoding straight to the base; all setup
    /// happens in the initialize overrides.
    /// </summary>
    public UserModuleClass_SIMPL_HOME_MODULAR___ACTION_BUTTON_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
}

}
