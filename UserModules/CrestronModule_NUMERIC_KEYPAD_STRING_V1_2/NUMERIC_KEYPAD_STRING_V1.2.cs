/*
 * Builds a text string from a 12-key keypad by multi-tap entry, where each key steps through the
 * characters listed on its KEYPADSTRING input. While a key's KEYPAD_CHANGING input is held, each
 * KEYPAD press for that key swaps the character it last appended for the next one in its list;
 * releasing the input commits the character, sends it on CHARACTER and CHARACTER$ and pulses
 * COMPLETE. Per-key counters, the working text DISPLAYTEMP and the chosen character TEMP sit in
 * the SplusNVRAM structure that the handlers share. Other inputs clear, backspace, replace or
 * append to the text, and each path refreshes DISPLAY and DISPLAY_NOT_EMPTY from DISPLAYTEMP.
 */
using System;
using Crestron.SimplSharp;                          	// For Basic SIMPL# Classes
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;

namespace CrestronModule_NUMERIC_KEYPAD_STRING_V1_2
{
    public class CrestronModuleClass_NUMERIC_KEYPAD_STRING_V1_2 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Input slot numbers. The two keypad arrays take 12 slots each, so KEYPAD uses digital
        /// slots 2–13 and KEYPAD_CHANGING starts at 14 to keep the two arrays apart.
        /// </summary>
        private const uint BACKSPACE__DigitalInput__ = 0;
        private const uint CLEAR__DigitalInput__ = 1;
        private const uint KEYPAD__DigitalInput__ = 2;
        private const uint KEYPAD_CHANGING__DigitalInput__ = 14;
        /// <summary>
        /// KEYPADSTRING takes string input slots 2–13, after the two single string inputs.
        /// </summary>
        private const uint STRINGINFULL__AnalogSerialInput__ = 0;
        private const uint STRINGINCHARACTER__AnalogSerialInput__ = 1;
        private const uint KEYPADSTRING__AnalogSerialInput__ = 2;
        /// <summary>
        /// Each kind of output has its own numbering. CHARACTER (analog slot 2) and DISPLAY (string
        /// slot 0) therefore do not collide with the digital outputs in slots 0 and 1.
        /// </summary>
        private const uint COMPLETE__DigitalOutput__ = 0;
        private const uint DISPLAY_NOT_EMPTY__DigitalOutput__ = 1;
        private const uint DISPLAY__AnalogSerialOutput__ = 0;
        private const uint CHARACTER__DOLLAR____AnalogSerialOutput__ = 1;
        private const uint CHARACTER__AnalogSerialOutput__ = 2;
        
        DigitalInput BACKSPACE;
        DigitalInput CLEAR;
        /// <summary>
        /// The arrays are 1-based: LogosSplusInitialize fills elements 1 to 12. This matches the
        /// 13-element NVRAM arrays, whose element 0 is never read or written.
        /// </summary>
        InOutArray<DigitalInput> KEYPAD;
        InOutArray<DigitalInput> KEYPAD_CHANGING;
        StringInput STRINGINFULL;
        StringInput STRINGINCHARACTER;
        /// <summary>
        /// KEYPADSTRING[i] lists, in order, the characters key i steps through. Its length becomes
        /// MAXCOUNT[i].
        /// </summary>
        InOutArray<StringInput> KEYPADSTRING;
        DigitalOutput COMPLETE;
        DigitalOutput DISPLAY_NOT_EMPTY;
        StringOutput DISPLAY;
        StringOutput CHARACTER__DOLLAR__;
        /// <summary>
        /// Carries the character code of the committed character, and only while COMPLETE is being
        /// pulsed.
        /// </summary>
        AnalogOutput CHARACTER;
        SplusNVRAM _SplusNVRAM;
        
