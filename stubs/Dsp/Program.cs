// Stand-in for the DSP (the device): dotnet run --project stubs/Dsp -- <port> [state file]
// Its console takes the same commands as its port, so the device can be changed by hand.
using System;
using System.IO;
using System.Threading;

namespace Dsp
{
    static class Program
    {
        static void Main(string[] args)
        {
            string state = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "state.txt");
            Device device = new Device(File.ReadAllLines(state));
            Server server = new Server(device, int.Parse(args[0]));
            server.Received += line => Console.WriteLine("> " + line);
            Console.WriteLine("DSP stand-in on 127.0.0.1:" + server.Port + ", state from " + state);
            string command;
            while ((command = Console.ReadLine()) != null)
                device.Execute(command, Console.WriteLine);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
