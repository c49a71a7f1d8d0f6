/*
 * Runs the whole program in a ProgramHost and drives it with text commands, checking its replies,
 * its log and the traffic its devices produce. StartTests starts an unlicensed host and expects
 * commands to be refused in demo mode. LicensedProgram is one fixture shared by all ProgramTests
 * tests. It opens loopback listeners, a UDP socket and a socat pseudo-terminal pair, seeds the
 * database with devices and a tag pointing at them, starts the host and then calls License.
 * Because the fixture is shared, every test talks to the same running program, and xUnit gives no
 * order between them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using MySqlConnector;
using Xunit;

namespace DeviceManager.Tests.Program
{
    public class StartTests : IDisposable
    {
        private readonly ProgramHost host = new ProgramHost();

        /// <summary>
        /// xUnit makes a new StartTests for each test, so each unlicensed host is disposed after
        /// its own test.
        /// </summary>
        public void Dispose() => host.Dispose();

        [Fact]
        public void Start_LoadsTheDevices_AndWithTheStandInKeyACommandIsNotExecuted()
        {
            host.Start();
            Assert.True(host.WaitForLog("Started : 3 devices"));
            // Without License the program loads its devices but logs a refusal instead of running
            // the write.
            host.Send("/COMMAND:WRITE \"/DEVICE:VR1\" \"/PARAM:V 2 1\"");
            Assert.True(host.WaitForLog("DEMO MODE. Not executed : /COMMAND:WRITE"));
        }
    }

    /// <summary>
    /// The sample instance plus one device of each other kind, each on a loopback fake, with the
    /// licence state set by the test.
    /// </summary>
    public sealed class LicensedProgram : IDisposable
    {
        public readonly ProgramHost Host = new ProgramHost();
        /// <summary>
        /// Port 0 lets the system pick a free port; the chosen ports are read back from the
        /// endpoints when the devices are seeded.
        /// </summary>
        public readonly TcpListener Tcp = new TcpListener(IPAddress.Loopback, 0);
        public readonly TcpListener TagTcp = new TcpListener(IPAddress.Loopback, 0);
        public readonly TcpListener DropTcp = new TcpListener(IPAddress.Loopback, 0);
        public readonly UdpClient Udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        private readonly Process socat;

        public LicensedProgram()
        {
            // Started and stopped at once to get a port with no listener, which T2 is pointed at
            // so its writes fail to connect.
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            var closedPort = ((IPEndPoint)closed.LocalEndpoint).Port.ToString();
            closed.Stop();
            Tcp.Start();
            TagTcp.Start();
            DropTcp.Start();
            var folder = Host.Folder;
            // socat links two raw pseudo-terminals as pty0 and pty1 in the host folder; the
            // program's serial device S1 opens pty1 and the serial test reads pty0.
            socat = Process.Start("socat", $"pty,raw,echo=0,link={folder}/pty0 pty,raw,echo=0,link={folder}/pty1");
            // Waits up to 100 × 50 ms = 5 s for socat to create the link.
            for (var i = 0; i < 100 && !File.Exists($"{folder}/pty1"); i++)
                Thread.Sleep(50);

            var parameters = new List<MySqlParameter>();
            // Each value becomes a new parameter @p0, @p1 and so on, and only its name goes into
            // the SQL; numbering follows the order P is called while the string is built.
            string P(string value)
            {
                parameters.Add(new MySqlParameter("@p" + parameters.Count, value));
                return "@p" + (parameters.Count - 1);
            }
            // One m_devices row, then a settings row for each given setting followed by Key, Type
            // and Enabled = 1, all tied to the new row through @device.
            string Device(string key, string type, params (string Key, string Value)[] settings) =>
                $"INSERT INTO m_devices (ID_INSTANCE, DESCRIPTION) VALUES (@instance, {P(key)}); SET @device = LAST_INSERT_ID();" +
                string.Concat(settings.Append((Key: "Key", Value: key)).Append((Key: "Type", Value: type)).Append((Key: "Enabled", Value: "1"))
                    .Select(s => $"INSERT INTO m_device_settings (ID_DEVICE, KEY1, VALUESTRING) VALUES (@device, {P(s.Key)}, {P(s.Value)});"));
            // Tag BOTH has detail 1 naming X2 and detail 2 naming T3 with a TcpIp_Command, so one
            // tag call both runs a shell command and writes to TagTcp.
            Host.Start(
                Device("T1", "Tcp_Ip", ("Address", "127.0.0.1"), ("Port", ((IPEndPoint)Tcp.LocalEndpoint).Port.ToString())) +
                Device("T2", "Tcp_Ip", ("Address", "127.0.0.1"), ("Port", closedPort)) +
                Device("U1", "Udp", ("Address", "127.0.0.1"), ("Port", ((IPEndPoint)Udp.Client.LocalEndPoint).Port.ToString())) +
                Device("S1", "Serial", ("Port", $"{folder}/pty1"), ("BaudRate", "9600")) +
                Device("X1", "Application", ("Exe", "/usr/bin/touch"), ("Arguments", $"{folder}/app")) +
                Device("G1", "Gpi", ("SubType", "ETH_8O"), ("Port", "1:127.0.0.1")) +
                Device("T3", "Tcp_Ip", ("Address", "127.0.0.1"), ("Port", ((IPEndPoint)TagTcp.LocalEndpoint).Port.ToString())) +
                Device("T4", "Tcp_Ip", ("Address", "127.0.0.1"), ("Port", ((IPEndPoint)DropTcp.LocalEndpoint).Port.ToString())) +
                Device("X2", "Application", ("Exe", "/bin/sh"), ("Arguments", $"-c \"echo run >> {folder}/runs\"")) +
                $"INSERT INTO m_device_tags (ID_UNIVERSAL, DESCRIPTION, ENABLED, ID_INSTANCE) VALUES ({P("BOTH")}, {P("TCP and application")}, 1, @instance);" +
                $"SET @tag = LAST_INSERT_ID(); INSERT INTO m_device_tag_details (ID_TAG, ID_DETAIL, KEY1, VALUESTRING) VALUES" +
                $" (@tag, 1, {P("Key")}, {P("X2")}), (@tag, 2, {P("Key")}, {P("T3")}), (@tag, 2, {P("TcpIp_Command")}, {P("TAG[13]")});",
                parameters.ToArray());
            // Called after Start; StartTests shows that without it commands are not executed.
            Host.License();
        }

        public void Dispose()
        {
            // Stops the program before closing its peers and killing socat.
            Host.Dispose();
            Tcp.Stop();
            TagTcp.Stop();
            DropTcp.Stop();
            Udp.Dispose();
            socat.Kill();
        }
    }

    public class ProgramTests : IClassFixture<LicensedProgram>
    {
        private readonly LicensedProgram program;
        private ProgramHost Host => program.Host;

        public ProgramTests(LicensedProgram program) => this.program = program;

        /// <summary>
        /// The first datagram at the test's socket that holds the text; the socket also gets each
        /// changed status, as it is a known sender.
        /// </summary>
        private string Answer(string command, string text)
        {
            // SEND_TO_IP and SEND_TO_PORT make the program answer at the host's SocketPort.
            Host.Send(command + $" /SEND_TO_IP:127.0.0.1 /SEND_TO_PORT:{Host.SocketPort}");
            // Receives datagrams until one contains the text or 5 s pass; on timeout the last
            // datagram read, possibly an unrelated status, is returned, so callers still assert on
            // its contents.
            var until = DateTime.Now.AddSeconds(5);
            var answer = "";
            while (!answer.Contains(text) && DateTime.Now < until)
                answer = Host.Receive();
            return answer;
        }

        /// <summary>Asks READSTATUS until the device's status matches the pattern.</summary>
        private string StatusWith(string device, string pattern)
        {
            var status = "";
            // Up to 50 asks, 100 ms apart; any reply naming the device ends Answer, and the
            // pattern decides whether to ask again.
            for (var i = 0; i < 50 && !Regex.IsMatch(status, pattern); i++, Thread.Sleep(100))
                status = Answer($"/COMMAND:READSTATUS \"/DEVICE:{device}\"", $"\"/DEVICE:{device}\"");
            return status;
        }

        [Fact]
        public void Write_ChangesTheStatusOfTheNullRouterAudioProcessorAndProjector()
        {
            // The three writes are sent without waiting; each status is then polled until it shows
            // its change.
            Host.Send("/COMMAND:WRITE \"/DEVICE:VR1\" \"/PARAM:V 3 2\"");
            Host.Send("/COMMAND:WRITE \"/DEVICE:AP1\" \"/PARAM:MUTE 1\"");
            Host.Send("/COMMAND:WRITE \"/DEVICE:PJ1\" \"/PARAM:LAMP ON\"");

            Assert.Matches("\"/VIDEO:\\d+ 3 ", StatusWith("VR1", "\"/VIDEO:\\d+ 3 "));
            Assert.Contains("\"/PARAM:MUTE=1\"", StatusWith("AP1", "MUTE=1"));
            Assert.Contains("\"/PARAM:LAMP=ON\"", StatusWith("PJ1", "LAMP=ON"));
        }

        /// <summary>The text of the next count bytes that the link brings.</summary>
        private static string Read(TcpClient client, int count)
        {
            // A stream Read may return fewer bytes than asked, so it loops until count bytes
            // arrive, with ReceiveTimeout bounding each read at 5 s.
            client.ReceiveTimeout = 5000;
            var buffer = new byte[count];
            var read = 0;
            while (read < buffer.Length)
                read += client.GetStream().Read(buffer, read, buffer.Length - read);
            return Encoding.ASCII.GetString(buffer);
        }

        [Fact]
        public void StatusAndRemoteIsActive_AreAnswered()
        {
            Assert.Contains("<Device Key=\"VR1\"", Answer("/COMMAND:STATUS", "<DeviceManager"));
            var active = Answer("/COMMAND:REMOTE_IS_ACTIVE", "/COMMAND:REMOTE_ACTIVE");
            // REMOTE_ACTIVE names Host.Port, while answers to this test come to SocketPort.
            Assert.Contains("/PORT_TO_SEND:" + Host.Port, active);
            // Bound to any address, the program names an address of this machine.
            var host = IPAddress.Parse(Regex.Match(active, "/HOST_TO_SEND:([0-9.]+)").Groups[1].Value);
            Assert.Contains(host, System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces()
                .SelectMany(i => i.GetIPProperties().UnicastAddresses).Select(a => a.Address));
        }

        [Fact]
        public void Tags_RunTheirDetailsFromTheDatabase()
        {
            // SHOW is a tag not seeded by the fixture; its details set an AUDIO value on VR1 and
            // GAIN on AP1.
            Host.Send("\"/TAGS:SHOW\"");
            Assert.Contains("\"/AUDIO:2", StatusWith("VR1", "/AUDIO:2"));
            Assert.Contains("\"/PARAM:GAIN=5\"", StatusWith("AP1", "GAIN=5"));
        }

        [Fact]
        public void GpiBitWithHold_QueuesItsInverseForLater()
        {
            // Bit 3 set to 1 with a third value of 100; the program must later log a write of the
            // same bit set to 0.
            Host.Send("/COMMAND:WRITE \"/DEVICE:G1\" \"/PARAM:BIT 3 1 100\"");
            Assert.True(Host.WaitForLog("\"/DEVICE:G1\" /COMMAND:WRITE \"/PARAM:BIT 3 0\""));
        }

        [Fact]
        public void TcpWrite_ConnectsFirst_ThenReachesTheListener()
        {
            Host.Send("/COMMAND:WRITE \"/DEVICE:T1\" \"/PARAM:HELLO[13]\"");
            // AcceptTcpClient blocks until the program connects; [13] arrives as byte 13, a
            // carriage return.
            using var client = program.Tcp.AcceptTcpClient();
            Assert.Equal("HELLO\r", Read(client, 6));
        }

        [Fact]
        public void ATagWithATcpDetail_RunsEachDetailOnce()
        {
            Host.Send("\"/TAGS:BOTH\"");
            // Detail 2's TcpIp_Command "TAG[13]" reaches T3's listener.
            using var client = program.TagTcp.AcceptTcpClient();
            Assert.Equal("TAG\r", Read(client, 4));
            // After a second, the runs file must hold one "run" line from X2's shell command and
            // no second TAG may be waiting, so neither detail ran twice.
            Thread.Sleep(1000);
            Assert.Equal(new[] { "run" }, File.ReadAllLines($"{Host.Folder}/runs"));
            Assert.Equal(0, client.Available);
        }

        [Fact]
        public void TcpWrite_AfterThePeerClosedTheLink_ReconnectsForTheNextCommand()
        {
            Host.Send("/COMMAND:WRITE \"/DEVICE:T4\" \"/PARAM:ONE[13]\"");
            using (var first = program.DropTcp.AcceptTcpClient())
                Assert.Equal("ONE\r", Read(first, 4));
            // Host.Field reads the program's G_Device list; the loop waits up to about 5 s for
            // T4's link to report Closed after the peer hung up.
            WelsaLio._TcpIp.CSend Link() => ((List<modGeneral.S_Device>)Host.Field("G_Device")).First(d => d.Key == "T4").oTcpIp;
            for (var i = 0; i < 50 && Link()._Status != WelsaLio._TcpIp.CSend.EnumIpStatus.Closed; i++)
                Thread.Sleep(100);

            Host.Send("/COMMAND:WRITE \"/DEVICE:T4\" \"/PARAM:TWO[13]\"");
            // An async accept with a 5 s wait, so a missing reconnect fails the test instead of
            // blocking it.
            var accept = program.DropTcp.AcceptTcpClientAsync();
            Assert.True(accept.Wait(5000));
            using var second = accept.Result;
            Assert.Equal("TWO\r", Read(second, 4));
        }

        [Fact]
        public void TcpWrite_ToAClosedPort_IsLoggedPortDisconnected()
        {
            Host.Send("/COMMAND:WRITE \"/DEVICE:T2\" \"/PARAM:HELLO\"");
            Assert.True(Host.WaitForLog("Port disconnected (C)"));
        }

        [Fact]
        public void UdpWrite_ReachesTheSocket()
        {
            // Each bracketed decimal becomes one byte: PING is 80 73 78 71, then 200 and 10.
            Host.Send("/COMMAND:WRITE \"/DEVICE:U1\" \"/PARAM:PING[200][10]\"");
            program.Udp.Client.ReceiveTimeout = 5000;
            IPEndPoint from = null;
            Assert.Equal(new byte[] { 80, 73, 78, 71, 200, 10 }, program.Udp.Receive(ref from));
        }

        [Fact]
        public void SerialWrite_HexByteAndAsc_ReachThePort()
        {
            // pty0 is opened before the writes are sent; Read on it has no timeout, so it runs in
            // a task that is given 5 s.
            using var port = new FileStream($"{Host.Folder}/pty0", FileMode.Open, FileAccess.Read);
            Host.Send("/COMMAND:WRITE \"/DEVICE:S1\" \"/PARAM:HEX 41 0a\"");
            Host.Send("/COMMAND:WRITE \"/DEVICE:S1\" \"/PARAM:BYTE 66 200\"");
            Host.Send("/COMMAND:WRITE \"/DEVICE:S1\" \"/PARAM:ASC Cé\"");
            var buffer = new byte[6];
            var read = 0;
            var reading = System.Threading.Tasks.Task.Run(() => { while (read < buffer.Length) read += port.Read(buffer, read, buffer.Length - read); });
            Assert.True(reading.Wait(5000));
            // HEX takes hex pairs, BYTE decimals and ASC text; é arrives as the single byte 0xE9,
            // not as its two UTF-8 bytes.
            Assert.Equal(new byte[] { 0x41, 0x0A, 66, 200, 0x43, 0xE9 }, buffer);
        }

        [Fact]
        public void Application_RunsItsProgramWithTheArguments()
        {
            // touch creates app from the configured Arguments and param from the written
            // parameter, so both files must exist.
            Host.Send($"/COMMAND:WRITE \"/DEVICE:X1\" \"/PARAM:{Host.Folder}/param\"");
            for (var i = 0; i < 50 && !File.Exists($"{Host.Folder}/param"); i++)
                Thread.Sleep(100);
            Assert.True(File.Exists($"{Host.Folder}/app") && File.Exists($"{Host.Folder}/param"));
        }

        [Fact]
        public void UnknownDevice_IsLoggedDeviceNotFound()
        {
            // NOPE is among neither the fixture's devices nor those the tests name from the sample
            // instance.
            Host.Send("/COMMAND:WRITE \"/DEVICE:NOPE\" \"/PARAM:V 1 1\"");
            Assert.True(Host.WaitForLog("Device not found"));
        }
    }
}
