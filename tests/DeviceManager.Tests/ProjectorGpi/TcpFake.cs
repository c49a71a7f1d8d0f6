using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DeviceManager.Tests.ProjectorGpi
{
    /// <summary>
    /// A device on 127.0.0.1 for the drivers under test. It keeps every byte it receives, and after each
    /// byte hands the bytes not yet answered to Reply: null waits for more, an array (maybe empty) is
    /// written back and ends them.
    /// </summary>
    public sealed class TcpFake : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly List<byte> received = new List<byte>();
        private readonly List<TcpClient> clients = new List<TcpClient>();

        public Func<List<byte>, byte[]> Reply = pending => new byte[0];

        public TcpFake()
        {
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        /// <summary>The drivers' address setting, port first.</summary>
        public string Port => ((IPEndPoint)listener.LocalEndpoint).Port + ":127.0.0.1";

        private void Accept()
        {
            try
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    lock (clients) clients.Add(client);
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception) { }
        }

        private void Serve(TcpClient client)
        {
            var pending = new List<byte>();
            var buffer = new byte[4096];
            try
            {
                var stream = client.GetStream();
                int count;
                while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        lock (received) received.Add(buffer[i]);
                        pending.Add(buffer[i]);
                        var answer = Reply(pending);
                        if (answer != null)
                        {
                            pending.Clear();
                            stream.Write(answer, 0, answer.Length);
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>Whether the bytes came in, one after another, at any point so far.</summary>
        public bool Got(params byte[] sequence)
        {
            lock (received)
            {
                for (int start = 0; start + sequence.Length <= received.Count; start++)
                {
                    int i = 0;
                    while (i < sequence.Length && received[start + i] == sequence[i]) i++;
                    if (i == sequence.Length) return true;
                }
                return false;
            }
        }

        public void Dispose()
        {
            listener.Stop();
            lock (clients) foreach (var client in clients) client.Close();
        }

        /// <summary>Calls tick every 10 ms, as the program's timer does, until done or the time-out.</summary>
        public static bool Until(Func<bool> done, Action tick, int timeoutMs = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > timeoutMs) return false;
                tick();
                Thread.Sleep(10);
            }
            return true;
        }
    }
}
