/*
 * Connects one control-system module to a single GenericComponent from BiampTesiraLib3. Input
 * signals become SetDigital, ToggleDigital, SetAnalog, SetSerial, Poll, Configure and UnRegister
 * calls, and the component's events are copied back onto the outputs. LogosSplusInitialize builds
 * and numbers every signal and attaches the input handlers, and LogosSimplSharpInitialize creates
 * COMPONENT. FunctionMain clears the outputs, subscribes to the component's events, configures it
 * if ENABLE is already high, and only then sets ISREADY. The SIGNAL_TYPE parameter decides which
 * value inputs act: 0 for the digital ones, 1 for analog, 2 for serial; the value inputs of the
 * other families do nothing.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using BiampTesiraLib3.Components;
using BiampTesiraLib3.Events;

namespace UserModule_BIAMP_TESIRA_GENERIC_CONTROL_V3_2
{
    /// <summary>
    /// Each instance drives its own COMPONENT; the only state shared between instances is the
    /// static g_criticalSection.
    /// </summary>
    public class UserModuleClass_BIAMP_TESIRA_GENERIC_CONTROL_V3_2 : SplusObject
    {
        /// <summary>
        /// Digital inputs and digital outputs are each numbered from 0. Analog and serial signals
        /// share one numbering per direction, with analog at 0 and serial at 1. Parameters start at
        /// 10. LogosSplusInitialize registers each signal under its constant, so the slot of every
        /// signal is the value given here.
        /// </summary>
        private const uint POLL__DigitalInput__ = 0u;
        private const uint DIGITAL_ON__DigitalInput__ = 1u;
        private const uint DIGITAL_OFF__DigitalInput__ = 2u;
        private const uint DIGITAL_TOGGLE__DigitalInput__ = 3u;
        private const uint ANALOG_SET__DigitalInput__ = 4u;
        private const uint ANALOG_VALUE__AnalogSerialInput__ = 0u;
        private const uint SERIAL_SET__DigitalInput__ = 5u;
        private const uint SERIAL_VALUE__AnalogSerialInput__ = 1u;
        private const uint ENABLE__DigitalInput__ = 6u;
        private const uint IS_INITIALIZED__DigitalOutput__ = 0u;
        private const uint DIGITAL_IS_ON__DigitalOutput__ = 1u;
        private const uint DIGITAL_IS_OFF__DigitalOutput__ = 2u;
        private const uint CURRENT_ANALOG_VALUE__AnalogSerialOutput__ = 0u;
        private const uint CURRENT_SERIAL_VALUE__AnalogSerialOutput__ = 1u;
        private const uint IS_QUARANTINED__DigitalOutput__ = 3u;
        private const uint INSTANCE_TAG__Parameter__ = 10u;
        private const uint ATTRIBUTE_CODE__Parameter__ = 11u;
        private const uint INDEX_1__Parameter__ = 12u;
        private const uint INDEX_2__Parameter__ = 13u;
        private const uint SIGNAL_TYPE__Parameter__ = 14u;
        private const uint HAS_SUBSCRIPTION__Parameter__ = 15u;
        private const uint COMMAND_PROCESSOR_ID__Parameter__ = 16u;

        /// <summary>
        /// All signal fields are null until LogosSplusInitialize creates and registers them.
        /// </summary>
        private DigitalInput POLL;
        private DigitalInput DIGITAL_ON;
        private DigitalInput DIGITAL_OFF;
        private DigitalInput DIGITAL_TOGGLE;
        private DigitalInput ANALOG_SET;
        private AnalogInput ANALOG_VALUE;
        private DigitalInput SERIAL_SET;
        private StringInput SERIAL_VALUE;
        private DigitalInput ENABLE;
        private DigitalOutput IS_INITIALIZED;
        private DigitalOutput DIGITAL_IS_ON;
        private DigitalOutput DIGITAL_IS_OFF;
        private AnalogOutput CURRENT_ANALOG_VALUE;
        private StringOutput CURRENT_SERIAL_VALUE;
        private DigitalOutput IS_QUARANTINED;
        private StringParameter INSTANCE_TAG;
        private StringParameter ATTRIBUTE_CODE;
        private UShortParameter INDEX_1;
        private UShortParameter INDEX_2;
        private UShortParameter SIGNAL_TYPE;
        private UShortParameter HAS_SUBSCRIPTION;
        private UShortParameter COMMAND_PROCESSOR_ID;
        /// <summary>
        /// Created only in LogosSimplSharpInitialize; FunctionMain and every handler dereference it
        /// without a null check.
        /// </summary>
        private GenericComponent COMPONENT;
        /// <summary>
        /// Stays 0 until FunctionMain has subscribed to the component and done its optional first
        /// configure. Both ENABLE handlers do nothing while it is 0, so an ENABLE edge before that
        /// point counts only through FunctionMain's own read of ENABLE.Value.
        /// </summary>
        private ushort ISREADY;
        private SplusNVRAM _SplusNVRAM;

        /// <summary>
        /// Static, so one lock serves every instance of this class in the program; FunctionMain
        /// holds it only while adding its six event handlers.
        /// </summary>
        private static CCriticalSection g_criticalSection = new CCriticalSection();

        /// <summary>
        /// Writes the component's debug text to the trace output. The text is passed as a format
        /// argument, so braces inside it are not read as placeholders.
        /// </summary>
        public void ONSENDDEBUG(object __sender__, StringEventArgs ARGS)
        {
            // Component callbacks use the delegate-thread start code and have no catch block, so
            // after ObjectFinallyHandler runs, any exception here propagates back to whoever
            // raised the event.
            try
            {
                SplusExecutionContext context = SplusSimplSharpDelegateThreadStartCode();
                context.SourceCodeLine = 176;
                Trace("{0}", ARGS.Payload);
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        public void ONINITIALIZECHANGE(object __sender__, UInt16EventArgs ARGS)
        {
            try
            {
                SplusExecutionContext context = SplusSimplSharpDelegateThreadStartCode();
                context.SourceCodeLine = 181;
                // Mirrors the component's initialized state. FunctionMain forces this output to 0
                // before subscribing, so it rises only when the component reports a change.
                IS_INITIALIZED.Value = ARGS.Payload;
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        public void ONQUARANTINECHANGE(object __sender__, UInt16EventArgs ARGS)
        {
            try
            {
                SplusExecutionContext context = SplusSimplSharpDelegateThreadStartCode();
                context.SourceCodeLine = 186;
                IS_QUARANTINED.Value = ARGS.Payload;
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        public void ONDIGITALCHANGE(object __sender__, UInt16EventArgs ARGS)
        {
            try
            {
                SplusExecutionContext context = SplusSimplSharpDelegateThreadStartCode();
                context.SourceCodeLine = 191;
                // A payload of 1 gives ON=1 and OFF=0, and a payload of 0 gives ON=0 and OFF=1.
                // Any other value, such as 2, drives both outputs low.
                DIGITAL_IS_ON.Value = Functions.BoolToInt(ARGS.Payload == 1);
                context.SourceCodeLine = 192;
                DIGITAL_IS_OFF.Value = Functions.BoolToInt(ARGS.Payload == 0);
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        public void ONANALOGCHANGESIGNED(object __sender__, Int16EventArgs ARGS)
        {
            try
            {
                SplusExecutionContext context = SplusSimplSharpDelegateThreadStartCode();
                context.SourceCodeLine = 197;
                // The signed value is reinterpreted as unsigned, so negative levels wrap: -100
                // becomes 65436 and -1 becomes 65535, while 0 to 32767 pass through unchanged.
                CURRENT_ANALOG_VALUE.Value = (ushort)ARGS.Payload;
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        public void ONSERIALCHANGE(object __sender__, StringEventArgs ARGS)
        {
            try
            {
                SplusExecutionContext context = SplusSimplSharpDelegateThreadStartCode();
                context.SourceCodeLine = 202;
                // The payload goes through a {0} placeholder, so any braces in it are copied
                // literally.
                MakeString(CURRENT_SERIAL_VALUE, "{0}", ARGS.Payload);
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        /// <summary>
        /// Sends all seven parameters to the component in one call. It is called from FunctionMain
        /// when ENABLE is high at startup and from every later ENABLE push, so each push
        /// reconfigures with the same parameter values.
        /// </summary>
        private void ConfigureComponent()
        {
            COMPONENT.Configure(COMMAND_PROCESSOR_ID.Value, INSTANCE_TAG.ToString(), ATTRIBUTE_CODE.ToString(),
                INDEX_1.Value, INDEX_2.Value, SIGNAL_TYPE.Value, HAS_SUBSCRIPTION.Value);
        }

        /// <summary>
        /// Runs on each DIGITAL_ON rising edge and sends 1 only when SIGNAL_TYPE is 0. Any
        /// exception goes to ObjectCatchHandler instead of leaving the handler; the handlers below
        /// share this pattern.
        /// </summary>
        private object DIGITAL_ON_OnPush_0(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusExecutionContext context = SplusThreadStartCode(eventArgs);
                    context.SourceCodeLine = 216;
                    if (SIGNAL_TYPE.Value == 0)
                    {
                        context.SourceCodeLine = 218;
                        COMPONENT.SetDigital(1);
                    }
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Same gating as DIGITAL_ON, but sends 0.
        /// </summary>
        private object DIGITAL_OFF_OnPush_1(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusExecutionContext context = SplusThreadStartCode(eventArgs);
                    context.SourceCodeLine = 224;
                    if (SIGNAL_TYPE.Value == 0)
                    {
                        context.SourceCodeLine = 226;
                        COMPONENT.SetDigital(0);
                    }
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// ToggleDigital takes no argument, so this handler never reads DIGITAL_IS_ON. The outputs
        /// change only when ONDIGITALCHANGE fires.
        /// </summary>
        private object DIGITAL_TOGGLE_OnPush_2(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusExecutionContext context = SplusThreadStartCode(eventArgs);
                    context.SourceCodeLine = 232;
                    if (SIGNAL_TYPE.Value == 0)
                    {
                        context.SourceCodeLine = 234;
                        COMPONENT.ToggleDigital();
                    }
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// A new analog level is sent only while ANALOG_SET is held high and SIGNAL_TYPE is 1, so
        /// holding ANALOG_SET makes the component follow the input. With ANALOG_SET low, changes
        /// just sit in ANALOG_VALUE until the next ANALOG_SET push sends them.
        /// </summary>
        private object ANALOG_VALUE_OnChange_3(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusExecutionContext context = SplusThreadStartCode(eventArgs);
                    context.SourceCodeLine = 244;
                    if (SIGNAL_TYPE.Value == 1)
                    {
                        context.SourceCodeLine = 246;
                        if (Functions.TestForTrue(ANALOG_SET.Value))
                        {
                            context.SourceCodeLine = 248;
                            // ShortValue reads the input as a signed 16-bit level, the same
                            // signedness that ONANALOGCHANGESIGNED reports back.
                            COMPONENT.SetAnalog(ANALOG_VALUE.ShortValue);
                            context.SourceCodeLine = 249;
                            // Pauses this handler after each send; Delay counts in hundredths of a
                            // second, so 30 is about 0.3 s.
                            Functions.Delay(30);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Sends whatever ANALOG_VALUE holds at the moment ANALOG_SET rises, so a level set while
        /// ANALOG_SET was low is delivered without waiting for a further change.
        /// </summary>
        private object ANALOG_SET_OnPush_4(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusExecutionContext context = SplusThreadStartCode(eventArgs);
                    context.SourceCodeLine = 256;
                    if (SIGNAL_TYPE.Value == 1)
                    {
                        context.SourceCodeLine = 258;
                        COMPONENT.SetAnalog(ANALOG_VALUE.ShortValue);
                    }
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Mirrors the analog path for SIGNAL_TYPE 2: a changed string is sent only while
        /// SERIAL_SET is held high. SERIAL_VALUE holds at most 255 characters, as sized in
        /// LogosSplusInitialize.
        /// </summary>
        private object SERIAL_VALUE_OnChange_5(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusExecutionContext context = SplusThreadStartCode(eventArgs);
                    context.SourceCodeLine = 268;
                    if (SIGNAL_TYPE.Value == 2)
                    {
                        context.SourceCodeLine = 270;
                        if (Functions.TestForTrue(SERIAL_SET.Value))
                        {
                            context.SourceCodeLine = 272;
                            COMPONENT.SetSerial(SERIAL_VALUE.ToString());
                            context.SourceCodeLine = 273;
                            // Same 0.3 s pause as the analog path.
                            Functions.Delay(30);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// On the rising edge, sends the current SERIAL_VALUE text once, whether or not it changed
        /// since the last send.
        /// </summary>
        private object SERIAL_SET_OnPush_6(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusExecutionContext context = SplusThreadStartCode(eventArgs);
                    context.SourceCodeLine = 280;
                    if (SIGNAL_TYPE.Value == 2)
                    {
                        context.SourceCodeLine = 282;
                        COMPONENT.SetSerial(SERIAL_VALUE.ToString());
                    }
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Polls only when HAS_SUBSCRIPTION is 0; with any nonzero value the push does nothing.
        /// Neither SIGNAL_TYPE nor ISREADY gates this handler.
        /// </summary>
        private object POLL_OnPush_7(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusExecutionContext context = SplusThreadStartCode(eventArgs);
                    context.SourceCodeLine = 291;
                    if (HAS_SUBSCRIPTION.Value == 0)
                    {
                        context.SourceCodeLine = 293;
                        COMPONENT.Poll();
                    }
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// A push after startup reconfigures the component. Pushes before ISREADY is 1 are dropped,
        /// and FunctionMain covers that window by reading ENABLE.Value itself.
        /// </summary>
        private object ENABLE_OnPush_8(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusExecutionContext context = SplusThreadStartCode(eventArgs);
                    context.SourceCodeLine = 302;
                    if (Functions.TestForTrue(ISREADY))
                    {
                        context.SourceCodeLine = 303;
                        ConfigureComponent();
                    }
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Releasing ENABLE after startup unregisters the component. A release before ISREADY is 1
        /// does nothing; FunctionMain then sees ENABLE low and skips configuring.
        /// </summary>
        private object ENABLE_OnRelease_9(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusExecutionContext context = SplusThreadStartCode(eventArgs);
                    context.SourceCodeLine = 307;
                    if (Functions.TestForTrue(ISREADY))
                    {
                        context.SourceCodeLine = 308;
                        COMPONENT.UnRegister();
                    }
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Startup order matters here. ISREADY is cleared first so the ENABLE handlers stay inert,
        /// and the outputs are reset. The event handlers are attached before any Configure call, so
        /// events raised from then on reach the outputs. ISREADY is set last.
        /// </summary>
        public override object FunctionMain(object __obj__)
        {
            try
            {
                try
                {
                    SplusExecutionContext context = SplusFunctionMainStartCode();
                    context.SourceCodeLine = 318;
                    ISREADY = 0;
                    context.SourceCodeLine = 320;
                    WaitForInitializationComplete();

                    context.SourceCodeLine = 323;
                    // The outputs start from a known zero or empty state; IS_INITIALIZED later
                    // rises only through ONINITIALIZECHANGE.
                    IS_INITIALIZED.Value = 0;
                    DIGITAL_IS_ON.Value = 0;
                    DIGITAL_IS_OFF.Value = 0;
                    CURRENT_ANALOG_VALUE.Value = 0;
                    MakeString(CURRENT_SERIAL_VALUE, "");

                    context.SourceCodeLine = 329;
                    try
                    {
                        // Each handler is added once here and is never removed anywhere in this
                        // class.
                        g_criticalSection.Enter();
                        COMPONENT.OnSendDebug += ONSENDDEBUG;
                        COMPONENT.OnInitializeChange += ONINITIALIZECHANGE;
                        COMPONENT.OnQuarantineChange += ONQUARANTINECHANGE;
                        COMPONENT.OnDigitalChange += ONDIGITALCHANGE;
                        COMPONENT.OnAnalogChangeSigned += ONANALOGCHANGESIGNED;
                        COMPONENT.OnSerialChange += ONSERIALCHANGE;
                    }
                    finally
                    {
                        g_criticalSection.Leave();
                    }

                    context.SourceCodeLine = 336;
                    // Covers an ENABLE that went high before ISREADY was set, since
                    // ENABLE_OnPush_8 ignored that edge.
                    if (Functions.TestForTrue(ENABLE.Value))
                    {
                        context.SourceCodeLine = 337;
                        ConfigureComponent();
                    }
                    context.SourceCodeLine = 339;
                    // Set even when ENABLE was low. An exception earlier in this block leaves
                    // ISREADY at 0, which keeps both ENABLE handlers inert from then on.
                    ISREADY = 1;
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler();
            }
            return __obj__;
        }

        /// <summary>
        /// Creates every signal, registers each in its list under its index constant, and attaches
        /// the input handlers. Most digital inputs react to pushes, ANALOG_VALUE and SERIAL_VALUE
        /// react to value changes, and ENABLE reacts to both push and release.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM(this);

            POLL = new DigitalInput(POLL__DigitalInput__, this);
            m_DigitalInputList.Add(POLL__DigitalInput__, POLL);
            DIGITAL_ON = new DigitalInput(DIGITAL_ON__DigitalInput__, this);
            m_DigitalInputList.Add(DIGITAL_ON__DigitalInput__, DIGITAL_ON);
            DIGITAL_OFF = new DigitalInput(DIGITAL_OFF__DigitalInput__, this);
            m_DigitalInputList.Add(DIGITAL_OFF__DigitalInput__, DIGITAL_OFF);
            DIGITAL_TOGGLE = new DigitalInput(DIGITAL_TOGGLE__DigitalInput__, this);
            m_DigitalInputList.Add(DIGITAL_TOGGLE__DigitalInput__, DIGITAL_TOGGLE);
            ANALOG_SET = new DigitalInput(ANALOG_SET__DigitalInput__, this);
            m_DigitalInputList.Add(ANALOG_SET__DigitalInput__, ANALOG_SET);
            SERIAL_SET = new DigitalInput(SERIAL_SET__DigitalInput__, this);
            m_DigitalInputList.Add(SERIAL_SET__DigitalInput__, SERIAL_SET);
            ENABLE = new DigitalInput(ENABLE__DigitalInput__, this);
            m_DigitalInputList.Add(ENABLE__DigitalInput__, ENABLE);

            IS_INITIALIZED = new DigitalOutput(IS_INITIALIZED__DigitalOutput__, this);
            m_DigitalOutputList.Add(IS_INITIALIZED__DigitalOutput__, IS_INITIALIZED);
            DIGITAL_IS_ON = new DigitalOutput(DIGITAL_IS_ON__DigitalOutput__, this);
            m_DigitalOutputList.Add(DIGITAL_IS_ON__DigitalOutput__, DIGITAL_IS_ON);
            DIGITAL_IS_OFF = new DigitalOutput(DIGITAL_IS_OFF__DigitalOutput__, this);
            m_DigitalOutputList.Add(DIGITAL_IS_OFF__DigitalOutput__, DIGITAL_IS_OFF);
            IS_QUARANTINED = new DigitalOutput(IS_QUARANTINED__DigitalOutput__, this);
            m_DigitalOutputList.Add(IS_QUARANTINED__DigitalOutput__, IS_QUARANTINED);

            ANALOG_VALUE = new AnalogInput(ANALOG_VALUE__AnalogSerialInput__, this);
            m_AnalogInputList.Add(ANALOG_VALUE__AnalogSerialInput__, ANALOG_VALUE);
            CURRENT_ANALOG_VALUE = new AnalogOutput(CURRENT_ANALOG_VALUE__AnalogSerialOutput__, this);
            m_AnalogOutputList.Add(CURRENT_ANALOG_VALUE__AnalogSerialOutput__, CURRENT_ANALOG_VALUE);

            // 255 is the longest string this input holds.
            SERIAL_VALUE = new StringInput(SERIAL_VALUE__AnalogSerialInput__, 255, this);
            m_StringInputList.Add(SERIAL_VALUE__AnalogSerialInput__, SERIAL_VALUE);
            CURRENT_SERIAL_VALUE = new StringOutput(CURRENT_SERIAL_VALUE__AnalogSerialOutput__, this);
            m_StringOutputList.Add(CURRENT_SERIAL_VALUE__AnalogSerialOutput__, CURRENT_SERIAL_VALUE);

            INDEX_1 = new UShortParameter(INDEX_1__Parameter__, this);
            m_ParameterList.Add(INDEX_1__Parameter__, INDEX_1);
            INDEX_2 = new UShortParameter(INDEX_2__Parameter__, this);
            m_ParameterList.Add(INDEX_2__Parameter__, INDEX_2);
            SIGNAL_TYPE = new UShortParameter(SIGNAL_TYPE__Parameter__, this);
            m_ParameterList.Add(SIGNAL_TYPE__Parameter__, SIGNAL_TYPE);
            HAS_SUBSCRIPTION = new UShortParameter(HAS_SUBSCRIPTION__Parameter__, this);
            m_ParameterList.Add(HAS_SUBSCRIPTION__Parameter__, HAS_SUBSCRIPTION);
            COMMAND_PROCESSOR_ID = new UShortParameter(COMMAND_PROCESSOR_ID__Parameter__, this);
            m_ParameterList.Add(COMMAND_PROCESSOR_ID__Parameter__, COMMAND_PROCESSOR_ID);
            INSTANCE_TAG = new StringParameter(INSTANCE_TAG__Parameter__, this);
            m_ParameterList.Add(INSTANCE_TAG__Parameter__, INSTANCE_TAG);
            ATTRIBUTE_CODE = new StringParameter(ATTRIBUTE_CODE__Parameter__, this);
            m_ParameterList.Add(ATTRIBUTE_CODE__Parameter__, ATTRIBUTE_CODE);

            DIGITAL_ON.OnDigitalPush.Add(new InputChangeHandlerWrapper(DIGITAL_ON_OnPush_0, true));
            DIGITAL_OFF.OnDigitalPush.Add(new InputChangeHandlerWrapper(DIGITAL_OFF_OnPush_1, true));
            DIGITAL_TOGGLE.OnDigitalPush.Add(new InputChangeHandlerWrapper(DIGITAL_TOGGLE_OnPush_2, true));
            ANALOG_VALUE.OnAnalogChange.Add(new InputChangeHandlerWrapper(ANALOG_VALUE_OnChange_3, true));
            ANALOG_SET.OnDigitalPush.Add(new InputChangeHandlerWrapper(ANALOG_SET_OnPush_4, true));
            SERIAL_VALUE.OnSerialChange.Add(new InputChangeHandlerWrapper(SERIAL_VALUE_OnChange_5, true));
            SERIAL_SET.OnDigitalPush.Add(new InputChangeHandlerWrapper(SERIAL_SET_OnPush_6, true));
            POLL.OnDigitalPush.Add(new InputChangeHandlerWrapper(POLL_OnPush_7, true));
            ENABLE.OnDigitalPush.Add(new InputChangeHandlerWrapper(ENABLE_OnPush_8, true));
            ENABLE.OnDigitalRelease.Add(new InputChangeHandlerWrapper(ENABLE_OnRelease_9, true));

            // SplusNVRAM declares no members of its own, so this structure carries no fields of
            // the module.
            _SplusNVRAM.PopulateCustomAttributeList(true);
            NVRAM = _SplusNVRAM;
        }

        public override void LogosSimplSharpInitialize()
        {
            COMPONENT = new GenericComponent();
        }

        public UserModuleClass_BIAMP_TESIRA_GENERIC_CONTROL_V3_2(string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType)
            : base(InstanceName, ReferenceID, nEncodingType)
        {
        }

        /// <summary>
        /// Returns 1 for null and 0 otherwise, giving an integer result rather than a bool.
        /// </summary>
        public int IsNull(object obj)
        {
            return obj == null ? 1 : 0;
        }

        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
            public SplusNVRAM(SplusObject __caller__) : base(__caller__)
            {
            }
        }

        /// <summary>
        /// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of a bool. The members
        /// hide rather than override, so these versions run only when called through a __CEvent__
        /// reference.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__()
            {
            }

            public new void Close()
            {
                base.Close();
            }

            public new int Reset()
            {
                return base.Reset() ? 1 : 0;
            }

            public new int Set()
            {
                return base.Set() ? 1 : 0;
            }

            /// <summary>
            /// Returns 1 when base.Wait returns true for the given timeout in milliseconds,
            /// otherwise 0.
            /// </summary>
            public new int Wait(int timeOutInMs)
            {
                return base.Wait(timeOutInMs) ? 1 : 0;
            }
        }

        /// <summary>
        /// Wraps CMutex the same way: WaitForMutex returns 1 or 0. Because the members hide rather
        /// than override, calls through a CMutex reference reach the base methods directly.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__()
            {
            }

            public new void Close()
            {
                base.Close();
            }

            public new void ReleaseMutex()
            {
                base.ReleaseMutex();
            }

            public new int WaitForMutex()
            {
                return base.WaitForMutex() ? 1 : 0;
            }
        }
    }
}
