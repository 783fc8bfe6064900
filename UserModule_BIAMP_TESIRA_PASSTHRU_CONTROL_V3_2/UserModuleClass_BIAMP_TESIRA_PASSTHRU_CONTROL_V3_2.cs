/*
 * Bridges a Crestron control program to a BiampTesiraLib3 PassThruComponent, passing
 * newline-terminated text in and relaying the component's events out. LogosSplusInitialize creates
 * the signals and hooks the two buffer inputs to their change handlers, and
 * LogosSimplSharpInitialize creates COMPONENT. FunctionMain then waits for initialization,
 * subscribes the three component events and calls Configure with the processor id parameter. From
 * then on, each buffered line on the poll or command input goes to PollMsg or CommandMsg. The
 * component's initialize, response and subscribed-response events drive IS_INITIALIZED, RESPONSE$
 * and SUBSCRIBED$.
 */
using System;
using Crestron.Logos.SplusLibrary;

namespace UserModule_BIAMP_TESIRA_PASSTHRU_CONTROL_V3_2
{
    public class UserModuleClass_BIAMP_TESIRA_PASSTHRU_CONTROL_V3_2 : Crestron.Logos.SplusObjects.SplusObject
    {
        /// <summary>
        /// Persistent-storage structure with no fields, so this module keeps nothing across
        /// restarts; LogosSplusInitialize still builds it and assigns it to NVRAM.
        /// </summary>
        [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : Crestron.Logos.SplusObjects.SplusStructureBase
        {
            public SplusNVRAM(Crestron.Logos.SplusObjects.SplusObject __caller__) : base(__caller__)
            {
            }
            
        }
        
        /// <summary>
        /// Static, so one lock is shared by every instance of this module in the program; it
        /// serializes only the event subscriptions in FunctionMain.
        /// </summary>
        static Crestron.SimplSharp.CCriticalSection g_criticalSection = new Crestron.SimplSharp.CCriticalSection();
        /// <summary>
        /// Keys into the framework's per-kind signal lists, so the same number can repeat across
        /// kinds: string outputs 0 and 1 are separate from digital output 0 and from buffer inputs
        /// 0 and 1.
        /// </summary>
        const uint POLL_MSG_IN__DOLLAR____AnalogSerialInput__ = 0;
        const uint COMMAND_MSG_IN__DOLLAR____AnalogSerialInput__ = 1;
        const uint IS_INITIALIZED__DigitalOutput__ = 0;
        const uint SUBSCRIBED__DOLLAR____AnalogSerialOutput__ = 0;
        const uint RESPONSE__DOLLAR____AnalogSerialOutput__ = 1;
        /// <summary>
        /// Parameters are keyed separately, so 10 does not clash with the signal keys above.
        /// </summary>
        const uint COMMAND_PROCESSOR_ID__Parameter__ = 10;
        Crestron.Logos.SplusObjects.BufferInput POLL_MSG_IN__DOLLAR__;
        Crestron.Logos.SplusObjects.BufferInput COMMAND_MSG_IN__DOLLAR__;
        Crestron.Logos.SplusObjects.DigitalOutput IS_INITIALIZED;
        Crestron.Logos.SplusObjects.StringOutput SUBSCRIBED__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput RESPONSE__DOLLAR__;
        Crestron.Logos.SplusObjects.UShortParameter COMMAND_PROCESSOR_ID;
        /// <summary>
        /// Created in LogosSimplSharpInitialize; FunctionMain and both input loops call into it and
        /// expect it to be set.
        /// </summary>
        BiampTesiraLib3.Components.PassThruComponent COMPONENT;
        SplusNVRAM _SplusNVRAM;
        /// <summary>
        /// Runs when the component raises OnInitializeChange; the finally block calls
        /// ObjectFinallyHandler even if the output update throws.
        /// </summary>
        public void ONINITIALIZECHANGE(object __sender__, BiampTesiraLib3.Events.UInt16EventArgs ARGS)
        {
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
                __context__.SourceCodeLine = 103;
                // Any nonzero payload drives IS_INITIALIZED high.
                IS_INITIALIZED.Value = ARGS.Payload;
                
            }
            finally
            {
                ObjectFinallyHandler();
            }
            
        }
        
