using System;
using System.Threading;
using BiampTesiraLib3.CCI_Support;
using BiampTesiraLib3.Events;

namespace BiampTesiraLib3.Components
{
    /// <summary>
    /// What every component shares: registering with a command processor, sending its commands,
    /// and the initialized and quarantined states.
    /// </summary>
    public abstract class Component
    {
        static int count;

        /// <summary>Unique to this component; its subscription tokens begin with it.</summary>
        protected readonly string Token = "bt3_" + Interlocked.Increment(ref count);
        protected CommandProcessor Processor;
        ushort initialized, quarantined;

        public event UInt16EventHandler OnInitializeChange;
        public event UInt16EventHandler OnQuarantineChange;
        public event StringEventHandler OnSendDebug;

        /// <summary>Reads the component's values from the device again.</summary>
        public virtual void Poll() { }

        /// <summary>Unsubscribes what the component subscribed to, and leaves its command processor.</summary>
        public void UnRegister()
        {
            if (Processor == null)
                return;
            Unsubscribe();
            Processor.Unregister(this);
            Processor = null;
            SetInitialized(0);
        }

        /// <summary>Registers with the command processor of that ID, clearing any quarantine.</summary>
        protected void Register(ushort processorId)
        {
            UnRegister();
            SetQuarantined(0);
            Processor = CommandProcessor.Find(processorId);
            if (Processor == null)
                Debug("no command processor has ID " + processorId);
            else
                Processor.Register(this);
        }

        /// <summary>Called when the processor is connected, or at registering with a connected one.</summary>
        protected internal abstract void Connected();

        protected internal virtual void Disconnected() { SetInitialized(0); }

        protected virtual void Unsubscribe() { }

        /// <summary>An answer (+OK or -ERR) to a command that this component sent.</summary>
        protected internal virtual void Answer(string command, string line)
        {
            Debug(line);
            if (Processor == null)
                return;
            if (line.StartsWith("-ERR"))
            {
                // Only an address or attribute that the device lacks quarantines; a refused action does not.
                if (line.Contains("not found"))
                    SetQuarantined(1);
                return;
            }
            SetInitialized(1);
            Answered(command, Value(line));
        }

        /// <summary>A successful answer, with the value it carries (null where it carries none).</summary>
        protected virtual void Answered(string command, string value) { }

        /// <summary>A publish for one of this component's subscriptions.</summary>
        protected internal virtual void Publish(string token, string line) { }

        /// <summary>Sends a subscribe command, ending in the token that its publishes will carry.</summary>
        protected void Subscribe(string command, string token)
        {
            Processor?.Subscribe(token, this);
            Send(command + " " + token);
        }

        protected void Send(string command, bool poll = false)
        {
            if (quarantined == 1)
            {
                Debug("quarantined, not sent: " + command);
                return;
            }
            Debug(command);
            if (Processor == null || !Processor.Send(this, command, poll))
                Debug("not connected, not sent: " + command);
        }

        protected void Debug(string text) { OnSendDebug?.Invoke(this, new StringEventArgs(text)); }

        protected void SetInitialized(ushort value)
        {
            if (value == initialized)
                return;
            initialized = value;
            OnInitializeChange?.Invoke(this, new UInt16EventArgs(value));
        }

        void SetQuarantined(ushort value)
        {
            if (value == quarantined)
                return;
            quarantined = value;
            OnQuarantineChange?.Invoke(this, new UInt16EventArgs(value));
        }

        /// <summary>The value in an answer or publish: the text after "value": (null where there is none).</summary>
        protected static string Value(string line)
        {
            int at = line.IndexOf("\"value\":", StringComparison.Ordinal);
            return at < 0 ? null : line.Substring(at + 8).Trim();
        }

        protected static string Unquote(string value)
        {
            return value != null && value.Length >= 2 && value[0] == '"' && value[value.Length - 1] == '"'
                ? value.Substring(1, value.Length - 2) : value;
        }
    }
}