        object CLEAR_OnPush_0(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                // Every handler in this class uses the same frame: an execution context is set up
                // from the event, any exception goes to ObjectCatchHandler, and
                // ObjectFinallyHandler always runs with the event arguments.
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 68;
                CLEARX (  __context__  ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Empties the working text and both display outputs. TEMP and the per-key COUNT and START
    /// arrays are left unchanged, so callers that also need those reset do it themselves, as
    /// KEYPADSTRING_OnChange_6 does.
    /// </summary>
    private void CLEARX (  SplusExecutionContext __context__ ) 
        { 
        __context__.SourceCodeLine = 54;
        _SplusNVRAM.DISPLAYTEMP  .UpdateValue ( ""  ) ; 
        __context__.SourceCodeLine = 55;
        DISPLAY_NOT_EMPTY.Value  = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 56;
        DISPLAY  .UpdateValue ( ""  ) ; 
        } 
        
    /// <summary>
    /// Removes the last character of the working text and republishes it. For example, "AB3"
    /// becomes "AB".
    /// </summary>
    object BACKSPACE_OnPush_1(Object __EventInfo__)
        
        { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 73;
            _SplusNVRAM.DISPLAYTEMP  .UpdateValue ( Functions.Left( _SplusNVRAM.DISPLAYTEMP, (Functions.Length( _SplusNVRAM.DISPLAYTEMP ) - 1) )  ) ; 
            __context__.SourceCodeLine = 75;
            // DISPLAY_NOT_EMPTY is recomputed from the text after trimming, so it drops to 0 when
            // the last character is removed.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Length( _SplusNVRAM.DISPLAYTEMP ) == 0))  ) ) 
                { 
                __context__.SourceCodeLine = 76;
                DISPLAY_NOT_EMPTY.Value  = (ushort) ( 0 ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 78;
                DISPLAY_NOT_EMPTY.Value  = (ushort) ( 1 ) ; 
                } 
            
            __context__.SourceCodeLine = 80;
            DISPLAY  .UpdateValue ( _SplusNVRAM.DISPLAYTEMP  ) ; 
            __context__.SourceCodeLine = 82;
            // Setting COMPLETE high and then low in the same handler gives a one-shot pulse. The
            // release handler signals a committed edit the same way.
            COMPLETE.Value = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 83;
            COMPLETE.Value = (ushort) ( 0 ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Any change to any key's character list discards the working text and the pending character. It
/// then rebuilds MAXCOUNT for all 12 keys from their current strings, not only for the key that
/// changed, and zeroes COUNT and START. Both this handler and KEYPADSTRING_OnChange_6 are attached
/// to every KEYPADSTRING input.
/// </summary>
object KEYPADSTRING_OnChange_2(Object __EventInfo__)

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort I = 0;
        
        __context__.SourceCodeLine = 90;
        _SplusNVRAM.DISPLAYTEMP  .UpdateValue ( ""  ) ; 
        __context__.SourceCodeLine = 91;
        _SplusNVRAM.TEMP  .UpdateValue ( ""  ) ; 
        __context__.SourceCodeLine = 92;
        CHARACTER.Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 93;
        CHARACTER__DOLLAR__  .UpdateValue ( ""  ) ; 
        __context__.SourceCodeLine = 94;
        DISPLAY_NOT_EMPTY.Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 95;
        DISPLAY  .UpdateValue ( ""  ) ; 
        __context__.SourceCodeLine = 98;
        ushort __FN_FOREND_VAL__1 = (ushort)(12); 
        ushort __FN_FORSTEP_VAL__1 = (ushort)(1); 
        for ( I = (ushort )(1); (__FN_FORSTEP_VAL__1 > 0) ? ( (I  >= 1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= 1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1)
            { 
            __context__.SourceCodeLine = 100;
            // For example, KEYPADSTRING[2] = "ABC2" gives MAXCOUNT[2] = 4, so key 2 steps through
            // A, B, C and 2.
            _SplusNVRAM.MAXCOUNT [ I] = (ushort) ( Functions.Length( KEYPADSTRING[ I ] ) ) ; 
            __context__.SourceCodeLine = 101;
            _SplusNVRAM.COUNT [ I] = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 102;
            _SplusNVRAM.START [ I] = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 98;
            } 
        
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
    }
    
/// <summary>
/// CHANGING is one flag for the whole module. Only a key pushed while CHANGING is 0 gets
/// INPUTCHANGING set, and only such a key is accepted by KEYPAD_OnPush_5. A key pushed while
/// another key's session is open only gets START set.
/// </summary>
object KEYPAD_CHANGING_OnPush_3(Object __EventInfo__)

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 110;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( _SplusNVRAM.CHANGING == 0 ))  ) ) 
            { 
            __context__.SourceCodeLine = 112;
            _SplusNVRAM.INPUTCHANGING [ Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ] = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 113;
            // START = 1 makes the next KEYPAD press for this key append a character instead of
            // replacing the last one.
            _SplusNVRAM.START [ Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ] = (ushort) ( 1 ) ; 
            __context__.SourceCodeLine = 114;
            _SplusNVRAM.CHANGING = (ushort) ( 1 ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 118;
            _SplusNVRAM.START [ Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ] = (ushort) ( 1 ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
    }
    
/// <summary>
/// Commits the session. Clearing INPUTCHANGING means later KEYPAD presses for this key are ignored;
/// then the text and the chosen character are published.
/// </summary>
object KEYPAD_CHANGING_OnRelease_4(Object __EventInfo__)

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 124;
        _SplusNVRAM.INPUTCHANGING [ Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ] = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 126;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Length( _SplusNVRAM.DISPLAYTEMP ) == 0))  ) ) 
            { 
            __context__.SourceCodeLine = 127;
            DISPLAY_NOT_EMPTY.Value  = (ushort) ( 0 ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 129;
            DISPLAY_NOT_EMPTY.Value  = (ushort) ( 1 ) ; 
            } 
        
        __context__.SourceCodeLine = 131;
        DISPLAY  .UpdateValue ( _SplusNVRAM.DISPLAYTEMP  ) ; 
        __context__.SourceCodeLine = 133;
        // Byte(TEMP, 1) takes the code of TEMP's first character, which is the only one a key
        // press leaves there. CHARACTER holds that value while COMPLETE pulses and is set back to
        // 0 afterwards.
        CHARACTER.Value = (ushort) ( Byte( _SplusNVRAM.TEMP, 1 ) ) ; 
        __context__.SourceCodeLine = 135;
        CHARACTER__DOLLAR__  .UpdateValue ( _SplusNVRAM.TEMP  ) ; 
        __context__.SourceCodeLine = 137;
        COMPLETE.Value = (ushort) ( 1 ) ; 
        __context__.SourceCodeLine = 138;
        COMPLETE.Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 140;
        CHARACTER.Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 142;
        // COUNT is reset so this key's next session starts from its first character. CHANGING is
        // cleared on the release of whichever key fired this event, which lets a new session
        // begin.
        _SplusNVRAM.COUNT [ Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ] = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 143;
        _SplusNVRAM.CHANGING = (ushort) ( 0 ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
    }
    
/// <summary>
/// Chooses the next character in the pressed key's sequence and writes it into the working text,
/// either appending it or replacing the character the previous press added.
/// </summary>
object KEYPAD_OnPush_5(Object __EventInfo__)

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort A = 0;
        ushort B = 0;
        ushort LENGTH = 0;
        
        CrestronString KEYPADSTRINGTEMP;
        // A local copy of the key's character list, with room for 24 characters. The loop below
        // consumes it from the front.
        KEYPADSTRINGTEMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 24, this );
        
        
        __context__.SourceCodeLine = 151;
        A = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
        __context__.SourceCodeLine = 153;
        // Presses for a key without an open changing session do nothing.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( _SplusNVRAM.INPUTCHANGING [ A] == 1 ))  ) ) 
            { 
            __context__.SourceCodeLine = 155;
            // COUNT steps forward and wraps. With MAXCOUNT 3, successive presses give COUNT 1, 2,
            // 3, 1.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( _SplusNVRAM.COUNT[ A ] < _SplusNVRAM.MAXCOUNT[ A ] ))  ) ) 
                { 
                __context__.SourceCodeLine = 156;
                _SplusNVRAM.COUNT [ A] = (ushort) ( (_SplusNVRAM.COUNT[ A ] + 1) ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 158;
                _SplusNVRAM.COUNT [ A] = (ushort) ( 1 ) ; 
                } 
            
            __context__.SourceCodeLine = 160;
            KEYPADSTRINGTEMP  .UpdateValue ( KEYPADSTRING [ A ]  ) ; 
            __context__.SourceCodeLine = 161;
            LENGTH = (ushort) ( Functions.Length( KEYPADSTRINGTEMP ) ) ; 
            __context__.SourceCodeLine = 163;
            // The first press of a session appends. Each later press first removes the last
            // character, which is the one the previous press appended. For example, with text "HI"
            // and list "ABC", the first press gives "HIA" and the second gives "HIB".
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( _SplusNVRAM.START[ A ] == 1 ))  ) ) 
                { 
                __context__.SourceCodeLine = 165;
                _SplusNVRAM.START [ A] = (ushort) ( 0 ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 169;
                _SplusNVRAM.DISPLAYTEMP  .UpdateValue ( Functions.Left( _SplusNVRAM.DISPLAYTEMP, (Functions.Length( _SplusNVRAM.DISPLAYTEMP ) - 1) )  ) ; 
                }
            
            __context__.SourceCodeLine = 172;
            ushort __FN_FOREND_VAL__1 = (ushort)(_SplusNVRAM.COUNT[ A ]); 
            ushort __FN_FORSTEP_VAL__1 = (ushort)(1); 
            // Takes COUNT characters off the front, so after pass B, TEMP holds character B. For
            // "ABC" with COUNT 2: on pass 1 TEMP = "A" and the rest becomes Right("ABC", 2) =
            // "BC"; on pass 2 TEMP = "B" and the rest becomes "C".
            for ( B = (ushort )(1); (__FN_FORSTEP_VAL__1 > 0) ? ( (B  >= 1) && (B  <= __FN_FOREND_VAL__1) ) : ( (B  <= 1) && (B  >= __FN_FOREND_VAL__1) ) ; B  += (ushort)__FN_FORSTEP_VAL__1)
                { 
                __context__.SourceCodeLine = 174;
                _SplusNVRAM.TEMP  .UpdateValue ( Functions.Left( KEYPADSTRINGTEMP, 1 )  ) ; 
                __context__.SourceCodeLine = 175;
                // LENGTH stays at the original length, so LENGTH - B shrinks by one each pass,
                // keeping pace with the character just removed.
                KEYPADSTRINGTEMP  .UpdateValue ( Functions.Right( KEYPADSTRINGTEMP, (int)( (LENGTH - B) ) )  ) ; 
                __context__.SourceCodeLine = 172;
                } 
            
            __context__.SourceCodeLine = 178;
            // TEMP is also kept for the release handler, which publishes it on CHARACTER and
            // CHARACTER$.
            _SplusNVRAM.DISPLAYTEMP  .UpdateValue ( _SplusNVRAM.DISPLAYTEMP + _SplusNVRAM.TEMP  ) ; 
            __context__.SourceCodeLine = 180;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Length( _SplusNVRAM.DISPLAYTEMP ) == 0))  ) ) 
                { 
                __context__.SourceCodeLine = 181;
                DISPLAY_NOT_EMPTY.Value  = (ushort) ( 0 ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 183;
                DISPLAY_NOT_EMPTY.Value  = (ushort) ( 1 ) ; 
                } 
            
            __context__.SourceCodeLine = 185;
            DISPLAY  .UpdateValue ( _SplusNVRAM.DISPLAYTEMP  ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
    }
    
/// <summary>
/// A second handler on every KEYPADSTRING input. It clears the pending character and its outputs,
/// rebuilds the counters the same way as KEYPADSTRING_OnChange_2, and then empties the text through
/// CLEARX. Neither handler touches INPUTCHANGING or CHANGING, so a changing session that is already
/// open stays open.
/// </summary>
object KEYPADSTRING_OnChange_6(Object __EventInfo__)

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        ushort I = 0;
        
        __context__.SourceCodeLine = 193;
        _SplusNVRAM.TEMP  .UpdateValue ( ""  ) ; 
        __context__.SourceCodeLine = 194;
        CHARACTER.Value = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 195;
        CHARACTER__DOLLAR__  .UpdateValue ( ""  ) ; 
        __context__.SourceCodeLine = 197;
        ushort __FN_FOREND_VAL__1 = (ushort)(12); 
        ushort __FN_FORSTEP_VAL__1 = (ushort)(1); 
        for ( I = (ushort )(1); (__FN_FORSTEP_VAL__1 > 0) ? ( (I  >= 1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= 1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1)
            { 
            __context__.SourceCodeLine = 199;
            _SplusNVRAM.MAXCOUNT [ I] = (ushort) ( Functions.Length( KEYPADSTRING[ I ] ) ) ; 
            __context__.SourceCodeLine = 200;
            _SplusNVRAM.COUNT [ I] = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 201;
            _SplusNVRAM.START [ I] = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 197;
            } 
        
        __context__.SourceCodeLine = 204;
        CLEARX (  __context__  ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
    }
    
/// <summary>
/// Replaces the whole working text with the external string. Later keypad and backspace edits act
/// on this new text. No COMPLETE pulse is sent here.
/// </summary>
object STRINGINFULL_OnChange_7(Object __EventInfo__)

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 209;
        _SplusNVRAM.DISPLAYTEMP  .UpdateValue ( STRINGINFULL  ) ; 
        __context__.SourceCodeLine = 211;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.Length( _SplusNVRAM.DISPLAYTEMP ) == 0))  ) ) 
            { 
            __context__.SourceCodeLine = 212;
            DISPLAY_NOT_EMPTY.Value  = (ushort) ( 0 ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 214;
            DISPLAY_NOT_EMPTY.Value  = (ushort) ( 1 ) ; 
            } 
        
        __context__.SourceCodeLine = 216;
        DISPLAY  .UpdateValue ( _SplusNVRAM.DISPLAYTEMP  ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
    }
    
/// <summary>
/// Adds the given character to the end of the text, then refreshes DISPLAY_NOT_EMPTY and DISPLAY
/// to match.
/// </summary>
object STRINGINCHARACTER_OnChange_8(Object __EventInfo__)

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        _SplusNVRAM.DISPLAYTEMP  .UpdateValue ( _SplusNVRAM.DISPLAYTEMP + STRINGINCHARACTER  ) ; 
        // BoolToInt of the non-empty test yields the same 0 or 1 that the other handlers set
        // through if/else. No COMPLETE pulse is sent here.
        DISPLAY_NOT_EMPTY.Value  = (ushort) ( Functions.BoolToInt (Functions.Length( _SplusNVRAM.DISPLAYTEMP ) != 0) ) ; 
        DISPLAY  .UpdateValue ( _SplusNVRAM.DISPLAYTEMP  ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
    }
    
    /// <summary>
    /// Creates the shared state first, then each input and output, registering each in its list by
    /// slot number, and finally attaches the event handlers. The four NVRAM arrays have 13 elements
    /// so that keys can be indexed 1 to 12 directly.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        _SplusNVRAM.START  = new ushort[ 13 ];
        _SplusNVRAM.INPUTCHANGING  = new ushort[ 13 ];
        _SplusNVRAM.MAXCOUNT  = new ushort[ 13 ];
        _SplusNVRAM.COUNT  = new ushort[ 13 ];
        // The working text and the pending character each hold up to 24 characters.
        _SplusNVRAM.DISPLAYTEMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 24, this );
        _SplusNVRAM.TEMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 24, this );
        
        BACKSPACE = new DigitalInput( BACKSPACE__DigitalInput__, this );
        m_DigitalInputList.Add( BACKSPACE__DigitalInput__, BACKSPACE );
        
        CLEAR = new DigitalInput( CLEAR__DigitalInput__, this );
        m_DigitalInputList.Add( CLEAR__DigitalInput__, CLEAR );
        
        KEYPAD = new InOutArray<DigitalInput>( 12, this );
        for( uint i = 0; i < 12; i++ )
        {
            // Element i+1 gets slot KEYPAD__DigitalInput__ + i, so key 1 uses slot 2 and key 12
            // uses slot 13.
            KEYPAD[i+1] = new DigitalInput( KEYPAD__DigitalInput__ + i, KEYPAD__DigitalInput__, this );
            m_DigitalInputList.Add( KEYPAD__DigitalInput__ + i, KEYPAD[i+1] );
        }
        
        KEYPAD_CHANGING = new InOutArray<DigitalInput>( 12, this );
        for( uint i = 0; i < 12; i++ )
        {
            KEYPAD_CHANGING[i+1] = new DigitalInput( KEYPAD_CHANGING__DigitalInput__ + i, KEYPAD_CHANGING__DigitalInput__, this );
            m_DigitalInputList.Add( KEYPAD_CHANGING__DigitalInput__ + i, KEYPAD_CHANGING[i+1] );
        }
        
        COMPLETE = new DigitalOutput( COMPLETE__DigitalOutput__, this );
        m_DigitalOutputList.Add( COMPLETE__DigitalOutput__, COMPLETE );
        
        DISPLAY_NOT_EMPTY = new DigitalOutput( DISPLAY_NOT_EMPTY__DigitalOutput__, this );
        m_DigitalOutputList.Add( DISPLAY_NOT_EMPTY__DigitalOutput__, DISPLAY_NOT_EMPTY );
        
        CHARACTER = new AnalogOutput( CHARACTER__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( CHARACTER__AnalogSerialOutput__, CHARACTER );
        
        // The two single string inputs accept up to 30 characters. Each KEYPADSTRING input below
        // accepts 16.
        STRINGINFULL = new StringInput( STRINGINFULL__AnalogSerialInput__, 30, this );
        m_StringInputList.Add( STRINGINFULL__AnalogSerialInput__, STRINGINFULL );
        
        STRINGINCHARACTER = new StringInput( STRINGINCHARACTER__AnalogSerialInput__, 30, this );
        m_StringInputList.Add( STRINGINCHARACTER__AnalogSerialInput__, STRINGINCHARACTER );
        
        KEYPADSTRING = new InOutArray<StringInput>( 12, this );
        for( uint i = 0; i < 12; i++ )
        {
            KEYPADSTRING[i+1] = new StringInput( KEYPADSTRING__AnalogSerialInput__ + i, KEYPADSTRING__AnalogSerialInput__, 16, this );
            m_StringInputList.Add( KEYPADSTRING__AnalogSerialInput__ + i, KEYPADSTRING[i+1] );
        }
        
        DISPLAY = new StringOutput( DISPLAY__AnalogSerialOutput__, this );
        m_StringOutputList.Add( DISPLAY__AnalogSerialOutput__, DISPLAY );
        
        CHARACTER__DOLLAR__ = new StringOutput( CHARACTER__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( CHARACTER__DOLLAR____AnalogSerialOutput__, CHARACTER__DOLLAR__ );
        
        
        CLEAR.OnDigitalPush.Add( new InputChangeHandlerWrapper( CLEAR_OnPush_0, false ) );
        BACKSPACE.OnDigitalPush.Add( new InputChangeHandlerWrapper( BACKSPACE_OnPush_1, false ) );
        // Each KEYPADSTRING input gets KEYPADSTRING_OnChange_2 here and KEYPADSTRING_OnChange_6
        // further down.
        for( uint i = 0; i < 12; i++ )
            KEYPADSTRING[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( KEYPADSTRING_OnChange_2, false ) );
            
        for( uint i = 0; i < 12; i++ )
            KEYPAD_CHANGING[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_CHANGING_OnPush_3, false ) );
            
        for( uint i = 0; i < 12; i++ )
            KEYPAD_CHANGING[i+1].OnDigitalRelease.Add( new InputChangeHandlerWrapper( KEYPAD_CHANGING_OnRelease_4, false ) );
            
        // Every KEYPAD element shares one handler, which finds its key through
        // GetLastModifiedArrayIndex.
        for( uint i = 0; i < 12; i++ )
            KEYPAD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_OnPush_5, false ) );
            
        for( uint i = 0; i < 12; i++ )
            KEYPADSTRING[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( KEYPADSTRING_OnChange_6, false ) );
            
        STRINGINFULL.OnSerialChange.Add( new InputChangeHandlerWrapper( STRINGINFULL_OnChange_7, false ) );
        STRINGINCHARACTER.OnSerialChange.Add( new InputChangeHandlerWrapper( STRINGINCHARACTER_OnChange_8, false ) );
        
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        // Hands the shared state structure to the base class's NVRAM member.
        NVRAM = _SplusNVRAM;
    }
    
    public override void LogosSimplSharpInitialize()
    {
    }
    
    public CrestronModuleClass_NUMERIC_KEYPAD_STRING_V1_2 ( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    /// <summary>
    /// Holds all state that the handlers share between events. The attribute numbers give each
    /// field's position in the structure.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        /// <summary>
        /// 1 while a key's changing session is open, 0 otherwise.
        /// </summary>
        [SplusStructAttribute(0, false, true)]
        public ushort CHANGING;
        /// <summary>
        /// START, INPUTCHANGING, MAXCOUNT and COUNT are indexed by key, 1 to 12. COUNT is the
        /// current position in that key's character list.
        /// </summary>
        [SplusStructAttribute(1, false, true)]
        public ushort [] START;
        [SplusStructAttribute(2, false, true)]
        public ushort [] INPUTCHANGING;
        [SplusStructAttribute(3, false, true)]
        public ushort [] MAXCOUNT;
        [SplusStructAttribute(4, false, true)]
        public ushort [] COUNT;
        /// <summary>
        /// DISPLAYTEMP is the text being built. TEMP is the character most recently chosen by a key
        /// press.
        /// </summary>
        [SplusStructAttribute(5, false, true)]
        public CrestronString DISPLAYTEMP;
        [SplusStructAttribute(6, false, true)]
        public CrestronString TEMP;
        
        
    }
    
    /// <summary>
    /// Returns 1 when obj is null and 0 otherwise, as an integer rather than a bool.
    /// </summary>
    public int IsNull (object obj)
    { return (obj == null) ? 1 : 0; }
    
    /// <summary>
    /// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of a bool.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        /// <summary>
        /// Close this event.
        /// </summary>
        public new void Close ()
        { base.Close(); }
        
        /// <summary>
        /// Resets the event state to unsignaled, causing threads to block
        /// </summary>
        public new int Reset ()
        {
            // The catch rethrows the exception unchanged, so failures still reach the caller.
            try { return base.Reset() ? 1 : 0; }
            catch { throw; }
        }
        
        /// <summary>
        /// Sets the state of the event to signaled, allowing one or more waiting threads to proceed.
        /// </summary>
        public new int Set ()
        {
            try { return base.Set() ? 1 : 0; }
            catch { throw; }
        }
        
        /// <summary>
        /// Blocks the current thread until the current signal receives the signal, using a 32-bit signed integer
        /// to measure the time interval.
        /// </summary>
        public new int Wait (int timeOutInMs)
        {
            try { return base.Wait(timeOutInMs) ? 1 : 0; }
            catch { throw; }
        }
        
    }
    
    /// <summary>
    /// Wraps CMutex so that WaitForMutex returns 1 or 0 instead of a bool. Close and ReleaseMutex
    /// pass straight through to the base class.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        /// <summary>
        /// Releases all resources used by this CMutex
        /// </summary>
        public new void Close ()
        { base.Close(); }
        
        /// <summary>
        /// Releases a CMutex object once.
        /// </summary>
        public new void ReleaseMutex ()
        {
             base.ReleaseMutex();
             
        }
        
        /// <summary>
        /// Blocks the current thread until the current WaitHandle receives a signal.
        /// </summary>
        public new int WaitForMutex ()
        {
            try { return base.WaitForMutex() ? 1 : 0; }
            catch { throw; }
        }
        
    }
    
}
}
