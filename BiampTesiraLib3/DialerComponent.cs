/*
 * Models a telephone line for one pair of control-status and dialer blocks. On connect it
 * subscribes to hook state, call state, auto-answer and last number, and reads all 16 directory
 * labels and numbers. State changes arrive two ways: answers, whose attribute and index are parsed
 * back out of the sent command text, and publishes, whose attribute is the suffix of the token.
 * Both paths meet in Update, which changes the directory, the caller ID or a DialerStatus. That
 * status is raised as a copied snapshot. Keypad text is held and edited locally and sent only when
 * dialed.
 */
using System;
using BiampTesiraLib3.Events;
using BiampTesiraLib3.Model;

namespace BiampTesiraLib3.Components
{
    /// <summary>The state of a line: hook, call state, auto-answer and the number last dialed.</summary>
    public class DialerStatus
    {
        /// <summary>
        /// Internal, so only the component changes them; callers read the 0/1 ushort methods.
        /// </summary>
        internal bool OffHook, AutoAnswerOn;
        internal string CallState = "";

        public string LastNumber { get; internal set; } = "";

        public ushort IsOffHook() { return (ushort)(OffHook ? 1 : 0); }

        /// <summary>
        /// Compared exactly against the device's upper-case call state text.
        /// </summary>
        public ushort IsDialing() { return (ushort)(CallState == "DIALING" ? 1 : 0); }

        public ushort IsRinging() { return (ushort)(CallState == "RINGING" ? 1 : 0); }

        public ushort IsAutoAnswerOn() { return (ushort)(AutoAnswerOn ? 1 : 0); }

        /// <summary>
        /// A shallow copy is a full snapshot because every field is a bool or an immutable string.
        /// </summary>
        internal DialerStatus Copy() { return (DialerStatus)MemberwiseClone(); }
    }

    /// <summary>
    /// A telephone line: its control-status block carries the line's state and takes the line
    /// services; its dialer block holds the last number dialed and 16 directory entries.
    /// </summary>
    public class DialerComponent : Component
    {
        const int Entries = 16;
        /// <summary>
        /// Each name is sent as an attribute and is also appended to Token as the publish token,
        /// from which Publish recovers it.
        /// </summary>
        static readonly string[] lineState = { "hookState", "callState", "autoAnswer" };

        readonly object sync = new object();
        readonly DialerStatus status = new DialerStatus();
        /// <summary>
        /// Sized Entries + 1 so slot numbers 1 to 16 index directly; index 0 stays null and every
        /// range check rejects it.
        /// </summary>
        readonly SpeedDialItem[] directory = new SpeedDialItem[Entries + 1];
        string dialerTag, statusTag, keypadText = "", callerNumber = "";
        SpeedDialItem selected;
        /// <summary>
        /// Set by the two caller ID requests; it decides whether a cidNumber answer raises the
        /// event alone.
        /// </summary>
        bool fullCallerID;

        public event DialerStatusEventHandler OnStateChange;
        public event StringEventHandler OnKeypadTextChange;
        public event CallerIDEventHandler OnCallerIDResponse;
        public event SpeedDialItemEventHandler OnSpeedDialItemChange;
        public event SpeedDialItemEventHandler OnSpeedDialSeletion;

        public DialerComponent()
        {
            for (int id = 1; id <= Entries; id++)
                directory[id] = new SpeedDialItem { ID = id };
        }

        /// <summary>
        /// Tags are stored before Register, which may call Connected at once and build commands
        /// from them.
        /// </summary>
        public void Configure(ushort processorId, string dialerTag, string controlStatusTag)
        {
            this.dialerTag = dialerTag;
            statusTag = controlStatusTag;
            Register(processorId);
        }

        protected internal override void Connected()
        {
            // For Token bt3_3, hookState is subscribed as bt3_3_hookState.
            foreach (string attribute in lineState)
                Subscribe(statusTag + " subscribe " + attribute, Token + "_" + attribute);
            Subscribe(dialerTag + " subscribe lastNum", Token + "_lastNum");
            // Queues 32 reads; each answer is matched to its slot through the index in the command
            // text.
            for (int id = 1; id <= Entries; id++)
            {
                Send(dialerTag + " get speedDialLabel " + id);
                Send(dialerTag + " get speedDialNum " + id);
            }
        }

        /// <summary>
        /// Called by UnRegister before the processor is left; tokens are rebuilt exactly as in
        /// Connected.
        /// </summary>
        protected override void Unsubscribe()
        {
            foreach (string attribute in lineState)
                Send(statusTag + " unsubscribe " + attribute + " " + Token + "_" + attribute);
            Send(dialerTag + " unsubscribe lastNum " + Token + "_lastNum");
        }

        /// <summary>
        /// Queued as polls, behind any waiting commands.
        /// </summary>
        public override void Poll()
        {
            foreach (string attribute in lineState)
                Send(statusTag + " get " + attribute, true);
            Send(dialerTag + " get lastNum", true);
        }

        public void OnHook() { Send(statusTag + " onHook"); }

        public void OffHook() { Send(statusTag + " offHook"); }

        /// <summary>
        /// Decides from the last state received, not by asking the device; before any hook state
        /// arrives it sends offHook.
        /// </summary>
        public void ToggleHook()
        {
            if (status.OffHook)
                OnHook();
            else
                OffHook();
        }

        public void Answer() { Send(statusTag + " answer"); }

        public void Flash() { Send(statusTag + " flash"); }

        public void Redial() { Send(statusTag + " redial"); }

        public void End() { Send(statusTag + " end"); }

        /// <summary>
        /// Any nonzero value means true.
        /// </summary>
        public void AutoAnswer(ushort on) { Send(statusTag + " set autoAnswer " + (on != 0 ? "true" : "false")); }

