/*
 * Checks the passthru module: command and poll lines written to its inputs reach the DSP, and
 * answers, errors and publishes come back on its outputs. Most tests use the Rig; the queue-order
 * part of P2 instead runs a CommandProcessor against a bare TcpListener so the test decides when
 * each answer arrives, and P4 starts the Rig's DSP late to show that initialization waits for the
 * connection.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BiampTesiraLib3.Components;
using Xunit;

namespace Tests
{
    public class PassthruTests
    {
        [Fact]
        public void P1_CommandLinesGoToTheDspAndAnswersComeOutOnResponse()
        {
            using (Rig rig = new Rig("pt passthru"))
            {
                rig.Expect("pt IS_INITIALIZED", "1");
                // The escaped \n ends a command line; text without it is held, so the split line
                // below goes out as one "Level1 get mute 1".
                rig.Apply("pt COMMAND_MSG_IN$ Level1 get level 1\\n");
                rig.Expect("pt RESPONSE$", "+OK \"value\":-20");
                // A line that arrives in two parts is sent once whole.
                rig.Apply("pt COMMAND_MSG_IN$ Level1 get");
                rig.Apply("pt COMMAND_MSG_IN$  mute 1\\n");
                rig.Expect("pt RESPONSE$", "+OK \"value\":false");
                // Assert.Single with a value checks that exactly one received line equals it, so
                // the first fragment was never sent on its own.
                Assert.Single(rig.Sent(), "Level1 get mute 1");
            }
        }

        [Fact]
        public void P1_AnErrorAnswerComesOutOnResponse()
        {
            using (Rig rig = new Rig("pt passthru"))
            {
                rig.Expect("pt IS_INITIALIZED", "1");
                rig.Apply("pt COMMAND_MSG_IN$ Nowhere get level 1\\n");
                // An error answer comes out on RESPONSE$ just as a success does.
                rig.Expect("pt RESPONSE$", "-ERR address not found: Nowhere");
            }
        }

        [Fact]
        public void P2_PollLinesAreAnsweredAndCommandsGoAheadOfWaitingPolls()
        {
            using (Rig rig = new Rig("pt passthru"))
            {
                rig.Expect("pt IS_INITIALIZED", "1");
                rig.Apply("pt POLL_MSG_IN$ Source1 get label 1\\n");
                rig.Expect("pt RESPONSE$", "+OK \"value\":\"Laptop\"");
            }

            // At the processor: a device that answers only when told.
            TcpListener device = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the system pick a free port, read back from LocalEndpoint on the next
            // line.
            device.Start();
            // The component is tied to this processor by the same id, 90, that it is given in
            // Configure.
            new BiampTesiraLib3.CCI_Support.CommandProcessor(90, "127.0.0.1", ((IPEndPoint)device.LocalEndpoint).Port).Connect();
            using (TcpClient client = device.AcceptTcpClient())
            {
                StreamReader reader = new StreamReader(client.GetStream());
                StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
                PassThruComponent passthru = new PassThruComponent();
                ManualResetEventSlim initialized = new ManualResetEventSlim();
                passthru.OnInitializeChange += (sender, args) => initialized.Set();
                passthru.Configure(90);
                // The greeting is written before waiting, at most five seconds, for the component
                // to report initialization.
                writer.WriteLine("Welcome");
                Assert.True(initialized.Wait(5000));
                // Poll 1 goes out at once; poll 2 and the command wait for its answer, and after
                // the first +OK the command is sent ahead of poll 2, which only goes after the
                // second +OK.
                passthru.PollMsg("poll 1\n");
                Assert.Equal("poll 1", reader.ReadLine());
                passthru.PollMsg("poll 2\n");
                passthru.CommandMsg("command\n");
                writer.WriteLine("+OK");
                Assert.Equal("command", reader.ReadLine());
                writer.WriteLine("+OK");
                Assert.Equal("poll 2", reader.ReadLine());
            }
            device.Stop();
        }

        [Fact]
        public void P3_PublishesOfASubscriptionMadeThroughThePassthruComeOutOnSubscribed()
        {
            using (Rig rig = new Rig("pt passthru"))
            {
                rig.Expect("pt IS_INITIALIZED", "1");
                rig.Apply("pt COMMAND_MSG_IN$ Level1 subscribe mute 1 myMute\\n");
                // The subscription's first publish carries the current value with the token chosen
                // in the command, and the later set on the device console arrives as another
                // publish.
                rig.Expect("pt SUBSCRIBED$", "! \"publishToken\":\"myMute\" \"value\":false");
                rig.Dsp("Level1 set mute 1 true");
                rig.Expect("pt SUBSCRIBED$", "! \"publishToken\":\"myMute\" \"value\":true");
            }
        }

        [Fact]
        public void P4_IsInitializedOnceTheProcessorConnects()
        {
            // Binding to port 0 and stopping at once yields a port with nothing listening, so the
            // processor starts with no DSP to reach.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            using (Rig rig = new Rig(port, "pt passthru"))
            {
                // Half a second without initialization shows the module waits for the connection;
                // starting the DSP on that port then lets the processor connect.
                Thread.Sleep(500);
                Assert.False(rig.HasPrinted("pt IS_INITIALIZED 1"));
                rig.Listen(port);
                rig.Expect("pt IS_INITIALIZED", "1");
            }
        }
    }
}
