/*
 * Defines the shared record shapes of the program (device kinds, log entries, received and
 * translated commands, devices, tags and tag details) and reads the settings file.
 * ReadConfiguration opens the given file through CConfig and reads four values under the
 * "DeviceManager" header. It keeps the file name it was given and turns UdpPort into an int. Most
 * types here are structs, so assigning one copies its fields, but fields that hold references
 * (lists, stopwatches, driver objects) still point at the same objects after the copy.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using WelsaLio._Config;

namespace DeviceManager {
    /// <summary>
    /// EnumLogDevice depends on this order through the +1 shift, so a member added or moved here
    /// must be added or moved there too. For example, Projector (1) maps to EnumLogDevice.Projector
    /// (2).
    /// </summary>
    public enum DeviceType {
        AudioProcessor,
        Projector,
        Gpi,
        VideoRouter,
        Serial,
        Tcp_Ip,
        Udp,
        Application
    }

    /// <summary>
    /// Mirrors DeviceType shifted by one: (EnumLogDevice)((int)DeviceType + 1).
    /// </summary>
    public enum EnumLogDevice {
        /// <summary>
        /// UDPServer is 0 and no DeviceType maps to it under the +1 shift. Application (8) is
        /// reached from DeviceType.Application (7).
        /// </summary>
        UDPServer,
        AudioProcessor,
        Projector,
        Gpi,
        VideoRouter,
        Serial,
        Tcp_Ip,
        Udp,
        Application
    }

    public struct S_ReceiveCommand {
        public string sData;
        public DateTime dArrival;
        public string Sender_IP;
        public int Sender_Port;
    }

    public struct S_TranslateCommand {
        public string Machine;
        public string IPToAnswer;
        public int PortToAnswer;
        public string Source;
        public string Device;
        public string Command;
        public string Tags;
        public string Parameters;
        public string FromApplication;
    }

    /// <summary>
    /// Stopwatch is a class, so a copied S_Sender shares the same swSend and swArrival instances,
    /// and timing one copy changes what the other reads.
    /// </summary>
    public struct S_Sender {
        public string Machine;
        public string IP;
        public int Port;
        public Stopwatch swSend;
        public Stopwatch swArrival;
    }

    public struct S_Routing {
        /// <summary>
        /// S_Tag holds a List, so a copied S_Routing shares vDetails with the original.
        /// </summary>
        public modGeneral.S_Tag oTag;
    }

    /// <summary>
    /// LastExists is static and volatile, so there is one value for the whole process, and a read
    /// on any thread sees the latest write without a lock.
    /// </summary>
    public sealed class SharedFolderVerifier {
        /// <summary>Whether the shared folder existed at the last check.</summary>
        public static volatile bool LastExists;
    }

    public static class modGeneral {
        public enum EnumLogType {
            None,
            Error,
            Executed
        }

        public struct S_Log {
            public EnumLogType Type;
            public EnumLogDevice DeviceType;
            public string Value;
        }

        /// <summary>
        /// The program's settings file (CFG-COMMON): header "DeviceManager" with SharedFolder,
        /// Suffix, ConnectionString and UdpPort.
        /// </summary>
        public struct S_Configuration {
            /// <summary>
            /// FileName is the path passed to ReadConfiguration, not a value read from the file.
            /// </summary>
            public string FileName;
            public string SharedFolder;
            public string Suffix;
            public string ConnectionString;
            /// <summary>
            /// UdpPort is 0 when the setting is missing or not an integer.
            /// </summary>
            public int UdpPort;
        }

        public struct S_TcpIp {
            public string Address;
            public int Port;
        }

        public struct S_Application {
            public string Exe;
            public string Arguments;
        }

        /// <summary>
        /// Holds one field for each driver kind next to Type. Copying the struct copies the Status
        /// strings and counters, but the driver objects stay shared.
        /// </summary>
        public struct S_Device {
            public string Key;
            public string Description;
            public DeviceType Type;
            public bool Enabled;
            public string Status;
            public string StatusRouting;
            public bool bStatusUpdated;
            public bool bStatusShow;
            public int CountRetry;
            public AlriRia.AudioProcessor oAudioProcessor;
            public AlriRia.CProjector oProjector;
            public AlriRia.CGpi oGpi;
            public AlriRia.VideoRouter oVideoRouter;
            public System.IO.Ports.SerialPort oSerial;
            public WelsaLio._TcpIp.CSend oTcpIp;
            public WelsaLio._Udp.CSend oUdp;
            public S_TcpIp TcpIp;
            public S_Application Application;
        }

        public struct S_Tag {
            public string Id;
            public string Description;
            public bool Enabled;
            public string TagToExecute;
            /// <summary>
            /// vDetails is null until it is assigned, and every copy of an S_Tag refers to the same
            /// list.
            /// </summary>
            public List<S_TagDetails> vDetails;
        }

        /// <summary>
        /// The field names are also the keys of a detail in the routing file and in
        /// m_device_tag_details.
        /// </summary>
        public struct S_TagDetails {
            public bool Enabled;
            public string Key;
            public string Source_Mode;
            public string Source_Machine;
            public int Source_Channel;
            public string AudioProcessor_Param;
            public string AudioProcessor_Value;
            public string Projector_Param;
            public string Projector_Value;
            public string Gpi_Mode;
            public int Gpi_Port;
            public int Gpi_Value;
            public long Gpi_HoldFor;
            public string VideoRouter_Mode;
            public int VideoRouter_Input;
            public int VideoRouter_Output;
            public bool VideoRouter_PlayoutAssignment;
            public string VideoRouter_PlayoutAssignment_Machine;
            public int VideoRouter_PlayoutAssignment_Channel;
            public string Serial_Mode;
            public string Serial_Command;
            public string TcpIp_Command;
            public string Udp_Command;
            public string Application_Arguments;
        }

        /// <summary>Set by _AddLog at each write.</summary>
        public static DateTime G_LogLastWrite;

        /// <summary>The text of a message; the program has one language.</summary>
        public static string GetMSG(string text) {
            // Returns the text unchanged, so GetMSG("x") is "x".
            return text;
        }

        public static S_Configuration ReadConfiguration(string fileName) {
            // The using block disposes CConfig even though the return happens inside it, after all
            // four reads are done.
            using (var oConfig = new CConfig()) {
                oConfig._FileName = fileName;
                return new S_Configuration() {
                    FileName = fileName,
                    SharedFolder = oConfig._Read("DeviceManager", "SharedFolder"),
                    Suffix = oConfig._Read("DeviceManager", "Suffix"),
                    ConnectionString = oConfig._Read("DeviceManager", "ConnectionString"),
                    UdpPort = int.TryParse(oConfig._Read("DeviceManager", "UdpPort"), out int iPort) ? iPort : 0
                };
            }
        }
    }
}
