using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using AlriRia;
using Xunit;

namespace DeviceManager.Tests.ProjectorGpi
{
    /// <summary>
    /// The driver calls port 80 of the host its address setting names, so the fake listens on 127.0.0.1:80.
    /// </summary>
    public class SonyTests : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// Filled by the Serve thread and read by the test thread, hence a concurrent queue. RawUrl
        /// keeps the query, so tests match by prefix where a query follows.
        /// </summary>
        private readonly ConcurrentQueue<string> requests = new ConcurrentQueue<string>();
        /// <summary>When set, the body of every ip_control reply.</summary>
        private volatile string controlReply;

        public SonyTests()
        {
            // Only paths under /UIF/ reach this listener.
            listener.Prefixes.Add("http://127.0.0.1:80/UIF/");
            listener.Start();
            // Background, so a thread blocked in GetContext never keeps the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Closing the listener makes the pending GetContext fail, which ends Serve through its
        /// catch.
        /// </summary>
        public void Dispose() => listener.Close();

        /// <summary>
        /// Maps the request's absolute path to the XML the driver parses; any other path gets an
        /// empty string, so its body is
        /// "&lt;Body&gt;&lt;Response&gt;&lt;/Response&gt;&lt;/Body&gt;".
        /// </summary>
        private static string Reply(string path)
        {
            switch (path)
            {
                case "/UIF/get_lamp": return "<Settings><Setting><Name>HTTP_ALT_LAMP</Name><Value>On</Value></Setting></Settings>";
                case "/UIF/get_macro_list": return "<MacroList><Macro><Number>1</Number><Name>FLAT</Name></Macro><Macro><Number>2</Number><Name>SCOPE%20X</Name></Macro></MacroList>";
                case "/UIF/get_macro": return "<CurrentMacro><Index>2</Index></CurrentMacro>";
                // A DOUSER of CLOSE here is expected to be reported as DOUSER=ON.
                case "/UIF/get_douser": return "<Status><Items><Item><Name>DOUSER</Name><Number>CLOSE</Number></Item></Items></Status>";
                case "/UIF/get_alert": return "<Alerts><Alert><Level>warning</Level></Alert></Alerts>";
                case "/UIF/get_current_show": return "<CurrentShow><Show><Id>SHOW-A</Id></Show></CurrentShow>";
                case "/UIF/get_schedule_next": return "<ScheduleNext><ShowId>SHOW-B</ShowId></ScheduleNext>";
                case "/UIF/get_show": return "<Show><Info><Title>Feature</Title></Info></Show>";
                default: return string.Empty;
            }
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    // Blocks until a request comes, so requests are served one at a time in
                    // arrival order.
                    var context = listener.GetContext();
                    // Logged before the reply is written, so once a test sees a reply's effect,
                    // the request is already in the log.
                    requests.Enqueue(context.Request.HttpMethod + " " + context.Request.RawUrl);
                    // Only the login reply carries the SID cookie, with path "/".
                    if (context.Request.Url.AbsolutePath == "/UIF/system_login")
                        context.Response.SetCookie(new Cookie("SID", "1", "/"));
                    // With controlReply set, ip_control gets it inside <Body> with no <Response>
                    // wrapper; every other request gets Reply's text wrapped in both.
                    var body = Encoding.UTF8.GetBytes(controlReply != null && context.Request.Url.AbsolutePath == "/UIF/ip_control"
                        ? "<Body>" + controlReply + "</Body>" : "<Body><Response>" + Reply(context.Request.Url.AbsolutePath) + "</Response></Body>");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }
            catch (Exception) { }
        }

