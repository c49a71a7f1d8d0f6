using System;
using System.Threading;

namespace DeviceManager {
    internal static class Program {
        /// <summary>
        /// DeviceManager [settings file]: starts with the settings file (default DeviceManager.xml)
        /// and runs until Ctrl+C or a stop signal.
        /// </summary>
        private static int Main(string[] args) {
            var oConfiguration = modGeneral.ReadConfiguration(args.Length > 0 ? args[0] : "DeviceManager.xml");
            var oStop = new ManualResetEventSlim();
            using (var oMain = new DeviceManagerMain(oConfiguration)) {
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; oStop.Set(); };
                AppDomain.CurrentDomain.ProcessExit += (s, e) => oStop.Set();
                oMain.Start();
                oStop.Wait();
            }
            return Environment.ExitCode;
        }
    }
}
