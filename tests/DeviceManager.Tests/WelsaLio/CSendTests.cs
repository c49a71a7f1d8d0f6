using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using WelsaLio._TcpIp;
using Xunit;

namespace DeviceManager.Tests.WelsaLio
{
    public class CSendTests
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(5);

        private static TcpListener Listen()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            return listener;
        }

        private static int PortOf(TcpListener listener) => ((IPEndPoint)listener.LocalEndpoint).Port;

        [Fact]
        public async Task SendsBytesAndText_AndHandsOnWhatThePeerWritesBack()
        {
            var listener = Listen();
            var reply = new TaskCompletionSource<CSend.S_ReceiveData>();
            using var client = new CSend(Encoding.ASCII);
            client._evReceive += (address, data) => reply.TrySetResult(data);

            client._Connect("127.0.0.1", PortOf(listener), 2000, true);
            Assert.Equal(CSend.EnumIpStatus.Connected, client._Status);
            using var peer = await listener.AcceptTcpClientAsync().WaitAsync(Wait);
            client._Send(new byte[] { 1, 2, 200 });
            client._Send("OK");

            var stream = peer.GetStream();
            var received = new byte[5];
            for (int count = 0; count < received.Length;)
                count += await stream.ReadAsync(received, count, received.Length - count).WaitAsync(Wait);
            Assert.Equal(new byte[] { 1, 2, 200, (byte)'O', (byte)'K' }, received);

            await stream.WriteAsync(Encoding.ASCII.GetBytes("PONG"));
            var data = await reply.Task.WaitAsync(Wait);
            Assert.Equal("PONG", data.Value);
            Assert.Equal(Encoding.ASCII.GetBytes("PONG"), data.vArray);
            listener.Stop();
        }

        [Fact]
        public void RaisesAnOpenErrorWhenNobodyListens()
        {
            var listener = Listen();
            int port = PortOf(listener);
            listener.Stop();
            CSend.EnumSendError? error = null;
            using var client = new CSend(Encoding.ASCII);
            client._evError += (address, type, message) => error = type;

            client._Connect("127.0.0.1", port, 2000, true);

            Assert.Equal(CSend.EnumSendError.Open, error);
            Assert.Equal(CSend.EnumIpStatus.Closed, client._Status);
        }

        [Fact]
        public async Task RaisesDisconnectWhenThePeerCloses_ThenAWriteErrorOnSend()
        {
            var listener = Listen();
            var closed = new TaskCompletionSource<string>();
            CSend.EnumSendError? error = null;
            using var client = new CSend(Encoding.ASCII);
            client._evDisconnect += address => closed.TrySetResult(address);
            client._evError += (address, type, message) => error = type;

            client._Connect("127.0.0.1", PortOf(listener), 2000, true);
            (await listener.AcceptTcpClientAsync().WaitAsync(Wait)).Dispose();

            Assert.Equal("127.0.0.1", await closed.Task.WaitAsync(Wait));
            Assert.Equal(CSend.EnumIpStatus.Closed, client._Status);
            client._Send("late");
            Assert.Equal(CSend.EnumSendError.Write, error);
            listener.Stop();
        }
    }
}
