using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using DeviceManager;
using DeviceManagerDB;
using MySqlConnector;
using WelsaLio.Key._HwKey;

namespace DeviceManager.Tests.Program
{
    /// <summary>
    /// The program started as Program.Main starts it: a settings file (shared folder in a temporary
    /// folder, the test's database, a free UDP port), the sample instance of
    /// DeviceManager/sample/sample.sql plus the test's own SQL, and a UDP socket of the test's own
    /// that sends commands and gets the answers.
    /// </summary>
    public sealed class ProgramHost : IDisposable
    {
        public readonly TestDatabase Database = new TestDatabase();
        public readonly string Folder = Directory.CreateTempSubdirectory("dm").FullName;
        public readonly UdpClient Socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        public int Port { get; private set; }
        public DeviceManagerMain Main { get; private set; }

        public int SocketPort => ((IPEndPoint)Socket.Client.LocalEndPoint).Port;

        public void Start(string extraSql = "", params MySqlParameter[] parameters)
        {
            using (var db = new DeviceManagerContext(Database.ConnectionString))
                Util.CheckAndCreateDBAsync(db);
            var sample = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "sample.sql"));
            using (var connection = new MySqlConnection(Database.ConnectionString + ";AllowUserVariables=true"))
            {
                connection.Open();
                var command = new MySqlCommand(sample + extraSql, connection);
                command.Parameters.AddRange(parameters);
                command.ExecuteNonQuery();
            }

            using (var probe = new UdpClient(0))
                Port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            var settings = Path.Combine(Folder, "DeviceManager.xml");
            File.WriteAllText(settings, $"<Settings><DeviceManager><SharedFolder>{Folder}</SharedFolder><Suffix></Suffix>" +
                $"<ConnectionString>{Database.ConnectionString}</ConnectionString><UdpPort>{Port}</UdpPort></DeviceManager></Settings>");
            Main = new DeviceManagerMain(modGeneral.ReadConfiguration(settings));
            Main.Start();
        }

        /// <summary>Sets the licence state in the test's own code: a valid key of product type S, or none.</summary>
        public void License(bool valid = true)
        {
            var field = typeof(DeviceManagerMain).GetField("stPrivate", BindingFlags.NonPublic | BindingFlags.Instance);
            object state = field.GetValue(Main);
            var keyField = state.GetType().GetField("oKeyData");
            var key = (CCheckKey.S_Key)keyField.GetValue(state);
            key.Mode = valid ? CCheckKey.EnumMessage.keSucceed : CCheckKey.EnumMessage.keNoKeyFound;
            key.ProductType = "S";
            keyField.SetValue(state, key);
            field.SetValue(Main, state);
        }

        /// <summary>Writes a file of the instance's folder under the shared folder (Routing.xml, ...).</summary>
        public void WriteConfig(string name, string xml)
        {
            var folder = Path.Combine(Folder, "Config", "DeviceManager", Environment.MachineName);
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, name), xml);
        }

        /// <summary>Calls a private member of the program, as a driver's event or the loop would.</summary>
        public object Call(string method, params object[] args) =>
            typeof(DeviceManagerMain).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Main, args);

        public object Field(string name) =>
            typeof(DeviceManagerMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Main);

        public void Send(string command)
        {
            var data = Encoding.UTF8.GetBytes(command);
            Socket.Send(data, data.Length, new IPEndPoint(IPAddress.Loopback, Port));
        }

        /// <summary>The next datagram that reaches the test's socket.</summary>
        public string Receive(int timeoutMs = 5000)
        {
            Socket.Client.ReceiveTimeout = timeoutMs;
            IPEndPoint from = null;
            return Encoding.UTF8.GetString(Socket.Receive(ref from));
        }

        /// <summary>Waits until the log holds the text count times (or more); false on a time-out.</summary>
        public bool WaitForLog(string text, int count = 1, int timeoutMs = 5000)
        {
            for (var waited = 0; waited < timeoutMs; waited += 50, Thread.Sleep(50))
                if (LogCount(text) >= count)
                    return true;
            return false;
        }

        /// <summary>How many lines of the log hold the text.</summary>
        public int LogCount(string text)
        {
            var folder = Path.Combine(Folder, "Log", "DeviceManager", Environment.MachineName);
            var lines = 0;
            foreach (var file in Directory.Exists(folder) ? Directory.GetFiles(folder) : Array.Empty<string>())
            {
                using var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
                for (var line = reader.ReadLine(); line != null; line = reader.ReadLine())
                    if (line.Contains(text))
                        lines++;
            }
            return lines;
        }

        public void Dispose()
        {
            Main?.Dispose();
            Socket.Dispose();
            Database.Dispose();
            Directory.Delete(Folder, true);
        }
    }
}
