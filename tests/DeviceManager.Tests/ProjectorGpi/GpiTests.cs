/*
 * Checks the CGpi drivers for the ETH_8O, ETH_8020, ETH_484 and NETCOM boards against TcpFake.
 * Answer makes the fake reply to chosen poll bytes, Start opens a driver on the fake's port and
 * records its status as strings of 0 and 1 plus its errors, and TcpFake.Until calls _TimerExecute
 * in place of the program's timer. Each test then checks the exact bytes a write sends with Got,
 * or the status a poll reply turns into.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
using AlriRia;
using Xunit;

namespace DeviceManager.Tests.ProjectorGpi
{
    public class GpiTests : IDisposable
    {
        private readonly TcpFake fake = new TcpFake();
        private readonly ConcurrentQueue<CGpi.EnumError> errors = new ConcurrentQueue<CGpi.EnumError>();
        /// <summary>
        /// Set by status events raised inside _TimerExecute and read in Until's loop; they stay
        /// null until the first status event.
        /// </summary>
        private volatile string inputs, outputs;

        // A reply byte of 128 or more needs the code pages, which the program registers at its start.
        static GpiTests() => Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

        public void Dispose() => fake.Dispose();

        /// <summary>
        /// One character per entry in array order, so bit 0 of a byte comes first.
        /// </summary>
        private static string Bits(bool[] bits) => string.Concat(bits.Select(b => b ? '1' : '0'));

        /// <summary>Answers each poll byte with its reply; other bytes get none.</summary>
        private void Answer(params (byte Poll, byte[] Reply)[] polls) =>
            fake.Reply = pending => polls.FirstOrDefault(p => p.Poll == pending[0]).Reply ?? new byte[0];

        private CGpi Start(CGpi.EnumType type, string port)
        {
            var gpi = new CGpi { _Key = "G1", _Type = type, _Port = port };
            // Events of other keys are ignored; each event replaces both strings.
            gpi._evStatus += (key, vInput, vOutput) => { if (key == "G1") { inputs = Bits(vInput); outputs = Bits(vOutput); } };
            gpi._evError += (key, type, text) => errors.Enqueue(type);
            Assert.True(gpi._Open(string.Empty));
            return gpi;
        }

        /// <summary>Bytes 128–159 too go out and come back as themselves.</summary>
        [Fact]
        public void Eth8O_WritesSendTheBoardsBytes_AndAPollReplyBecomesStatus()
        {
            Answer(((byte)'[', new byte[] { 0x85 }));
            var gpi = Start(CGpi.EnumType.ETH_8O, fake.Port);
            // 0x85 is 10000101, read from bit 0 upwards as "10100001"; this board reports no
            // inputs, hence "".
            Assert.True(TcpFake.Until(() => outputs == "10100001" && inputs == "", gpi._TimerExecute));

            gpi._WriteBit(2, true);
            gpi._WriteBit(1, false);
            gpi._WriteByte(1, 0x80);
            // The three writes must send the bytes 102, 111 and '\\' followed by 0x80.
            Assert.True(TcpFake.Until(() => fake.Got(102) && fake.Got(111) && fake.Got((byte)'\\', 0x80), gpi._TimerExecute));
            gpi._Close();
        }

        [Fact]
        public void Eth8020_ABitWriteKeepsItsBanksByte_ForTheNextByteWrite()
        {
            var gpi = Start(CGpi.EnumType.ETH_8020, fake.Port);
            gpi._WriteBit(9, true);
            gpi._WriteByte(1, 0x10);
            // Output 9 is the first bit of bank 2, so the later byte write for bank 1 sends 0x10
            // with 0x01 still kept for bank 2.
            Assert.True(TcpFake.Until(() => fake.Got((byte)'#', 0x10, 0x01, 0), gpi._TimerExecute));
        }

        [Fact]
        public void Eth8020_AThirdBankByteSetsOnlyTheLastOutputs()
        {
            var gpi = Start(CGpi.EnumType.ETH_8020, fake.Port);
            gpi._WriteByte(3, 0xFF);
            // Waiting for outputs too makes the status checked below the one that follows the
            // write.
            Assert.True(TcpFake.Until(() => fake.Got((byte)'#', 0, 0, 0xFF) && outputs != null, gpi._TimerExecute));
            // The board has 20 outputs, so of 0xFF in bank 3 only the four bits for outputs 17 to
            // 20 show.
            Assert.Equal("00000000000000001111", outputs);
            Assert.Equal("00000000", inputs);
        }

        [Fact]
        public void Eth484_WritesSendTheBoardsBytes_AndBothPollRepliesBecomeStatus()
        {
            Answer(((byte)'$', new byte[] { 0x05, 0 }), ((byte)'%', new byte[] { 0, 0xC3 }));
            var gpi = Start(CGpi.EnumType.ETH_484, fake.Port);
            // From '$' the first byte 0x05 gives outputs "1010"; from '%' the second byte 0xC3
            // gives inputs "11000011".
            Assert.True(TcpFake.Until(() => outputs == "1010" && inputs == "11000011", gpi._TimerExecute));

            gpi._WriteBit(2, true);
            gpi._WriteByte(1, 0x0C);
            // The bit write must send 32, 2, 0 and the byte write '#', 0x0C, 0.
            Assert.True(TcpFake.Until(() => fake.Got(32, 2, 0) && fake.Got((byte)'#', 0x0C, 0), gpi._TimerExecute));
            gpi._Close();
        }

        [Fact]
        public void Netcom_ABitWriteSendsItsFrame_AndAByteWriteAllEightChannels()
        {
            // The poll byte 21 is answered with the character '0'.
            Answer((21, new byte[] { (byte)'0' }));
            var gpi = Start(CGpi.EnumType.NETCOM, fake.Port);
            gpi._WriteBit(3, true);
            gpi._WriteByte(1, 0x81);

            // 0x81 sets bits 0 and 7, so of the eight channel frames only channels 1 and 8 carry
            // the value 1.
            var channels = Enumerable.Range(1, 8).SelectMany(n => new byte[] { (byte)'>', (byte)'O', (byte)n, (byte)(n == 1 || n == 8 ? 1 : 0), 0, 0, (byte)'#' });
            Assert.True(TcpFake.Until(() => fake.Got((byte)'>', (byte)'O', 3, 1, 0, 0, (byte)'#') && fake.Got(channels.ToArray()), gpi._TimerExecute));
            gpi._Close();
        }

        [Fact]
        public void ABoardThatDoesNotAnswer_RaisesStatusNotReceived()
        {
            var gpi = Start(CGpi.EnumType.ETH_8O, fake.Port);
            // With no Answer the fake's default empty reply sends nothing back; 8 s leaves the
            // driver time to give up on the status.
            Assert.True(TcpFake.Until(() => errors.Contains(CGpi.EnumError.StatusNotReceived), gpi._TimerExecute, 8000));
        }
    }
}
