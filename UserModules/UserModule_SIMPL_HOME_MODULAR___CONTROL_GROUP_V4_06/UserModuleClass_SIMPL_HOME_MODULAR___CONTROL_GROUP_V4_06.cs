/*
 * Links one digital input to a UI control group object: a push calls UpdateVisibilityState(1) on
 * the group and a release calls UpdateVisibilityState(0). LogosSimplSharpInitialize creates the
 * group object, LogosSplusInitialize creates the input and attaches both handlers, and
 * FunctionMain registers the group under this module's symbol instance name. The handlers and
 * FunctionMain all use G_EP, so they depend on it having been created first. Each handler passes
 * exceptions to ObjectCatchHandler and always ends with ObjectFinallyHandler.
 */
using System;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_SIMPL_HOME_MODULAR___CONTROL_GROUP_V4_06
{
    public class UserModuleClass_SIMPL_HOME_MODULAR___CONTROL_GROUP_V4_06 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        /// <summary>
        /// Index 0 is both the input's signal number and its key in m_DigitalInputList.
        /// </summary>
        private const uint HIDDEN__DigitalInput__ = 0;
        Crestron.Logos.SplusObjects.DigitalInput HIDDEN;
        /// <summary>
        /// Shared by both handlers and FunctionMain, and null until LogosSimplSharpInitialize runs.
        /// </summary>
        Zenvatix.Ccd.SimplHost.UiControlGroup G_EP;
        SplusNVRAM _SplusNVRAM;
        /// <summary>
        /// Calls UpdateVisibilityState through the AUiComponent cast, so the group's visibility
        /// state follows the input's level: 1 while held high.
        /// </summary>
        private object HIDDEN_OnPush_0 ( object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 60;
                ((Zenvatix.Ccd.SimplHost.AUiComponent)G_EP ).UpdateVisibilityState ( (ushort)( 1 ) ) ; 
                
                }
                
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }
            
        /// <summary>
        /// Mirrors the push handler but sends 0, which clears the state set on push.
        /// </summary>
        private object HIDDEN_OnRelease_1 ( object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 65;
                ((Zenvatix.Ccd.SimplHost.AUiComponent)G_EP ).UpdateVisibilityState ( (ushort)( 0 ) ) ; 
                
                }
                
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }
            
        
        /// <summary>
        /// Registers the group under this module instance's symbol name, converted to a SimplSharp
        /// string.
        /// </summary>
        public override object FunctionMain (  object __obj__ ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                __context__.SourceCodeLine = 74;
                G_EP.RegisterControlGroup ( this.GetSymbolInstanceName().ToSimplSharpString() ) ; 
                
                }
                
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            return __obj__;
            }
            
        /// <summary>
        /// Returns an integer rather than a bool, giving 1 for null and 0 for anything else.
        /// </summary>
        public int IsNull( object obj )
        {
            if (obj == null)
            return 1;
            else
            return 0;
        }
        
        public override void LogosSplusInitialize()
        {
            // The NVRAM object is built first because its attribute list is filled in and assigned
            // to NVRAM at the end of this method.
            _SplusNVRAM = new SplusNVRAM(this);
            
            HIDDEN = new Crestron.Logos.SplusObjects.DigitalInput( HIDDEN__DigitalInput__, this );
            m_DigitalInputList.Add( HIDDEN__DigitalInput__, HIDDEN );
            
            HIDDEN.OnDigitalPush.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( HIDDEN_OnPush_0, false ) );
            HIDDEN.OnDigitalRelease.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( HIDDEN_OnRelease_1, false ) );
            
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
            
        }
        
        public override void LogosSimplSharpInitialize()
        {
            G_EP = new Zenvatix.Ccd.SimplHost.UiControlGroup();
            
        }
        
        
        /// <summary>
        /// Declares no fields, so this module stores no values in NVRAM.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
        
        }
        
        public UserModuleClass_SIMPL_HOME_MODULAR___CONTROL_GROUP_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
        /// <summary>
        /// Wraps CEvent so Reset, Set and Wait return 1 for true and 0 for false instead of a bool.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() {}
            public new void Close() { base.Close(); }
            public new int Reset() { return base.Reset() ? 1 : 0; }
            public new int Set() { return base.Set() ? 1 : 0; }
            public new int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        }
            /// <summary>
            /// Same integer wrapping as __CEvent__, applied to WaitForMutex.
            /// </summary>
            public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public new void Close() { base.Close(); }
            public new void ReleaseMutex() { base.ReleaseMutex(); }
            public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
    }
}
