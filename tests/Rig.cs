using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Dsp;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The DSP stand-in on a free port of 127.0.0.1, and the host started with a program of the
    /// given module lines on a command processor pointed at it. Outputs are waited for, bounded.
    /// </summary>
    sealed class Rig : IDisposable
    {
        static int nextId = 100;
        public readonly Device Device = new Device(File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "state.txt")));
        readonly Host.Host host;
        readonly List<string> lines = new List<string>();
        readonly List<string> sent = new List<string>();
        int mark, sentMark;
        Server server;

        public Rig(params string[] modules) : this(0, modules) { }

        /// <summary>With a port, the command processor is pointed at it but no DSP is started yet.</summary>
        public Rig(int port, params string[] modules)
        {
            if (port == 0)
                port = Listen(0);
            string id = Interlocked.Increment(ref nextId).ToString();
            host = new Host.Host(Print);
            host.Load(new[] { "processor " + id + " 127.0.0.1 " + port }.Concat(modules.Select(m => m + " COMMAND_PROCESSOR_ID=" + id)));
        }

        /// <summary>Starts the DSP stand-in on the port (0 for a free one), and returns the port.</summary>
        public int Listen(int port)
        {
            server = new Server(Device, port);
            server.Received += line =>
            {
                lock (lines)
                {
                    sent.Add(line);
                    Monitor.PulseAll(lines);
                }
            };
            return server.Port;
        }

        void Print(string line)
        {
            lock (lines)
            {
                lines.Add(line);
                Monitor.PulseAll(lines);
            }
        }

        /// <summary>Outputs and received lines that Expect and Received look at are those from here on.</summary>
        void Mark()
        {
            lock (lines)
            {
                mark = lines.Count;
                sentMark = sent.Count;
            }
        }

        public void Apply(string line)
        {
            Mark();
            host.Apply(line);
        }

        /// <summary>Runs a command on the DSP stand-in's console and returns its answer.</summary>
        public string Dsp(string command)
        {
            string answer = null;
            Mark();
            Device.Execute(command, line => answer = answer ?? line);
            return answer;
        }

        /// <summary>
        /// Waits until the output "&lt;name&gt; &lt;SIGNAL&gt;" has the value, printed since the last
        /// Apply or Dsp call (from the start before any).
        /// </summary>
        public void Expect(string output, string value)
        {
            Wait(() => lines.Skip(mark).LastOrDefault(l => l.StartsWith(output + " ")) == output + " " + value, output + " " + value);
        }

        /// <summary>Waits until the host has printed the line.</summary>
        public void Printed(string line) { Wait(() => lines.Contains(line), line); }

        /// <summary>Whether the host has printed the line so far, without waiting.</summary>
        public bool HasPrinted(string line)
        {
            lock (lines)
                return lines.Contains(line);
        }

        /// <summary>Waits until the DSP stand-in has received the line since the last Apply or Dsp call.</summary>
        public void Received(string line) { Wait(() => sent.Skip(sentMark).Contains(line), "received: " + line); }

        /// <summary>The lines that the DSP stand-in has received so far.</summary>
        public string[] Sent()
        {
            lock (lines)
                return sent.ToArray();
        }

        void Wait(Func<bool> done, string what)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(10);
            lock (lines)
            {
                while (!done())
                {
                    TimeSpan left = end - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero)
                        Assert.Fail("waited for \"" + what + "\"; printed:\n" + string.Join("\n", lines.Skip(lines.Count - 30)));
                    Monitor.Wait(lines, left);
                }
            }
        }

        public void Dispose() { server?.Stop(); }
    }
}
