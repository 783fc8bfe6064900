// The start: dotnet run --project host -- host/program.txt
// Creates the program file's command processors and module instances, then takes typed lines
// "<name> <SIGNAL> [value]" from standard input and prints every output change, until its input ends.
using System;
using System.IO;
using System.Threading;

namespace Host
{
    static class Program
    {
        static void Main(string[] args)
        {
            Host host = new Host(Console.WriteLine);
            host.Load(File.ReadAllLines(args[0]));
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                try
                {
                    if (line.Trim().Length > 0)
                        host.Apply(line);
                }
                catch (Exception e) when (e is ArgumentException || e is FormatException || e is OverflowException)
                {
                    Console.WriteLine("? " + e.Message);
                }
            }
            // Lets the answers to the last lines arrive before the host ends.
            Thread.Sleep(1000);
        }
    }
}