        public void AutoAnswerToggle() { Send(statusTag + " toggle autoAnswer"); }

        public void DialNumber(string number)
        {
            // An empty number sends nothing and is only reported on debug.
            if (number.Length == 0)
                Debug("nothing to dial");
            else
                Send(statusTag + " dial \"" + number + "\"");
        }

        /// <summary>Adds a digit, star, pound or comma to the keypad text; while off hook it also goes to the line as a tone.</summary>
        public void DialDigit(string digit)
        {
            // The keypad text grows in either hook state; the tone goes out only while off hook.
            EditKeypadText(text => text + digit);
            if (status.OffHook)
                Send(statusTag + " dtmf " + digit);
        }

        /// <summary>
        /// Backspace on empty text leaves it empty.
        /// </summary>
        public void BackspaceKeypadText() { EditKeypadText(text => text.Length > 0 ? text.Substring(0, text.Length - 1) : text); }

        public void ClearKeypadText() { EditKeypadText(text => ""); }

        public void DialKeypadText() { DialNumber(keypadText); }

        void EditKeypadText(Func<string, string> edit)
        {
            string text;
            // The edit runs under the lock; the event is raised outside it with the resulting
            // text.
            lock (sync)
                text = keypadText = edit(keypadText);
            OnKeypadTextChange?.Invoke(this, new StringEventArgs(text));
        }

        public void SelectSpeedDialEntry(ushort id)
        {
            if (id < 1 || id > Entries)
            {
                Debug("no directory entry " + id);
                return;
            }
            // Holds the directory item itself, so later label or number updates are seen when it
            // is dialed.
            selected = directory[id];
            OnSpeedDialSeletion?.Invoke(this, new SpeedDialItemEventArgs(selected));
        }

        public void DialSpeedDialEntry()
        {
            if (selected == null)
                Debug("no directory entry is selected");
            else
                DialNumber(selected.Number);
        }

        /// <summary>Writes an entry's label and number to the dialer block; slots outside 1 to 16 are refused.</summary>
        public void SaveSpeedDialEntry(ushort slot, string label, string number)
        {
            if (slot < 1 || slot > Entries)
            {
                Debug("directory slot " + slot + " is outside 1 to " + Entries + "; nothing saved");
                return;
            }
            // Label and number go as two set commands; each +OK updates the local entry through
            // Answered.
            Send(dialerTag + " set speedDialLabel " + slot + " \"" + label + "\"");
            Send(dialerTag + " set speedDialNum " + slot + " \"" + number + "\"");
        }

        public void GetBasicCallerID()
        {
            // The flag is shared, so a later request changes how a still-pending cidNumber answer
            // is handled.
            fullCallerID = false;
            Send(statusTag + " get cidNumber");
        }

        public void GetFullCallerID()
        {
            fullCallerID = true;
            // Both reads are queued in order, so the number's answer is stored before the name's
            // answer raises the combined event.
            Send(statusTag + " get cidNumber");
            Send(statusTag + " get cidName");
        }

        protected override void Answered(string command, string value)
        {
            // command: "<tag> <verb> <attribute> [index] [value]"
            string[] words = command.Split(new[] { ' ' }, 5);
            // The command is split into at most five words so a quoted set value keeps its spaces:
            // Dialer set speedDialLabel 3 "Front Desk" yields the value "Front Desk" whole. A get
            // takes its value from the answer, while a set takes it from the command, and only
            // when an index is present. Other verbs, subscribe among them, change nothing.
            if (words[1] == "get")
                Update(words[2], words.Length > 3 ? words[3] : null, value);
            else if (words[1] == "set" && words.Length == 5)
                Update(words[2], words[3], words[4]);
        }

        protected internal override void Publish(string token, string line)
        {
            // Strips Token and the underscore: bt3_3_callState gives callState; no index is
            // passed.
            Update(token.Substring(Token.Length + 1), null, Value(line));
        }

        void Update(string attribute, string index, string value)
        {
            // A missing value becomes "", so fields are never set to null.
            string text = Unquote(value) ?? "";
            if (attribute == "speedDialLabel" || attribute == "speedDialNum")
            {
                // Publishes carry no index, so TryParse fails and they never change the directory.
                if (!int.TryParse(index, out int id) || id < 1 || id > Entries)
                    return;
                if (attribute == "speedDialLabel")
                    directory[id].Label = text;
                else
                    directory[id].Number = text;
                OnSpeedDialItemChange?.Invoke(this, new SpeedDialItemEventArgs(directory[id]));
                return;
            }
            if (attribute == "cidNumber")
            {
                callerNumber = text;
                if (!fullCallerID)
                    OnCallerIDResponse?.Invoke(this, new CallerIDEventArgs(new CallerID { Number = text }));
                return;
            }
            if (attribute == "cidName")
            {
                OnCallerIDResponse?.Invoke(this, new CallerIDEventArgs(new CallerID { Number = callerNumber, Name = text }));
                return;
            }
            // Status fields change under the lock; an unknown attribute returns without raising an
            // event.
            DialerStatus changed;
            lock (sync)
            {
                if (attribute == "hookState")
                    status.OffHook = text == "OFFHOOK";
                else if (attribute == "callState")
                    status.CallState = text;
                else if (attribute == "autoAnswer")
                    status.AutoAnswerOn = text == "true";
                else if (attribute == "lastNum")
                    status.LastNumber = text;
                else
                    return;
                // The copy is taken inside the lock so the event gets a consistent state.
                changed = status.Copy();
            }
            OnStateChange?.Invoke(this, new DialerStatusEventArgs(changed));
        }
    }
}
