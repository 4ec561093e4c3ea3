/*
 * Connects SIMPL signals to a checkbox UI component held in G_EP, passing values both ways. The
 * DISABLE and HIDE inputs send 1 on push and 0 on release to the component's enable and visibility
 * state. The TOGGLEDFB input sends the same values to the component's checked state and echoes
 * them on the TOGGLED output. The component can also drive TOGGLED itself through the
 * ONCHECKBOXTOGGLED delegate wired in FunctionMain. Label strings reach the component only when
 * they differ from the last copy cached here, and every handler relies on G_EP having been created
 * in LogosSimplSharpInitialize.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;

namespace UserModule_SIMPL_HOME_MODULAR___CHECKBOX_V4_06
{
    public class UserModuleClass_SIMPL_HOME_MODULAR___CHECKBOX_V4_06 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Signal indices within each signal list. Digital inputs, string inputs and digital
        /// outputs are kept in separate lists, so the same index, such as 0, appears in more than
        /// one of them.
        /// </summary>
        const uint TOGGLEDFB__DigitalInput__ = 0;
        const uint DISABLE__DigitalInput__ = 1;
        const uint HIDE__DigitalInput__ = 2;
        const uint LABEL__AnalogSerialInput__ = 0;
        const uint SECONDARYLABEL__AnalogSerialInput__ = 1;
        const uint TOGGLED__DigitalOutput__ = 0;
        
        Crestron.Logos.SplusObjects.DigitalInput TOGGLEDFB;
        Crestron.Logos.SplusObjects.DigitalInput DISABLE;
        Crestron.Logos.SplusObjects.DigitalInput HIDE;
        Crestron.Logos.SplusObjects.StringInput LABEL;
        Crestron.Logos.SplusObjects.StringInput SECONDARYLABEL;
        Crestron.Logos.SplusObjects.DigitalOutput TOGGLED;
        
        /// <summary>
        /// The NVRAM structure declares no fields, so no values persist through it, but
        /// LogosSplusInitialize still assigns it to the base NVRAM property.
        /// </summary>
        [SplusStruct(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {

            public SplusNVRAM(SplusObject __caller__) : base(__caller__) { }
        }
        SplusNVRAM _SplusNVRAM = null;

        /// <summary>
        /// Turns the bool results of the base event into 1 or 0 integers, the form S+ code uses for
        /// true and false.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() { }
            public void Close() { base.Close(); }
            public int Reset() { return base.Reset() ? 1 : 0; }
            public int Set() { return base.Set() ? 1 : 0; }
            public int Wait(int timeOutInMs) 
                { return base.Wait(timeOutInMs) ? 1 : 0; }
        }

        public class __CMutex__ : CMutex
        {
            public __CMutex__() { }
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex()
                { return base.WaitForMutex() ? 1 : 0; }
        }
        
                /// <summary>
                /// Created in LogosSimplSharpInitialize. Every input handler and FunctionMain call
                /// methods on it without a null check, so it must exist before any of them run.
                /// </summary>
                Zenvatix.Ccd.SimplHost.CheckboxUiComponent G_EP;
        
        /// <summary>
        /// Last label texts sent to the component, each with a 40-character capacity to match the
        /// LABEL and SECONDARYLABEL inputs. They let the change handlers skip repeated values.
        /// </summary>
        CrestronString G_CACHEDLABELSTR;
        CrestronString G_CACHEDSECLABELSTR;
        
        
        
        /// <summary>
        /// A push on DISABLE passes 1 to UpdateEnableState, and the release handler below passes 0.
        /// The call goes through the AUiComponent base type.
        /// </summary>
        object DISABLE_OnPush_0(Object __EventInfo__)
        
            { 
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        
                __context__.SourceCodeLine = 71;
                ((Zenvatix.Ccd.SimplHost.AUiComponent)G_EP).UpdateEnableState((ushort) (1));
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__EventInfo__); }
            return this;
            }
             object DISABLE_OnRelease_1(Object __EventInfo__)
        
            { 
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        
                __context__.SourceCodeLine = 76;
                ((Zenvatix.Ccd.SimplHost.AUiComponent)G_EP).UpdateEnableState((ushort) (0));
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__EventInfo__); }
            return this;
            }
            
    /// <summary>
    /// Same push and release pattern as DISABLE, but it sets the visibility state: 1 on push, 0 on
    /// release.
    /// </summary>
    object HIDE_OnPush_2(Object __EventInfo__)
    
        { 
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
    
            __context__.SourceCodeLine = 81;
            ((Zenvatix.Ccd.SimplHost.AUiComponent)G_EP).UpdateVisibilityState((ushort) (1));
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__EventInfo__); }
        return this;
        }
         object HIDE_OnRelease_3(Object __EventInfo__)
    
        { 
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
    
            __context__.SourceCodeLine = 86;
            ((Zenvatix.Ccd.SimplHost.AUiComponent)G_EP).UpdateVisibilityState((ushort) (0));
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__EventInfo__); }
        return this;
        }
            
    /// <summary>
    /// Feedback from the program sets the component's state and also copies it to TOGGLED. This
    /// keeps the output in step with the feedback even if the component never invokes its callback.
    /// </summary>
    object TOGGLEDFB_OnPush_4(Object __EventInfo__)
    
        { 
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
    
            __context__.SourceCodeLine = 91;
            G_EP.UpdateState((ushort) (1));
            __context__.SourceCodeLine = 92;
            TOGGLED  .Value = (ushort) (1);
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__EventInfo__); }
        return this;
        }
         /// <summary>
         /// The release mirrors the push, clearing both the component state and TOGGLED to 0.
         /// </summary>
         object TOGGLEDFB_OnRelease_5(Object __EventInfo__)
    
        { 
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
    
            __context__.SourceCodeLine = 97;
            G_EP.UpdateState((ushort) (0));
            __context__.SourceCodeLine = 98;
            TOGGLED  .Value = (ushort) (0);
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__EventInfo__); }
        return this;
        }
    
    /// <summary>
    /// Called by the component through the CheckboxToggled delegate, not by a SIMPL signal. It
    /// writes STATE straight to TOGGLED. It has no catch clause, so an exception reaches the
    /// component's calling code after the finally handler runs.
    /// </summary>
    public void ONCHECKBOXTOGGLED (ushort STATE)
        {
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
    
            __context__.SourceCodeLine = 103;
            TOGGLED  .Value = (ushort) (STATE);
            
            
        }
        finally { ObjectFinallyHandler(); }
        }
        
     /// <summary>
     /// Forwards LABEL only when it differs from the cached copy. For example, receiving "Kitchen"
     /// twice updates the cache and calls UpdateLabel once, and the second change event does
     /// nothing.
     /// </summary>
     object LABEL_OnChange_6(Object __EventInfo__)
    
        { 
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
    
            __context__.SourceCodeLine = 108;
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( LABEL != G_CACHEDLABELSTR ) ) ) 
                { 
                __context__.SourceCodeLine = 110;
                // The cache is updated before the component call, so it holds the new text even if
                // UpdateLabel throws.
                G_CACHEDLABELSTR.UpdateValue ( LABEL  ) ; 
                __context__.SourceCodeLine = 111;
                // The component takes a .NET string, so the CrestronString input is converted
                // first.
                G_EP.UpdateLabel ( ((CrestronString)LABEL) .ToSimplSharpString( )) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__EventInfo__); }
        return this;
        }
        
    /// <summary>
    /// Same cache-and-compare logic as LABEL, using its own cache and UpdateSecLabel, so each label
    /// is filtered on its own.
    /// </summary>
    object SECONDARYLABEL_OnChange_7(Object __EventInfo__)
    
        { 
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
    
            __context__.SourceCodeLine = 117;
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( SECONDARYLABEL != G_CACHEDSECLABELSTR ) ) ) 
                { 
                __context__.SourceCodeLine = 119;
                G_CACHEDSECLABELSTR.UpdateValue ( SECONDARYLABEL  ) ; 
                __context__.SourceCodeLine = 120;
                G_EP.UpdateSecLabel ( ((CrestronString)SECONDARYLABEL) .ToSimplSharpString( )) ; 
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__EventInfo__); }
        return this;
        }
        
     
    /// <summary>
    /// Runs at module start. It wires the toggle callback first, then registers the component under
    /// this module's symbol instance name.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            __context__.SourceCodeLine = 130;
            // Plain assignment rather than +=, so this replaces any delegate already stored in
            // CheckboxToggled instead of adding to it.
            G_EP.CheckboxToggled = new Zenvatix.Ccd.SimplHost.CheckboxUiComponent.UpdateStateDelegate(ONCHECKBOXTOGGLED);
            __context__.SourceCodeLine = 132;
            ((Zenvatix.Ccd.SimplHost.AUiComponent)G_EP).RegisterModule( GetSymbolInstanceName().ToSimplSharpString());
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
        }
        
    /// <summary>
    /// Creates the string caches and the signal objects. Each signal is added to the base class
    /// list under its index constant, and then the push, release and change handlers are attached
    /// to their inputs.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        G_CACHEDLABELSTR  = new CrestronString( CrestronStringEncoding.eEncodingUTF8, 40, this );
        G_CACHEDSECLABELSTR  = new CrestronString( CrestronStringEncoding.eEncodingUTF8, 40, this );
        
        TOGGLEDFB = new Crestron.Logos.SplusObjects.DigitalInput( TOGGLEDFB__DigitalInput__, this );
        m_DigitalInputList.Add( TOGGLEDFB__DigitalInput__, TOGGLEDFB );
        
        DISABLE = new Crestron.Logos.SplusObjects.DigitalInput( DISABLE__DigitalInput__, this );
        m_DigitalInputList.Add( DISABLE__DigitalInput__, DISABLE );
        
        HIDE = new Crestron.Logos.SplusObjects.DigitalInput( HIDE__DigitalInput__, this );
        m_DigitalInputList.Add( HIDE__DigitalInput__, HIDE );
        
        TOGGLED = new Crestron.Logos.SplusObjects.DigitalOutput( TOGGLED__DigitalOutput__, this );
        m_DigitalOutputList.Add( TOGGLED__DigitalOutput__, TOGGLED );
        
        LABEL = new Crestron.Logos.SplusObjects.StringInput( LABEL__AnalogSerialInput__, 40, this );
        m_StringInputList.Add( LABEL__AnalogSerialInput__, LABEL );
        
        SECONDARYLABEL = new Crestron.Logos.SplusObjects.StringInput( SECONDARYLABEL__AnalogSerialInput__, 40, this );
        m_StringInputList.Add( SECONDARYLABEL__AnalogSerialInput__, SECONDARYLABEL );
        
        
        DISABLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLE_OnPush_0, false ) );
        DISABLE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( DISABLE_OnRelease_1, false ) );
        HIDE.OnDigitalPush.Add( new InputChangeHandlerWrapper( HIDE_OnPush_2, false ) );
        HIDE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( HIDE_OnRelease_3, false ) );
        TOGGLEDFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( TOGGLEDFB_OnPush_4, false ) );
        TOGGLEDFB.OnDigitalRelease.Add( new InputChangeHandlerWrapper( TOGGLEDFB_OnRelease_5, false ) );
        LABEL.OnSerialChange.Add( new InputChangeHandlerWrapper( LABEL_OnChange_6, false ) );
        SECONDARYLABEL.OnSerialChange.Add( new InputChangeHandlerWrapper( SECONDARYLABEL_OnChange_7, false ) );
        
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    /// <summary>
    /// The component is built here rather than in LogosSplusInitialize. All handlers and
    /// FunctionMain depend on it already existing.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        
        G_EP = new Zenvatix.Ccd.SimplHost.CheckboxUiComponent();
        
    }
    
    public UserModuleClass_SIMPL_HOME_MODULAR___CHECKBOX_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    /// <summary>
    /// Returns 1 for a null reference and 0 otherwise, following the integer-boolean convention
    /// used elsewhere in this class.
    /// </summary>
    public int IsNull(object obj)
    {
        if(obj == null) return 1;
        else return 0;
    }
    
}
}
