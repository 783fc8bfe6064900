/*
 * Keeps a registry of connections by ID and runs one TCP connection per instance on a background
 * thread, reconnecting a second after the stream ends or a socket or I/O error is caught. Incoming
 * bytes are split into lines, and telnet negotiation is refused along the way. The first non-empty
 * line marks the link ready and calls Connected on every registered component. After that,
 * +OK/-ERR lines complete the one in-flight command and start the next, and "!" lines are routed
 * by publish token. Send and SendNext share two queues under one lock. Disconnected empties the
 * queues and notifies components.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BiampTesiraLib3.Components;

namespace BiampTesiraLib3.CCI_Support
{
    /// <summary>
    /// One connection to the DSP's text-protocol port, shared by the components that name its ID.
    /// One command is in flight at a time; commands go ahead of polls that still wait.
    /// </summary>
    public class CommandProcessor
    {
        /// <summary>
        /// Telnet bytes: IAC starts a three-byte sequence whose second byte is one of these verbs
        /// and whose third is the option.
        /// </summary>
        const byte Iac = 255, Will = 251, Wont = 252, Do = 253, Dont = 254;

        /// <summary>
        /// A later constructor with the same ID replaces the earlier entry, so Find then returns
        /// the newer processor.
        /// </summary>
        static readonly Dictionary<ushort, CommandProcessor> processors = new Dictionary<ushort, CommandProcessor>();

        /// <summary>
        /// A queued line together with the component whose Answer receives the device's reply to
        /// it.
        /// </summary>
        class Command
        {
            public Component Sender;
            public string Text;
        }

        /// <summary>
        /// Guards components, subscribers, both queues, inFlight, stream and connected; component
        /// callbacks are always invoked after copying what they need and leaving the lock.
        /// </summary>
        readonly object sync = new object();
        readonly string address;
        readonly int port;
        readonly List<Component> components = new List<Component>();
        readonly Dictionary<string, Component> subscribers = new Dictionary<string, Component>();
        readonly Queue<Command> commands = new Queue<Command>();
        readonly Queue<Command> polls = new Queue<Command>();
        /// <summary>
        /// Non-null while a line awaits +OK or -ERR; SendNext writes nothing while it is set, so at
        /// most one line is outstanding.
        /// </summary>
        Command inFlight;
        /// <summary>
        /// Stays null until the welcome line arrives, which keeps SendNext silent before the device
        /// takes commands.
        /// </summary>
        Stream stream;
        bool connected;

        public CommandProcessor(ushort id, string address, int port)
        {
            this.address = address;
            this.port = port;
            lock (processors)
                processors[id] = this;
        }

        public static CommandProcessor Find(ushort id)
        {
            lock (processors)
                return processors.TryGetValue(id, out CommandProcessor processor) ? processor : null;
        }

        /// <summary>Connects in the background, and again one second after the connection is lost.</summary>
        public void Connect()
        {
            // A background thread, so it never keeps the process alive; the loop has no exit.
            new Thread(() =>
            {
                while (true)
                {
                    try
                    {
                        // NoDelay sends each short command line at once instead of letting it wait
                        // to be coalesced.
                        using (TcpClient client = new TcpClient { NoDelay = true })
                        {
                            client.Connect(address, port);
                            // Returns when ReadByte reports end of stream; the using block then
                            // closes the client.
                            Read(client.GetStream());
                        }
                    }
                    catch (Exception e) when (e is SocketException || e is IOException) { }
                    // Runs both after a clean end of stream and after a caught failure; it returns
                    // early if the welcome line never arrived.
                    Disconnected();
                    Thread.Sleep(1000);
                }
            }) { IsBackground = true }.Start();
        }

        void Read(NetworkStream network)
        {
            // Buffered only for reading byte by byte; negotiation replies are written straight to
            // the network stream.
            BufferedStream input = new BufferedStream(network);
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = input.ReadByte()) >= 0)
            {
                // For example IAC DO n (255 253 n) is answered 255 252 n, and IAC WILL n gets 255
                // 254 n; WONT and DONT get no reply.
                if (b == Iac)
                {
                    // Telnet option negotiation: refuse every option the device offers or asks for.
                    int verb = input.ReadByte(), option = input.ReadByte();
                    if (verb == Do || verb == Will)
                        network.Write(new[] { Iac, verb == Do ? Wont : Dont, (byte)option }, 0, 3);
                }
                else if (b == '\n')
                {
                    // Trim drops the '\r' of CRLF endings, and blank lines are skipped, so they
                    // never count as the welcome.
                    string text = line.ToString().Trim();
                    line.Clear();
                    if (text.Length > 0)
                        Received(text, network);
                }
                else
                    line.Append((char)b);
            }
        }

        void Received(string line, Stream network)
        {
            // Whatever the first non-empty line says, it counts as the welcome.
            if (!connected)
            {
                // The first line is the device's welcome: from here on it takes commands.
                Component[] registered;
                lock (sync)
                {
                    stream = network;
                    connected = true;
                    // Snapshot so each Connected callback, which usually sends, runs outside the
                    // lock.
                    registered = components.ToArray();
                }
                foreach (Component component in registered)
                    component.Connected();
            }
            else if (line.StartsWith("+OK") || line.StartsWith("-ERR"))
            {
                // Replies are matched to the in-flight command by order alone; a reply with
                // nothing in flight is dropped, yet SendNext still runs.
                Command answered;
                lock (sync)
                {
                    answered = inFlight;
                    inFlight = null;
                }
                answered?.Sender.Answer(answered.Text, line);
                // Needed when the answer handler sent nothing itself; otherwise the queues would
                // stall.
                SendNext();
            }
            else if (line.StartsWith("!"))
            {
                // 16 is the length of the searched text, so a missing key gives start 15 and an
                // empty token.
                int start = line.IndexOf("\"publishToken\":\"", StringComparison.Ordinal) + 16;
                // Example: !… "publishToken":"bt3_4_callState" … gives bt3_4_callState; with no
                // closing quote, Math.Max turns the negative length into an empty token.
                string token = start < 16 ? "" : line.Substring(start, Math.Max(0, line.IndexOf('"', start) - start));
                Component[] receivers;
                lock (sync)
                    receivers = subscribers.TryGetValue(token, out Component subscriber) ? new[] { subscriber }
                        // A publish that no component subscribed to was asked for through a passthru.
                        : components.Where(c => c is PassThruComponent).ToArray();
                foreach (Component component in receivers)
                    component.Publish(token, line);
            }
            // Anything else (the device's echo of a command) is passed over.
        }

        void Disconnected()
        {
            Component[] registered;
            lock (sync)
            {
                // A connect attempt that fails before the welcome line notifies nobody, so
                // repeated retries stay silent.
                if (!connected)
                    return;
                connected = false;
                stream = null;
                // Queued lines are dropped rather than resent; components rebuild their
                // subscriptions when Connected is called again.
                inFlight = null;
                commands.Clear();
                polls.Clear();
                registered = components.ToArray();
            }
            foreach (Component component in registered)
                component.Disconnected();
        }

        internal void Register(Component component)
        {
            bool now;
            lock (sync)
            {
                // A component added to an already connected processor gets Connected at once, so
                // it still subscribes.
                components.Add(component);
                now = connected;
            }
            if (now)
                component.Connected();
        }

        internal void Unregister(Component component)
        {
            lock (sync)
            {
                components.Remove(component);
                // The matching keys are copied with ToList first, because removing entries while
                // enumerating the dictionary would throw.
                foreach (string token in subscribers.Where(s => s.Value == component).Select(s => s.Key).ToList())
                    subscribers.Remove(token);
            }
        }

        internal void Subscribe(string token, Component component)
        {
            // One component per token; subscribing the same token again replaces the receiver.
            lock (sync)
                subscribers[token] = component;
        }

        /// <summary>Queues one line for the device; false when there is no connection to send it on.</summary>
        internal bool Send(Component sender, string text, bool poll)
        {
            lock (sync)
            {
                if (!connected)
                    return false;
                (poll ? polls : commands).Enqueue(new Command { Sender = sender, Text = text });
            }
            // Called after leaving the lock; SendNext takes the lock again itself.
            SendNext();
            return true;
        }

        void SendNext()
        {
            lock (sync)
            {
                // Writes only when nothing awaits a reply, the welcome line has been seen, and a
                // line is queued.
                if (inFlight != null || stream == null || commands.Count + polls.Count == 0)
                    return;
                // Commands go before polls: with commands [A] and polls [P1, P2], the order is A,
                // P1, P2.
                inFlight = commands.Count > 0 ? commands.Dequeue() : polls.Dequeue();
                // ASCII turns any character outside 0–127 into '?'; each line ends in "\n".
                byte[] bytes = Encoding.ASCII.GetBytes(inFlight.Text + "\n");
                // On a failed write the IOException is swallowed and inFlight stays set, so
                // nothing else is written until Disconnected clears it.
                try { stream.Write(bytes, 0, bytes.Length); }
                catch (IOException) { }
            }
        }
    }
}
