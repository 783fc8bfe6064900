/*
 * Connects a control system module's signals to a BiampTesiraLib3 DialerComponent. Each digital
 * input push calls one component method, and the component's events are turned back into digital,
 * analog and string outputs. LogosSimplSharpInitialize creates COMPONENT and STATUS, and
 * LogosSplusInitialize builds every signal and attaches its handlers. FunctionMain, which needs
 * COMPONENT to exist already, subscribes to seven component events and configures the component
 * with the three parameters if ENABLE is already high. ISREADY stays 0 until FunctionMain
 * finishes, so until then ENABLE edges neither configure nor unregister anything. STATUS holds the
 * latest dialer status payload between state-change events.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using BiampTesiraLib3;
using BiampTesiraLib3.Components;
using BiampTesiraLib3.Events;
using BiampTesiraLib3.Model;
using BiampTesiraLib3.CCI_Support;
using Events = BiampTesiraLib3.Events;


namespace UserModule_BIAMP_TESIRA_DIALER_CONTROL_V3_2
{
    /// <summary>
    /// The module instance. Its fields are the signal objects. Its private OnPush/OnRelease methods
    /// are attached to inputs in LogosSplusInitialize. Its public ON* methods are subscribed to
    /// COMPONENT's events in FunctionMain. Every path into the dialer goes through the single
    /// COMPONENT field, and every path out goes through the ON* handlers.
    /// </summary>
    public class UserModuleClass_BIAMP_TESIRA_DIALER_CONTROL_V3_2 : SplusObject
    {
        /// <summary>
        /// Because it is static, this one lock is shared by every instance of this module class in
        /// the program. When several dialer modules start together, their event subscriptions in
        /// FunctionMain run one at a time. It guards only those += statements; no input or event
        /// handler takes it.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Digital input indices run 0 through 48 in declaration order. Each index is used twice:
        /// to construct the DigitalInput and as its key in m_DigitalInputList. Renumbering one
        /// index therefore changes which signal position reaches which handler.
        /// </summary>
        const uint POLL_DIALER__DigitalInput__ = 0;
        const uint ON_HOOK__DigitalInput__ = 1;
        const uint OFF_HOOK__DigitalInput__ = 2;
        const uint TOGGLE_HOOK__DigitalInput__ = 3;
        const uint ANSWER__DigitalInput__ = 4;
        const uint FLASH__DigitalInput__ = 5;
        const uint REDIAL__DigitalInput__ = 6;
        const uint END__DigitalInput__ = 7;
        const uint GET_CALLERID_BASIC__DigitalInput__ = 8;
        const uint GET_CALLERID_FULL__DigitalInput__ = 9;
        /// <summary>
        /// The keypad inputs follow index = 10 + digit, so KEYPAD_0 is 10 and KEYPAD_9 is 19. Star,
        /// pound and comma follow at 20, 21 and 22, then clear, backspace and the two dial actions
        /// at 23 to 26.
        /// </summary>
        const uint KEYPAD_0__DigitalInput__ = 10;
        const uint KEYPAD_1__DigitalInput__ = 11;
        const uint KEYPAD_2__DigitalInput__ = 12;
        const uint KEYPAD_3__DigitalInput__ = 13;
        const uint KEYPAD_4__DigitalInput__ = 14;
        const uint KEYPAD_5__DigitalInput__ = 15;
        const uint KEYPAD_6__DigitalInput__ = 16;
        const uint KEYPAD_7__DigitalInput__ = 17;
        const uint KEYPAD_8__DigitalInput__ = 18;
        const uint KEYPAD_9__DigitalInput__ = 19;
        const uint KEYPAD_STAR__DigitalInput__ = 20;
        const uint KEYPAD_POUND__DigitalInput__ = 21;
        const uint KEYPAD_COMMA__DigitalInput__ = 22;
        const uint KEYPAD_CLEAR__DigitalInput__ = 23;
        const uint KEYPAD_BACKSPACE__DigitalInput__ = 24;
        const uint KEYPAD_DIAL__DigitalInput__ = 25;
        const uint KEYPAD_DIALENTEREDTEXT__DigitalInput__ = 26;
        const uint AUTOANSWER_ON__DigitalInput__ = 27;
        const uint AUTOANSWER_OFF__DigitalInput__ = 28;
        const uint AUTOANSWER_TOGGLE__DigitalInput__ = 29;
        /// <summary>
        /// The sixteen directory-select inputs follow index = 29 + item. For example, item 01 is
        /// 30, item 10 is 29 + 10 = 39, and item 16 is 45.
        /// </summary>
        const uint SELECT_DIRECTORY_ITEM_01__DigitalInput__ = 30;
        const uint SELECT_DIRECTORY_ITEM_02__DigitalInput__ = 31;
        const uint SELECT_DIRECTORY_ITEM_03__DigitalInput__ = 32;
        const uint SELECT_DIRECTORY_ITEM_04__DigitalInput__ = 33;
        const uint SELECT_DIRECTORY_ITEM_05__DigitalInput__ = 34;
        const uint SELECT_DIRECTORY_ITEM_06__DigitalInput__ = 35;
        const uint SELECT_DIRECTORY_ITEM_07__DigitalInput__ = 36;
        const uint SELECT_DIRECTORY_ITEM_08__DigitalInput__ = 37;
        const uint SELECT_DIRECTORY_ITEM_09__DigitalInput__ = 38;
        const uint SELECT_DIRECTORY_ITEM_10__DigitalInput__ = 39;
        const uint SELECT_DIRECTORY_ITEM_11__DigitalInput__ = 40;
        const uint SELECT_DIRECTORY_ITEM_12__DigitalInput__ = 41;
        const uint SELECT_DIRECTORY_ITEM_13__DigitalInput__ = 42;
        const uint SELECT_DIRECTORY_ITEM_14__DigitalInput__ = 43;
        const uint SELECT_DIRECTORY_ITEM_15__DigitalInput__ = 44;
        const uint SELECT_DIRECTORY_ITEM_16__DigitalInput__ = 45;
        const uint DIAL_SELECTED_DIRECTORY_ITEM__DigitalInput__ = 46;
        const uint SAVE_DIRECTORY_ENTRY__DigitalInput__ = 47;
        /// <summary>
        /// ENABLE is the last index and the only input that has both a push handler and a release
        /// handler.
        /// </summary>
        const uint ENABLE__DigitalInput__ = 48;
        
        /// <summary>
        /// Digital output indices run 0 to 7. IS_ON_HOOK/IS_OFF_HOOK and
        /// AUTOANSWER_IS_ON/AUTOANSWER_IS_OFF are pairs, each pair set in ONSTATECHANGE from one
        /// status query compared against 0 and against 1.
        /// </summary>
        const uint IS_INITIALIZED__DigitalOutput__ = 0;
        const uint IS_ON_HOOK__DigitalOutput__ = 1;
        const uint IS_OFF_HOOK__DigitalOutput__ = 2;
        const uint IS_DIALING__DigitalOutput__ = 3;
        const uint HAS_INCOMING_CALL__DigitalOutput__ = 4;
        const uint AUTOANSWER_IS_ON__DigitalOutput__ = 5;
        const uint AUTOANSWER_IS_OFF__DigitalOutput__ = 6;
        const uint IS_QUARANTINED__DigitalOutput__ = 7;
        
        /// <summary>
        /// Analog and string inputs share one numbering from 0 to 3. The analog save location takes
        /// index 1, and the three string inputs take 0, 2 and 3. Each is stored in its own list
        /// (m_AnalogInputList or m_StringInputList) keyed by that index.
        /// </summary>
        const uint KEYPAD_ENTEREDTEXT__DOLLAR____AnalogSerialInput__ = 0;
        const uint SELECT_DIRECTORY_SAVE_LOCATION__AnalogSerialInput__ = 1;
        const uint DIRECTORY_SAVE_NAME__DOLLAR____AnalogSerialInput__ = 2;
        const uint DIRECTORY_SAVE_NUM__DOLLAR____AnalogSerialInput__ = 3;
        
        /// <summary>
        /// Analog and string outputs also share one numbering. Caller ID uses 0 and 1, the keypad
        /// 2, and the last number 3. Directory names sit at 3 + item (01 → 4, 16 → 19) and numbers
        /// at 19 + item (01 → 20, 16 → 35). The selected item's analog value and its name and
        /// number strings follow at 36, 37 and 38.
        /// </summary>
        const uint CALLERID_NUM__DOLLAR____AnalogSerialOutput__ = 0;
        const uint CALLERID_NAME__DOLLAR____AnalogSerialOutput__ = 1;
        const uint KEYPAD__DOLLAR____AnalogSerialOutput__ = 2;
        const uint LAST_NUMBER_DIALED__DOLLAR____AnalogSerialOutput__ = 3;
        const uint DIRECTORY_NAME_01__DOLLAR____AnalogSerialOutput__ = 4;
        const uint DIRECTORY_NAME_02__DOLLAR____AnalogSerialOutput__ = 5;
        const uint DIRECTORY_NAME_03__DOLLAR____AnalogSerialOutput__ = 6;
        const uint DIRECTORY_NAME_04__DOLLAR____AnalogSerialOutput__ = 7;
        const uint DIRECTORY_NAME_05__DOLLAR____AnalogSerialOutput__ = 8;
        const uint DIRECTORY_NAME_06__DOLLAR____AnalogSerialOutput__ = 9;
        const uint DIRECTORY_NAME_07__DOLLAR____AnalogSerialOutput__ = 10;
        const uint DIRECTORY_NAME_08__DOLLAR____AnalogSerialOutput__ = 11;
        const uint DIRECTORY_NAME_09__DOLLAR____AnalogSerialOutput__ = 12;
        const uint DIRECTORY_NAME_10__DOLLAR____AnalogSerialOutput__ = 13;
        const uint DIRECTORY_NAME_11__DOLLAR____AnalogSerialOutput__ = 14;
        const uint DIRECTORY_NAME_12__DOLLAR____AnalogSerialOutput__ = 15;
        const uint DIRECTORY_NAME_13__DOLLAR____AnalogSerialOutput__ = 16;
        const uint DIRECTORY_NAME_14__DOLLAR____AnalogSerialOutput__ = 17;
        const uint DIRECTORY_NAME_15__DOLLAR____AnalogSerialOutput__ = 18;
        const uint DIRECTORY_NAME_16__DOLLAR____AnalogSerialOutput__ = 19;
        const uint DIRECTORY_NUMBER_01__DOLLAR____AnalogSerialOutput__ = 20;
        const uint DIRECTORY_NUMBER_02__DOLLAR____AnalogSerialOutput__ = 21;
        const uint DIRECTORY_NUMBER_03__DOLLAR____AnalogSerialOutput__ = 22;
        const uint DIRECTORY_NUMBER_04__DOLLAR____AnalogSerialOutput__ = 23;
        const uint DIRECTORY_NUMBER_05__DOLLAR____AnalogSerialOutput__ = 24;
        const uint DIRECTORY_NUMBER_06__DOLLAR____AnalogSerialOutput__ = 25;
        const uint DIRECTORY_NUMBER_07__DOLLAR____AnalogSerialOutput__ = 26;
        const uint DIRECTORY_NUMBER_08__DOLLAR____AnalogSerialOutput__ = 27;
        const uint DIRECTORY_NUMBER_09__DOLLAR____AnalogSerialOutput__ = 28;
        const uint DIRECTORY_NUMBER_10__DOLLAR____AnalogSerialOutput__ = 29;
        const uint DIRECTORY_NUMBER_11__DOLLAR____AnalogSerialOutput__ = 30;
        const uint DIRECTORY_NUMBER_12__DOLLAR____AnalogSerialOutput__ = 31;
        const uint DIRECTORY_NUMBER_13__DOLLAR____AnalogSerialOutput__ = 32;
        const uint DIRECTORY_NUMBER_14__DOLLAR____AnalogSerialOutput__ = 33;
        const uint DIRECTORY_NUMBER_15__DOLLAR____AnalogSerialOutput__ = 34;
        const uint DIRECTORY_NUMBER_16__DOLLAR____AnalogSerialOutput__ = 35;
        const uint SELECTED_DIRECTORY_ITEM__AnalogSerialOutput__ = 36;
        const uint SELECTED_DIRECTORY_ITEM_NAME__DOLLAR____AnalogSerialOutput__ = 37;
        const uint SELECTED_DIRECTORY_ITEM_NUM__DOLLAR____AnalogSerialOutput__ = 38;
        
        /// <summary>
        /// Keys into m_ParameterList for the three parameters. Their values are read only when
        /// Configure is called, in ENABLE_OnPush_48 and in FunctionMain. A change therefore takes
        /// effect only at the next configure.
        /// </summary>
        const uint DIALER_INSTANCE_TAG__Parameter__ = 10;
        const uint CONTROL_STATUS_INSTANCE_TAG__Parameter__ = 11;
        const uint COMMAND_PROCESSOR_ID__Parameter__ = 12;
        
        /// <summary>
        /// These signal fields are null until LogosSplusInitialize assigns them. Every handler and
        /// FunctionMain dereferences them, so none of that code can run before the signals are
        /// built.
        /// </summary>
        DigitalInput POLL_DIALER;
        DigitalInput ON_HOOK;
        DigitalInput OFF_HOOK;
        DigitalInput TOGGLE_HOOK;
        DigitalInput ANSWER;
        DigitalInput FLASH;
        DigitalInput REDIAL;
        DigitalInput END;
        DigitalInput GET_CALLERID_BASIC;
        DigitalInput GET_CALLERID_FULL;
        DigitalInput KEYPAD_0;
        DigitalInput KEYPAD_1;
        DigitalInput KEYPAD_2;
        DigitalInput KEYPAD_3;
        DigitalInput KEYPAD_4;
        DigitalInput KEYPAD_5;
        DigitalInput KEYPAD_6;
        DigitalInput KEYPAD_7;
        DigitalInput KEYPAD_8;
        DigitalInput KEYPAD_9;
        DigitalInput KEYPAD_STAR;
        DigitalInput KEYPAD_POUND;
        DigitalInput KEYPAD_COMMA;
        DigitalInput KEYPAD_CLEAR;
        DigitalInput KEYPAD_BACKSPACE;
        DigitalInput KEYPAD_DIAL;
        DigitalInput KEYPAD_DIALENTEREDTEXT;
        DigitalInput AUTOANSWER_ON;
        DigitalInput AUTOANSWER_OFF;
        DigitalInput AUTOANSWER_TOGGLE;
        DigitalInput SELECT_DIRECTORY_ITEM_01;
        DigitalInput SELECT_DIRECTORY_ITEM_02;
        DigitalInput SELECT_DIRECTORY_ITEM_03;
        DigitalInput SELECT_DIRECTORY_ITEM_04;
        DigitalInput SELECT_DIRECTORY_ITEM_05;
        DigitalInput SELECT_DIRECTORY_ITEM_06;
        DigitalInput SELECT_DIRECTORY_ITEM_07;
        DigitalInput SELECT_DIRECTORY_ITEM_08;
        DigitalInput SELECT_DIRECTORY_ITEM_09;
        DigitalInput SELECT_DIRECTORY_ITEM_10;
        DigitalInput SELECT_DIRECTORY_ITEM_11;
        DigitalInput SELECT_DIRECTORY_ITEM_12;
        DigitalInput SELECT_DIRECTORY_ITEM_13;
        DigitalInput SELECT_DIRECTORY_ITEM_14;
        DigitalInput SELECT_DIRECTORY_ITEM_15;
        DigitalInput SELECT_DIRECTORY_ITEM_16;
        DigitalInput DIAL_SELECTED_DIRECTORY_ITEM;
        DigitalInput SAVE_DIRECTORY_ENTRY;
        /// <summary>
        /// ENABLE is read both as an edge (push and release handlers) and as a level (ENABLE.Value
        /// in FunctionMain), so its state at startup matters as well as its changes.
        /// </summary>
        DigitalInput ENABLE;
        
        /// <summary>
        /// The digital outputs are written only from the ON* event handlers. No input handler sets
        /// them, so they always show what the component last reported rather than what was last
        /// requested.
        /// </summary>
        DigitalOutput IS_INITIALIZED;
        DigitalOutput IS_ON_HOOK;
        DigitalOutput IS_OFF_HOOK;
        DigitalOutput IS_DIALING;
        DigitalOutput HAS_INCOMING_CALL;
        DigitalOutput AUTOANSWER_IS_ON;
        DigitalOutput AUTOANSWER_IS_OFF;
        DigitalOutput IS_QUARANTINED;
        
        StringInput KEYPAD_ENTEREDTEXT__DOLLAR__;
        /// <summary>
        /// Read as UshortValue when SAVE_DIRECTORY_ENTRY is pushed, so it can hold 0 to 65535. It
        /// is passed to SaveSpeedDialEntry unchanged.
        /// </summary>
        AnalogInput SELECT_DIRECTORY_SAVE_LOCATION;
        /// <summary>
        /// The save name and number are built with a capacity of 50 in LogosSplusInitialize.
        /// SAVE_DIRECTORY_ENTRY_OnPush_47 reads them together with the save location at the moment
        /// of the push, so all three must be set beforehand.
        /// </summary>
        StringInput DIRECTORY_SAVE_NAME__DOLLAR__;
        StringInput DIRECTORY_SAVE_NUM__DOLLAR__;
        
        /// <summary>
        /// Like the digital outputs, every string output here is written from an ON* event handler
        /// and from nowhere else.
        /// </summary>
        StringOutput CALLERID_NUM__DOLLAR__;
        StringOutput CALLERID_NAME__DOLLAR__;
        StringOutput KEYPAD__DOLLAR__;
        StringOutput LAST_NUMBER_DIALED__DOLLAR__;
        StringOutput DIRECTORY_NAME_01__DOLLAR__;
        StringOutput DIRECTORY_NAME_02__DOLLAR__;
        StringOutput DIRECTORY_NAME_03__DOLLAR__;
        StringOutput DIRECTORY_NAME_04__DOLLAR__;
        StringOutput DIRECTORY_NAME_05__DOLLAR__;
        StringOutput DIRECTORY_NAME_06__DOLLAR__;
        StringOutput DIRECTORY_NAME_07__DOLLAR__;
        StringOutput DIRECTORY_NAME_08__DOLLAR__;
        StringOutput DIRECTORY_NAME_09__DOLLAR__;
        StringOutput DIRECTORY_NAME_10__DOLLAR__;
        StringOutput DIRECTORY_NAME_11__DOLLAR__;
        StringOutput DIRECTORY_NAME_12__DOLLAR__;
        StringOutput DIRECTORY_NAME_13__DOLLAR__;
        StringOutput DIRECTORY_NAME_14__DOLLAR__;
        StringOutput DIRECTORY_NAME_15__DOLLAR__;
        StringOutput DIRECTORY_NAME_16__DOLLAR__;
        StringOutput DIRECTORY_NUMBER_01__DOLLAR__;
        StringOutput DIRECTORY_NUMBER_02__DOLLAR__;
        StringOutput DIRECTORY_NUMBER_03__DOLLAR__;
        StringOutput DIRECTORY_NUMBER_04__DOLLAR__;
        StringOutput DIRECTORY_NUMBER_05__DOLLAR__;
        StringOutput DIRECTORY_NUMBER_06__DOLLAR__;
        StringOutput DIRECTORY_NUMBER_07__DOLLAR__;
        StringOutput DIRECTORY_NUMBER_08__DOLLAR__;
        StringOutput DIRECTORY_NUMBER_09__DOLLAR__;
        StringOutput DIRECTORY_NUMBER_10__DOLLAR__;
        StringOutput DIRECTORY_NUMBER_11__DOLLAR__;
        StringOutput DIRECTORY_NUMBER_12__DOLLAR__;
        StringOutput DIRECTORY_NUMBER_13__DOLLAR__;
        StringOutput DIRECTORY_NUMBER_14__DOLLAR__;
        StringOutput DIRECTORY_NUMBER_15__DOLLAR__;
        StringOutput DIRECTORY_NUMBER_16__DOLLAR__;
        /// <summary>
        /// The only analog output. ONSPEEDDIALSELETION sets it together with the two selected-item
        /// strings below, from the same SpeedDialItem payload.
        /// </summary>
        AnalogOutput SELECTED_DIRECTORY_ITEM;
        StringOutput SELECTED_DIRECTORY_ITEM_NAME__DOLLAR__;
        StringOutput SELECTED_DIRECTORY_ITEM_NUM__DOLLAR__;
        
        /// <summary>
        /// Passed to Configure as processor ID, dialer tag, then control-status tag, in that
        /// argument order.
        /// </summary>
        StringParameter DIALER_INSTANCE_TAG;
        StringParameter CONTROL_STATUS_INSTANCE_TAG;
        UShortParameter COMMAND_PROCESSOR_ID;
        


        /// <summary>
        /// Push handler for SELECT_DIRECTORY_ITEM_10, input index 39. All push handlers share one
        /// shape: cast the argument, start the execution context, make one COMPONENT call, hand any
        /// exception to ObjectCatchHandler, and always run ObjectFinallyHandler with the same
        /// signal arguments.
        /// </summary>
        private object SELECT_DIRECTORY_ITEM_10_OnPush_39(Object __EventInfo__)
        {
            // The cast comes before the try, so if the argument were not a SignalEventArgs, the
            // InvalidCastException would reach neither ObjectCatchHandler nor the finally block.
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 530;
                 				// Requests entry 10 without reading any result. The selected-item
                 				// outputs change only if ONSPEEDDIALSELETION is later raised by
                 				// the component.
                 				COMPONENT . SelectSpeedDialEntry ( 10 ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }
        
    /// <summary>
    /// Same shape as the item 10 handler. Input index 40 (29 + 11) selects entry 11.
    /// </summary>
    private object SELECT_DIRECTORY_ITEM_11_OnPush_40(Object __EventInfo__)
    {
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 535;
             				COMPONENT . SelectSpeedDialEntry ( 11 ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__SignalEventArg__); }
        return this;
    }
    
/// <summary>
/// Input index 41 (29 + 12) selects entry 12. Like the other select handlers, it sets no output
/// itself.
/// </summary>
private object SELECT_DIRECTORY_ITEM_12_OnPush_41(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 540;
         				COMPONENT . SelectSpeedDialEntry ( 12 ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
}

/// <summary>
/// Input index 42 (29 + 13) selects entry 13.
/// </summary>
private object SELECT_DIRECTORY_ITEM_13_OnPush_42(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 545;
         				COMPONENT . SelectSpeedDialEntry ( 13 ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
}

/// <summary>
/// Input index 43 (29 + 14) selects entry 14.
/// </summary>
private object SELECT_DIRECTORY_ITEM_14_OnPush_43(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 550;
         				COMPONENT . SelectSpeedDialEntry ( 14 ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
}

/// <summary>
/// Input index 44 (29 + 15) selects entry 15.
/// </summary>
private object SELECT_DIRECTORY_ITEM_15_OnPush_44(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 555;
         				COMPONENT . SelectSpeedDialEntry ( 15 ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
}

/// <summary>
/// Input index 45 (29 + 16) selects entry 16, the last of the sixteen slots this module displays.
/// </summary>
private object SELECT_DIRECTORY_ITEM_16_OnPush_45(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 560;
         				COMPONENT . SelectSpeedDialEntry ( 16 ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
}

/// <summary>
/// Dials the component's current selection. No index is passed, so the outcome depends on the most
/// recent selection the component holds, such as one made by a SELECT_DIRECTORY_ITEM push.
/// </summary>
private object DIAL_SELECTED_DIRECTORY_ITEM_OnPush_46(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 565;
         				COMPONENT . DialSpeedDialEntry ( ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
}

/// <summary>
/// Saves one directory entry from three inputs sampled at push time. Changing those inputs
/// afterwards does not alter a save already requested. The sixteen slot outputs change only when
/// ONSPEEDDIALITEMCHANGE runs for that slot's ID.
/// </summary>
private object SAVE_DIRECTORY_ENTRY_OnPush_47(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        __context__.SourceCodeLine = 573;
         				// Argument order is location (ushort), then name, then number, matching
         				// the save-location, save-name and save-number inputs.
         				COMPONENT . SaveSpeedDialEntry ( SELECT_DIRECTORY_SAVE_LOCATION  .UshortValue , DIRECTORY_SAVE_NAME__DOLLAR__ .ToString() , DIRECTORY_SAVE_NUM__DOLLAR__ .ToString() ) ; 
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
}

/// <summary>
/// ENABLE push configures the component from the current parameter values, but only once ISREADY is
/// 1. A push before that is ignored here. FunctionMain then configures on its own, as long as
/// ENABLE is still high when it checks ENABLE.Value.
/// </summary>
private object ENABLE_OnPush_48(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 581;
        // ISREADY is 0 from the first step of FunctionMain until its last step sets it to 1.
        if ( Functions.TestForTrue  ( ( ISREADY)  ) ) 
            { 
            __context__.SourceCodeLine = 582;
            COMPONENT . Configure ( COMMAND_PROCESSOR_ID  .Value , DIALER_INSTANCE_TAG .ToString() , CONTROL_STATUS_INSTANCE_TAG .ToString() ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
}

/// <summary>
/// ENABLE release unregisters from the component, with the same ISREADY gate as the push. After
/// startup, each push/release pair of ENABLE becomes one Configure followed by one UnRegister.
/// </summary>
private object ENABLE_OnRelease_49(Object __EventInfo__)
{
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        
        __context__.SourceCodeLine = 586;
        if ( Functions.TestForTrue  ( ( ISREADY)  ) ) 
            { 
            __context__.SourceCodeLine = 587;
            COMPONENT . UnRegister ( ) ; 
            } 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__SignalEventArg__); }
    return this;
}

/// <summary>
/// Startup sequence: clear ISREADY, wait for initialization, subscribe the seven event handlers,
/// configure if ENABLE is high, then set ISREADY. Handlers are attached before Configure can run,
/// so any event the component raises from that point finds a subscriber.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        
        
        __context__.SourceCodeLine = 597;
        // Clearing ISREADY first keeps ENABLE_OnPush_48 and ENABLE_OnRelease_49 inactive while
        // subscription and the initial Configure are in progress.
        ISREADY = 0 ; 
        
        __context__.SourceCodeLine = 599;
        // Called before anything reads ENABLE.Value or the parameters, so the values used below
        // are those present once this wait returns.
        WaitForInitializationComplete ( ) ; 
        
        __context__.SourceCodeLine = 600;
        // Each += is wrapped on its own in the shared static lock, entered and left around a
        // single statement. Two module instances can interleave between subscriptions but never
        // within one. The finally makes sure Leave runs even if the subscription throws.
        g_criticalSection.Enter();
        try
        {
        // The initialize and quarantine events both carry UInt16 payloads. Their handlers copy the
        // payload directly onto IS_INITIALIZED and IS_QUARANTINED.
        COMPONENT . OnInitializeChange  += new UInt16EventHandler( ONINITIALIZECHANGE ); 
        }
        finally { g_criticalSection.Leave(); }
        
        __context__.SourceCodeLine = 601;
        g_criticalSection.Enter();
        try
        {
        COMPONENT . OnQuarantineChange  += new UInt16EventHandler( ONQUARANTINECHANGE ); 
        }
        finally { g_criticalSection.Leave(); }
        
        __context__.SourceCodeLine = 602;
        g_criticalSection.Enter();
        try
        {
        // State changes feed ONSTATECHANGE, which replaces STATUS and recomputes the hook,
        // dialing, ringing, last-number and auto-answer outputs.
        COMPONENT . OnStateChange  += new DialerStatusEventHandler( ONSTATECHANGE ); 
        }
        finally { g_criticalSection.Leave(); }
        
        __context__.SourceCodeLine = 603;
        g_criticalSection.Enter();
        try
        {
        // Keypad text changes are mirrored to KEYPAD$. This is the only path by which that output
        // changes.
        COMPONENT . OnKeypadTextChange  += new StringEventHandler( ONKEYPADTEXTCHANGE ); 
        }
        finally { g_criticalSection.Leave(); }
        
        __context__.SourceCodeLine = 604;
        g_criticalSection.Enter();
        try
        {
        // Caller ID responses are written to CALLERID_NUM$ and CALLERID_NAME$.
        COMPONENT . OnCallerIDResponse  += new CallerIDEventHandler( ONCALLERIDRESPONSE ); 
        }
        finally { g_criticalSection.Leave(); }
        
        __context__.SourceCodeLine = 605;
        g_criticalSection.Enter();
        try
        {
        // Item changes update one of the sixteen slot outputs, chosen by ID. Selections,
        // subscribed next, update the three selected-item outputs. Both events use
        // SpeedDialItemEventHandler, so both handlers take SpeedDialItemEventArgs.
        COMPONENT . OnSpeedDialItemChange  += new SpeedDialItemEventHandler( ONSPEEDDIALITEMCHANGE ); 
        }
        finally { g_criticalSection.Leave(); }
        
        __context__.SourceCodeLine = 606;
        g_criticalSection.Enter();
        try
        {
        // The event member is spelled OnSpeedDialSeletion. The subscription must use that exact
        // name for the code to compile against the component.
        COMPONENT . OnSpeedDialSeletion  += new SpeedDialItemEventHandler( ONSPEEDDIALSELETION ); 
        }
        finally { g_criticalSection.Leave(); }
        
        
        __context__.SourceCodeLine = 608;
        // Covers ENABLE already being high at startup. Any push edge before ISREADY became 1 was
        // ignored by ENABLE_OnPush_48, so without this check the component would stay unconfigured
        // until the next push. With ENABLE low, nothing is configured until the first push after
        // ISREADY is set.
        if ( Functions.TestForTrue  ( ( ENABLE  .Value)  ) ) 
            { 
            __context__.SourceCodeLine = 609;
            COMPONENT . Configure ( COMMAND_PROCESSOR_ID  .Value , DIALER_INSTANCE_TAG .ToString() , CONTROL_STATUS_INSTANCE_TAG .ToString() ) ; 
            } 
        
        __context__.SourceCodeLine = 611;
        // From here on, ENABLE edges reach Configure and UnRegister.
        ISREADY = 1 ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__; 
    }
    
/// <summary>
/// Asks the component to poll. This handler sets no output; any resulting status reaches the module
/// only through the subscribed events.
/// </summary>
private object POLL_DIALER_OnPush_0 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 317;
    COMPONENT.Poll ( ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Requests on-hook. IS_ON_HOOK and IS_OFF_HOOK are not touched here and change only when
/// ONSTATECHANGE runs.
/// </summary>
private object ON_HOOK_OnPush_1 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 325;
    COMPONENT . OnHook ( ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Requests off-hook. As with ON_HOOK, the hook outputs follow the component's next status event,
/// not this push.
/// </summary>
private object OFF_HOOK_OnPush_2 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 330;
    COMPONENT . OffHook ( ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// The module keeps no hook state of its own and does not read STATUS here, so ToggleHook is called
/// with no argument.
/// </summary>
private object TOGGLE_HOOK_OnPush_3 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 335;
    COMPONENT . ToggleHook ( ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Answers with a plain call. HAS_INCOMING_CALL is set only from IsRinging in ONSTATECHANGE, not
/// cleared here.
/// </summary>
private object ANSWER_OnPush_4 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 343;
    COMPONENT . Answer ( ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Sends a flash request. No output is changed by this handler.
/// </summary>
private object FLASH_OnPush_5 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 348;
    COMPONENT . Flash ( ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Redial passes no number. LAST_NUMBER_DIALED$ is written from STATUS.LastNumber in ONSTATECHANGE
/// and is not read here.
/// </summary>
private object REDIAL_OnPush_6 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 353;
    COMPONENT . Redial ( ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Ends the call with a single call, leaving the output state to later status events.
/// </summary>
private object END_OnPush_7 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 358;
    COMPONENT . End ( ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// AutoAnswer takes a flag: 1 here to switch on, 0 in the AUTOANSWER_OFF handler below.
/// </summary>
private object AUTOANSWER_ON_OnPush_8 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 366;
    COMPONENT . AutoAnswer ( 1 ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Passes 0 to switch auto-answer off. AUTOANSWER_IS_ON/OFF follow only when ONSTATECHANGE reports
/// the new state.
/// </summary>
private object AUTOANSWER_OFF_OnPush_9 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 371;
    COMPONENT . AutoAnswer ( 0 ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Toggles without consulting STATUS. The resulting state appears on AUTOANSWER_IS_ON/OFF after the
/// next state event.
/// </summary>
private object AUTOANSWER_TOGGLE_OnPush_10 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 376;
    COMPONENT . AutoAnswerToggle ( ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Requests basic caller ID. CALLERID_NUM$ and CALLERID_NAME$ are written only by
/// ONCALLERIDRESPONSE, which serves both the basic and full requests.
/// </summary>
private object GET_CALLERID_BASIC_OnPush_11 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 384;
    COMPONENT . GetBasicCallerID ( ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Requests full caller ID. Its answer lands on the same two outputs as the basic request, so the
/// last response received wins.
/// </summary>
private object GET_CALLERID_FULL_OnPush_12 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 389;
    COMPONENT . GetFullCallerID ( ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Each keypad push sends one single-character string to DialDigit. The thirteen characters used
/// are 0-9, *, # and a comma. KEYPAD$ reflects the result only through ONKEYPADTEXTCHANGE.
/// </summary>
private object KEYPAD_0_OnPush_13 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 397;
    COMPONENT . DialDigit ( "0" ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Input index 11 (10 + 1) sends "1".
/// </summary>
private object KEYPAD_1_OnPush_14 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 402;
    COMPONENT . DialDigit ( "1" ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Input index 12 sends "2".
/// </summary>
private object KEYPAD_2_OnPush_15 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 407;
    COMPONENT . DialDigit ( "2" ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Input index 13 sends "3".
/// </summary>
private object KEYPAD_3_OnPush_16 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 412;
    COMPONENT . DialDigit ( "3" ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Input index 14 sends "4".
/// </summary>
private object KEYPAD_4_OnPush_17 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 417;
    COMPONENT . DialDigit ( "4" ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Input index 15 sends "5".
/// </summary>
private object KEYPAD_5_OnPush_18 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 422;
    COMPONENT . DialDigit ( "5" ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Input index 16 sends "6".
/// </summary>
private object KEYPAD_6_OnPush_19 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 427;
    COMPONENT . DialDigit ( "6" ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Input index 17 sends "7".
/// </summary>
private object KEYPAD_7_OnPush_20 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 432;
    COMPONENT . DialDigit ( "7" ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Input index 18 sends "8".
/// </summary>
private object KEYPAD_8_OnPush_21 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 437;
    COMPONENT . DialDigit ( "8" ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Input index 19 sends "9", the last of the digit inputs.
/// </summary>
private object KEYPAD_9_OnPush_22 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 442;
    COMPONENT . DialDigit ( "9" ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Input index 20 sends "*" through the same DialDigit call as the digits.
/// </summary>
private object KEYPAD_STAR_OnPush_23 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 447;
    COMPONENT . DialDigit ( "*" ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Input index 21 sends "#".
/// </summary>
private object KEYPAD_POUND_OnPush_24 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 452;
    COMPONENT . DialDigit ( "#" ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Input index 22 sends ",", a comma character passed through DialDigit like any digit.
/// </summary>
private object KEYPAD_COMMA_OnPush_25 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 457;
    COMPONENT . DialDigit ( "," ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Clears the component's keypad text. KEYPAD$ changes when OnKeypadTextChange reports the new
/// text, not directly here.
/// </summary>
private object KEYPAD_CLEAR_OnPush_26 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 462;
    COMPONENT . ClearKeypadText ( ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Removes one character from the keypad text. The visible KEYPAD$ again updates only through
/// ONKEYPADTEXTCHANGE.
/// </summary>
private object KEYPAD_BACKSPACE_OnPush_27 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 467;
    COMPONENT . BackspaceKeypadText ( ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Dials the keypad text held by the component. No module-side string is passed.
/// </summary>
private object KEYPAD_DIAL_OnPush_28 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 472;
    COMPONENT . DialKeypadText ( ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Dials the text held on the serial input, which is declared at 100 characters. This is separate
/// from KEYPAD_DIAL, which dials the component's own keypad buffer.
/// </summary>
private object KEYPAD_DIALENTEREDTEXT_OnPush_29 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 477;
    // The string input is sampled at push time and passed unchanged to DialNumber.
    COMPONENT . DialNumber ( KEYPAD_ENTEREDTEXT__DOLLAR__ .ToString() ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Input index 30 (29 + 1) selects entry 1. The select handlers only request the selection, so
/// SELECTED_DIRECTORY_ITEM changes only if ONSPEEDDIALSELETION runs.
/// </summary>
private object SELECT_DIRECTORY_ITEM_01_OnPush_30 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 485;
    COMPONENT . SelectSpeedDialEntry ( 1 ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Input index 31 selects entry 2.
/// </summary>
private object SELECT_DIRECTORY_ITEM_02_OnPush_31 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 490;
    COMPONENT . SelectSpeedDialEntry ( 2 ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Input index 32 selects entry 3.
/// </summary>
private object SELECT_DIRECTORY_ITEM_03_OnPush_32 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 495;
    COMPONENT . SelectSpeedDialEntry ( 3 ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Input index 33 selects entry 4.
/// </summary>
private object SELECT_DIRECTORY_ITEM_04_OnPush_33 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 500;
    COMPONENT . SelectSpeedDialEntry ( 4 ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Input index 34 selects entry 5.
/// </summary>
private object SELECT_DIRECTORY_ITEM_05_OnPush_34 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 505;
    COMPONENT . SelectSpeedDialEntry ( 5 ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Input index 35 selects entry 6.
/// </summary>
private object SELECT_DIRECTORY_ITEM_06_OnPush_35 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 510;
    COMPONENT . SelectSpeedDialEntry ( 6 ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Input index 36 selects entry 7.
/// </summary>
private object SELECT_DIRECTORY_ITEM_07_OnPush_36 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 515;
    COMPONENT . SelectSpeedDialEntry ( 7 ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Input index 37 selects entry 8.
/// </summary>
private object SELECT_DIRECTORY_ITEM_08_OnPush_37 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 520;
    COMPONENT . SelectSpeedDialEntry ( 8 ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Input index 38 selects entry 9. Entries 10 to 16 are handled by the methods at the top of the
/// class.
/// </summary>
private object SELECT_DIRECTORY_ITEM_09_OnPush_38 ( object __EventInfo__ ) 
{ 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
    SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
    
    __context__.SourceCodeLine = 525;
    COMPONENT . SelectSpeedDialEntry ( 9 ) ; 
    
    }
    catch ( Exception __e__ ) { ObjectCatchHandler( __e__ ) ; } 
    finally { ObjectFinallyHandler( __SignalEventArg__ ) ; }
    return this;
}

/// <summary>
/// Writes the selected entry's ID, label and number to the three selected-item outputs. It runs on
/// the event raiser's call through SplusSimplSharpDelegateThreadStartCode. Unlike the input
/// handlers it has no catch, so an exception here, such as a NullReferenceException from a null
/// payload, propagates to the code raising the event once the finally has run.
/// </summary>
public void ONSPEEDDIALSELETION ( object __sender__, Events.SpeedDialItemEventArgs ARGS )
    {
    SpeedDialItem speedDialItem;
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 198;
        speedDialItem = ARGS .Payload ; 
        
        __context__.SourceCodeLine = 200;
        // The cast narrows ID to the analog output's ushort. If ID is a wider integer type, values
        // above 65535 wrap, because C# casts are unchecked by default. For example, 65537 becomes
        // 1.
        SELECTED_DIRECTORY_ITEM . Value = (ushort) ( speedDialItem.ID ) ; 
        
        __context__.SourceCodeLine = 201;
        // Label goes to the name output and Number to the number output. Both are copied as given,
        // with no length limit applied here.
        SELECTED_DIRECTORY_ITEM_NAME__DOLLAR__  .UpdateValue ( speedDialItem . Label  ) ; 
        
        __context__.SourceCodeLine = 202;
        SELECTED_DIRECTORY_ITEM_NUM__DOLLAR__  .UpdateValue ( speedDialItem . Number  ) ; 
        
        
    }
    finally { ObjectFinallyHandler(); }
    
    }
    

/// <summary>
/// Routes one changed entry to its slot outputs: entry n writes the name at index 3 + n and the
/// number at 19 + n. For example, ID 7 updates outputs 10 and 26. IDs outside 1 to 16, such as 0 or
/// 17, match no test and change nothing. Like the other event handlers, it has only a finally.
/// </summary>
public void ONSPEEDDIALITEMCHANGE ( object __sender__, Events.SpeedDialItemEventArgs ARGS )
    {
    SpeedDialItem speedDialItem;
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 209;
        speedDialItem = ARGS .Payload ; 
        
        __context__.SourceCodeLine = 211;
        // BoolToInt followed by TestForTrue amounts to a plain equality test. The sixteen ifs are
        // not chained with else, so every comparison runs on each event even after a match; only
        // one can match, since ID has a single value.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( speedDialItem.ID == 1))  ) ) 
            { 
            __context__.SourceCodeLine = 213;
            DIRECTORY_NAME_01__DOLLAR__  .UpdateValue ( speedDialItem . Label  ) ; 
            __context__.SourceCodeLine = 214;
            DIRECTORY_NUMBER_01__DOLLAR__  .UpdateValue ( speedDialItem . Number  ) ; 
            } 
        
        __context__.SourceCodeLine = 217;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( speedDialItem.ID == 2))  ) ) 
            { 
            __context__.SourceCodeLine = 219;
            DIRECTORY_NAME_02__DOLLAR__  .UpdateValue ( speedDialItem . Label  ) ; 
            __context__.SourceCodeLine = 220;
            DIRECTORY_NUMBER_02__DOLLAR__  .UpdateValue ( speedDialItem . Number  ) ; 
            } 
        
        __context__.SourceCodeLine = 223;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( speedDialItem.ID == 3))  ) ) 
            { 
            __context__.SourceCodeLine = 225;
            DIRECTORY_NAME_03__DOLLAR__  .UpdateValue ( speedDialItem . Label  ) ; 
            __context__.SourceCodeLine = 226;
            DIRECTORY_NUMBER_03__DOLLAR__  .UpdateValue ( speedDialItem . Number  ) ; 
            } 
        
        __context__.SourceCodeLine = 229;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( speedDialItem.ID == 4))  ) ) 
            { 
            __context__.SourceCodeLine = 231;
            DIRECTORY_NAME_04__DOLLAR__  .UpdateValue ( speedDialItem . Label  ) ; 
            __context__.SourceCodeLine = 232;
            DIRECTORY_NUMBER_04__DOLLAR__  .UpdateValue ( speedDialItem . Number  ) ; 
            } 
        
        __context__.SourceCodeLine = 235;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( speedDialItem.ID == 5))  ) ) 
            { 
            __context__.SourceCodeLine = 237;
            DIRECTORY_NAME_05__DOLLAR__  .UpdateValue ( speedDialItem . Label  ) ; 
            __context__.SourceCodeLine = 238;
            DIRECTORY_NUMBER_05__DOLLAR__  .UpdateValue ( speedDialItem . Number  ) ; 
            } 
        
        __context__.SourceCodeLine = 241;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( speedDialItem.ID == 6))  ) ) 
            { 
            __context__.SourceCodeLine = 243;
            DIRECTORY_NAME_06__DOLLAR__  .UpdateValue ( speedDialItem . Label  ) ; 
            __context__.SourceCodeLine = 244;
            DIRECTORY_NUMBER_06__DOLLAR__  .UpdateValue ( speedDialItem . Number  ) ; 
            } 
        
        __context__.SourceCodeLine = 247;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( speedDialItem.ID == 7))  ) ) 
            { 
            __context__.SourceCodeLine = 249;
            DIRECTORY_NAME_07__DOLLAR__  .UpdateValue ( speedDialItem . Label  ) ; 
            __context__.SourceCodeLine = 250;
            DIRECTORY_NUMBER_07__DOLLAR__  .UpdateValue ( speedDialItem . Number  ) ; 
            } 
        
        __context__.SourceCodeLine = 253;
        // ID 8 maps to name index 11 (3 + 8) and number index 27 (19 + 8).
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( speedDialItem.ID == 8))  ) ) 
            { 
            __context__.SourceCodeLine = 255;
            DIRECTORY_NAME_08__DOLLAR__  .UpdateValue ( speedDialItem . Label  ) ; 
            __context__.SourceCodeLine = 256;
            DIRECTORY_NUMBER_08__DOLLAR__  .UpdateValue ( speedDialItem . Number  ) ; 
            } 
        
        __context__.SourceCodeLine = 259;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( speedDialItem.ID == 9))  ) ) 
            { 
            __context__.SourceCodeLine = 261;
            DIRECTORY_NAME_09__DOLLAR__  .UpdateValue ( speedDialItem . Label  ) ; 
            __context__.SourceCodeLine = 262;
            DIRECTORY_NUMBER_09__DOLLAR__  .UpdateValue ( speedDialItem . Number  ) ; 
            } 
        
        __context__.SourceCodeLine = 265;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( speedDialItem.ID == 10))  ) ) 
            { 
            __context__.SourceCodeLine = 267;
            DIRECTORY_NAME_10__DOLLAR__  .UpdateValue ( speedDialItem . Label  ) ; 
            __context__.SourceCodeLine = 268;
            DIRECTORY_NUMBER_10__DOLLAR__  .UpdateValue ( speedDialItem . Number  ) ; 
            } 
        
        __context__.SourceCodeLine = 271;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( speedDialItem.ID == 11))  ) ) 
            { 
            __context__.SourceCodeLine = 273;
            DIRECTORY_NAME_11__DOLLAR__  .UpdateValue ( speedDialItem . Label  ) ; 
            __context__.SourceCodeLine = 274;
            DIRECTORY_NUMBER_11__DOLLAR__  .UpdateValue ( speedDialItem . Number  ) ; 
            } 
        
        __context__.SourceCodeLine = 277;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( speedDialItem.ID == 12))  ) ) 
            { 
            __context__.SourceCodeLine = 279;
            DIRECTORY_NAME_12__DOLLAR__  .UpdateValue ( speedDialItem . Label  ) ; 
            __context__.SourceCodeLine = 280;
            DIRECTORY_NUMBER_12__DOLLAR__  .UpdateValue ( speedDialItem . Number  ) ; 
            } 
        
        __context__.SourceCodeLine = 283;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( speedDialItem.ID == 13))  ) ) 
            { 
            __context__.SourceCodeLine = 285;
            DIRECTORY_NAME_13__DOLLAR__  .UpdateValue ( speedDialItem . Label  ) ; 
            __context__.SourceCodeLine = 286;
            DIRECTORY_NUMBER_13__DOLLAR__  .UpdateValue ( speedDialItem . Number  ) ; 
            } 
        
        __context__.SourceCodeLine = 289;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( speedDialItem.ID == 14))  ) ) 
            { 
            __context__.SourceCodeLine = 291;
            DIRECTORY_NAME_14__DOLLAR__  .UpdateValue ( speedDialItem . Label  ) ; 
            __context__.SourceCodeLine = 292;
            DIRECTORY_NUMBER_14__DOLLAR__  .UpdateValue ( speedDialItem . Number  ) ; 
            } 
        
        __context__.SourceCodeLine = 295;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( speedDialItem.ID == 15))  ) ) 
            { 
            __context__.SourceCodeLine = 297;
            DIRECTORY_NAME_15__DOLLAR__  .UpdateValue ( speedDialItem . Label  ) ; 
            __context__.SourceCodeLine = 298;
            DIRECTORY_NUMBER_15__DOLLAR__  .UpdateValue ( speedDialItem . Number  ) ; 
            } 
        
        __context__.SourceCodeLine = 301;
        // The last slot: ID 16 maps to outputs 19 and 35. Any larger ID falls through every test.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( speedDialItem.ID == 16))  ) ) 
            { 
            __context__.SourceCodeLine = 303;
            DIRECTORY_NAME_16__DOLLAR__  .UpdateValue ( speedDialItem . Label  ) ; 
            __context__.SourceCodeLine = 304;
            DIRECTORY_NUMBER_16__DOLLAR__  .UpdateValue ( speedDialItem . Number  ) ; 
            } 
        
        
    }
    finally { ObjectFinallyHandler(); }
    
    }
    

/// <summary>
/// Copies the component's keypad text onto KEYPAD$. This is the only writer of that output, so
/// clear, backspace and digit pushes become visible only through this event.
/// </summary>
public void ONKEYPADTEXTCHANGE ( object __sender__, Events.StringEventArgs ARGS )
    {
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 181;
        KEYPAD__DOLLAR__  .UpdateValue ( ARGS.Payload  ) ; 
        
        
    }
    finally { ObjectFinallyHandler(); }
    
    }
    

/// <summary>
/// Writes the caller number, then the caller name, as two separate output updates taken from one
/// CallerID payload.
/// </summary>
public void ONCALLERIDRESPONSE ( object __sender__, Events.CallerIDEventArgs ARGS )
    {
    CallerID callerID;
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 188;
        // Each field is written through a "{0}" format, which turns the value into its string form
        // before it reaches the output.
        callerID = ARGS .Payload ; 
        
        __context__.SourceCodeLine = 190;
        MakeString ( CALLERID_NUM__DOLLAR__ , "{0}", callerID.Number ) ; 
        
        __context__.SourceCodeLine = 191;
        MakeString ( CALLERID_NAME__DOLLAR__ , "{0}", callerID.Name ) ; 
        
        
    }
    finally { ObjectFinallyHandler(); }
    
    }
    

/// <summary>
/// Replaces STATUS with the event payload, so the DialerStatus created in LogosSimplSharpInitialize
/// is discarded at the first state event. The outputs are then recomputed from the new STATUS. A
/// null payload would throw at the first query, and with no catch that exception leaves this
/// handler.
/// </summary>
public void ONSTATECHANGE ( object __sender__, Events.DialerStatusEventArgs ARGS )
    {
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 164;
        STATUS = ARGS.Payload; 
        
        __context__.SourceCodeLine = 166;
        // Worked cases for this pair: if IsOffHook returns 1, IS_ON_HOOK is 0 and IS_OFF_HOOK is
        // 1; if it returns 0, they are 1 and 0; any other value sets both to 0, since each line
        // tests for one exact value.
        IS_ON_HOOK . Value = Functions.BoolToInt( STATUS.IsOffHook () == 0 ) ; 
        
        __context__.SourceCodeLine = 167;
        IS_OFF_HOOK . Value = Functions.BoolToInt( STATUS.IsOffHook () == 1 ) ; 
        
        __context__.SourceCodeLine = 169;
        // IS_DIALING and HAS_INCOMING_CALL go high only when their query returns exactly 1. Any
        // other value, including values above 1, drives them low.
        IS_DIALING . Value = Functions.BoolToInt( STATUS.IsDialing () == 1 ) ; 
        
        __context__.SourceCodeLine = 171;
        HAS_INCOMING_CALL . Value = Functions.BoolToInt( STATUS.IsRinging () == 1 ) ; 
        
        __context__.SourceCodeLine = 173;
        // Written on every state event, even when LastNumber has not changed.
        LAST_NUMBER_DIALED__DOLLAR__  .UpdateValue ( STATUS . LastNumber  ) ; 
        
        __context__.SourceCodeLine = 175;
        // Same exact-value pattern as the hook pair: 1 gives ON high and OFF low, 0 the reverse,
        // and any other value leaves both low.
        AUTOANSWER_IS_ON . Value = Functions.BoolToInt( STATUS.IsAutoAnswerOn () == 1 ) ; 
        
        __context__.SourceCodeLine = 176;
        AUTOANSWER_IS_OFF . Value = Functions.BoolToInt( STATUS.IsAutoAnswerOn () == 0 ) ; 
        
        
    }
    finally { ObjectFinallyHandler(); }
    
    }
    

public void ONQUARANTINECHANGE ( object __sender__, Events.UInt16EventArgs ARGS )
    {
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 159;
        // The UInt16 payload is assigned directly to the digital output, with no comparison
        // against 0 or 1.
        IS_QUARANTINED . Value = ARGS.Payload ; 
        
        
    }
    finally { ObjectFinallyHandler(); }
    
    }
    

public void ONINITIALIZECHANGE ( object __sender__, Events.UInt16EventArgs ARGS )
    {
    try
    {
        SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        
        __context__.SourceCodeLine = 154;
        // Same direct copy as the quarantine handler. IS_INITIALIZED changes only when the
        // component raises OnInitializeChange.
        IS_INITIALIZED . Value = ARGS.Payload ; 
        
        
    }
    finally { ObjectFinallyHandler(); }
    
    }
    

/// <summary>
/// Builds every signal with its index constant and registers it in the matching list under that
/// same index. It then attaches one push handler to each of the 49 digital inputs and a release
/// handler to ENABLE alone, and finally populates and exposes the NVRAM structure.
/// </summary>
public override void LogosSplusInitialize()
{
    // The NVRAM object is created first but populated and assigned to NVRAM only after all signals
    // and handlers are in place.
    _SplusNVRAM = new SplusNVRAM( this );
    
    POLL_DIALER = new DigitalInput( POLL_DIALER__DigitalInput__, this );
    m_DigitalInputList.Add( POLL_DIALER__DigitalInput__, POLL_DIALER );
    
    ON_HOOK = new DigitalInput( ON_HOOK__DigitalInput__, this );
    m_DigitalInputList.Add( ON_HOOK__DigitalInput__, ON_HOOK );
    
    OFF_HOOK = new DigitalInput( OFF_HOOK__DigitalInput__, this );
    m_DigitalInputList.Add( OFF_HOOK__DigitalInput__, OFF_HOOK );
    
    TOGGLE_HOOK = new DigitalInput( TOGGLE_HOOK__DigitalInput__, this );
    m_DigitalInputList.Add( TOGGLE_HOOK__DigitalInput__, TOGGLE_HOOK );
    
    ANSWER = new DigitalInput( ANSWER__DigitalInput__, this );
    m_DigitalInputList.Add( ANSWER__DigitalInput__, ANSWER );
    
    FLASH = new DigitalInput( FLASH__DigitalInput__, this );
    m_DigitalInputList.Add( FLASH__DigitalInput__, FLASH );
    
    REDIAL = new DigitalInput( REDIAL__DigitalInput__, this );
    m_DigitalInputList.Add( REDIAL__DigitalInput__, REDIAL );
    
    END = new DigitalInput( END__DigitalInput__, this );
    m_DigitalInputList.Add( END__DigitalInput__, END );
    
    GET_CALLERID_BASIC = new DigitalInput( GET_CALLERID_BASIC__DigitalInput__, this );
    m_DigitalInputList.Add( GET_CALLERID_BASIC__DigitalInput__, GET_CALLERID_BASIC );
    
    GET_CALLERID_FULL = new DigitalInput( GET_CALLERID_FULL__DigitalInput__, this );
    m_DigitalInputList.Add( GET_CALLERID_FULL__DigitalInput__, GET_CALLERID_FULL );
    
    KEYPAD_0 = new DigitalInput( KEYPAD_0__DigitalInput__, this );
    m_DigitalInputList.Add( KEYPAD_0__DigitalInput__, KEYPAD_0 );
    
    KEYPAD_1 = new DigitalInput( KEYPAD_1__DigitalInput__, this );
    m_DigitalInputList.Add( KEYPAD_1__DigitalInput__, KEYPAD_1 );
    
    KEYPAD_2 = new DigitalInput( KEYPAD_2__DigitalInput__, this );
    m_DigitalInputList.Add( KEYPAD_2__DigitalInput__, KEYPAD_2 );
    
    KEYPAD_3 = new DigitalInput( KEYPAD_3__DigitalInput__, this );
    m_DigitalInputList.Add( KEYPAD_3__DigitalInput__, KEYPAD_3 );
    
    KEYPAD_4 = new DigitalInput( KEYPAD_4__DigitalInput__, this );
    m_DigitalInputList.Add( KEYPAD_4__DigitalInput__, KEYPAD_4 );
    
    KEYPAD_5 = new DigitalInput( KEYPAD_5__DigitalInput__, this );
    m_DigitalInputList.Add( KEYPAD_5__DigitalInput__, KEYPAD_5 );
    
    KEYPAD_6 = new DigitalInput( KEYPAD_6__DigitalInput__, this );
    m_DigitalInputList.Add( KEYPAD_6__DigitalInput__, KEYPAD_6 );
    
    KEYPAD_7 = new DigitalInput( KEYPAD_7__DigitalInput__, this );
    m_DigitalInputList.Add( KEYPAD_7__DigitalInput__, KEYPAD_7 );
    
    KEYPAD_8 = new DigitalInput( KEYPAD_8__DigitalInput__, this );
    m_DigitalInputList.Add( KEYPAD_8__DigitalInput__, KEYPAD_8 );
    
    KEYPAD_9 = new DigitalInput( KEYPAD_9__DigitalInput__, this );
    m_DigitalInputList.Add( KEYPAD_9__DigitalInput__, KEYPAD_9 );
    
    KEYPAD_STAR = new DigitalInput( KEYPAD_STAR__DigitalInput__, this );
    m_DigitalInputList.Add( KEYPAD_STAR__DigitalInput__, KEYPAD_STAR );
    
    KEYPAD_POUND = new DigitalInput( KEYPAD_POUND__DigitalInput__, this );
    m_DigitalInputList.Add( KEYPAD_POUND__DigitalInput__, KEYPAD_POUND );
    
    KEYPAD_COMMA = new DigitalInput( KEYPAD_COMMA__DigitalInput__, this );
    m_DigitalInputList.Add( KEYPAD_COMMA__DigitalInput__, KEYPAD_COMMA );
    
    KEYPAD_CLEAR = new DigitalInput( KEYPAD_CLEAR__DigitalInput__, this );
    m_DigitalInputList.Add( KEYPAD_CLEAR__DigitalInput__, KEYPAD_CLEAR );
    
    KEYPAD_BACKSPACE = new DigitalInput( KEYPAD_BACKSPACE__DigitalInput__, this );
    m_DigitalInputList.Add( KEYPAD_BACKSPACE__DigitalInput__, KEYPAD_BACKSPACE );
    
    KEYPAD_DIAL = new DigitalInput( KEYPAD_DIAL__DigitalInput__, this );
    m_DigitalInputList.Add( KEYPAD_DIAL__DigitalInput__, KEYPAD_DIAL );
    
    KEYPAD_DIALENTEREDTEXT = new DigitalInput( KEYPAD_DIALENTEREDTEXT__DigitalInput__, this );
    m_DigitalInputList.Add( KEYPAD_DIALENTEREDTEXT__DigitalInput__, KEYPAD_DIALENTEREDTEXT );
    
    AUTOANSWER_ON = new DigitalInput( AUTOANSWER_ON__DigitalInput__, this );
    m_DigitalInputList.Add( AUTOANSWER_ON__DigitalInput__, AUTOANSWER_ON );
    
    AUTOANSWER_OFF = new DigitalInput( AUTOANSWER_OFF__DigitalInput__, this );
    m_DigitalInputList.Add( AUTOANSWER_OFF__DigitalInput__, AUTOANSWER_OFF );
    
    AUTOANSWER_TOGGLE = new DigitalInput( AUTOANSWER_TOGGLE__DigitalInput__, this );
    m_DigitalInputList.Add( AUTOANSWER_TOGGLE__DigitalInput__, AUTOANSWER_TOGGLE );
    
    SELECT_DIRECTORY_ITEM_01 = new DigitalInput( SELECT_DIRECTORY_ITEM_01__DigitalInput__, this );
    m_DigitalInputList.Add( SELECT_DIRECTORY_ITEM_01__DigitalInput__, SELECT_DIRECTORY_ITEM_01 );
    
    SELECT_DIRECTORY_ITEM_02 = new DigitalInput( SELECT_DIRECTORY_ITEM_02__DigitalInput__, this );
    m_DigitalInputList.Add( SELECT_DIRECTORY_ITEM_02__DigitalInput__, SELECT_DIRECTORY_ITEM_02 );
    
    SELECT_DIRECTORY_ITEM_03 = new DigitalInput( SELECT_DIRECTORY_ITEM_03__DigitalInput__, this );
    m_DigitalInputList.Add( SELECT_DIRECTORY_ITEM_03__DigitalInput__, SELECT_DIRECTORY_ITEM_03 );
    
    SELECT_DIRECTORY_ITEM_04 = new DigitalInput( SELECT_DIRECTORY_ITEM_04__DigitalInput__, this );
    m_DigitalInputList.Add( SELECT_DIRECTORY_ITEM_04__DigitalInput__, SELECT_DIRECTORY_ITEM_04 );
    
    SELECT_DIRECTORY_ITEM_05 = new DigitalInput( SELECT_DIRECTORY_ITEM_05__DigitalInput__, this );
    m_DigitalInputList.Add( SELECT_DIRECTORY_ITEM_05__DigitalInput__, SELECT_DIRECTORY_ITEM_05 );
    
    SELECT_DIRECTORY_ITEM_06 = new DigitalInput( SELECT_DIRECTORY_ITEM_06__DigitalInput__, this );
    m_DigitalInputList.Add( SELECT_DIRECTORY_ITEM_06__DigitalInput__, SELECT_DIRECTORY_ITEM_06 );
    
    SELECT_DIRECTORY_ITEM_07 = new DigitalInput( SELECT_DIRECTORY_ITEM_07__DigitalInput__, this );
    m_DigitalInputList.Add( SELECT_DIRECTORY_ITEM_07__DigitalInput__, SELECT_DIRECTORY_ITEM_07 );
    
    SELECT_DIRECTORY_ITEM_08 = new DigitalInput( SELECT_DIRECTORY_ITEM_08__DigitalInput__, this );
    m_DigitalInputList.Add( SELECT_DIRECTORY_ITEM_08__DigitalInput__, SELECT_DIRECTORY_ITEM_08 );
    
    SELECT_DIRECTORY_ITEM_09 = new DigitalInput( SELECT_DIRECTORY_ITEM_09__DigitalInput__, this );
    m_DigitalInputList.Add( SELECT_DIRECTORY_ITEM_09__DigitalInput__, SELECT_DIRECTORY_ITEM_09 );
    
    SELECT_DIRECTORY_ITEM_10 = new DigitalInput( SELECT_DIRECTORY_ITEM_10__DigitalInput__, this );
    m_DigitalInputList.Add( SELECT_DIRECTORY_ITEM_10__DigitalInput__, SELECT_DIRECTORY_ITEM_10 );
    
    SELECT_DIRECTORY_ITEM_11 = new DigitalInput( SELECT_DIRECTORY_ITEM_11__DigitalInput__, this );
    m_DigitalInputList.Add( SELECT_DIRECTORY_ITEM_11__DigitalInput__, SELECT_DIRECTORY_ITEM_11 );
    
    SELECT_DIRECTORY_ITEM_12 = new DigitalInput( SELECT_DIRECTORY_ITEM_12__DigitalInput__, this );
    m_DigitalInputList.Add( SELECT_DIRECTORY_ITEM_12__DigitalInput__, SELECT_DIRECTORY_ITEM_12 );
    
    SELECT_DIRECTORY_ITEM_13 = new DigitalInput( SELECT_DIRECTORY_ITEM_13__DigitalInput__, this );
    m_DigitalInputList.Add( SELECT_DIRECTORY_ITEM_13__DigitalInput__, SELECT_DIRECTORY_ITEM_13 );
    
    SELECT_DIRECTORY_ITEM_14 = new DigitalInput( SELECT_DIRECTORY_ITEM_14__DigitalInput__, this );
    m_DigitalInputList.Add( SELECT_DIRECTORY_ITEM_14__DigitalInput__, SELECT_DIRECTORY_ITEM_14 );
    
    SELECT_DIRECTORY_ITEM_15 = new DigitalInput( SELECT_DIRECTORY_ITEM_15__DigitalInput__, this );
    m_DigitalInputList.Add( SELECT_DIRECTORY_ITEM_15__DigitalInput__, SELECT_DIRECTORY_ITEM_15 );
    
    SELECT_DIRECTORY_ITEM_16 = new DigitalInput( SELECT_DIRECTORY_ITEM_16__DigitalInput__, this );
    m_DigitalInputList.Add( SELECT_DIRECTORY_ITEM_16__DigitalInput__, SELECT_DIRECTORY_ITEM_16 );
    
    DIAL_SELECTED_DIRECTORY_ITEM = new DigitalInput( DIAL_SELECTED_DIRECTORY_ITEM__DigitalInput__, this );
    m_DigitalInputList.Add( DIAL_SELECTED_DIRECTORY_ITEM__DigitalInput__, DIAL_SELECTED_DIRECTORY_ITEM );
    
    SAVE_DIRECTORY_ENTRY = new DigitalInput( SAVE_DIRECTORY_ENTRY__DigitalInput__, this );
    m_DigitalInputList.Add( SAVE_DIRECTORY_ENTRY__DigitalInput__, SAVE_DIRECTORY_ENTRY );
    
    ENABLE = new DigitalInput( ENABLE__DigitalInput__, this );
    m_DigitalInputList.Add( ENABLE__DigitalInput__, ENABLE );
    
    IS_INITIALIZED = new DigitalOutput( IS_INITIALIZED__DigitalOutput__, this );
    m_DigitalOutputList.Add( IS_INITIALIZED__DigitalOutput__, IS_INITIALIZED );
    
    IS_ON_HOOK = new DigitalOutput( IS_ON_HOOK__DigitalOutput__, this );
    m_DigitalOutputList.Add( IS_ON_HOOK__DigitalOutput__, IS_ON_HOOK );
    
    IS_OFF_HOOK = new DigitalOutput( IS_OFF_HOOK__DigitalOutput__, this );
    m_DigitalOutputList.Add( IS_OFF_HOOK__DigitalOutput__, IS_OFF_HOOK );
    
    IS_DIALING = new DigitalOutput( IS_DIALING__DigitalOutput__, this );
    m_DigitalOutputList.Add( IS_DIALING__DigitalOutput__, IS_DIALING );
    
    HAS_INCOMING_CALL = new DigitalOutput( HAS_INCOMING_CALL__DigitalOutput__, this );
    m_DigitalOutputList.Add( HAS_INCOMING_CALL__DigitalOutput__, HAS_INCOMING_CALL );
    
    AUTOANSWER_IS_ON = new DigitalOutput( AUTOANSWER_IS_ON__DigitalOutput__, this );
    m_DigitalOutputList.Add( AUTOANSWER_IS_ON__DigitalOutput__, AUTOANSWER_IS_ON );
    
    AUTOANSWER_IS_OFF = new DigitalOutput( AUTOANSWER_IS_OFF__DigitalOutput__, this );
    m_DigitalOutputList.Add( AUTOANSWER_IS_OFF__DigitalOutput__, AUTOANSWER_IS_OFF );
    
    IS_QUARANTINED = new DigitalOutput( IS_QUARANTINED__DigitalOutput__, this );
    m_DigitalOutputList.Add( IS_QUARANTINED__DigitalOutput__, IS_QUARANTINED );
    
    // The only analog input. It takes index 1 in the shared numbering with the string inputs and
    // lives in m_AnalogInputList.
    SELECT_DIRECTORY_SAVE_LOCATION = new AnalogInput( SELECT_DIRECTORY_SAVE_LOCATION__AnalogSerialInput__, this );
    m_AnalogInputList.Add( SELECT_DIRECTORY_SAVE_LOCATION__AnalogSerialInput__, SELECT_DIRECTORY_SAVE_LOCATION );
    
    // The only analog output, at index 36, between the last directory number (35) and the
    // selected-item strings (37, 38).
    SELECTED_DIRECTORY_ITEM = new AnalogOutput( SELECTED_DIRECTORY_ITEM__AnalogSerialOutput__, this );
    m_AnalogOutputList.Add( SELECTED_DIRECTORY_ITEM__AnalogSerialOutput__, SELECTED_DIRECTORY_ITEM );
    
    // Each StringInput is given its capacity here. The keypad text is sized separately from the
    // two directory-save strings that follow.
    KEYPAD_ENTEREDTEXT__DOLLAR__ = new StringInput( KEYPAD_ENTEREDTEXT__DOLLAR____AnalogSerialInput__, 100, this );
    m_StringInputList.Add( KEYPAD_ENTEREDTEXT__DOLLAR____AnalogSerialInput__, KEYPAD_ENTEREDTEXT__DOLLAR__ );
    
    // The save name and save number both get a capacity of 50.
    DIRECTORY_SAVE_NAME__DOLLAR__ = new StringInput( DIRECTORY_SAVE_NAME__DOLLAR____AnalogSerialInput__, 50, this );
    m_StringInputList.Add( DIRECTORY_SAVE_NAME__DOLLAR____AnalogSerialInput__, DIRECTORY_SAVE_NAME__DOLLAR__ );
    
    DIRECTORY_SAVE_NUM__DOLLAR__ = new StringInput( DIRECTORY_SAVE_NUM__DOLLAR____AnalogSerialInput__, 50, this );
    m_StringInputList.Add( DIRECTORY_SAVE_NUM__DOLLAR____AnalogSerialInput__, DIRECTORY_SAVE_NUM__DOLLAR__ );
    
    CALLERID_NUM__DOLLAR__ = new StringOutput( CALLERID_NUM__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( CALLERID_NUM__DOLLAR____AnalogSerialOutput__, CALLERID_NUM__DOLLAR__ );
    
    CALLERID_NAME__DOLLAR__ = new StringOutput( CALLERID_NAME__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( CALLERID_NAME__DOLLAR____AnalogSerialOutput__, CALLERID_NAME__DOLLAR__ );
    
    KEYPAD__DOLLAR__ = new StringOutput( KEYPAD__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( KEYPAD__DOLLAR____AnalogSerialOutput__, KEYPAD__DOLLAR__ );
    
    LAST_NUMBER_DIALED__DOLLAR__ = new StringOutput( LAST_NUMBER_DIALED__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( LAST_NUMBER_DIALED__DOLLAR____AnalogSerialOutput__, LAST_NUMBER_DIALED__DOLLAR__ );
    
    DIRECTORY_NAME_01__DOLLAR__ = new StringOutput( DIRECTORY_NAME_01__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NAME_01__DOLLAR____AnalogSerialOutput__, DIRECTORY_NAME_01__DOLLAR__ );
    
    DIRECTORY_NAME_02__DOLLAR__ = new StringOutput( DIRECTORY_NAME_02__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NAME_02__DOLLAR____AnalogSerialOutput__, DIRECTORY_NAME_02__DOLLAR__ );
    
    DIRECTORY_NAME_03__DOLLAR__ = new StringOutput( DIRECTORY_NAME_03__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NAME_03__DOLLAR____AnalogSerialOutput__, DIRECTORY_NAME_03__DOLLAR__ );
    
    DIRECTORY_NAME_04__DOLLAR__ = new StringOutput( DIRECTORY_NAME_04__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NAME_04__DOLLAR____AnalogSerialOutput__, DIRECTORY_NAME_04__DOLLAR__ );
    
    DIRECTORY_NAME_05__DOLLAR__ = new StringOutput( DIRECTORY_NAME_05__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NAME_05__DOLLAR____AnalogSerialOutput__, DIRECTORY_NAME_05__DOLLAR__ );
    
    DIRECTORY_NAME_06__DOLLAR__ = new StringOutput( DIRECTORY_NAME_06__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NAME_06__DOLLAR____AnalogSerialOutput__, DIRECTORY_NAME_06__DOLLAR__ );
    
    DIRECTORY_NAME_07__DOLLAR__ = new StringOutput( DIRECTORY_NAME_07__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NAME_07__DOLLAR____AnalogSerialOutput__, DIRECTORY_NAME_07__DOLLAR__ );
    
    DIRECTORY_NAME_08__DOLLAR__ = new StringOutput( DIRECTORY_NAME_08__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NAME_08__DOLLAR____AnalogSerialOutput__, DIRECTORY_NAME_08__DOLLAR__ );
    
    DIRECTORY_NAME_09__DOLLAR__ = new StringOutput( DIRECTORY_NAME_09__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NAME_09__DOLLAR____AnalogSerialOutput__, DIRECTORY_NAME_09__DOLLAR__ );
    
    DIRECTORY_NAME_10__DOLLAR__ = new StringOutput( DIRECTORY_NAME_10__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NAME_10__DOLLAR____AnalogSerialOutput__, DIRECTORY_NAME_10__DOLLAR__ );
    
    DIRECTORY_NAME_11__DOLLAR__ = new StringOutput( DIRECTORY_NAME_11__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NAME_11__DOLLAR____AnalogSerialOutput__, DIRECTORY_NAME_11__DOLLAR__ );
    
    DIRECTORY_NAME_12__DOLLAR__ = new StringOutput( DIRECTORY_NAME_12__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NAME_12__DOLLAR____AnalogSerialOutput__, DIRECTORY_NAME_12__DOLLAR__ );
    
    DIRECTORY_NAME_13__DOLLAR__ = new StringOutput( DIRECTORY_NAME_13__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NAME_13__DOLLAR____AnalogSerialOutput__, DIRECTORY_NAME_13__DOLLAR__ );
    
    DIRECTORY_NAME_14__DOLLAR__ = new StringOutput( DIRECTORY_NAME_14__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NAME_14__DOLLAR____AnalogSerialOutput__, DIRECTORY_NAME_14__DOLLAR__ );
    
    DIRECTORY_NAME_15__DOLLAR__ = new StringOutput( DIRECTORY_NAME_15__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NAME_15__DOLLAR____AnalogSerialOutput__, DIRECTORY_NAME_15__DOLLAR__ );
    
    DIRECTORY_NAME_16__DOLLAR__ = new StringOutput( DIRECTORY_NAME_16__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NAME_16__DOLLAR____AnalogSerialOutput__, DIRECTORY_NAME_16__DOLLAR__ );
    
    DIRECTORY_NUMBER_01__DOLLAR__ = new StringOutput( DIRECTORY_NUMBER_01__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NUMBER_01__DOLLAR____AnalogSerialOutput__, DIRECTORY_NUMBER_01__DOLLAR__ );
    
    DIRECTORY_NUMBER_02__DOLLAR__ = new StringOutput( DIRECTORY_NUMBER_02__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NUMBER_02__DOLLAR____AnalogSerialOutput__, DIRECTORY_NUMBER_02__DOLLAR__ );
    
    DIRECTORY_NUMBER_03__DOLLAR__ = new StringOutput( DIRECTORY_NUMBER_03__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NUMBER_03__DOLLAR____AnalogSerialOutput__, DIRECTORY_NUMBER_03__DOLLAR__ );
    
    DIRECTORY_NUMBER_04__DOLLAR__ = new StringOutput( DIRECTORY_NUMBER_04__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NUMBER_04__DOLLAR____AnalogSerialOutput__, DIRECTORY_NUMBER_04__DOLLAR__ );
    
    DIRECTORY_NUMBER_05__DOLLAR__ = new StringOutput( DIRECTORY_NUMBER_05__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NUMBER_05__DOLLAR____AnalogSerialOutput__, DIRECTORY_NUMBER_05__DOLLAR__ );
    
    DIRECTORY_NUMBER_06__DOLLAR__ = new StringOutput( DIRECTORY_NUMBER_06__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NUMBER_06__DOLLAR____AnalogSerialOutput__, DIRECTORY_NUMBER_06__DOLLAR__ );
    
    DIRECTORY_NUMBER_07__DOLLAR__ = new StringOutput( DIRECTORY_NUMBER_07__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NUMBER_07__DOLLAR____AnalogSerialOutput__, DIRECTORY_NUMBER_07__DOLLAR__ );
    
    DIRECTORY_NUMBER_08__DOLLAR__ = new StringOutput( DIRECTORY_NUMBER_08__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NUMBER_08__DOLLAR____AnalogSerialOutput__, DIRECTORY_NUMBER_08__DOLLAR__ );
    
    DIRECTORY_NUMBER_09__DOLLAR__ = new StringOutput( DIRECTORY_NUMBER_09__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NUMBER_09__DOLLAR____AnalogSerialOutput__, DIRECTORY_NUMBER_09__DOLLAR__ );
    
    DIRECTORY_NUMBER_10__DOLLAR__ = new StringOutput( DIRECTORY_NUMBER_10__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NUMBER_10__DOLLAR____AnalogSerialOutput__, DIRECTORY_NUMBER_10__DOLLAR__ );
    
    DIRECTORY_NUMBER_11__DOLLAR__ = new StringOutput( DIRECTORY_NUMBER_11__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NUMBER_11__DOLLAR____AnalogSerialOutput__, DIRECTORY_NUMBER_11__DOLLAR__ );
    
    DIRECTORY_NUMBER_12__DOLLAR__ = new StringOutput( DIRECTORY_NUMBER_12__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NUMBER_12__DOLLAR____AnalogSerialOutput__, DIRECTORY_NUMBER_12__DOLLAR__ );
    
    DIRECTORY_NUMBER_13__DOLLAR__ = new StringOutput( DIRECTORY_NUMBER_13__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NUMBER_13__DOLLAR____AnalogSerialOutput__, DIRECTORY_NUMBER_13__DOLLAR__ );
    
    DIRECTORY_NUMBER_14__DOLLAR__ = new StringOutput( DIRECTORY_NUMBER_14__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NUMBER_14__DOLLAR____AnalogSerialOutput__, DIRECTORY_NUMBER_14__DOLLAR__ );
    
    DIRECTORY_NUMBER_15__DOLLAR__ = new StringOutput( DIRECTORY_NUMBER_15__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NUMBER_15__DOLLAR____AnalogSerialOutput__, DIRECTORY_NUMBER_15__DOLLAR__ );
    
    DIRECTORY_NUMBER_16__DOLLAR__ = new StringOutput( DIRECTORY_NUMBER_16__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( DIRECTORY_NUMBER_16__DOLLAR____AnalogSerialOutput__, DIRECTORY_NUMBER_16__DOLLAR__ );
    
    SELECTED_DIRECTORY_ITEM_NAME__DOLLAR__ = new StringOutput( SELECTED_DIRECTORY_ITEM_NAME__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( SELECTED_DIRECTORY_ITEM_NAME__DOLLAR____AnalogSerialOutput__, SELECTED_DIRECTORY_ITEM_NAME__DOLLAR__ );
    
    SELECTED_DIRECTORY_ITEM_NUM__DOLLAR__ = new StringOutput( SELECTED_DIRECTORY_ITEM_NUM__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( SELECTED_DIRECTORY_ITEM_NUM__DOLLAR____AnalogSerialOutput__, SELECTED_DIRECTORY_ITEM_NUM__DOLLAR__ );
    
    // Parameters are registered under indices 12, 10 and 11. Registration order does not matter,
    // because each is keyed by its own constant.
    COMMAND_PROCESSOR_ID = new UShortParameter( COMMAND_PROCESSOR_ID__Parameter__, this );
    m_ParameterList.Add( COMMAND_PROCESSOR_ID__Parameter__, COMMAND_PROCESSOR_ID );
    
    DIALER_INSTANCE_TAG = new StringParameter( DIALER_INSTANCE_TAG__Parameter__, this );
    m_ParameterList.Add( DIALER_INSTANCE_TAG__Parameter__, DIALER_INSTANCE_TAG );
    
    CONTROL_STATUS_INSTANCE_TAG = new StringParameter( CONTROL_STATUS_INSTANCE_TAG__Parameter__, this );
    m_ParameterList.Add( CONTROL_STATUS_INSTANCE_TAG__Parameter__, CONTROL_STATUS_INSTANCE_TAG );
    
    
    // Every input registered above gets exactly one push handler. The handler's behavior is fixed
    // by which method is wrapped here, not by the input's index.
    POLL_DIALER.OnDigitalPush.Add( new InputChangeHandlerWrapper( POLL_DIALER_OnPush_0, false ) );
    ON_HOOK.OnDigitalPush.Add( new InputChangeHandlerWrapper( ON_HOOK_OnPush_1, false ) );
    OFF_HOOK.OnDigitalPush.Add( new InputChangeHandlerWrapper( OFF_HOOK_OnPush_2, false ) );
    TOGGLE_HOOK.OnDigitalPush.Add( new InputChangeHandlerWrapper( TOGGLE_HOOK_OnPush_3, false ) );
    ANSWER.OnDigitalPush.Add( new InputChangeHandlerWrapper( ANSWER_OnPush_4, false ) );
    FLASH.OnDigitalPush.Add( new InputChangeHandlerWrapper( FLASH_OnPush_5, false ) );
    REDIAL.OnDigitalPush.Add( new InputChangeHandlerWrapper( REDIAL_OnPush_6, false ) );
    END.OnDigitalPush.Add( new InputChangeHandlerWrapper( END_OnPush_7, false ) );
    AUTOANSWER_ON.OnDigitalPush.Add( new InputChangeHandlerWrapper( AUTOANSWER_ON_OnPush_8, false ) );
    AUTOANSWER_OFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( AUTOANSWER_OFF_OnPush_9, false ) );
    AUTOANSWER_TOGGLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( AUTOANSWER_TOGGLE_OnPush_10, false ) );
    GET_CALLERID_BASIC.OnDigitalPush.Add( new InputChangeHandlerWrapper( GET_CALLERID_BASIC_OnPush_11, false ) );
    GET_CALLERID_FULL.OnDigitalPush.Add( new InputChangeHandlerWrapper( GET_CALLERID_FULL_OnPush_12, false ) );
    KEYPAD_0.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_0_OnPush_13, false ) );
    KEYPAD_1.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_1_OnPush_14, false ) );
    KEYPAD_2.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_2_OnPush_15, false ) );
    KEYPAD_3.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_3_OnPush_16, false ) );
    KEYPAD_4.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_4_OnPush_17, false ) );
    KEYPAD_5.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_5_OnPush_18, false ) );
    KEYPAD_6.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_6_OnPush_19, false ) );
    KEYPAD_7.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_7_OnPush_20, false ) );
    KEYPAD_8.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_8_OnPush_21, false ) );
    KEYPAD_9.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_9_OnPush_22, false ) );
    KEYPAD_STAR.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_STAR_OnPush_23, false ) );
    KEYPAD_POUND.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_POUND_OnPush_24, false ) );
    KEYPAD_COMMA.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_COMMA_OnPush_25, false ) );
    KEYPAD_CLEAR.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_CLEAR_OnPush_26, false ) );
    KEYPAD_BACKSPACE.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_BACKSPACE_OnPush_27, false ) );
    KEYPAD_DIAL.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_DIAL_OnPush_28, false ) );
    KEYPAD_DIALENTEREDTEXT.OnDigitalPush.Add( new InputChangeHandlerWrapper( KEYPAD_DIALENTEREDTEXT_OnPush_29, false ) );
    SELECT_DIRECTORY_ITEM_01.OnDigitalPush.Add( new InputChangeHandlerWrapper( SELECT_DIRECTORY_ITEM_01_OnPush_30, false ) );
    SELECT_DIRECTORY_ITEM_02.OnDigitalPush.Add( new InputChangeHandlerWrapper( SELECT_DIRECTORY_ITEM_02_OnPush_31, false ) );
    SELECT_DIRECTORY_ITEM_03.OnDigitalPush.Add( new InputChangeHandlerWrapper( SELECT_DIRECTORY_ITEM_03_OnPush_32, false ) );
    SELECT_DIRECTORY_ITEM_04.OnDigitalPush.Add( new InputChangeHandlerWrapper( SELECT_DIRECTORY_ITEM_04_OnPush_33, false ) );
    SELECT_DIRECTORY_ITEM_05.OnDigitalPush.Add( new InputChangeHandlerWrapper( SELECT_DIRECTORY_ITEM_05_OnPush_34, false ) );
    SELECT_DIRECTORY_ITEM_06.OnDigitalPush.Add( new InputChangeHandlerWrapper( SELECT_DIRECTORY_ITEM_06_OnPush_35, false ) );
    SELECT_DIRECTORY_ITEM_07.OnDigitalPush.Add( new InputChangeHandlerWrapper( SELECT_DIRECTORY_ITEM_07_OnPush_36, false ) );
    SELECT_DIRECTORY_ITEM_08.OnDigitalPush.Add( new InputChangeHandlerWrapper( SELECT_DIRECTORY_ITEM_08_OnPush_37, false ) );
    SELECT_DIRECTORY_ITEM_09.OnDigitalPush.Add( new InputChangeHandlerWrapper( SELECT_DIRECTORY_ITEM_09_OnPush_38, false ) );
    SELECT_DIRECTORY_ITEM_10.OnDigitalPush.Add( new InputChangeHandlerWrapper( SELECT_DIRECTORY_ITEM_10_OnPush_39, false ) );
    SELECT_DIRECTORY_ITEM_11.OnDigitalPush.Add( new InputChangeHandlerWrapper( SELECT_DIRECTORY_ITEM_11_OnPush_40, false ) );
    SELECT_DIRECTORY_ITEM_12.OnDigitalPush.Add( new InputChangeHandlerWrapper( SELECT_DIRECTORY_ITEM_12_OnPush_41, false ) );
    SELECT_DIRECTORY_ITEM_13.OnDigitalPush.Add( new InputChangeHandlerWrapper( SELECT_DIRECTORY_ITEM_13_OnPush_42, false ) );
    SELECT_DIRECTORY_ITEM_14.OnDigitalPush.Add( new InputChangeHandlerWrapper( SELECT_DIRECTORY_ITEM_14_OnPush_43, false ) );
    SELECT_DIRECTORY_ITEM_15.OnDigitalPush.Add( new InputChangeHandlerWrapper( SELECT_DIRECTORY_ITEM_15_OnPush_44, false ) );
    SELECT_DIRECTORY_ITEM_16.OnDigitalPush.Add( new InputChangeHandlerWrapper( SELECT_DIRECTORY_ITEM_16_OnPush_45, false ) );
    DIAL_SELECTED_DIRECTORY_ITEM.OnDigitalPush.Add( new InputChangeHandlerWrapper( DIAL_SELECTED_DIRECTORY_ITEM_OnPush_46, false ) );
    SAVE_DIRECTORY_ENTRY.OnDigitalPush.Add( new InputChangeHandlerWrapper( SAVE_DIRECTORY_ENTRY_OnPush_47, false ) );
    // ENABLE's two wrappers are the only ones constructed with true as the second argument; all
    // other inputs pass false.
    ENABLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( ENABLE_OnPush_48, true ) );
    ENABLE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( ENABLE_OnRelease_49, true ) );
    
    // SplusNVRAM declares no members of its own, and it is published through NVRAM only after this
    // call.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

/// <summary>
/// Passes the instance name, reference ID and string encoding to the base class and sets nothing
/// else. Signals and COMPONENT are created later, in the two initialize methods.
/// </summary>
public UserModuleClass_BIAMP_TESIRA_DIALER_CONTROL_V3_2 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}

/// <summary>
/// One component per module instance. Every input handler calls it and FunctionMain subscribes to
/// its events, so it must be assigned in LogosSimplSharpInitialize before either runs.
/// </summary>
DialerComponent COMPONENT;
/// <summary>
/// Holds the payload of the most recent OnStateChange. Only ONSTATECHANGE reads or writes it after
/// initialization.
/// </summary>
DialerStatus STATUS;
/// <summary>
/// Startup gate for the ENABLE handlers: 0 while FunctionMain runs, 1 once it has subscribed and
/// optionally configured.
/// </summary>
ushort ISREADY;
SplusNVRAM _SplusNVRAM;

 /// <summary>
 /// Creates the component and an initial status object. COMPONENT must exist before FunctionMain
 /// subscribes to its events. STATUS is overwritten by the first state event.
 /// </summary>
 public override void LogosSimplSharpInitialize()
 {
     
     COMPONENT = new BiampTesiraLib3.Components.DialerComponent();
     STATUS = new BiampTesiraLib3.Components.DialerStatus();
     
 }

/// <summary>
/// Returns 1 for null and 0 otherwise, an integer flag in the same style as Functions.BoolToInt.
/// </summary>
public int IsNull (object obj){
    if (obj == null){
        return 1;
    }
    return 0;
}




/// <summary>
/// An NVRAM structure with no fields of its own. Its constructor just passes the owning module to
/// SplusStructureBase.
/// </summary>
[SplusStructAttribute(-1, true, false)]
public class SplusNVRAM : SplusStructureBase
{

    public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
    
    
}

/// <summary>
/// Wraps CEvent so Reset, Set and Wait return 1 or 0 instead of bool. The methods use new, which
/// hides rather than overrides. These versions run only when called through a __CEvent__ reference;
/// through a CEvent reference the base methods run and return bool.
/// </summary>
public class __CEvent__ : CEvent
{
    public __CEvent__() {}
    public new void Close() { base.Close(); }
    public new int Reset() { return base.Reset() ? 1 : 0; }
    public new int Set() { return base.Set() ? 1 : 0; }
    /// <summary>
    /// The timeout is passed through unchanged. A true result from base.Wait becomes 1, and false
    /// becomes 0.
    /// </summary>
    public new int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
}
/// <summary>
/// The same pattern for CMutex: WaitForMutex returns 1 or 0, and because of new, the wrapper
/// methods apply only through a __CMutex__ reference.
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
