/*
 * Plays a TCP device on a loopback port chosen by the OS (port 0). AcceptAll accepts connections
 * in a loop and serves each one on its own task. Every chunk read is appended to one shared list
 * under a lock and answered with the reply function's result. Dispose stops the listener, which
 * makes the pending accept throw and ends the loop. It then disposes the clients, which ends their
 * reads.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using AlriRia;

namespace DeviceManager.Tests.Audio
{
    /// <summary>
    /// A device on 127.0.0.1: keeps every byte it receives, on any connection, and answers each
    /// received chunk with what the reply function gives (null: no answer).
    /// </summary>
    internal sealed class TcpFake : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly Func<byte[], byte[]> reply;
        private readonly List<byte> received = new List<byte>();
        private readonly List<TcpClient> clients = new List<TcpClient>();

        public TcpFake(Func<byte[], byte[]> reply)
        {
            this.reply = reply;
            listener.Start();
            Task.Run(AcceptAll);
        }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public byte[] Received
        {
            // Returns a snapshot copy taken under the lock, so callers never enumerate the list
            // while a Serve task appends to it.
            get { lock (received) return received.ToArray(); }
        }

        private async Task AcceptAll()
        {
            try
            {
                while (true)
                {
                    var client = await listener.AcceptTcpClientAsync();
                    // The lock is needed because Dispose can walk the list while this adds to it.
                    lock (clients) clients.Add(client);
                    _ = Task.Run(() => Serve(client));
                }
            }
            catch (Exception) { }
        }

        private async Task Serve(TcpClient client)
        {
            try
            {
                var stream = client.GetStream();
                var buffer = new byte[4096];
                int count;
                while ((count = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                {
                    // The chunk is copied out because buffer is reused by the next read. Chunks
                    // follow TCP reads, not messages, so a 10-byte command may reach reply as 4
                    // and 6 bytes.
                    var chunk = buffer.Take(count).ToArray();
                    lock (received) received.AddRange(chunk);
                    var answer = reply(chunk);
                    if (answer != null)
                        await stream.WriteAsync(answer, 0, answer.Length);
                }
            }
            catch (Exception) { }
        }

        public void Dispose()
        {
            listener.Stop();
            lock (clients) clients.ForEach(c => c.Dispose());
        }

        /// <summary>A port on 127.0.0.1 that nothing listens on.</summary>
        public static int FreePort()
        {
            // Port 0 makes the OS pick a free port. Stop releases it, leaving a port where
            // connects are refused.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>Calls _TimerExecute every 10 ms, as the host's timer does, until done or the time-out.</summary>
        public static bool Pump(AudioProcessor device, Func<bool> done, int timeoutMs = 5000)
        {
            var watch = Stopwatch.StartNew();
            // done is checked after each tick, so the result is true on the first tick that
            // satisfies it. With the default 5000 ms that is at most about 500 ticks.
            while (watch.ElapsedMilliseconds < timeoutMs)
            {
                device._TimerExecute();
                if (done()) return true;
                Thread.Sleep(10);
            }
            return false;
        }
    }
}
