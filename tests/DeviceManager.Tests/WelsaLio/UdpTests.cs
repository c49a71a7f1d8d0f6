using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using WelsaLio._Udp;
using Xunit;

namespace DeviceManager.Tests.WelsaLio
{
    public class UdpTests
    {
        [Fact]
        public async Task ReceiverHandsOnADatagramWithItsSendersAddressAndPort()
        {
            using var receiver = new CReceive(new IPEndPoint(IPAddress.Loopback, 0));
            var got = new TaskCompletionSource<(string, string, int)>();
            receiver._evReceive += (data, address, port) => got.TrySetResult((data, address, port));
            using var peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));

            peer.Send(Encoding.UTF8.GetBytes("/COMMAND:STATUS"), receiver._Local);

            var expected = ("/COMMAND:STATUS", "127.0.0.1", ((IPEndPoint)peer.Client.LocalEndPoint).Port);
            Assert.Equal(expected, await got.Task.WaitAsync(TimeSpan.FromSeconds(5)));
        }

        [Fact]
        public void SenderDeliversADatagramToItsHostAndPort()
        {
            using var peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            peer.Client.ReceiveTimeout = 5000;
            using var sender = new CSend("127.0.0.1", ((IPEndPoint)peer.Client.LocalEndPoint).Port);

            sender._Send(new byte[] { 1, 2, 200 });

            IPEndPoint from = null;
            Assert.Equal(new byte[] { 1, 2, 200 }, peer.Receive(ref from));
        }
    }
}
