using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace DeviceManager.Tests.Audio
{
    /// <summary>
    /// Loopback stand-in for the processor's SOAP 1.1 management service on 127.0.0.1 and a free port. Each call
    /// is answered with the body set for its operation (the last part of the SOAPAction) and recorded.
    /// </summary>
    public sealed class SoapFake : IDisposable
    {
        public const string SchemaNamespace = "http://www.dolby.com/cp/ws/smi/v1/schemas/systemmanagement";

        private readonly HttpListener listener = new HttpListener();
        private readonly ConcurrentDictionary<string, string> replies = new ConcurrentDictionary<string, string>();

        /// <summary>Operation name and request envelope of each call, in arrival order.</summary>
        public ConcurrentQueue<(string Operation, string Envelope)> Requests { get; } = new ConcurrentQueue<(string, string)>();

        /// <summary>Host and port, for the code that builds its own URL from an address.</summary>
        public string HostAndPort { get; }

        public string Url { get; }

        public SoapFake(string path = "/webservice/SystemManagementService_v1.1/")
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            HostAndPort = "127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://" + HostAndPort + path;
            listener.Prefixes.Add(Url);
            listener.Start();
            _ = Task.Run(Serve);
        }

        /// <summary>Answers the operation with &lt;{operation}Response&gt; holding the given elements.</summary>
        public void Reply(string operation, string elements) =>
            replies[operation] = $"<{operation}Response xmlns=\"{SchemaNamespace}\">{elements}</{operation}Response>";

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }

                var operation = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
                operation = operation.Substring(operation.LastIndexOf('/') + 1);
                using (var reader = new StreamReader(context.Request.InputStream))
                    Requests.Enqueue((operation, await reader.ReadToEndAsync()));

                var found = replies.TryGetValue(operation, out var body);
                var envelope = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" +
                    (found ? body : "<s:Fault><faultcode>s:Client</faultcode><faultstring>no reply set</faultstring></s:Fault>") +
                    "</s:Body></s:Envelope>";
                var bytes = Encoding.UTF8.GetBytes(envelope);
                context.Response.StatusCode = found ? 200 : 500;
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose() => listener.Close();
    }
}
