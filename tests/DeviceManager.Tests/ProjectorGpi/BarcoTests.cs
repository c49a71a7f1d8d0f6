/*
 * Checks the Barco driver of CProjector against TcpFake, which plays the projector through Answer.
 * Start builds a driver on the fake's port, records its status events into a dictionary keyed
 * "P1/param" and its errors into a queue, then opens it. Nothing runs the driver by itself, so
 * each wait goes through TcpFake.Until, which calls _TimerExecute every 10 ms. Tests cover an
 * always-open connection and a connection per command, checksummed write frames, parsed status
 * replies, a value that cannot be converted, and a status request left unanswered.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using AlriRia;
using Xunit;

namespace DeviceManager.Tests.ProjectorGpi
{
    public class BarcoTests : IDisposable
    {
        /// <summary>
        /// The single reply to any frame Answer does not recognise, which includes every write.
        /// </summary>
        private static readonly byte[] Ack = { 254, 0, 0, 6, 6, 255 };
        private readonly TcpFake fake = new TcpFake();
        private readonly ConcurrentDictionary<string, string> status = new ConcurrentDictionary<string, string>();
        private readonly ConcurrentQueue<CProjector.EnumError> errors = new ConcurrentQueue<CProjector.EnumError>();

        public BarcoTests() => fake.Reply = Answer;

        public void Dispose() => fake.Dispose();

        /// <summary>
        /// Adds the 254, 0 header, a checksum and 255. The checksum is the sum of every byte after
        /// 254, modulo 256: Frame(0x67, 0x40) gives 254, 0, 0x67, 0x40, 0xA7, 255, since 0 + 0x67 +
        /// 0x40 = 0xA7.
        /// </summary>
        private static byte[] Frame(params byte[] body)
        {
            var frame = new List<byte> { 254, 0 };
            frame.AddRange(body);
            frame.Add((byte)(frame.Skip(1).Sum(b => b) % 256));
            frame.Add(255);
            return frame.ToArray();
        }

        /// <summary>The projector: writes are acknowledged, status requests answered with their frame.</summary>
        private static byte[] Answer(List<byte> pending)
        {
            // Returns null until a full frame has arrived, so TcpFake keeps collecting; a frame
            // needs at least header, one byte, checksum and end.
            if (pending[0] != 254 || pending.Count < 5 || pending[pending.Count - 1] != 255) return null;
            // The key is the hex of the bytes between the two-byte header and the checksum. For
            // example, FE 00 21 42 63 FF gives "21-42".
            switch (BitConverter.ToString(pending.ToArray(), 2, pending.Count - 4))
            {
                case "67": return Frame(0x67, 0x40);
                case "21-42": return Frame(0x21, 0x42, 1);
                case "E8-05": return Frame(new byte[] { 0xE8, 5, 1, 2 }.Concat(Encoding.ASCII.GetBytes("FLAT\0SCOPE\0")).ToArray());
                case "E8-06": return Frame(new byte[] { 0xE8, 6 }.Concat(Encoding.ASCII.GetBytes("SCOPE\0")).ToArray());
                default: return Ack;
            }
        }

        private CProjector Start(bool alwaysConnected, int waitAfterWrite, long timeoutReadStatus = 4000)
        {
            var projector = new CProjector { _Key = "P1", _Type = CProjector.EnumType.BARCO, _Port = fake.Port,
                _WaitAfterWrite = waitAfterWrite, _AlwaysConnected = alwaysConnected, _TimeoutReadStatus = timeoutReadStatus };
            // Keeps only the last value of each parameter, so Has sees the current status.
            projector._evStatus += (key, values) => { foreach (var s in values) status[key + "/" + s.Param] = s.Value; };
            projector._evError += (key, type, text) => errors.Enqueue(type);
            // Starting fails the test at once if the driver cannot open the fake port.
            Assert.True(projector._Open());
            return projector;
        }

        private bool Has(string param, string value) => status.TryGetValue("P1/" + param, out var v) && v == value;

        [Fact]
        public void Writes_SendTheirFramesWithChecksum_AndStatusFramesBecomeStatus()
        {
            var projector = Start(true, 20);
            projector._Write(CProjector.LampStatusName, "1");
            projector._Write(CProjector.DoUserStatusName, "1");
            projector._Write(CProjector.MacroStatusName, "SCOPE");

            // Got wants all three frames back to back, so nothing else was sent between the
            // writes. Each checksum follows Frame's rule, for example 0x76 + 0x1A + 1 = 0x91.
            Assert.True(TcpFake.Until(() => fake.Got(0xFE, 0, 0x76, 0x1A, 1, 0x91, 0xFF, 0xFE, 0, 0x22, 0x42, 0, 0x64, 0xFF,
                0xFE, 0, 0xE8, 0x81, 0x53, 0x43, 0x4F, 0x50, 0x45, 0, 0xE3, 0xFF), projector._TimerExecute));
            // MACROLIST is built from the names FLAT and SCOPE in Answer's list reply, one
            // "n=name" per line.
            Assert.True(TcpFake.Until(() => Has("LAMP", "ON") && Has("DOUSER", "1") && Has("MACRO", "SCOPE")
                && Has("MACROLIST", "1=FLAT" + Environment.NewLine + "2=SCOPE"), projector._TimerExecute));
            projector._Close();
        }

        [Fact]
        public void PerCommand_TheAcknowledgementEndsTheWrite()
        {
            // The wait after a write is 10 s, yet the status must appear in under 5 s, so the Ack
            // ends the write before that wait runs out.
            var projector = Start(false, 10000);
            var watch = Stopwatch.StartNew();
            projector._Write(CProjector.DoUserStatusName, "1");

            // Without a persistent connection the written value becomes status when the write ends.
            Assert.True(TcpFake.Until(() => Has("DOUSER", "1"), projector._TimerExecute));
            Assert.True(watch.ElapsedMilliseconds < 5000);
        }

        [Fact]
        public void PerCommand_TheDriverParsesTheStatusFramesItself()
        {
            var projector = Start(false, 20);
            // No write is made; the per-command driver must request and parse the status frames on
            // its own.
            Assert.True(TcpFake.Until(() => Has("LAMP", "ON") && Has("DOUSER", "1") && Has("MACRO", "SCOPE"), projector._TimerExecute));
        }

        [Fact]
        public void AValueTheDriverCannotConvert_DoesNotStopLaterWrites()
        {
            var projector = Start(true, 20);
            // "ON" is not a value the driver converts for the lamp, so a Write error is expected.
            projector._Write(CProjector.LampStatusName, "ON");
            projector._Write(CProjector.DoUserStatusName, "0");

            // The following frame still goes out whole, with checksum 0x23 + 0x42 = 0x65.
            Assert.True(TcpFake.Until(() => fake.Got(0xFE, 0, 0x23, 0x42, 0, 0x65, 0xFF), projector._TimerExecute));
            Assert.Contains(CProjector.EnumError.Write, errors);
            projector._Close();
        }

        [Fact]
        public void AStatusRequestNobodyAnswers_RaisesStatusNotReceived()
        {
            // An empty reply ends each byte without sending anything back, so status requests
            // never get an answer.
            fake.Reply = pending => new byte[0];
            // A 300 ms status time-out keeps the expected StatusNotReceived well inside Until's 5
            // s.
            var projector = Start(true, 20, 300);
            Assert.True(TcpFake.Until(() => errors.Contains(CProjector.EnumError.StatusNotReceived), projector._TimerExecute));
            projector._Close();
        }
    }
}
