/*
 * Tests VideoRouter's drivers through RouterHarness, one protocol per test: NULL, Blackmagic,
 * Kanex, Kramer Protocol 2000 over TCP and serial, and Sierra. Each test builds a peer, either a
 * FakeTcpRouter on loopback or one end of a socat pseudo-terminal read through SerialPort, and
 * points _Port at it. It then opens the router and pumps _TimerExecute until the expected bytes
 * reach the peer or a status event comes back. Routes in status events are indexed by output, with
 * Video and Audio holding the input numbers, and the wire values are checked against these.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using AlriRia;
using Xunit;

namespace DeviceManager.Tests.Video
{
    public class VideoRouterTests
    {
        /// <summary>
        /// How long a TryTake waits for a status event from the NULL router.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

        [Fact]
        public void Null_WritesReachTheStatusEvent_PresetAndPreviewChangeNothing()
        {
            // The NULL type needs no port, and its writes give status at once, without pumping.
            var vr = new RouterHarness(VideoRouter.EnumType.NULL, "", 0);
            Assert.True(vr.Router._Open());

            // Input 2 to output 5: only routes[5].Video changes and its Audio stays 0. Each write
            // raises one status event.
            vr.Router._WriteVideo(2, 5);
            Assert.True(vr.Status.TryTake(out var routes, Wait));
            Assert.Equal((2, 0), (routes[5].Video, routes[5].Audio));
            vr.Router._WriteAudio(3, 5);
            Assert.True(vr.Status.TryTake(out routes, Wait));
            Assert.Equal((2, 3), (routes[5].Video, routes[5].Audio));
            // Audio-follow-video sets both fields of output 6 to input 4.
            vr.Router._WriteAudioFollowVideo(4, 6);
            Assert.True(vr.Status.TryTake(out routes, Wait));
            Assert.Equal((4, 4), (routes[6].Video, routes[6].Audio));

            // The NULL router takes a preset but routes nothing, and never passes a preview on.
            vr.Router._PresetSelect(1);
            vr.Router._Preview(1);
            vr.Router._WriteVideo(2, 5);
            // After the preset and the preview, even a plain write raises no status within 200 ms.
            Assert.False(vr.Status.TryTake(out routes, 200));
            Assert.Empty(vr.Errors);
        }

        [Fact]
        public void Blackmagic_WriteSendsTheRoutingBlock_AndTheRoutingReplyBecomesStatus()
        {
            // The protocol's text is hidden behind u.ib, so the driver and this fake speak its tokens.
            string T(int n) => RouterHarness.Token(n);
            string block = T(-1556850601), sep = T(-1556853249), ack = T(-1556850613) + "\n";
            string greeting = T(-1556850459) + "\n" + T(-1556850529).PadRight(16) + T(-1556850519) + "\n\n";
            // A routing block: output n (0-based) takes input n + 1; the driver skips 21 characters
            // after the block name and reads the pairs.
            string routing = ack + block.PadRight(21) + string.Join(" ", Enumerable.Range(0, 16).Select(o => o + " " + (o + 1) % 16)) + " .\n\n";
            // Answers the status query (the block name and a blank line) with the routing block,
            // and anything else with the ack alone.
            using var fake = new FakeTcpRouter(Encoding.UTF8.GetBytes(greeting), data =>
            {
                string text = Encoding.UTF8.GetString(data);
                return Encoding.UTF8.GetBytes(text == block + "\n\n" ? routing : ack);
            });
            var vr = new RouterHarness(VideoRouter.EnumType.BLACKMAGIC_VHM16, fake.Port, 300);
            Assert.True(vr.Open());

            // Input 5 to output 3 must go out 0-based with the output first: "2", the separator,
            // then "4", in the routing block.
            vr.Router._WriteVideo(5, 3);
            string sent = "";
            Assert.True(vr.PumpUntil(() =>
            {
                while (fake.Received.TryTake(out var data))
                    sent += Encoding.UTF8.GetString(data);
                return sent.Contains(block + "\n2" + sep + "4\n\n");
            }));
            // Wire output 0 takes wire input 1, so status output 1 has input 2. Wire output 15
            // takes input (15 + 1) % 16 = 0, so status[16] shows input 1. Status is 1-based on
            // both sides.
            var status = vr.WaitStatus(1, 2);
            Assert.NotNull(status);
            Assert.Equal((2, 2), (status[1].Video, status[1].Audio));
            Assert.Equal(1, status[16].Video);
        }

        [Fact]
        public void Blackmagic_AGreetingCutAfterItsBlockName_StillFindsTheDevice()
        {
            string T(int n) => RouterHarness.Token(n);
            // The greeting stops after its first line, and the rest is sent only after the driver
            // has run for 500 ms.
            using var fake = new FakeTcpRouter(Encoding.UTF8.GetBytes(T(-1556850459) + "\n"), data => Encoding.UTF8.GetBytes(T(-1556850613) + "\n"));
            var vr = new RouterHarness(VideoRouter.EnumType.BLACKMAGIC_VHM16, fake.Port, 0);
            Assert.True(vr.Open());
            vr.Pump(500);
            fake.Send(T(-1556850529).PadRight(16) + T(-1556850519) + "\n\n");

            vr.Router._WriteVideo(5, 3);
            // Any bytes reaching the peer show the late greeting still let the driver find the
            // device and write.
            Assert.True(vr.PumpUntil(() => fake.Received.Count > 0));
        }

        [Fact]
        public void Blackmagic_AWriteWhileTheLinkIsDown_DoesNotHoldUpTheWritesAfterIt()
        {
            string T(int n) => RouterHarness.Token(n);
            var greeting = Encoding.UTF8.GetBytes(T(-1556850459) + "\n" + T(-1556850529).PadRight(16) + T(-1556850519) + "\n\n");
            var first = new FakeTcpRouter(greeting, null);
            var vr = new RouterHarness(VideoRouter.EnumType.BLACKMAGIC_VHM16, first.Port, 0);
            // Each write is followed by a 200 ms wait.
            vr.Router._WaitAfterWrite = 200;
            Assert.True(vr.Open());
            vr.Pump(500);
            // Dropping the peer must be noticed as a closed link before the write is made.
            first.Dispose();
            Assert.True(vr.PumpUntil(() => !vr.Router._IsOpen()));
            // This write is made while the link is down.
            vr.Router._WriteVideo(5, 3);
            vr.Pump(500);

            // A new peer on a new port; the driver is reopened against it.
            using var second = new FakeTcpRouter(greeting, null);
            vr.Router._Port = second.Port;
            Assert.True(vr.Open());
            vr.Router._WriteVideo(6, 4);
            string sent = "";
            Assert.True(vr.PumpUntil(() =>
            {
                while (second.Received.TryTake(out var data))
                    sent += Encoding.UTF8.GetString(data);
                // The later write, input 6 to output 4, must still arrive, as "3", the separator
                // and "5".
                return sent.Contains("\n3" + T(-1556853249) + "5\n");
            }));
        }

        [Fact]
        public void Kanex_APeerThatClosesBeforeItsGreeting_FailsTheOpen()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // The peer is accepted and closed at once, before sending any greeting.
            listener.AcceptTcpClientAsync().ContinueWith(accept => accept.Result.Dispose());
            var vr = new RouterHarness(VideoRouter.EnumType.KANEX_PROHDMX42, ((IPEndPoint)listener.LocalEndpoint).Port + ":127.0.0.1", 0);

            // Run on a task with a 5 s limit, so an open that hangs fails the test instead of
            // blocking it; the open must return false.
            var open = Task.Run(() => vr.Router._Open());
            Assert.True(open.Wait(5000));
            Assert.False(open.Result);
            listener.Stop();
        }

        [Fact]
        public void KramerProtocol2000_WriteSendsItsFrame_AndTheReplyBecomesStatus()
        {
            // Replies 0x41, echoes the frame's second and third bytes, then ends with 0x81.
            using var fake = new FakeTcpRouter(null, data => new byte[] { 0x41, data[1], data[2], 0x81 });
            var vr = new RouterHarness(VideoRouter.EnumType.KRAMER_VS81H_PROTOCOL2000, fake.Port, 0);
            // Without a reply a write would complete only after this wait.
            vr.Router._WaitAfterWrite = 60000;
            Assert.True(vr.Open());

            vr.Router._WriteVideo(3, 1);
            byte[] frame = null;
            Assert.True(vr.PumpUntil(() => fake.Received.TryTake(out frame)));
            // Input 3 to output 1 goes out as 0x80 | 3 = 0x83 and 0x80 | 1 = 0x81 after the
            // leading 0x01.
            Assert.Equal(new byte[] { 0x01, 0x83, 0x81, 0x81 }, frame);
            var status = vr.WaitStatus(1, 3);
            Assert.NotNull(status);
            // The echoed reply sets output 1's video to 3 and leaves its audio at 0.
            Assert.Equal(0, status[1].Audio);
        }

        [Fact]
        public void RouterThatDoesNotAnswer_IsReportedOpened_ThenStatusNotReceived()
        {
            using var fake = new FakeTcpRouter(null, null);
            var vr = new RouterHarness(VideoRouter.EnumType.KRAMER_VS81H_PROTOCOL2000, fake.Port, 200);
            Assert.True(vr.Open());

            // With a silent peer and 200 ms polling, the error event first carries OpenSucceed,
            // then StatusNotReceived, and no status is raised.
            Assert.True(vr.PumpUntil(() => vr.Errors.Count > 1));
            Assert.Equal(("VR1", VideoRouter.EnumError.OpenSucceed), vr.Errors.Take());
            Assert.Equal(("VR1", VideoRouter.EnumError.StatusNotReceived), vr.Errors.Take());
            Assert.Empty(vr.Status);
        }

        [Fact]
        public void Sierra_WriteSendsTheInputThenTheOutput()
        {
            using var fake = new FakeTcpRouter(null, null);
            var vr = new RouterHarness(VideoRouter.EnumType.SIERRA_ASPEN1616, fake.Port, 0);
            Assert.True(vr.Open());

            vr.Router._WriteVideo(3, 2);
            string sent = "";
            Assert.True(vr.PumpUntil(() =>
            {
                while (fake.Received.TryTake(out var data))
                    sent += Encoding.UTF8.GetString(data);
                // Waits for the "/" that ends the command, then checks the input comes before the
                // output.
                return sent.Contains("/");
            }));
            Assert.Contains("Input 3 > Output 2/", sent);
        }

        [Fact]
        public void KramerOverSerial_WriteSendsItsFrame_AndThePollReplyIsParsed()
        {
            // A pseudo-terminal has no DTR/RTS lines: .NET cannot open one for the drivers that raise
            // them (Savis, GBxPoint and the other serial models); Kramer's serial link keeps them low.
            using var pty = new PtyPair();
            // The read timeout makes Read fail instead of hanging if the driver sends too few
            // bytes.
            using var device = new SerialPort(pty.TestEnd, 9600) { ReadTimeout = 5000 };
            device.Open();
            var vr = new RouterHarness(VideoRouter.EnumType.KRAMER_VS81H_PROTOCOL2000_SERIAL, pty.DriverEnd, 0);
            vr.Router._BaudRate = 9600;
            Assert.True(vr.Router._Open());

            // Over serial, the same write gives the same frame as over TCP.
            vr.Router._WriteVideo(3, 1);
            Assert.True(vr.PumpUntil(() => device.BytesToRead >= 4));
            Assert.Equal(new byte[] { 0x01, 0x83, 0x81, 0x81 }, Read(device, 4));

            // Polling is turned on only after the write, so the next 4 bytes are the poll frame.
            vr.Router._TimeoutReadStatus = 2000;
            Assert.True(vr.PumpUntil(() => device.BytesToRead >= 4));
            Assert.Equal(new byte[] { 0x05, 0x80, 0x81, 0x81 }, Read(device, 4));
            // The reply gives 0x86, input 6, for output 0x81, and the status must show 6 for both
            // video and audio of output 1.
            device.Write(new byte[] { 0x45, 0x80, 0x86, 0x81 }, 0, 4);
            var status = vr.WaitStatus(1, 6);
            Assert.NotNull(status);
            Assert.Equal(6, status[1].Audio);
            vr.Router._Close();
        }

        /// <summary>
        /// SerialPort.Read may return fewer bytes than asked for, so this loops until count bytes
        /// have arrived.
        /// </summary>
        private static byte[] Read(SerialPort port, int count)
        {
            var data = new byte[count];
            for (int read = 0; read < count;)
                read += port.Read(data, read, count - read);
            return data;
        }
    }
}
