using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_SIMPL_HOME_MODULAR___RADIAL_GAUGE_V4_06
{
    public class UserModuleClass_SIMPL_HOME_MODULAR___RADIAL_GAUGE_V4_06 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        private const uint DISABLE__DigitalInput__ = 0;
        private const uint HIDE__DigitalInput__ = 1;
        private const uint LABEL__AnalogSerialInput__ = 0;
        private const uint LABELONE__AnalogSerialInput__ = 1;
        private const uint LABELTWO__AnalogSerialInput__ = 2;
        /// <summary>
        /// Slot numbers are the wire-up indexes for this module's signals; the string inputs take
        /// slots 0 to 3 and the analog inputs 4 and 5, so one slot number never names two signals
        /// of the same list.
        /// </summary>
        private const uint LABELTHREE__AnalogSerialInput__ = 3;
        private const uint GAUGEVALUEFB__AnalogSerialInput__ = 4;
        private const uint COLOURVALUEFB__AnalogSerialInput__ = 5;
        
        /// <summary>
        /// Parameter slots start at 10, apart from the input slots; each must match the order the
        /// parameters are declared for the module, or the wrong value is read.
        /// </summary>
        private const uint MINVALUE__Parameter__ = 10;
        private const uint MAXVALUE__Parameter__ = 11;
        private const uint STEPVALUE__Parameter__ = 12;
        private const uint ENABLELABEL2__Parameter__ = 13;
        private const uint ENABLELABEL3__Parameter__ = 14;
        
        Crestron.Logos.SplusObjects.DigitalInput DISABLE;
        Crestron.Logos.SplusObjects.DigitalInput HIDE;
        Crestron.Logos.SplusObjects.StringInput LABEL;
        Crestron.Logos.SplusObjects.StringInput LABELONE;
        Crestron.Logos.SplusObjects.StringInput LABELTWO;
        Crestron.Logos.SplusObjects.StringInput LABELTHREE;
        Crestron.Logos.SplusObjects.AnalogInput GAUGEVALUEFB;
        Crestron.Logos.SplusObjects.AnalogInput COLOURVALUEFB;
        
        /// <summary>
        /// Created in LogosSimplSharpInitialize and used by every handler; an event that runs
        /// before it is created would fail with a null reference, which ObjectCatchHandler then
        /// receives.
        /// </summary>
        Zenvatix.Ccd.SimplHost.RadialGaugeUiComponent G_EP;
        /// <summary>
        /// Last label text sent to the gauge, held so a repeated identical string is not sent
        /// again; one cache per label input.
        /// </summary>
        CrestronString G_CACHEDLABELSTR;
        CrestronString G_CACHEDLABELONESTR;
        CrestronString G_CACHEDLABELTWOSTR;
        CrestronString G_CACHEDLABELTHREESTR;
        /// <summary>
        /// Both caches start at 0, so an incoming value of 0 before any other value is treated as
        /// unchanged and is not passed to the gauge.
        /// </summary>
        ushort G_IGAUGECACHE = 0;
        ushort G_ICOLOURCACHE = 0;
        
        /// <summary>
        /// Runs when DISABLE goes high and passes 1 to UpdateEnableState; the release handler
        /// passes 0, so the gauge tracks the input level rather than toggling.
        /// </summary>
        object DISABLE_OnPush_0(Object __EventInfo__)
        
            { 
            SignalEventArgs __Info__ = (SignalEventArgs)__EventInfo__;
            try
            {
                // Every handler starts with SplusThreadStartCode and ends in ObjectFinallyHandler
                // with the same event info, so the two must stay paired even when the body throws.
                SplusExecutionContext __context__ = SplusThreadStartCode(__Info__);
                __context__.SourceCodeLine = 123;
                G_EP.UpdateEnableState( (ushort) ( 1 ) ) ; 
                
                
            }
            catch(System.Exception  __exception__)
            {
            
            // Exceptions are handed to the module's handler instead of rethrown, so one failing
            // update never stops later events from being processed.
            ObjectCatchHandler(__exception__);
            }
            finally { ObjectFinallyHandler( __Info__ ); }
            return this;
            
        }
        
    
        object DISABLE_OnRelease_1(Object __EventInfo__)
        
            { 
            SignalEventArgs __Info__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__Info__);
                __context__.SourceCodeLine = 128;
                G_EP.UpdateEnableState( (ushort) ( 0 ) ) ; 
                
                
            }
            catch(System.Exception  __exception__)
            {
            
            ObjectCatchHandler(__exception__);
            }
            finally { ObjectFinallyHandler( __Info__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// HIDE mirrors DISABLE: push sends 1 and release sends 0 to UpdateVisibilityState.
        /// </summary>
        object HIDE_OnPush_2(Object __EventInfo__)
        
            { 
            SignalEventArgs __Info__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__Info__);
                __context__.SourceCodeLine = 133;
                G_EP.UpdateVisibilityState( (ushort) ( 1 ) ) ; 
                
                
            }
            catch(System.Exception  __exception__)
            {
            
            ObjectCatchHandler(__exception__);
            }
            finally { ObjectFinallyHandler( __Info__ ); }
            return this;
            
        }
        
    
        object HIDE_OnRelease_3(Object __EventInfo__)
        
            { 
            SignalEventArgs __Info__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__Info__);
                __context__.SourceCodeLine = 138;
                G_EP.UpdateVisibilityState( (ushort) ( 0 ) ) ; 
                
                
            }
            catch(System.Exception  __exception__)
            {
            
            ObjectCatchHandler(__exception__);
            }
            finally { ObjectFinallyHandler( __Info__ ); }
            return this;
            
        }
        
    
        object LABEL_OnChange_4(Object __EventInfo__)
        
            { 
            SignalEventArgs __Info__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__Info__);
                __context__.SourceCodeLine = 143;
                // Sends only when the text differs from the cached copy, which cuts repeated
                // traffic to the panel when the program re-drives the same label.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LABEL  !=  G_CACHEDLABELSTR ))  ) ) 
                    {
                    __context__.SourceCodeLine = 145;
                    // The cache is updated before the gauge call, so if UpdateLabel throws, the
                    // same text arriving again is treated as unchanged and is not retried.
                    G_CACHEDLABELSTR  .UpdateValue ( LABEL  ) ; 
                    __context__.SourceCodeLine = 146;
                    G_EP.UpdateLabel( LABEL .ToSimplSharpString() ) ; 
                    } 
                
                
            }
            catch(System.Exception  __exception__)
            {
            
            ObjectCatchHandler(__exception__);
            }
            finally { ObjectFinallyHandler( __Info__ ); }
            return this;
            
        }
        
    
        object LABELONE_OnChange_5(Object __EventInfo__)
        
            { 
            SignalEventArgs __Info__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__Info__);
                __context__.SourceCodeLine = 152;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LABELONE  !=  G_CACHEDLABELONESTR ))  ) ) 
                    {
                    __context__.SourceCodeLine = 154;
                    G_CACHEDLABELONESTR  .UpdateValue ( LABELONE  ) ; 
                    __context__.SourceCodeLine = 155;
                    G_EP.UpdateLabelOne( LABELONE .ToSimplSharpString() ) ; 
                    } 
                
                
            }
            catch(System.Exception  __exception__)
            {
            
            ObjectCatchHandler(__exception__);
            }
            finally { ObjectFinallyHandler( __Info__ ); }
            return this;
            
        }
        
    
        object LABELTWO_OnChange_6(Object __EventInfo__)
        
            { 
            SignalEventArgs __Info__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__Info__);
                __context__.SourceCodeLine = 161;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LABELTWO  !=  G_CACHEDLABELTWOSTR ))  ) ) 
                    {
                    __context__.SourceCodeLine = 163;
                    G_CACHEDLABELTWOSTR  .UpdateValue ( LABELTWO  ) ; 
                    __context__.SourceCodeLine = 164;
                    G_EP.UpdateLabelTwo( LABELTWO .ToSimplSharpString() ) ; 
                    } 
                
                
            }
            catch(System.Exception  __exception__)
            {
            
            ObjectCatchHandler(__exception__);
            }
            finally { ObjectFinallyHandler( __Info__ ); }
            return this;
            
        }
        
    
        object LABELTHREE_OnChange_7(Object __EventInfo__)
        
            { 
            SignalEventArgs __Info__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__Info__);
                __context__.SourceCodeLine = 170;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LABELTHREE  !=  G_CACHEDLABELTHREESTR ))  ) ) 
                    {
                    __context__.SourceCodeLine = 172;
                    G_CACHEDLABELTHREESTR  .UpdateValue ( LABELTHREE  ) ; 
                    __context__.SourceCodeLine = 173;
                    G_EP.UpdateLabelThree( LABELTHREE .ToSimplSharpString() ) ; 
                    } 
                
                
            }
            catch(System.Exception  __exception__)
            {
            
            ObjectCatchHandler(__exception__);
            }
            finally { ObjectFinallyHandler( __Info__ ); }
            return this;
            
        }
        
    
        object GAUGEVALUEFB_OnChange_8(Object __EventInfo__)
        
            { 
            SignalEventArgs __Info__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__Info__);
                __context__.SourceCodeLine = 179;
                // Same change filter as the labels, applied to the raw 16-bit value; for example
                // 500 followed by 500 sends once, 500 then 501 sends twice.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GAUGEVALUEFB  .UshortValue  !=  G_IGAUGECACHE ))  ) ) 
                    {
                    __context__.SourceCodeLine = 181;
                    // Cache written before the send, as with the labels, so a failed UpdateValue
                    // is not retried for an identical value.
                    G_IGAUGECACHE = (ushort) ( GAUGEVALUEFB  .UshortValue ) ; 
                    __context__.SourceCodeLine = 182;
                    G_EP.UpdateValue( GAUGEVALUEFB  .UshortValue) ; 
                    } 
                
                
            }
            catch(System.Exception  __exception__)
            {
            
            ObjectCatchHandler(__exception__);
            }
            finally { ObjectFinallyHandler( __Info__ ); }
            return this;
            
        }
        
    
        object COLOURVALUEFB_OnChange_9(Object __EventInfo__)
        
            { 
            SignalEventArgs __Info__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__Info__);
                __context__.SourceCodeLine = 188;
                // The colour value is filtered by its own cache, so a colour change is sent even
                // when the gauge value stays the same.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( COLOURVALUEFB  .UshortValue  !=  G_ICOLOURCACHE ))  ) ) 
                    {
                    __context__.SourceCodeLine = 190;
                    G_ICOLOURCACHE = (ushort) ( COLOURVALUEFB  .UshortValue ) ; 
                    __context__.SourceCodeLine = 191;
                    G_EP.UpdateColour( COLOURVALUEFB  .UshortValue) ; 
                    } 
                
                
            }
            catch(System.Exception  __exception__)
            {
            
            ObjectCatchHandler(__exception__);
            }
            finally { ObjectFinallyHandler( __Info__ ); }
            return this;
            
        }
        
    
        /// <summary>
        /// Runs once at start-up, after both initialize methods, so the inputs, parameters and G_EP
        /// all exist by the time it runs.
        /// </summary>
        public override object FunctionMain (  object __obj__ ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                
                __context__.SourceCodeLine = 201;
                // Setup is registered before the module name; each parameter is cast to ushort, so
                // only its low 16 bits reach RegisterSetup.
                G_EP.RegisterSetup( (ushort) MINVALUE  .Value, (ushort) MAXVALUE  .Value, (ushort) STEPVALUE  .Value, (ushort) ENABLELABEL2  .Value, (ushort) ENABLELABEL3  .Value) ; 
                __context__.SourceCodeLine = 202;
                // The instance name given by the host program identifies this module, so each copy
                // of the module registers under its own name.
                G_EP.RegisterModule( GetSymbolInstanceName().ToSimplSharpString() ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler();}
            return __obj__;
            }
            
        
        UShortParameter MINVALUE;
        UShortParameter MAXVALUE;
        UShortParameter STEPVALUE;
        UShortParameter ENABLELABEL2;
        UShortParameter ENABLELABEL3;
        
        /// <summary>
        /// The module keeps no persistent variables; the empty structure still has to be created
        /// and assigned to NVRAM in LogosSplusInitialize.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
            public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base(__caller__)
            {}
            
        
        
        }
        
        SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Wraps CEvent so that its bool results come back as 1 or 0, the integer truth values S+
        /// code works with.
        /// </summary>
        public class __CEvent__ : CEvent
                {
        
            
                
                
                public __CEvent__()
            {}
            
            
            public void Close()
                { base.Close(); }
                
                public int Reset() { return base.Reset() ? 1 : 0; }
                public int Set() { return base.Set() ? 1 : 0; }
                public int Wait( int timeOutInMs ){ return base.Wait( timeOutInMs ) ? 1 : 0; }
            }
            
        /// <summary>
        /// Same wrapping for CMutex: WaitForMutex returns 1 or 0 instead of a bool.
        /// </summary>
        public class __CMutex__ : CMutex
                {
        
            
                
                
                public __CMutex__()
            {}
            
            
            public void Close()
                { base.Close(); }
                
            public void ReleaseMutex ()
                { base.ReleaseMutex(); }
                
            public int WaitForMutex()
                { return base.WaitForMutex() ? 1 : 0; }
                
            }
            
        
        /// <summary>
        /// Builds every signal object and its list entry before attaching the handlers, so no
        /// handler can fire for an input that is not yet registered.
        /// </summary>
        public override void LogosSplusInitialize()
        
            {
            _SplusNVRAM = new SplusNVRAM( this );
            
            // The caches hold 40 ASCII characters, the same length as the label inputs, so a
            // full-length label fits its cache whole and the comparison sees all of it.
            G_CACHEDLABELSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 40, this );
            G_CACHEDLABELONESTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 40, this );
            G_CACHEDLABELTWOSTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 40, this );
            G_CACHEDLABELTHREESTR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 40, this );
            DISABLE = new Crestron.Logos.SplusObjects.DigitalInput( DISABLE__DigitalInput__, this );
            m_DigitalInputList.Add( DISABLE__DigitalInput__, DISABLE );
            
            HIDE = new Crestron.Logos.SplusObjects.DigitalInput( HIDE__DigitalInput__, this );
            m_DigitalInputList.Add( HIDE__DigitalInput__, HIDE );
            
            GAUGEVALUEFB = new Crestron.Logos.SplusObjects.AnalogInput( GAUGEVALUEFB__AnalogSerialInput__, this );
            m_AnalogInputList.Add( GAUGEVALUEFB__AnalogSerialInput__, GAUGEVALUEFB );
            
            COLOURVALUEFB = new Crestron.Logos.SplusObjects.AnalogInput( COLOURVALUEFB__AnalogSerialInput__, this );
            m_AnalogInputList.Add( COLOURVALUEFB__AnalogSerialInput__, COLOURVALUEFB );
            
            // Each label input takes up to 40 characters; longer text is held only to that length
            // before reaching its handler or the gauge.
            LABEL = new Crestron.Logos.SplusObjects.StringInput( LABEL__AnalogSerialInput__, 40, this );
            m_StringInputList.Add( LABEL__AnalogSerialInput__, LABEL );
            
            LABELONE = new Crestron.Logos.SplusObjects.StringInput( LABELONE__AnalogSerialInput__, 40, this );
            m_StringInputList.Add( LABELONE__AnalogSerialInput__, LABELONE );
            
            LABELTWO = new Crestron.Logos.SplusObjects.StringInput( LABELTWO__AnalogSerialInput__, 40, this );
            m_StringInputList.Add( LABELTWO__AnalogSerialInput__, LABELTWO );
            
            LABELTHREE = new Crestron.Logos.SplusObjects.StringInput( LABELTHREE__AnalogSerialInput__, 40, this );
            m_StringInputList.Add( LABELTHREE__AnalogSerialInput__, LABELTHREE );
            
            MINVALUE = new Crestron.Logos.SplusObjects.UShortParameter( MINVALUE__Parameter__, this );
            m_ParameterList.Add( MINVALUE__Parameter__, MINVALUE );
            
            
            MAXVALUE = new Crestron.Logos.SplusObjects.UShortParameter( MAXVALUE__Parameter__, this );
            m_ParameterList.Add( MAXVALUE__Parameter__, MAXVALUE );
            
            
            STEPVALUE = new Crestron.Logos.SplusObjects.UShortParameter( STEPVALUE__Parameter__, this );
            m_ParameterList.Add( STEPVALUE__Parameter__, STEPVALUE );
            
            
            ENABLELABEL2 = new Crestron.Logos.SplusObjects.UShortParameter( ENABLELABEL2__Parameter__, this );
            m_ParameterList.Add( ENABLELABEL2__Parameter__, ENABLELABEL2 );
            
            
            ENABLELABEL3 = new Crestron.Logos.SplusObjects.UShortParameter( ENABLELABEL3__Parameter__, this );
            m_ParameterList.Add( ENABLELABEL3__Parameter__, ENABLELABEL3 );
            
            
            // The false argument is passed the same way for every handler; all ten inputs are
            // wired identically apart from which event they listen to.
            DISABLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLE_OnPush_0, false ) );
            DISABLE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( DISABLE_OnRelease_1, false ) );
            HIDE.OnDigitalPush.Add( new InputChangeHandlerWrapper( HIDE_OnPush_2, false ) );
            HIDE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( HIDE_OnRelease_3, false ) );
            LABEL.OnSerialChange.Add( new InputChangeHandlerWrapper( LABEL_OnChange_4, false ) );
            LABELONE.OnSerialChange.Add( new InputChangeHandlerWrapper( LABELONE_OnChange_5, false ) );
            LABELTWO.OnSerialChange.Add( new InputChangeHandlerWrapper( LABELTWO_OnChange_6, false ) );
            LABELTHREE.OnSerialChange.Add( new InputChangeHandlerWrapper( LABELTHREE_OnChange_7, false ) );
            GAUGEVALUEFB.OnAnalogChange.Add( new InputChangeHandlerWrapper( GAUGEVALUEFB_OnChange_8, false ) );
            COLOURVALUEFB.OnAnalogChange.Add( new InputChangeHandlerWrapper( COLOURVALUEFB_OnChange_9, false ) );
            // Fills in the NVRAM attribute list before the structure is published through NVRAM on
            // the next line.
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
        }
        
        public override void LogosSimplSharpInitialize()
        {
            
            
            G_EP = new Zenvatix.Ccd.SimplHost.RadialGaugeUiComponent( ) ;
            
        }
        
        public UserModuleClass_SIMPL_HOME_MODULAR___RADIAL_GAUGE_V4_06 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
        
        
        
        /// <summary>
        /// Returns 1 for null and 0 otherwise, keeping the integer truth form used by the S+ side.
        /// </summary>
        public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
        
    }
    
    
}
