// Stand-in for the DSP (the device): holds its blocks' values and answers its text protocol from
// them. A plain stand-in, not the device: it keeps one value per address and one telephone line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Dsp
{
    public class Device
    {
        readonly object sync = new object();
        readonly Dictionary<string, string> values = new Dictionary<string, string>();
        readonly HashSet<string> tags = new HashSet<string>();
        readonly List<(Action<string> Client, string Key, string Token)> subscriptions = new List<(Action<string>, string, string)>();

        /// <summary>Each state line: &lt;instanceTag&gt; &lt;attribute&gt; [index [index2]] &lt;value&gt;.</summary>
        public Device(IEnumerable<string> state)
        {
            foreach (string line in state)
            {
                List<string> words = Words(line);
                if (words.Count < 3 || words[0].StartsWith("#"))
                    continue;
                values[string.Join(" ", words.Take(words.Count - 1))] = words[words.Count - 1];
                tags.Add(words[0]);
            }
        }

        static List<string> Words(string line)
        {
            return Regex.Matches(line, "\"[^\"]*\"|\\S+").Select(m => m.Value).ToList();
        }

        static string Unquote(string word) { return word.Length >= 2 && word[0] == '"' && word[word.Length - 1] == '"' ? word.Substring(1, word.Length - 2) : word; }

        /// <summary>Carries out one command line; its answer and any publishes go to the client that sent it.</summary>
        public void Execute(string line, Action<string> client)
        {
            lock (sync)
            {
                string error = Run(Words(line), client);
                if (error != null)
                    client("-ERR " + error);
            }
        }

        /// <summary>A client that has gone keeps no subscriptions.</summary>
        public void Drop(Action<string> client)
        {
            lock (sync)
                subscriptions.RemoveAll(s => s.Client == client);
        }

        string Run(List<string> words, Action<string> client)
        {
            if (words.Count < 2)
                return "syntax: <instanceTag> <command> [attribute [indexes]] [value]";
            string tag = words[0], verb = words[1];
            if (!tags.Contains(tag))
                return "address not found: " + tag;
            List<string> rest = words.Skip(2).ToList();
            string key = tag + " " + string.Join(" ", rest), last = rest.LastOrDefault();
            string keyBeforeLast = string.Join(" ", new[] { tag }.Concat(rest.Take(rest.Count - 1)));
            switch (verb)
            {
                case "get":
                    if (!values.TryGetValue(key, out string value))
                        return "attribute not found: " + key;
                    client("+OK \"value\":" + value);
                    return null;
                case "set":
                    if (rest.Count < 2 || !values.TryGetValue(keyBeforeLast, out string old))
                        return "attribute not found: " + keyBeforeLast;
                    if (!SameKind(old, last))
                        return "invalid value: " + last;
                    client("+OK");
                    Set(keyBeforeLast, last);
                    return null;
                case "toggle":
                    if (!values.TryGetValue(key, out string state) || (state != "true" && state != "false"))
                        return "no on/off attribute: " + key;
                    client("+OK");
                    Set(key, state == "true" ? "false" : "true");
                    return null;
                case "subscribe":
                case "unsubscribe":
                    if (rest.Count < 2 || !values.ContainsKey(keyBeforeLast))
                        return "attribute not found: " + keyBeforeLast;
                    subscriptions.RemoveAll(s => s.Client == client && s.Key == keyBeforeLast && s.Token == last);
                    client("+OK");
                    if (verb == "subscribe")
                    {
                        subscriptions.Add((client, keyBeforeLast, last));
                        client(Publish(last, values[keyBeforeLast]));
                    }
                    return null;
            }
            return Line(tag, verb, rest, client);
        }

        /// <summary>The line services of a control-status block (one that holds a callState).</summary>
        string Line(string tag, string verb, List<string> rest, Action<string> client)
        {
            if (!values.ContainsKey(tag + " callState"))
                return "unknown command: " + verb;
            string lastNumber = values.Where(v => v.Key.EndsWith(" lastNum")).Select(v => Unquote(v.Value)).FirstOrDefault() ?? "";
            switch (verb)
            {
                case "dial":
                case "redial":
                    string number = verb == "redial" ? lastNumber : rest.Count == 1 ? Unquote(rest[0]) : "";
                    if (number.Length == 0)
                        return "no number to dial";
                    client("+OK");
                    Set(tag + " hookState", "\"OFFHOOK\"");
                    Set(tag + " callState", "\"DIALING\"");
                    foreach (string key in values.Keys.Where(k => k.EndsWith(" lastNum")).ToList())
                        Set(key, "\"" + number + "\"");
                    return null;
                case "answer":
                case "offHook":
                    client("+OK");
                    Set(tag + " hookState", "\"OFFHOOK\"");
                    if (verb == "answer" || values[tag + " callState"] == "\"RINGING\"")
                        Set(tag + " callState", "\"CONNECTED\"");
                    return null;
                case "end":
                case "onHook":
                    client("+OK");
                    Set(tag + " hookState", "\"ONHOOK\"");
                    Set(tag + " callState", "\"IDLE\"");
                    return null;
                // These are only acknowledged here and change no value, whereas the device itself
                // sends a hook flash or DTMF tones on the line.
                case "flash":
                case "dtmf":
                    client("+OK");
                    return null;
            }
            return "unknown command: " + verb;
        }

        static bool SameKind(string old, string value)
        {
            if (old == "true" || old == "false")
                return value == "true" || value == "false";
            if (old.StartsWith("\""))
                return value.StartsWith("\"");
            return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out _);
        }

        void Set(string key, string value)
        {
            values[key] = value;
            foreach (var s in subscriptions.Where(s => s.Key == key).ToList())
            {
                try { s.Client(Publish(s.Token, value)); }
                catch (Exception) { subscriptions.Remove(s); }
            }
        }

        static string Publish(string token, string value) { return "! \"publishToken\":\"" + token + "\" \"value\":" + value; }
    }
}
