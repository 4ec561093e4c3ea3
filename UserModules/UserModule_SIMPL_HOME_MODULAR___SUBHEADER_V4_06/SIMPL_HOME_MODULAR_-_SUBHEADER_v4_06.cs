/*
 * Connects a SIMPL+ style module to a subheader UI component by forwarding a digital input and a
 * 40-character string input to one shared component instance. Pressing the digital input calls the
 * component's visibility update with 1, and releasing it calls the update with 0. Label changes
 * are forwarded only when the text differs from a cached copy. The component is created in the
 * SIMPL# initialization step and registered under this module's symbol instance name in
 * FunctionMain, so the handlers depend on that object existing before any input event arrives.
 */
using System;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Zenvatix.Ccd.SimplHost;


namespace UserModule_SIMPL_HOME_MODULAR___SUBHEADER_V4_06
{
    public class UserModuleClass_SIMPL_HOME_MODULAR___SUBHEADER_V4_06 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        const uint HIDE__DigitalInput__ = 0;
        const uint LABEL__AnalogSerialInput__ = 0;
        Crestron.Logos.SplusObjects.DigitalInput HIDE;
        Crestron.Logos.SplusObjects.StringInput LABEL;
        /// <summary>
        /// The single component instance shared by all three handlers and FunctionMain; it stays
        /// null until LogosSimplSharpInitialize assigns it.
        /// </summary>
        private Zenvatix.Ccd.SimplHost.SubheaderUiComponent G_EP;
        /// <summary>
        /// Holds the last label forwarded to the component. It starts empty and has the same
        /// 40-character capacity as LABEL, so a copied value always fits.
        /// </summary>
        private CrestronString G_CACHEDLABELSTR;
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Each handler uses the same frame: it starts a thread context from the signal, passes any
        /// exception to ObjectCatchHandler and always runs ObjectFinallyHandler, so a failing
        /// component call does not escape the event.
        /// </summary>
        object HIDE_OnPush_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 66;
                 
                    ((AUiComponent)G_EP).UpdateVisibilityState((ushort)( 1 ) ) ; 
                
                
            }
            catch(System.Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
    object HIDE_OnRelease_1 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 71;
                 
                    ((AUiComponent)G_EP).UpdateVisibilityState((ushort)( 0 ) ) ; 
                
                
            }
            catch(System.Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
    object LABEL_OnChange_2 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 76;
                // Skips repeated values: if LABEL is set to "Kitchen" twice, the second change
                // finds it equal to the cache and makes no UpdateLabel call.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LABEL != G_CACHEDLABELSTR ) )  ) ) 
                    { 
                    __context__.SourceCodeLine = 78;
                    // The cache is updated before forwarding, so the next comparison sees the new
                    // text even if UpdateLabel throws.
                    G_CACHEDLABELSTR  .UpdateValue ( LABEL  ) ; 
                    __context__.SourceCodeLine = 79;
                    G_EP . UpdateLabel ( ( LABEL ).ToSimplSharpString() ) ; 
                    } 
                
                
            }
            catch(System.Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            __context__.SourceCodeLine = 89;
             
                ((AUiComponent)G_EP).RegisterModule((this as SplusObject).GetSymbolInstanceName().ToSimplSharpString()) ; 
            
            
        }
        catch(System.Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
        }
    
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM(this);
        
        // An ANSI buffer of 40 characters, matching LABEL's capacity so the cache comparison and
        // copy work on strings of the same size.
        G_CACHEDLABELSTR  = new CrestronString( CrestronStringEncoding.eEncodingANSI, 40, this );
        
        HIDE = new Crestron.Logos.SplusObjects.DigitalInput( HIDE__DigitalInput__, this );
        m_DigitalInputList.Add( HIDE__DigitalInput__, HIDE );
        
        LABEL = new Crestron.Logos.SplusObjects.StringInput( LABEL__AnalogSerialInput__, 40, this );
        m_StringInputList.Add( LABEL__AnalogSerialInput__, LABEL );
        
        // Push and release are separate events on the same input, so each needs its own handler to
        // drive both visibility states.
        HIDE.OnDigitalPush.Add( new InputChangeHandlerWrapper( HIDE_OnPush_0, false ) );
        HIDE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( HIDE_OnRelease_1, false ) );
        LABEL.OnSerialChange.Add( new InputChangeHandlerWrapper( LABEL_OnChange_2, false ) );
        
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
    }
    
    public override void LogosSimplSharpInitialize()
    {
        G_EP = new Zenvatix.Ccd.SimplHost.SubheaderUiComponent();
        
    }
    
    public UserModuleClass_SIMPL_HOME_MODULAR___SUBHEADER_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, giving an integer result instead of a boolean.
    /// </summary>
    public int IsNull( object obj ) { if (obj == null) { return 1; } else { return 0; }}
    
    
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    }
    
    
    public class __CEvent__ : CEvent
    {
        public __CEvent__() : base() {}
        public void Close() { base.Close(); }
        
        /// <summary>
        /// These wrappers turn the base class boolean results into the integers 1 or 0, in the same
        /// way as IsNull.
        /// </summary>
        public int Reset() { if (!base.Reset()) return 0; else return 1; }
        public int Set() { if (!base.Set()) return 0; else return 1; }
        public int Wait( int timeOutInMs ) { if (!base.Wait( timeOutInMs )) return 0; else return 1; }
        
    } // End of class __CEvent__
    
    
    public class __CMutex__ : CMutex
    {
        public __CMutex__() : base() {}
        public void Close() { base.Close(); }
        
        public void ReleaseMutex() { base.ReleaseMutex(); }
        public int WaitForMutex() { if (!base.WaitForMutex()) return 0; else return 1; }
        
    } // End of class __CMutex__
    
    
}

}
