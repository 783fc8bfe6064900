/*
 * Stands in for the control processor. Load reads a program file, connects a command processor for
 * each processor line and starts a module instance for each module line. Start follows a fixed
 * order: initialize the module, map its signals by field name, hook its outputs to print, set
 * parameters, run the second initialize, start FunctionMain on its own thread, set the other
 * inputs, then call InitializationComplete. Apply then drives one input per typed line and waits
 * for the module to go idle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using BiampTesiraLib3.CCI_Support;
using Crestron.Logos.SplusObjects;

namespace Host
{
    /// <summary>
    /// Does the control processor's part: creates the command processors and module instances of a
    /// program file, runs each instance's start-up, sets inputs from typed lines and reports outputs.
    /// </summary>
    public class Host
    {
        /// <summary>
        /// Keys are the kind word, the second word of a module line.
        /// </summary>
        static readonly Dictionary<string, Type> kinds = new Dictionary<string, Type>
        {
            ["dialer"] = typeof(UserModule_BIAMP_TESIRA_DIALER_CONTROL_V3_2.UserModuleClass_BIAMP_TESIRA_DIALER_CONTROL_V3_2),
            ["generic"] = typeof(UserModule_BIAMP_TESIRA_GENERIC_CONTROL_V3_2.UserModuleClass_BIAMP_TESIRA_GENERIC_CONTROL_V3_2),
            ["passthru"] = typeof(UserModule_BIAMP_TESIRA_PASSTHRU_CONTROL_V3_2.UserModuleClass_BIAMP_TESIRA_PASSTHRU_CONTROL_V3_2),
        };

        /// <summary>
        /// Milliseconds; bounds both the wait for FunctionMain and each idle wait.
        /// </summary>
        const int IdleWait = 5000;
        readonly Action<string> print;
        readonly Dictionary<string, SplusObject> modules = new Dictionary<string, SplusObject>();
        /// <summary>
        /// Signal objects by name, per module, for Set and Apply.
        /// </summary>
        readonly Dictionary<SplusObject, Dictionary<string, object>> signals = new Dictionary<SplusObject, Dictionary<string, object>>();

        /// <summary>print gets each line the host reports: "&lt;name&gt; &lt;SIGNAL&gt; &lt;value&gt;", or a trace or error.</summary>
        public Host(Action<string> print) { this.print = print; }

        /// <summary>
        /// Program lines: "processor &lt;id&gt; &lt;address&gt; &lt;port&gt;", and
        /// "&lt;name&gt; &lt;dialer|generic|passthru&gt; &lt;SIGNAL&gt;=&lt;value&gt; ..." for each module instance.
        /// </summary>
        public void Load(IEnumerable<string> program)
        {
            foreach (string line in program)
            {
                string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                // Blank lines and lines whose first word starts with # are skipped.
                if (words.Length == 0 || words[0].StartsWith("#"))
                    continue;
                // Exactly four words, e.g. "processor 1 dsp 23"; a bad ID or port throws from
                // Parse, and Connect starts at once.
                if (words[0] == "processor" && words.Length == 4)
                    new CommandProcessor(ushort.Parse(words[1]), words[2], int.Parse(words[3])).Connect();
                else if (words.Length >= 2 && kinds.ContainsKey(words[1]))
                    Start(words[0], kinds[words[1]], words.Skip(2).Select(w => w.Split(new[] { '=' }, 2)).ToList());
                else
                    throw new FormatException("not a program line: " + line);
            }
        }

        void Start(string name, Type kind, List<string[]> settings)
        {
            // Created by reflection, passing the instance name twice and ASCII encoding.
            SplusObject module = (SplusObject)Activator.CreateInstance(kind, name, name, CrestronStringEncoding.eEncodingASCII);
            module.LogosSplusInitialize();
            Dictionary<string, object> named = Names(module);
            modules[name] = module;
            signals[module] = named;
            // Reverse map so each output change is printed under its field name.
            Dictionary<object, string> names = named.ToDictionary(n => n.Value, n => n.Key);
            module.OutputChanged += (signal, value) => print(name + " " + names[signal] + " " + Escape(value));
            module.Message += text => print(name + " trace " + text);
            // Settings naming a parameter are set before the second initialize; the others are set
            // only after FunctionMain has started. A setting like "LEVEL=-5" has already been
            // split at its first '=', and a bare "GO" has no value.
            List<string[]> parameters = settings.Where(s => named.GetValueOrDefault(s[0]) is UShortParameter || named.GetValueOrDefault(s[0]) is StringParameter).ToList();
            foreach (string[] setting in parameters)
                Set(named[setting[0]], setting.Length > 1 ? setting[1] : null);
            module.LogosSimplSharpInitialize();
            // Runs on a background thread so Start can carry on; Join waits at most IdleWait and
            // returns even if FunctionMain is still running.
            Thread main = new Thread(() => module.FunctionMain(null)) { IsBackground = true };
            main.Start();
            // Except compares the same array objects by reference, leaving exactly the settings
            // that are not parameters.
            foreach (string[] setting in settings.Except(parameters))
                Set(Signal(module, setting[0]), setting.Length > 1 ? setting[1] : null);
            module.InitializationComplete();
            main.Join(IdleWait);
        }

        /// <summary>The module's registered signals, by field name with "$" for "__DOLLAR__".</summary>
        static Dictionary<string, object> Names(SplusObject module)
        {
            // Only fields whose value is among the module's registered signals are kept; a field
            // NAME__DOLLAR__ is listed as NAME$.
            HashSet<object> registered = new HashSet<object>(module.Signals());
            return module.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Select(f => (Name: f.Name.Replace("__DOLLAR__", "$"), Signal: f.GetValue(module)))
                .Where(f => f.Signal != null && registered.Contains(f.Signal))
                .ToDictionary(f => f.Name, f => f.Signal);
        }

        object Signal(SplusObject module, string name)
        {
            return signals[module].TryGetValue(name, out object signal) ? signal : throw new ArgumentException("no signal " + name);
        }

        /// <summary>
        /// A typed line: "&lt;name&gt; &lt;SIGNAL&gt; [value]". A digital input named without a value is
        /// pulsed. Returns once the handlers it started have finished or are waiting in Gather for more text.
        /// </summary>
        public void Apply(string line)
        {
            // Split into at most three words, so a value keeps its spaces: "room1 TEXT$ a b" sets
            // "a b".
            string[] words = line.TrimStart().TrimEnd('\r', '\n').Split(new[] { ' ' }, 3);
            if (words.Length < 2 || !modules.TryGetValue(words[0], out SplusObject module))
                throw new ArgumentException("expected: <name> <SIGNAL> [value], with a name from the program file");
            object signal = Signal(module, words[1]);
            string value = words.Length > 2 ? words[2] : null;
            // Pulse: 1, a wait until idle, then 0, so handlers see a rising and a falling edge.
            if (signal is DigitalInput digital && value == null)
            {
                digital.Receive(1);
                module.WaitIdle(IdleWait);
                digital.Receive(0);
            }
            else
                Set(signal, value);
            // Waits at most IdleWait for the handlers to finish.
            module.WaitIdle(IdleWait);
        }

        /// <summary>
        /// Digital with no value sets 1; analog parses an int and wraps it unchecked, so -1 becomes
        /// 65535; a ushort parameter or analog input without a value throws from Parse.
        /// </summary>
        static void Set(object signal, string value)
        {
            if (signal is DigitalInput digital)
                digital.Receive(ushort.Parse(value ?? "1"));
            else if (signal is AnalogInput analog)
                analog.Receive(unchecked((ushort)int.Parse(value)));
            else if (signal is StringInput text)
                text.Receive(Unescape(value ?? ""));
            else if (signal is UShortParameter number)
                number.Value = ushort.Parse(value);
            else if (signal is StringParameter parameter)
                parameter.Receive(Unescape(value ?? ""));
            else
                throw new ArgumentException("not an input");
        }

        /// <summary>
        /// The two-character sequences \n and \r typed on one line become real line breaks; Escape
        /// reverses this so each printed output stays on one line.
        /// </summary>
        static string Unescape(string text) { return text.Replace("\\n", "\n").Replace("\\r", "\r"); }

        static string Escape(string text) { return (text ?? "").Replace("\n", "\\n").Replace("\r", "\\r"); }
    }
}