    /// <summary>
    /// Copies each response string from the component's OnResponseChange event straight onto
    /// RESPONSE$, with no filtering or parsing here.
    /// </summary>
    public void ONRESPONSECHANGE(object __sender__, BiampTesiraLib3.Events.StringEventArgs ARGS)
    {
        try
        {
            Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 108;
            RESPONSE__DOLLAR__  .UpdateValue ( ARGS . Payload  ) ; 
            
        }
        finally
        {
            ObjectFinallyHandler();
        }
        
    }
    
/// <summary>
/// Same pattern as ONRESPONSECHANGE, but for OnSubscribedResponseChange, so subscription traffic
/// reaches SUBSCRIBED$ separately from ordinary responses.
/// </summary>
public void ONSUBSCRIBEDRESPONSECHANGE(object __sender__, BiampTesiraLib3.Events.StringEventArgs ARGS)
{
    try
    {
        Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
        __context__.SourceCodeLine = 113;
        SUBSCRIBED__DOLLAR__  .UpdateValue ( ARGS . Payload  ) ; 
        
    }
    finally
    {
        ObjectFinallyHandler();
    }
    
}

private object POLL_MSG_IN__DOLLAR___OnChange_0 ( object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        Crestron.Logos.SplusObjects.CrestronString  DATA;
        // ASCII work string declared with a length of 100, reused for every line this handler
        // pulls from the buffer.
        DATA  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 100, this );
        
        
        __context__.SourceCodeLine = 124;
        // Loops for as long as the module runs. Each pass takes one line up to and
        // including "\n" from the 1024-byte poll buffer and forwards it. Any text after the last
        // newline stays buffered until more input arrives.
        while ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( 1)  ) ) 
            { 
            __context__.SourceCodeLine = 126;
            try 
                { 
                __context__.SourceCodeLine = 128;
                // Gather waits until a "\n" is present in the buffer, so this loop sits idle
                // between messages instead of spinning.
                DATA  .UpdateValue ( Crestron.Logos.SplusLibrary.Functions.Gather ( "\n" , POLL_MSG_IN__DOLLAR__ )  ) ; 
                __context__.SourceCodeLine = 129;
                COMPONENT . PollMsg ( DATA . ToString ( ) ) ; 
                } 
            
            catch (Exception __splus_exception__)
                { 
                Crestron.Logos.SplusObjects.SimplPlusException __splus_exceptionobject__ = new Crestron.Logos.SplusObjects.SimplPlusException(__splus_exception__, this);
                
                } 
            
            
            __context__.SourceCodeLine = 124;
            } 
        
        
    }
    catch (Exception __splus_exception__)
    {
        // Reached only if something outside the inner try fails, such as building the execution
        // context or the work string.
        ObjectCatchHandler(__splus_exception__);
    }
    finally
    {
        ObjectFinallyHandler( __SignalEventArg__ );
        }
    return this;
    
}

/// <summary>
/// Mirror of the poll handler for the command input: the same endless gather loop, each line being
/// passed to CommandMsg instead.
/// </summary>
private object COMMAND_MSG_IN__DOLLAR___OnChange_1 ( object __EventInfo__ )

    { 
    Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
    try
    {
        Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        Crestron.Logos.SplusObjects.CrestronString  DATA;
        DATA  = new Crestron.Logos.SplusObjects.CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 100, this );
        
        
        __context__.SourceCodeLine = 143;
        while ( Crestron.Logos.SplusLibrary.Functions.TestForTrue  ( ( 1)  ) ) 
            { 
            __context__.SourceCodeLine = 145;
            try 
                { 
                __context__.SourceCodeLine = 147;
                // A line split across several serial updates is joined here, because Gather
                // returns only once the newline arrives.
                DATA  .UpdateValue ( Crestron.Logos.SplusLibrary.Functions.Gather ( "\n" , COMMAND_MSG_IN__DOLLAR__ )  ) ; 
                __context__.SourceCodeLine = 148;
                COMPONENT . CommandMsg ( DATA . ToString ( ) ) ; 
                } 
            
            catch (Exception __splus_exception__)
                { 
                Crestron.Logos.SplusObjects.SimplPlusException __splus_exceptionobject__ = new Crestron.Logos.SplusObjects.SimplPlusException(__splus_exception__, this);
                
                } 
            
            
            __context__.SourceCodeLine = 143;
            } 
        
        
    }
    catch (Exception __splus_exception__)
    {
        ObjectCatchHandler(__splus_exception__);
    }
    finally
    {
        ObjectFinallyHandler( __SignalEventArg__ );
        }
    return this;
    
}

public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        
        __context__.SourceCodeLine = 165;
        // Blocks until the framework has finished initializing, so COMPONENT and the parameter
        // value are in place before they are used below.
        WaitForInitializationComplete ( ) ; 
        __context__.SourceCodeLine = 167;
        // The three subscriptions come before Configure, so any event the component raises from
        // Configure onward already reaches the outputs.
        g_criticalSection.Enter(); try { COMPONENT . OnInitializeChange += new BiampTesiraLib3.Events.UInt16EventHandler ( ONINITIALIZECHANGE ) ; }
        
        finally { g_criticalSection.Leave(); }
        ; 
        __context__.SourceCodeLine = 168;
        g_criticalSection.Enter(); try { COMPONENT . OnResponseChange += new BiampTesiraLib3.Events.StringEventHandler ( ONRESPONSECHANGE ) ; }
        
        finally { g_criticalSection.Leave(); }
        ; 
        __context__.SourceCodeLine = 169;
        g_criticalSection.Enter(); try { COMPONENT . OnSubscribedResponseChange += new BiampTesiraLib3.Events.StringEventHandler ( ONSUBSCRIBEDRESPONSECHANGE ) ; }
        
        finally { g_criticalSection.Leave(); }
        ; 
        __context__.SourceCodeLine = 171;
        // Passes the COMMAND_PROCESSOR_ID parameter to the component, which links this module to a
        // command processor by that id.
        COMPONENT . Configure ( COMMAND_PROCESSOR_ID  .Value ) ; 
        
        
    }
    catch (Exception __splus_exception__)
    {
        ObjectCatchHandler(__splus_exception__);
    }
    finally
    {
        ObjectFinallyHandler();
        }
    return __obj__;
    
}

