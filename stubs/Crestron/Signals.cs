// Stand-in for the control processor's SIMPL+ runtime: a module's inputs, outputs, parameters and
// strings. The host sets inputs with Receive; every output change reaches it through the module.
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace Crestron.Logos.SplusObjects
{
    public class DigitalInput
    {
        readonly SplusObject owner;
        public List<InputChangeHandlerWrapper> OnDigitalPush = new List<InputChangeHandlerWrapper>();
        public List<InputChangeHandlerWrapper> OnDigitalRelease = new List<InputChangeHandlerWrapper>();

        public DigitalInput(uint index, SplusObject owner) { this.owner = owner; }

        public ushort Value { get; private set; }

        public void Receive(ushort value)
        {
            value = (ushort)(value != 0 ? 1 : 0);
            if (value == Value)
                return;
            Value = value;
            owner.Fire(value == 1 ? OnDigitalPush : OnDigitalRelease);
        }
    }

    public class AnalogInput
    {
        readonly SplusObject owner;
        public List<InputChangeHandlerWrapper> OnAnalogChange = new List<InputChangeHandlerWrapper>();

        public AnalogInput(uint index, SplusObject owner) { this.owner = owner; }

        public ushort UshortValue { get; private set; }

        public short ShortValue { get { return (short)UshortValue; } }

        public void Receive(ushort value)
        {
            UshortValue = value;
            owner.Fire(OnAnalogChange);
        }
    }

    public class StringInput
    {
        protected readonly SplusObject owner;
        readonly int maxLength;
        string value = "";
        public List<InputChangeHandlerWrapper> OnSerialChange = new List<InputChangeHandlerWrapper>();

        public StringInput(uint index, int maxLength, SplusObject owner)
        {
            this.maxLength = maxLength;
            this.owner = owner;
        }

        /// <summary>Takes the text, cut to the declared length, and raises the change event.</summary>
        public virtual void Receive(string text)
        {
            value = text.Length > maxLength ? text.Substring(0, maxLength) : text;
            owner.Fire(OnSerialChange);
        }

        public override string ToString() { return value; }
    }

    /// <summary>A serial input that gathers text: new text is appended, up to the buffer's size.</summary>
    public class BufferInput : StringInput
    {
        readonly StringBuilder buffer = new StringBuilder();
        readonly int size;
        int waiting;

        public BufferInput(uint index, int size, SplusObject owner) : base(index, size, owner) { this.size = size; }

        public override void Receive(string text)
        {
            lock (buffer)
            {
                buffer.Append(text, 0, Math.Min(text.Length, size - buffer.Length));
                owner.Busy(waiting);
                waiting = 0;
                Monitor.PulseAll(buffer);
            }
            owner.Fire(OnSerialChange);
        }

        internal string Gather(string delimiter)
        {
            lock (buffer)
            {
                int at;
                while ((at = buffer.ToString().IndexOf(delimiter, StringComparison.Ordinal)) < 0)
                {
                    // A handler that waits here for more text does not count as running.
                    waiting++;
                    owner.Busy(-1);
                    Monitor.Wait(buffer);
                }
                string text = buffer.ToString(0, at + delimiter.Length);
                buffer.Remove(0, text.Length);
                return text;
            }
        }
    }

    public class DigitalOutput
    {
        readonly SplusObject owner;
        ushort value;

        public DigitalOutput(uint index, SplusObject owner) { this.owner = owner; }

        public ushort Value
        {
            get { return value; }
            set
            {
                value = (ushort)(value != 0 ? 1 : 0);
                if (value == this.value)
                    return;
                this.value = value;
                owner.Changed(this, value.ToString());
            }
        }
    }

    public class AnalogOutput
    {
        readonly SplusObject owner;
        ushort value;

        public AnalogOutput(uint index, SplusObject owner) { this.owner = owner; }

        public ushort Value
        {
            get { return value; }
            set
            {
                if (value == this.value)
                    return;
                this.value = value;
                owner.Changed(this, value.ToString());
            }
        }
    }

    public class StringOutput
    {
        readonly SplusObject owner;

        public StringOutput(uint index, SplusObject owner) { this.owner = owner; }

        public void UpdateValue(string value) { owner.Changed(this, value); }
    }

    public class UShortParameter
    {
        public UShortParameter(uint index, SplusObject owner) { }

        public ushort Value { get; set; }
    }

    public class StringParameter
    {
        string value = "";

        public StringParameter(uint index, SplusObject owner) { }

        public void Receive(string text) { value = text; }

        public override string ToString() { return value; }
    }

    /// <summary>A string variable that keeps at most its declared length.</summary>
    public class CrestronString
    {
        readonly int maxLength;
        string value = "";

        public CrestronString(CrestronStringEncoding encoding, int maxLength, SplusObject owner) { this.maxLength = maxLength; }

        public void UpdateValue(string text) { value = text.Length > maxLength ? text.Substring(0, maxLength) : text; }

        public override string ToString() { return value; }
    }
}
