/*
 * Runs the whole program in a ProgramHost and checks its routing, schedule, status push, reload
 * and maintenance paths end to end. RoutedProgram is a class fixture: it writes Routing.xml,
 * starts the host with an extra GPI device G1 added by SQL, licenses it and waits until three
 * rules are loaded, and every RoutingTests test then shares that one running host. The tests drive
 * it through private members reached with Call and Field, UDP commands from Send, config file
 * writes and database rows. They judge the result by counting log lines, so a test takes a
 * baseline count first, because the log keeps the lines of earlier tests. MaintenanceTests starts
 * a fresh host for each test instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace DeviceManager.Tests.Program
{
    /// <summary>
    /// The sample instance plus a GPI board G1, with a routing file of three rules: input bit 2 of G1
    /// rising runs ON_BIT, bit 3 of G1's second input byte runs ON_BYTE, input 4 on output 2 of VR1
    /// runs ON_VIDEO.
    /// </summary>
    public sealed class RoutedProgram : IDisposable
    {
        /// <summary>
        /// One host for the whole RoutingTests class, so GPI inputs, routes, licence and routing
        /// file left by one test are what the next test starts from.
        /// </summary>
        public readonly ProgramHost Host = new ProgramHost();

        /// <summary>
        /// Builds two sibling elements per rule: Tag_n with the tag to run, then Details_1_Tag_n
        /// holding the condition. For example, Rule(1, "ON_BIT", d) gives
        /// &lt;Tag_1&gt;…&lt;ExecuteTag&gt;ON_BIT&lt;/ExecuteTag&gt;&lt;/Tag_1&gt;&lt;Details_1_Tag_1&gt;&lt;Enabled&gt;1&lt;/Enabled&gt;d&lt;/Details_1_Tag_1&gt;.
        /// </summary>
        public static string Rule(int n, string tag, string details) =>
            $"<Tag_{n}><Id>{n}</Id><Description>rule {n}</Description><Enabled>1</Enabled><ExecuteTag>{tag}</ExecuteTag></Tag_{n}>" +
            $"<Details_1_Tag_{n}><Enabled>1</Enabled>{details}</Details_1_Tag_{n}>";

        /// <summary>
        /// Public and static so ChangingTheRoutingFile can write these same three rules again with
        /// a fourth added.
        /// </summary>
        public static readonly string Rules =
            Rule(1, "ON_BIT", "<Key>G1</Key><Gpi_Mode>BIT</Gpi_Mode><Gpi_Port>2</Gpi_Port><Gpi_Value>1</Gpi_Value>") +
            Rule(2, "ON_BYTE", "<Key>G1</Key><Gpi_Mode>BYTE</Gpi_Mode><Gpi_Port>2</Gpi_Port><Gpi_Value>4</Gpi_Value>") +
            Rule(3, "ON_VIDEO", "<Key>VR1</Key><VideoRouter_Mode>V</VideoRouter_Mode><VideoRouter_Input>4</VideoRouter_Input><VideoRouter_Output>2</VideoRouter_Output>");

        public RoutedProgram()
        {
            // Written before Start, so the rules are read at start-up rather than through a later
            // reload.
            Host.WriteConfig("Routing.xml", "<Routing>" + Rules + "</Routing>");
            // The SQL relies on @instance being set by the host; @device keeps the new device's id
            // for its settings rows, so G1 gets its key, type, subtype, port and enabled flag.
            Host.Start("INSERT INTO m_devices (ID_INSTANCE, DESCRIPTION) VALUES (@instance, 'GPI'); SET @device = LAST_INSERT_ID();" +
                "INSERT INTO m_device_settings (ID_DEVICE, KEY1, VALUESTRING) VALUES (@device, 'Key', 'G1'), (@device, 'Type', 'Gpi')," +
                " (@device, 'SubType', 'ETH_8O'), (@device, 'Port', '1:127.0.0.1'), (@device, 'Enabled', '1');");
            Host.License();
            // The constructor fails here if the rules are not loaded, so no test runs against a
            // half-configured host.
            Assert.True(Host.WaitForLog("Routing command loaded : 3"));
        }

        public void Dispose() => Host.Dispose();
    }

    public class RoutingTests : IClassFixture<RoutedProgram>
    {
        private readonly ProgramHost host;

        public RoutingTests(RoutedProgram program) => host = program.Host;

        /// <summary>The GPI board's status event, with the inputs as a string of 0 and 1.</summary>
        private void Inputs(string bits) =>
            host.Call("_Event_Gpi_Status", "G1", bits.Select(c => c == '1').ToArray(), new bool[8]);

        /// <summary>The log line of a command that routing or the schedule queued to run the tag.</summary>
        private static string Run(string tag) =>
            $"None UDPServer : \"/MACHINEFROM:{Environment.MachineName}\" \"/TAGS:{tag}\"";

        /// <summary>Waits a little, then counts the tag's runs in the log.</summary>
        private int Runs(string tag)
        {
            // Gives queued runs time to reach the log before counting; the count is a baseline or
            // a final figure, never a wait for a specific line.
            Thread.Sleep(300);
            return host.LogCount(Run(tag));
        }

        [Fact]
        public void RoutingFile_KeepsTheDetailsOfEveryRule()
        {
            // Take(3) because ChangingTheRoutingFile may already have added a fourth rule to the
            // shared host; each of the three rules must still carry its one Details element.
            var routing = (List<S_Routing>)host.Field("vRouting");
            Assert.Equal(new[] { 1, 1, 1 }, routing.Take(3).Select(r => r.oTag.vDetails.Count));
        }

        [Fact]
        public void GpiBitRule_RunsItsTagWhenTheBitRisesToTheValue_NotWhenItFalls()
        {
            // Inputs are reset first because an earlier test may have left bit 2 high, and then
            // the next status would not be a rise.
            Inputs("0000000000000000");
            var before = Runs("ON_BIT");
            Inputs("0100000000000000");
            Assert.True(host.WaitForLog(Run("ON_BIT"), before + 1));
            // Falling back to 0 must not queue the tag again, so the count stays at before + 1.
            Inputs("0000000000000000");
            Assert.Equal(before + 1, Runs("ON_BIT"));
        }

        [Fact]
        public void GpiByteRule_ReadsEachBitOfItsByte()
        {
            Inputs("0000000000000000");
            var before = Runs("ON_BYTE");
            // Character 11 is the third input of the second group of eight (characters 9 to 16),
            // which is value 4 in byte 2, matching rule 2's Gpi_Port 2 and Gpi_Value 4.
            Inputs("0000000000100000");
            Assert.True(host.WaitForLog(Run("ON_BYTE"), before + 1));
        }

        [Fact]
        public void VideoRouterRule_RunsItsTagOnTheMatchingRoute()
        {
            // A first route of input 1 to output 2 makes the next write a change to input 4 on
            // output 2, which is what rule 3 waits for.
            host.Send("/COMMAND:WRITE \"/DEVICE:VR1\" \"/PARAM:V 1 2\"");
            var before = Runs("ON_VIDEO");
            host.Send("/COMMAND:WRITE \"/DEVICE:VR1\" \"/PARAM:V 4 2\"");
            Assert.True(host.WaitForLog(Run("ON_VIDEO"), before + 1));
        }

        [Fact]
        public void WithADemoLicence_TheSameChangeRunsNothing()
        {
            Inputs("0000000000000000");
            var before = Runs("ON_BIT");
            // With the demo licence the same rising bit must leave the count unchanged; finally
            // restores the full licence because later tests share this host.
            host.License(false);
            try
            {
                Inputs("0100000000000000");
                Assert.Equal(before, Runs("ON_BIT"));
            }
            finally
            {
                host.License();
            }
        }

        [Fact]
        public void Schedule_RunsAnEntryDueNow_NotOneOfAnotherDay_AndNotAgainAfterARead()
        {
            // Past second 45 the test sleeps into the next minute (at 50 s it sleeps 11 s, landing
            // about 1 s in), so Hour and Minute below stay the current minute while the schedule
            // is read and run.
            if (DateTime.Now.Second > 45)
                Thread.Sleep((61 - DateTime.Now.Second) * 1000);
            var now = DateTime.Now;
            string Entry(int n, string tag, DayOfWeek day) =>
                $"<Schedule_{n}><Id>{n}</Id><Enabled>1</Enabled><ExecuteTag>{tag}</ExecuteTag><Hour>{now.Hour}</Hour>" +
                $"<Minute>{now.Minute}</Minute><Days>{(int)day}</Days></Schedule_{n}>";
            // The second entry's day is tomorrow; % 7 wraps Saturday (6) to Sunday (0).
            var schedule = "<Schedule>" + Entry(1, "SCHED_NOW", now.DayOfWeek) +
                Entry(2, "SCHED_OTHER", (DayOfWeek)(((int)now.DayOfWeek + 1) % 7)) + "</Schedule>";
            host.WriteConfig("Schedule.xml", schedule);

            Assert.True(host.WaitForLog(Run("SCHED_NOW")));
            Assert.Equal(0, Runs("SCHED_OTHER"));

            // Rewriting the file with one extra space changes it and forces a reload inside the
            // same minute; SCHED_NOW must still have run only once.
            var reads = host.LogCount("Schedule loaded");
            host.WriteConfig("Schedule.xml", schedule + " ");
            Assert.True(host.WaitForLog("Schedule loaded", reads + 1));
            Thread.Sleep(1000);
            Assert.Equal(1, Runs("SCHED_NOW"));
        }

        [Fact]
        public void ChangedStatus_GoesToTheKnownSenders_AndIsSaved()
        {
            // Registers the test's own socket port as a receiver, so status changes are pushed to
            // it.
            host.Send($"\"/COMMAND:CONNECTION ON\" /SEND_TO_IP:127.0.0.1 /SEND_TO_PORT:{host.SocketPort}");
            Thread.Sleep(300);
            host.Send("/COMMAND:WRITE \"/DEVICE:VR1\" \"/PARAM:V 5 3\"");

            var pushed = "";
            for (var until = DateTime.Now.AddSeconds(5); !pushed.Contains("\"/VIDEO:") && DateTime.Now < until;)
                pushed = host.Receive();
            // Input 5 is expected in the third place of the VIDEO list, the place of output 3.
            Assert.Matches("\"/DEVICE:VR1\" \"/VIDEO:\\d+ \\d+ 5 ", pushed);

            var saved = "";
            // Polls the saved status up to 50 times, 100 ms apart (5 s), until the routed input
            // appears.
            for (var i = 0; i < 50 && !saved.Contains(" 5 "); i++, Thread.Sleep(100))
                saved = host.Database.Scalar("SELECT STRING_VALUE FROM m_status WHERE KEY1 = 'Generic' AND KEY2 = 'VR1' AND KEY3 = 'STATUS'") as string ?? "";
            Assert.Matches("\"/VIDEO:\\d+ \\d+ 5 ", saved);
        }

        [Fact]
        public void ATagAddedToTheDatabase_RunsOnceTheSettingsFileChanges()
        {
            host.Database.Scalar("INSERT INTO m_device_tags (ID_UNIVERSAL, DESCRIPTION, ENABLED, ID_INSTANCE) SELECT 'LATER', 'added', 1, ID FROM m_instances WHERE NAME = 'Generic';" +
                "INSERT INTO m_device_tag_details (ID_TAG, ID_DETAIL, KEY1, VALUESTRING) VALUES (LAST_INSERT_ID(), 1, 'Key', 'VR1'), (LAST_INSERT_ID(), 1, 'VideoRouter_Mode', 'V')," +
                " (LAST_INSERT_ID(), 1, 'VideoRouter_Input', '6'), (LAST_INSERT_ID(), 1, 'VideoRouter_Output', '4')");
            var reads = host.LogCount("Schedule loaded");
            // Moving the settings file's last-write time back counts as a change; one more
            // "Schedule loaded" line, within 10 s, shows the program has reread its configuration
            // and picked up the tag LATER.
            File.SetLastWriteTime(Path.Combine(host.Folder, "DeviceManager.xml"), DateTime.Now.AddMinutes(-5));
            Assert.True(host.WaitForLog("Schedule loaded", reads + 1, 10000));
            Thread.Sleep(1000);

            // Running LATER applies its detail, input 6 to output 4, so VR1's status must show 6
            // in the fourth place.
            host.Send("\"/TAGS:LATER\"");
            string Status() => ((List<modGeneral.S_Device>)host.Field("G_Device")).First(d => d.Key == "VR1").Status;
            for (var i = 0; i < 50 && !Regex.IsMatch(Status(), "/VIDEO:\\d+ \\d+ \\d+ 6 "); i++)
                Thread.Sleep(100);
            Assert.Matches("/VIDEO:\\d+ \\d+ \\d+ 6 ", Status());
        }

        [Fact]
        public void ReloadConfiguration_BringsInADeviceAddedToTheDatabase()
        {
            host.Database.Scalar("INSERT INTO m_devices (ID_INSTANCE, DESCRIPTION) SELECT ID, 'Projector' FROM m_instances WHERE NAME = 'Generic';" +
                "INSERT INTO m_device_settings (ID_DEVICE, KEY1, VALUESTRING) VALUES (LAST_INSERT_ID(), 'Key', 'PJ2'), (LAST_INSERT_ID(), 'Type', 'Projector')," +
                " (LAST_INSERT_ID(), 'SubType', 'NULL'), (LAST_INSERT_ID(), 'Enabled', '1')");
            // After the reload, G_Device is polled for up to 5 s until PJ2 appears.
            host.Main.ReloadConfiguration();
            bool Loaded() => ((List<modGeneral.S_Device>)host.Field("G_Device")).Any(d => d.Key == "PJ2");
            for (var i = 0; i < 50 && !Loaded(); i++)
                Thread.Sleep(100);
            Assert.True(Loaded());
        }

        [Fact]
        public void ChangingTheRoutingFile_ReloadsIt()
        {
            // Rule 4 stays in the shared host's routing file after this test, which is why
            // RoutingFile_KeepsTheDetailsOfEveryRule looks only at the first three rules.
            host.WriteConfig("Routing.xml", "<Routing>" + RoutedProgram.Rules +
                RoutedProgram.Rule(4, "ON_OTHER", "<Key>VR1</Key><VideoRouter_Mode>A</VideoRouter_Mode>") + "</Routing>");
            Assert.True(host.WaitForLog("Routing command loaded : 4"));
        }
    }

    /// <summary>Maintenance{Suffix}.xml with a script that adds a line to a file each time it runs.</summary>
    public class MaintenanceTests : IDisposable
    {
        /// <summary>
        /// A new host for each test, disposed after it, so schedule state does not carry between
        /// the two tests.
        /// </summary>
        private readonly ProgramHost host = new ProgramHost();
        private string Ran => Path.Combine(host.Folder, "ran");

        public void Dispose() => host.Dispose();

        private void Maintenance(DateTime due)
        {
            var script = Path.Combine(host.Folder, "clean.sh");
            // Each run appends one line "run" to Ran, so the number of lines counts the runs.
            File.WriteAllText(script, $"#!/bin/sh\necho run >> {Ran}\n");
            // Needs execute permission to be run as a script; SetUnixFileMode exists only on
            // Unix-like systems.
            File.SetUnixFileMode(script, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
            // Days is left empty in the settings.
            host.WriteConfig("Maintenance.xml", $"<Maintenance><CleanApp><Enable>1</Enable><Hour>{due.Hour}</Hour><Minute>{due.Minute}</Minute>" +
                $"<Days></Days><Script>{script}</Script></CleanApp></Maintenance>");
        }

        [Fact]
        public void AtItsDueMinute_TheScriptRunsOnce()
        {
            host.Start();
            // An hour ahead, so the program's own timer does not reach the due minute during the
            // test; runs come only from the direct calls below.
            var due = DateTime.Now.AddHours(1);
            Maintenance(due);
            host.Call("LoadMaintenanceSettings");
            host.Call("_Maintenance_Execute", due);
            // A second call 20 s later must not start the script again.
            host.Call("_Maintenance_Execute", due.AddSeconds(20));
            // Waits up to 5 s for the first run, then 500 ms more so a second run would have time
            // to add its line.
            for (var i = 0; i < 50 && !File.Exists(Ran); i++)
                Thread.Sleep(100);
            Thread.Sleep(500);
            Assert.Single(File.ReadAllLines(Ran));
        }

        [Fact]
        public void AStartInsideTheDueMinute_DoesNotRunTheScript()
        {
            // Past second 54 it sleeps into the next minute, so start-up and the 2.5 s wait stay
            // inside the minute written as due.
            if (DateTime.Now.Second > 54)
                Thread.Sleep((61 - DateTime.Now.Second) * 1000);
            Maintenance(DateTime.Now);
            host.Start();
            Thread.Sleep(2500);
            Assert.False(File.Exists(Ran));
        }
    }
}