public override void LogosSplusInitialize()
{
    // Built before the signals, then filled and exposed through NVRAM at the end of this method.
    _SplusNVRAM = new SplusNVRAM( this );
    
    IS_INITIALIZED = new Crestron.Logos.SplusObjects.DigitalOutput( IS_INITIALIZED__DigitalOutput__, this );
    m_DigitalOutputList.Add( IS_INITIALIZED__DigitalOutput__, IS_INITIALIZED );
    
    SUBSCRIBED__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( SUBSCRIBED__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( SUBSCRIBED__DOLLAR____AnalogSerialOutput__, SUBSCRIBED__DOLLAR__ );
    
    RESPONSE__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( RESPONSE__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( RESPONSE__DOLLAR____AnalogSerialOutput__, RESPONSE__DOLLAR__ );
    
    // Each input buffer holds up to 1024 bytes of unread text while its handler waits for a
    // newline.
    POLL_MSG_IN__DOLLAR__ = new Crestron.Logos.SplusObjects.BufferInput( POLL_MSG_IN__DOLLAR____AnalogSerialInput__, 1024, this );
    m_StringInputList.Add( POLL_MSG_IN__DOLLAR____AnalogSerialInput__, POLL_MSG_IN__DOLLAR__ );
    
    COMMAND_MSG_IN__DOLLAR__ = new Crestron.Logos.SplusObjects.BufferInput( COMMAND_MSG_IN__DOLLAR____AnalogSerialInput__, 1024, this );
    m_StringInputList.Add( COMMAND_MSG_IN__DOLLAR____AnalogSerialInput__, COMMAND_MSG_IN__DOLLAR__ );
    
    COMMAND_PROCESSOR_ID = new Crestron.Logos.SplusObjects.UShortParameter( COMMAND_PROCESSOR_ID__Parameter__, this );
    m_ParameterList.Add( COMMAND_PROCESSOR_ID__Parameter__, COMMAND_PROCESSOR_ID );
    
    // Both inputs are wired to handlers that never return, so the first change on an input starts
    // its gather loop, and that loop serves all later data.
    POLL_MSG_IN__DOLLAR__.OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( POLL_MSG_IN__DOLLAR___OnChange_0, true ) );
    COMMAND_MSG_IN__DOLLAR__.OnSerialChange.Add( new Crestron.Logos.SplusObjects.InputChangeHandlerWrapper( COMMAND_MSG_IN__DOLLAR___OnChange_1, true ) );
    
    
    // Fills the structure's attribute list before NVRAM points at it, so the framework sees a
    // complete, if empty, structure.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

public override void LogosSimplSharpInitialize()
{
    
    
    // The only place COMPONENT is created; the events FunctionMain subscribes to belong to this
    // instance.
    COMPONENT  = new BiampTesiraLib3.Components.PassThruComponent();
    
    
}

public UserModuleClass_BIAMP_TESIRA_PASSTHRU_CONTROL_V3_2 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}




/// <summary>
/// Returns 1 when obj is null and 0 otherwise, giving an int result in place of a bool.
/// </summary>
public int IsNull (  object obj )
    { 
    
    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (obj == null))  ) ) 
        { 
        return 1 ; 
        }
    
    return 0 ; 
    
    }
    
    /// <summary>
    /// Event wrapper whose members hide the base methods with int results: Reset, Set and Wait
    /// return 1 for true and 0 for false.
    /// </summary>
    public class __CEvent__ : Crestron.SimplSharp.CEvent
    {
        public __CEvent__() : base() {}
        public new void Close () { base.Close(); }
        
        public new int Reset()
        {
            try
            {
                return (base.Reset() ? 1 : 0);
            }
            
            finally
            {
            }
            
        }
        
        
        public new int Set()
        {
            try
            {
                return (base.Set() ? 1 : 0);
            }
            
            finally
            {
            }
            
        }
        
        
        public new int Wait( int timeOutInMs )
        {
            try
            {
                // Passes the timeout in milliseconds straight to the base Wait and turns its bool
                // result into 1 or 0.
                return (base.Wait( timeOutInMs ) ? 1 : 0);
            }
            
            finally
            {
            }
            
        }
        
        
        
    }
    
    /// <summary>
    /// Mutex wrapper in the same style: WaitForMutex returns 1 or 0, and Close and ReleaseMutex
    /// forward to the base class unchanged.
    /// </summary>
    public class __CMutex__ : Crestron.SimplSharp.CMutex
    {
        public __CMutex__() : base() {}
        public new void Close () { base.Close(); }
        public new void ReleaseMutex () { base.ReleaseMutex(); }
        
        public new int WaitForMutex()
        {
            try
            {
                return (base.WaitForMutex() ? 1 : 0);
            }
            
            finally
            {
            }
            
        }
        
        
        
    }
    
}
}
