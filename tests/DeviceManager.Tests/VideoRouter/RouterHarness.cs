using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using AlriRia;

namespace DeviceManager.Tests.Video
{
    /// <summary>
    /// Drives a VideoRouter as the program does: its events are collected, and _TimerExecute is
    /// pumped in a loop until what a test waits for has come or the time is up.
    /// </summary>
    internal sealed class RouterHarness
    {
        public readonly VideoRouter Router = new VideoRouter();
        public readonly BlockingCollection<VideoRouter.S_OutputInput[]> Status = new BlockingCollection<VideoRouter.S_OutputInput[]>();
        public readonly BlockingCollection<(string Key, VideoRouter.EnumError Error)> Errors = new BlockingCollection<(string, VideoRouter.EnumError)>();

        public RouterHarness(VideoRouter.EnumType type, string port, long statusInterval)
        {
            Router._Key = "VR1";
            Router._evStatus += (key, routes) => Status.Add((VideoRouter.S_OutputInput[])routes.Clone());
            Router._evError += (key, error, text) => Errors.Add((key, error));
            Router._Type = type;
            Router._Port = port;
            Router._TimeoutReadStatus = statusInterval;
        }

        /// <summary>Calls _TimerExecute every 10 ms until the condition holds (true) or 10 s pass (false).</summary>
        public bool PumpUntil(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 10000)
            {
                Router._TimerExecute();
                if (condition())
                    return true;
                Thread.Sleep(10);
            }
            return false;
        }

        /// <summary>Pumps until a status arrives in which the output has the video input.</summary>
        public VideoRouter.S_OutputInput[] WaitStatus(int output, int video)
        {
            VideoRouter.S_OutputInput[] found = null;
            PumpUntil(() =>
            {
                while (Status.TryTake(out var routes))
                    if (routes.Length > output && routes[output].Video == video)
                        found = routes;
                return found != null;
            });
            return found;
        }

        public bool Open() => PumpUntil(() => Router._Open());

        /// <summary>Calls _TimerExecute for the given time.</summary>
        public void Pump(int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            PumpUntil(() => watch.ElapsedMilliseconds >= milliseconds);
        }

        /// <summary>The hidden-string placeholder, as the drivers see it.</summary>
        public static string Token(int n)
        {
            var type = typeof(VideoRouter).Assembly.GetTypes().First(t => t.Name == "u" && t.GetMethod("ib", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic) != null);
            return (string)type.GetMethod("ib", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, new object[] { n });
        }
    }

    /// <summary>A router on 127.0.0.1 that accepts one client and answers each read through a rule.</summary>
    internal sealed class FakeTcpRouter : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        public readonly BlockingCollection<byte[]> Received = new BlockingCollection<byte[]>();
        private TcpClient client;

        public FakeTcpRouter(byte[] greeting, Func<byte[], byte[]> answer)
        {
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    client = listener.AcceptTcpClient();
                    var stream = client.GetStream();
                    if (greeting != null)
                        stream.Write(greeting);
                    var buffer = new byte[4096];
                    int count;
                    while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        var data = buffer.Take(count).ToArray();
                        Received.Add(data);
                        var reply = answer?.Invoke(data);
                        if (reply != null)
                            stream.Write(reply);
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>Sends text to the connected driver.</summary>
        public void Send(string text) => client.GetStream().Write(System.Text.Encoding.UTF8.GetBytes(text));

        /// <summary>The driver's port text: "port:address".</summary>
        public string Port => ((IPEndPoint)listener.LocalEndpoint).Port + ":127.0.0.1";

        public void Dispose()
        {
            client?.Dispose();
            listener.Stop();
        }
    }

    /// <summary>A pseudo-terminal pair from socat: the driver opens one end, the test the other.</summary>
    internal sealed class PtyPair : IDisposable
    {
        private readonly Process socat;
        public readonly string DriverEnd, TestEnd;

        public PtyPair()
        {
            socat = Process.Start(new ProcessStartInfo("socat", "-d -d pty,raw,echo=0 pty,raw,echo=0") { RedirectStandardError = true });
            var ends = new string[2];
            for (int i = 0; i < 2; i++)
            {
                string line;
                do
                {
                    line = socat.StandardError.ReadLine() ?? throw new InvalidOperationException("socat ended");
                }
                while (!line.Contains("PTY is "));
                ends[i] = Regex.Match(line, @"PTY is (\S+)").Groups[1].Value;
            }
            DriverEnd = ends[0];
            TestEnd = ends[1];
        }

        public void Dispose()
        {
            socat.Kill();
            socat.WaitForExit();
            socat.Dispose();
        }
    }
}
