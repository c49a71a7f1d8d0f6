/*
 * Drives AudioProcessor through each processor kind against loopback fakes and checks what it
 * sends and which status or error events it raises. A NULL processor needs no peer. F_760 and
 * DOLBY_CP750 tests point _Port at a TcpFake written as "port:host". DOLBY_CP850 tests give a
 * SoapFake's host and port and script its operation replies. Each device is opened with _Open, and
 * assertions that depend on traffic wait through TcpFake.Pump until a condition holds, reading the
 * latest value per parameter kept by Watch and Has.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using AlriRia;
using Xunit;

namespace DeviceManager.Tests.Audio
{
    public class AudioProcessorTests
    {
        /// <summary>The last status the device reported, by parameter.</summary>
        private static Dictionary<string, string> Watch(AudioProcessor device)
        {
            var status = new Dictionary<string, string>();
            // Later rows overwrite earlier ones for the same parameter, so the map holds only the
            // latest value; the handler and Has lock the same dictionary so a read never overlaps
            // an update.
            device._evStatus += (key, rows, force) =>
            {
                lock (status) foreach (var row in rows) status[row.Param] = row.Value;
            };
            return status;
        }

        /// <summary>
        /// False both when the parameter was never reported and when its latest value differs.
        /// </summary>
        private static bool Has(Dictionary<string, string> status, string param, string value)
        {
            lock (status) return status.TryGetValue(param, out var v) && v == value;
        }

        [Fact]
        public void Null_WriteComesBackAsStatus()
        {
            var device = new AudioProcessor { _Key = "A1", _Type = AudioProcessor.ProcessorType.NULL };
            string key = null;
            AudioProcessor.S_Status[] rows = null;
            // No Pump is used here: key and rows are read right after _Write, so the NULL
            // processor must raise _evStatus before _Write returns, echoing the written parameter
            // and value under its _Key.
            device._evStatus += (k, s, force) => { key = k; rows = s.ToArray(); };
            Assert.True(device._Open());

            device._Write("GAIN", "55");

            Assert.Equal("A1", key);
            Assert.Equal(new[] { ("GAIN", "55") }, rows.Select(r => (r.Param, r.Value)));
        }

        /// <summary>
        /// _Port is written as port first, then a colon and the host; the CP850 helper below uses
        /// host:port instead.
        /// </summary>
        private static AudioProcessor F760(TcpFake fake) => new AudioProcessor
        {
            _Type = AudioProcessor.ProcessorType.F_760,
            _Port = fake.Port + ":127.0.0.1"
        };

        [Fact]
        public void F760_WriteSendsTheHeaderAndTheValueAsOneByte()
        {
            using var fake = new TcpFake(chunk => null);
            var device = F760(fake);
            // With _TimeoutReadStatus at 0 the fake must receive no status polls, since Received
            // is compared with exactly the two write frames.
            device._TimeoutReadStatus = 0;
            Assert.True(device._Open());

            // A level that is not a number is dropped and does not hold up the writes after it.
            device._Write(_Lib_Base._UDLS_16884, "x");
            device._Write(_Lib_Base._UDLS_16884, "3");
            device._Write(_Lib_Base._UDLS_21627, _Lib_Base._UDLS_11745);

            // Two 12-byte frames, one per accepted write, each starting 0xF0 0xFC; the write of
            // "x" adds nothing, and Pump runs until all 24 bytes are in.
            byte[] expected = { 0xF0, 0xFC, 0, 1, 0xFF, 0, 0, 0, 0, 0, 0, 250, 0xF0, 0xFC, 0, 13, 0, 0, 0, 0, 0, 0, 0, 249 };
            Assert.True(TcpFake.Pump(device, () => fake.Received.Length >= expected.Length));
            Assert.Equal(expected, fake.Received);
        }

        [Fact]
        public void F760_PollAsksForStatusAndTheReplyBecomesStatusRows()
        {
            byte[] request = { 0xF0, 0xFC, 0, 27, 0, 0, 0, 0, 0, 0, 0 };
            // The fake answers only the exact 11-byte request; its reply carries 5, 6 and 7 at
            // offsets 8 to 10, which come back as the three parameters checked below.
            using var fake = new TcpFake(chunk => chunk.SequenceEqual(request)
                ? new byte[] { 0xF0, 0xFC, 0, 27, 0, 0, 0, 0, 5, 6, 7, 0 } : null);
            var device = F760(fake);
            var status = Watch(device);
            Assert.True(device._Open());

            // Pumping stops at the first matching _UDLS_3838 row; the other three rows are checked
            // without waiting, so they must have arrived by then.
            Assert.True(TcpFake.Pump(device, () => Has(status, _Lib_Base._UDLS_3838, _Lib_Base._UDLS_5637)));
            Assert.True(Has(status, _Lib_Base._UDLS_16884, "5"));
            Assert.True(Has(status, _Lib_Base._UDLS_9650, "6"));
            Assert.True(Has(status, _Lib_Base._UDLS_21627, "7"));
        }

        [Fact]
        public void F760_ChangeAfterAnUnchangedReplyIsReported()
        {
            int polls = 0;
            // Only chunks whose fourth byte is 27 get a reply. Interlocked.Increment returns 1 and
            // 2 on the first two polls, giving value 1, and 3 from the third poll on, giving 2; so
            // _UDLS_16884 reaches "2" only if a change following two identical replies is still
            // reported.
            using var fake = new TcpFake(chunk => chunk[3] != 27 ? null
                : new byte[] { 0xF0, 0xFC, 0, 27, 0, 0, 0, 0, (byte)(Interlocked.Increment(ref polls) < 3 ? 1 : 2), 0, 0, 0 });
            var device = F760(fake);
            device._TimeoutReadStatus = 50;
            var status = Watch(device);
            Assert.True(device._Open());

            Assert.True(TcpFake.Pump(device, () => Has(status, _Lib_Base._UDLS_16884, "2")));
        }

        /// <summary>A text processor: answers each query line with the query and its value.</summary>
        private static byte[] Cp750Reply(byte[] chunk)
        {
            // Keys keep their trailing carriage return and the whole chunk is looked up, so a
            // query is answered only when it arrives alone in its chunk; "mute?\r" gets "mute?
            // 1\r\n".
            var replies = new Dictionary<string, string> { ["volume?\r"] = "70", ["mute?\r"] = "1", ["currentmacro?\r"] = "3" };
            var text = Encoding.UTF8.GetString(chunk);
            return replies.TryGetValue(text, out var value) ? Encoding.UTF8.GetBytes(text.TrimEnd('\r') + " " + value + "\r\n") : null;
        }

        [Fact]
        public void Cp750_PollRoundBecomesGainMuteAndCurrentMacro()
        {
            using var fake = new TcpFake(Cp750Reply);
            var device = new AudioProcessor { _Type = AudioProcessor.ProcessorType.DOLBY_CP750, _Port = fake.Port + ":127.0.0.1", _TimeoutReadStatus = 100 };
            var status = Watch(device);
            Assert.True(device._Open());

            // CURRENTMACRO is the last query of the round; GAIN and MUTE are then read without
            // waiting.
            Assert.True(TcpFake.Pump(device, () => Has(status, "CURRENTMACRO", "3")));
            Assert.True(Has(status, "GAIN", "70"));
            Assert.True(Has(status, "MUTE", "1"));
            // The three queries must go out first, in this order, each ending in \r.
            Assert.StartsWith("volume?\rmute?\rcurrentmacro?\r", Encoding.UTF8.GetString(fake.Received));
        }

        [Fact]
        public void Cp750_SilentDeviceRaisesStatusNotReceived()
        {
            using var fake = new TcpFake(chunk => null);
            // The fake never answers, so a poll round with the short _TimeoutReadStatus must end
            // in StatusNotReceived.
            var device = new AudioProcessor { _Type = AudioProcessor.ProcessorType.DOLBY_CP750, _Port = fake.Port + ":127.0.0.1", _TimeoutReadStatus = 50 };
            var errors = new List<AudioProcessor.EnumError>();
            device._evError += (key, type, description) => { lock (errors) errors.Add(type); };
            Assert.True(device._Open());

            Assert.True(TcpFake.Pump(device, () => { lock (errors) return errors.Contains(AudioProcessor.EnumError.StatusNotReceived); }));
        }

        [Fact]
        public void Cp750_WriteSendsItsCommand()
        {
            using var fake = new TcpFake(chunk => null);
            var device = new AudioProcessor { _Type = AudioProcessor.ProcessorType.DOLBY_CP750, _Port = fake.Port + ":127.0.0.1", _TimeoutReadStatus = 0 };
            Assert.True(device._Open());

            device._Write("GAIN", "45");

            // "volume? 45 " is 11 bytes, so Pump waits for the whole command, and the equality
            // also proves nothing else was sent.
            Assert.True(TcpFake.Pump(device, () => fake.Received.Length >= 11));
            Assert.Equal("volume? 45 ", Encoding.UTF8.GetString(fake.Received));
        }

        private static AudioProcessor Cp850(string address) => new AudioProcessor
        {
            _Type = AudioProcessor.ProcessorType.DOLBY_CP850,
            _Port = address,
            _TimeoutReadStatus = 100
        };

        private static SoapFake Cp850Fake()
        {
            var fake = new SoapFake();
            // The current macro, id 12, is the second entry of this list.
            fake.Reply("listMacros", "<macro><id>11</id><name>Flat</name></macro><macro><id>12</id><name>Scope</name></macro>");
            fake.Reply("getCurrentMacro", "<macro><id>12</id><name>Scope</name></macro>");
            fake.Reply("getGain", "<gain>-6.0</gain>");
            fake.Reply("getMute", "<isMuted>true</isMuted>");
            // Write operations get empty replies; only their request envelopes are checked.
            foreach (var operation in new[] { "setGain", "setMute", "setCurrentMacro" })
                fake.Reply(operation, "");
            return fake;
        }

        [Fact]
        public void Cp850_RepliesBecomeStatusAndMacroNames()
        {
            using var fake = Cp850Fake();
            var device = Cp850(fake.HostAndPort);
            var status = Watch(device);
            Assert.True(device._Open());

            // CURRENTMACRO is reported as the macro's zero-based position in the listMacros reply,
            // not its id: id 12 is second, giving "1". GAIN and MUTE pass the reply text through
            // as is.
            Assert.True(TcpFake.Pump(device, () => Has(status, "CURRENTMACRO", "1") && Has(status, "GAIN", "-6.0") && Has(status, "MUTE", "true")));
            Assert.Equal(new[] { "Flat", "Scope" }, device.GetMacros());
        }

        [Fact]
        public void Cp850_WritesCallSetGainSetMuteAndSetCurrentMacro_WaitAfterWriteApart()
        {
            using var fake = Cp850Fake();
            var device = Cp850(fake.HostAndPort);
            device._WaitAfterWrite = 1000;
            var status = Watch(device);
            Assert.True(device._Open());
            // Waits for a poll round so the macro list is loaded before CURRENTMACRO is written by
            // position.
            Assert.True(TcpFake.Pump(device, () => Has(status, "CURRENTMACRO", "1")));

            device._Write("GAIN", "-3.0");
            device._Write("MUTE", "false");
            device._Write("CURRENTMACRO", "0");

            // Envelope of the latest request for the operation, or "" if none has been made yet.
            string Sent(string operation) => fake.Requests.LastOrDefault(r => r.Operation == operation).Envelope ?? "";
            Assert.True(TcpFake.Pump(device, () => Sent("setGain") != ""));
            // Timing starts once setGain is seen; setMute must follow at least 900 ms later,
            // leaving slack under the 1000 ms _WaitAfterWrite for the moment setGain was detected.
            var watch = System.Diagnostics.Stopwatch.StartNew();
            Assert.True(TcpFake.Pump(device, () => Sent("setMute") != ""));
            Assert.True(watch.ElapsedMilliseconds >= 900);
            Assert.True(TcpFake.Pump(device, () => Sent("setCurrentMacro") != ""));
            Assert.Contains("<gain>-3.0</gain>", Sent("setGain"));
            Assert.Contains("<shouldBeMuted>false</shouldBeMuted>", Sent("setMute"));
            // Position 0 maps back to the first listed macro, id 11.
            Assert.Contains("<id>11</id>", Sent("setCurrentMacro"));
        }

        /// <summary>Every request of the poll round fails; the round gives up after its 20 s fail-safe.</summary>
        [Fact]
        public void Cp850_UnreachableServerRaisesStatusNotReceived()
        {
            // TcpFake.FreePort gives a port where the test starts no server, so each request of
            // the round fails.
            var device = Cp850("127.0.0.1:" + TcpFake.FreePort());
            var errors = new List<AudioProcessor.EnumError>();
            device._evError += (key, type, description) => { lock (errors) errors.Add(type); };
            Assert.True(device._Open());

            // The 30 s Pump limit leaves room beyond the round's fail-safe.
            Assert.True(TcpFake.Pump(device, () => { lock (errors) return errors.Count > 0; }, 30000));
            // Exactly one error, of this kind, must have been raised.
            Assert.Equal(new[] { AudioProcessor.EnumError.StatusNotReceived }, errors);
        }
    }
}
