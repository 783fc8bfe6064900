/*
 * Sends lines as given, minus trailing CR and LF. It counts as initialized as soon as it is
 * connected. It hands back every answer, including -ERR, along with publishes that no component
 * subscribed to.
 */
using BiampTesiraLib3.Events;

namespace BiampTesiraLib3.Components
{
    /// <summary>Sends lines to the device as they are, and hands back its answers and publishes whole.</summary>
    public class PassThruComponent : Component
    {
        public event StringEventHandler OnResponseChange;
        public event StringEventHandler OnSubscribedResponseChange;

        public void Configure(ushort processorId) { Register(processorId); }

        public void CommandMsg(string line) { Send(line.TrimEnd('\r', '\n')); }

        public void PollMsg(string line) { Send(line.TrimEnd('\r', '\n'), true); }

        protected internal override void Connected() { SetInitialized(1); }

        /// <summary>
        /// Replaces the base Answer entirely, so -ERR never quarantines this component and answers
        /// never set initialized.
        /// </summary>
        protected internal override void Answer(string command, string line)
        {
            Debug(line);
            OnResponseChange?.Invoke(this, new StringEventArgs(line));
        }

        protected internal override void Publish(string token, string line)
        {
            OnSubscribedResponseChange?.Invoke(this, new StringEventArgs(line));
        }
    }
}
