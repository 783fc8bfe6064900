// Stand-in for the control processor's SIMPL+ runtime: the base class of a generated module, with the
// start-up steps, the signal tables and the event threads that the modules and the host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding { eEncodingASCII }

    public class SplusExecutionContext
    {
        public int SourceCodeLine;
    }

    public abstract class SplusObject
    {
        [ThreadStatic] static SplusExecutionContext current;
        readonly ManualResetEventSlim initializationComplete = new ManualResetEventSlim();
        readonly object busyLock = new object();
        int busy;

        protected Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        protected Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        protected Dictionary<uint, AnalogInput> m_AnalogInputList = new Dictionary<uint, AnalogInput>();
        protected Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        protected Dictionary<uint, StringInput> m_StringInputList = new Dictionary<uint, StringInput>();
        protected Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        protected Dictionary<uint, object> m_ParameterList = new Dictionary<uint, object>();
        protected SplusStructureBase NVRAM;

        /// <summary>Raised with the signal and its new value whenever an output changes.</summary>
        public event Action<object, string> OutputChanged;

        /// <summary>Raised with each trace line and each error that the module meets.</summary>
        public event Action<string> Message;

        protected SplusObject(string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType) { }

        public abstract void LogosSplusInitialize();

        public abstract void LogosSimplSharpInitialize();

        public abstract object FunctionMain(object __obj__);

        /// <summary>Every input, output and parameter that LogosSplusInitialize registered.</summary>
        public IEnumerable<object> Signals()
        {
            IDictionary[] lists = { m_DigitalInputList, m_DigitalOutputList, m_AnalogInputList, m_AnalogOutputList,
                m_StringInputList, m_StringOutputList, m_ParameterList };
            return lists.SelectMany(list => list.Values.Cast<object>());
        }

        /// <summary>Called by the host once parameters and initial inputs are set.</summary>
        public void InitializationComplete() { initializationComplete.Set(); }

        protected void WaitForInitializationComplete() { initializationComplete.Wait(); }

        /// <summary>Waits until no event handler of this module is running, or the time is up.</summary>
        public bool WaitIdle(int timeOutInMs)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(timeOutInMs);
            lock (busyLock)
            {
                while (busy > 0)
                {
                    TimeSpan left = end - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero || !Monitor.Wait(busyLock, left))
                        return false;
                }
                return true;
            }
        }

        internal void Busy(int change)
        {
            lock (busyLock)
            {
                busy += change;
                Monitor.PulseAll(busyLock);
            }
        }

        /// <summary>Starts the input's handlers; inputs set before initialization completes raise none.</summary>
        internal void Fire(List<InputChangeHandlerWrapper> handlers)
        {
            if (!initializationComplete.IsSet)
                return;
            foreach (InputChangeHandlerWrapper handler in handlers)
                handler.Start(this, new SignalEventArgs());
        }

        internal void Changed(object signal, string value) { OutputChanged?.Invoke(signal, value); }

        internal void Report(string text)
        {
            Action<string> message = Message;
            if (message != null)
                message(text);
            else
                Console.Error.WriteLine(text);
        }

        protected SplusExecutionContext SplusThreadStartCode(SignalEventArgs args) { return current = new SplusExecutionContext(); }

        protected SplusExecutionContext SplusSimplSharpDelegateThreadStartCode() { return current = new SplusExecutionContext(); }

        protected SplusExecutionContext SplusFunctionMainStartCode() { return current = new SplusExecutionContext(); }

        protected void ObjectCatchHandler(Exception e)
        {
            Report(string.Format("error at source line {0}: {1}", current == null ? 0 : current.SourceCodeLine, e));
        }

        protected void ObjectFinallyHandler() { current = null; }

        protected void ObjectFinallyHandler(SignalEventArgs args) { current = null; }

        protected void Trace(string format, params object[] args) { Report(string.Format(format, args)); }

        protected void MakeString(StringOutput output, string format, params object[] args) { output.UpdateValue(string.Format(format, args)); }
    }

    /// <summary>One handler of an input's event. It runs on a thread of its own, and not again while it runs.</summary>
    public class InputChangeHandlerWrapper
    {
        readonly Func<object, object> handler;
        int running;

        public InputChangeHandlerWrapper(Func<object, object> handler, bool threadSafe) { this.handler = handler; }

        internal void Start(SplusObject owner, SignalEventArgs args)
        {
            if (Interlocked.Exchange(ref running, 1) == 1)
                return;
            owner.Busy(1);
            new Thread(() =>
            {
                try { handler(args); }
                finally
                {
                    running = 0;
                    owner.Busy(-1);
                }
            }) { IsBackground = true }.Start();
        }
    }

    public class SignalEventArgs : EventArgs
    {
    }

    public class SimplPlusException : Exception
    {
        public SimplPlusException(Exception inner, SplusObject owner) : base(inner.Message, inner)
        {
            owner.Report("error: " + inner);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int size, bool first, bool second) { }
    }

    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject caller) { }

        /// <summary>The modules' NVRAM structures declare no fields, so there is nothing to list.</summary>
        public void PopulateCustomAttributeList(bool all) { }
    }
}
