/*
 * Builds each command from the instance tag, the attribute code and up to two nonzero indexes. On
 * connect it either subscribes with its bare Token or polls once. Answers that carry a value and
 * publishes both reach Update. Update turns the text into the digital, analog or serial event that
 * matches the configured signal type.
 */
using System;
using System.Globalization;
using BiampTesiraLib3.Events;

namespace BiampTesiraLib3.Components
{
    /// <summary>
    /// One attribute of one block: a digital (signal type 0), analog (1) or serial (2) value that it
    /// sets, toggles and reads, by subscription or by polling.
    /// </summary>
    public class GenericComponent : Component
    {
        string instanceTag, attributeCode, indexes;
        ushort signalType;
        bool hasSubscription;

        public event UInt16EventHandler OnDigitalChange;
        public event Int16EventHandler OnAnalogChangeSigned;
        public event StringEventHandler OnSerialChange;

        public void Configure(ushort processorId, string instanceTag, string attributeCode, ushort index1, ushort index2,
            ushort signalType, ushort hasSubscription)
        {
            this.instanceTag = instanceTag;
            this.attributeCode = attributeCode;
            // A zero index is left out: (1, 0) gives " 1", and (0, 2) gives " 2", so index 0 can
            // never be addressed.
            indexes = (index1 != 0 ? " " + index1 : "") + (index2 != 0 ? " " + index2 : "");
            this.signalType = signalType;
            this.hasSubscription = hasSubscription != 0;
            Register(processorId);
        }

        public void SetDigital(ushort value) { Send(Command("set") + (value != 0 ? " true" : " false")); }

        public void ToggleDigital() { Send(Command("toggle")); }

        /// <summary>
        /// The level is sent as a decimal integer.
        /// </summary>
        public void SetAnalog(short value) { Send(Command("set") + " " + value); }

        public void SetSerial(string value) { Send(Command("set") + " \"" + value + "\""); }

        public override void Poll() { Send(Command("get"), true); }

        string Command(string verb) { return instanceTag + " " + verb + " " + attributeCode + indexes; }

        /// <summary>
        /// The bare Token is the subscription key, so one GenericComponent holds at most one
        /// subscription.
        /// </summary>
        protected internal override void Connected()
        {
            if (hasSubscription)
                Subscribe(Command("subscribe"), Token);
            else
                Poll();
        }

        protected override void Unsubscribe()
        {
            if (hasSubscription)
                Send(Command("unsubscribe") + " " + Token);
        }

        protected override void Answered(string command, string value)
        {
            // Answers without a value, such as the +OK to a set, raise nothing.
            if (value != null)
                Update(value);
        }

        protected internal override void Publish(string token, string line) { Update(Value(line)); }

        void Update(string value)
        {
            // Digital is 1 only for exactly true. Analog is parsed with the invariant culture and
            // rounded to even, so -12.6 gives -13 and 2.5 gives 2, and non-numbers raise nothing.
            // Serial values are unquoted. Other signal types raise no event.
            if (signalType == 0)
                OnDigitalChange?.Invoke(this, new UInt16EventArgs((ushort)(value == "true" ? 1 : 0)));
            else if (signalType == 1 && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double level))
                OnAnalogChangeSigned?.Invoke(this, new Int16EventArgs((short)Math.Round(level)));
            else if (signalType == 2)
                OnSerialChange?.Invoke(this, new StringEventArgs(Unquote(value)));
        }
    }
}
