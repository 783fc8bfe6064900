// Stand-in for the DSP (the device): its text-protocol port on 127.0.0.1. Each client gets the
// telnet option negotiation and a welcome line, and each command it sends is echoed, then answered.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Dsp
{
    public class Server
    {
        readonly Device device;
        readonly TcpListener listener;

        /// <summary>Listens on 127.0.0.1 at the port (0 takes a free one; Port tells which).</summary>
        public Server(Device device, int port)
        {
            this.device = device;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public int Port { get; }

        /// <summary>Raised with each line that a client sends.</summary>
        public event Action<string> Received;

        public void Stop() { listener.Stop(); }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception e) when (e is SocketException || e is InvalidOperationException) { }
        }

        void Serve(TcpClient client)
        {
            client.NoDelay = true;
            NetworkStream stream = client.GetStream();
            Action<string> send = text =>
            {
                byte[] bytes = Encoding.ASCII.GetBytes(text + "\r\n");
                lock (stream)
                    stream.Write(bytes, 0, bytes.Length);
            };
            try
            {
                // IAC DO terminal-type, IAC WILL echo
                stream.Write(new byte[] { 255, 253, 24, 255, 251, 1 }, 0, 6);
                send("Welcome to the DSP stand-in's text protocol server");
                StringBuilder line = new StringBuilder();
                int b;
                while ((b = stream.ReadByte()) >= 0)
                {
                    if (b == 255)
                    {
                        stream.ReadByte();
                        stream.ReadByte();
                    }
                    else if (b == '\n')
                    {
                        string command = line.ToString().Trim();
                        line.Clear();
                        Received?.Invoke(command);
                        send(command);
                        device.Execute(command, send);
                    }
                    else if (b != '\r')
                        line.Append((char)b);
                }
            }
            catch (IOException) { }
            finally
            {
                device.Drop(send);
                client.Close();
            }
        }
    }
}