        [Fact]
        public void LogsIn_PollsStatusAndPlayStatus_AndWrites()
        {
            var status = new ConcurrentQueue<string>();
            string current = null, next = null;
            // _Port is "port:address". 300 turns status polling on; the tests without polling use
            // 0.
            var projector = new CProjector { _Key = "S1", _Type = CProjector.EnumType.SONY, _Port = "80:127.0.0.1", _TimeoutReadStatus = 300 };
            projector._evStatus += (key, values) => { foreach (var s in values) status.Enqueue(key + "/" + s.Param + "=" + s.Value); };
            projector.PlayStatus += (key, show, schedule) => { current = show; next = schedule; };
            Assert.True(projector._Open());

            // No pump action is passed, so the open must complete without any _TimerExecute call.
            Assert.True(TcpFake.Until(projector._IsOpen, () => { }));
            Assert.Contains(requests, r => r.StartsWith("GET /UIF/system_login"));
            // Pumps _TimerExecute until the alert ("warning" in the reply) shows up upper-cased
            // and the next show has arrived through PlayStatus.
            Assert.True(TcpFake.Until(() => status.Contains("S1/ALERTLEVEL=WARNING") && next != null, projector._TimerExecute));
            Assert.Contains("S1/LAMP=ON", status);
            Assert.Contains("S1/MACROLIST=1=FLAT\u001e2=SCOPE X", status);
            Assert.Contains("S1/MACRO=SCOPE X", status);
            Assert.Contains("S1/DOUSER=ON", status);
            // get_douser is the one request checked for the POST method.
            Assert.Contains(requests, r => r == "POST /UIF/get_douser");
            Assert.Contains("SHOW-A", current);
            Assert.Contains("SHOW-B", next);

            projector._Write(CProjector.MacroStatusName, "FLAT");
            Assert.True(TcpFake.Until(() => status.Contains("S1/MACRO=FLAT"), projector._TimerExecute));
            // The macro write goes out as a GET to ip_control, with the exact query pinned by this
            // prefix.
            Assert.Contains(requests, r => r.StartsWith("GET /UIF/ip_control?szCmd=KEY%20set%20&szCategory=macro&szSubCategory=OFF"));
        }

        [Fact]
        public void WithoutPolling_AWriteGoesOutAtOnce()
        {
            var projector = new CProjector { _Key = "S1", _Type = CProjector.EnumType.SONY, _Port = "80:127.0.0.1", _TimeoutReadStatus = 0 };
            Assert.True(projector._Open());
            Assert.True(TcpFake.Until(projector._IsOpen, () => { }));
            // One pump after the open, before the write.
            projector._TimerExecute();

            projector._Write(CProjector.MacroStatusName, "FLAT");
            // The write must reach the server while only _TimerExecute is being pumped.
            Assert.True(TcpFake.Until(() => requests.Any(r => r.StartsWith("GET /UIF/ip_control")), projector._TimerExecute, 2000));
        }

        [Fact]
        public void AWriteAnsweredWithALoginFault_ClosesTheSession()
        {
            // Set before the open, so every ip_control reply in this test is this login fault.
            controlReply = "<Fault><faultcode>detail</faultcode><detail><LOGIN_ERROR>INVALID_USERNAME_OR_PASSWORD</LOGIN_ERROR></detail></Fault>";
            var projector = new CProjector { _Key = "S1", _Type = CProjector.EnumType.SONY, _Port = "80:127.0.0.1", _TimeoutReadStatus = 0 };
            Assert.True(projector._Open());
            Assert.True(TcpFake.Until(projector._IsOpen, () => { }));

            projector._Write(CProjector.MacroStatusName, "FLAT");
            // The fault to the write must drop the session, so _IsOpen turns false.
            Assert.True(TcpFake.Until(() => !projector._IsOpen(), projector._TimerExecute));
        }

        [Fact]
        public void LoginThatGetsNoAnswer_EndsInOneTimeoutAndNoError()
        {
            // Port 0 takes a free port. The listener never accepts or answers, so the login's
            // connection is made but its request gets no reply.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            var login = new AsyncHttpsLoginRequest("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/UIF/system_login");
            int timeouts = 0, errors = 0;
            login.OperationTimeout += () => Interlocked.Increment(ref timeouts);
            login.RequestError += _ => Interlocked.Increment(ref errors);
            login.BeginLoginRequest(1);
            // Gives the request time to time out, then checks that it timed out exactly once and
            // raised no error.
            Thread.Sleep(3000);
            silent.Stop();
            Assert.Equal(1, timeouts);
            Assert.Equal(0, errors);
        }
    }
}
