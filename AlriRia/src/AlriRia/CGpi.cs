/*
 * Drives digital I/O boards through one facade: CGpi keeps a table of board types, and setting
 * _Type builds a private driver for it (EthDriver for the TCP and serial boards, NetcomDriver for
 * NETCOM), then gives that driver the type's input and output counts and the poll period. Callers
 * then call _Open, queue output changes with _WriteBit or _WriteByte, and must call _TimerExecute
 * repeatedly; each call either sends one queued write or advances a request/reply status poll.
 * Both drivers keep a Bits and Bytes mirror of the board and raise Status with separate input and
 * output arrays when a write or a poll changes that mirror. CGpi re-raises the drivers' Status and
 * Error events with its own _Key added. Only the serial receive list is touched under a lock; the
 * order queue and the mirror arrays are used without locking.
 */
using System;
using System.Threading;
using System.Net.Sockets;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Microsoft.VisualBasic;
using WelsaLio._TcpIp;
using System.IO.Ports;
using System.Runtime.InteropServices;

namespace AlriRia
{
    /// <summary>
    /// Public facade over one board driver. The driver object is replaced on each real type change,
    /// so the poll period, the counts and the event relays are re-applied to every new driver by
    /// the _Type setter. _Port, _BaudRate and _WaitAfterWrite are kept here and reach the driver
    /// only when _Open is called.
    /// </summary>
    public class CGpi
    {
        /// <summary>
        /// Error events carry the _Key of this instance, so one handler can serve several CGpi
        /// objects and still tell them apart.
        /// </summary>
        public delegate void _evErrorEventHandler(string Key, EnumError Type, string Description);
        public event _evErrorEventHandler _evError;
        /// <summary>
        /// Status reports the whole input and output state, not only the bits that changed; the
        /// driver builds new arrays for every event.
        /// </summary>
        public delegate void _evStatusEventHandler(string Key, bool[] vInput, bool[] vOutput);
        public event _evStatusEventHandler _evStatus;

        /// <summary>
        /// Open is raised for serial open failures and TCP disconnects, Write for send failures,
        /// and StatusNotReceived when a status poll gets no reply before the driver's timeout.
        /// </summary>
        public enum EnumError
        {
            Open = 0,
            Read = 1,
            Write = 2,
            StatusNotReceived = 3
        }
        /// <summary>
        /// Only ETH_8O, ETH_4O, ETH_2O_SERIAL, ETH_484, ETH_8020 and NETCOM get a driver in the
        /// _Type setter; any other value leaves Driver null.
        /// </summary>
        public enum EnumType
        {
            PCI8255 = 0,
            PCI8255_24O24I = 1,
            PCI8255_48I = 2,
            PCI8255_48O = 3,
            ETH_8O = 4,
            ETH_4O = 5,
            NETCOM = 6,
            ETH_2O_SERIAL = 7,
            ETH_484 = 8,
            VELLEMAN_K8055_5I8O = 9,
            ETH_8020 = 10
        }
        /// <summary>
        /// The driver choice depends only on EnumType; PortType is copied into the type table and
        /// reported to callers through _List_Devices.
        /// </summary>
        public enum EnumPortType
        {
            Normal = 0,
            TcpIp = 1,
            Udp = 2,
            Serial = 3
        }
        /// <summary>
        /// One row of the table returned by _List_Devices. The _Type setter copies MaxInput and
        /// MaxOutput from the chosen row into the driver; the other fields are only reported to
        /// callers.
        /// </summary>
        public struct S_TypeList
        {
            public EnumType Type;
            public string Description;
            public string Device;
            public int WaitAfterWrite;
            public int MaxInput;
            public int MaxOutput;
            public EnumPortType PortType;
            public int PortDefault;
            public int BaudRate;
        }
        /// <summary>
        /// Facade state. TypeIndex points at the first TypeList row whose Type matches the selected
        /// type, or at row 0 when no row matches.
        /// </summary>
        private struct s_Private
        {
            public EnumType Type;
            public int timertick;
            public bool Init;
            public List<S_TypeList> TypeList;
            public int TypeIndex;
        }

        private s_Private s;
        private string g__Key;

        /// <summary>
        /// Null until a type that has a driver is selected; a real type change replaces it with a
        /// new object instead of reusing the old one.
        /// </summary>
        private IDriver Driver;
        private string p_Port = string.Empty;
        /// <summary>
        /// Pause in milliseconds passed to the driver's Open. EthDriver uses it to space serial
        /// writes and serial polls; NetcomDriver ignores it.
        /// </summary>
        private int p_WaitAfterWrite = 20;
        /// <summary>
        /// Passed to the driver's Open; only the ETH_2O_SERIAL path of EthDriver uses it, when it
        /// opens the serial port.
        /// </summary>
        private int p_BaudRate = 38400;

        /// <summary>
        /// The table has to be filled before _Type is assigned, because the setter looks the type
        /// up in it. Assigning PCI8255 still runs the setter, since Driver is null, but that type
        /// has no driver, so a new instance has none until _Type is set to a supported type.
        /// </summary>
        public CGpi()
        {
            s.TypeIndex = 0;
            // Poll period in milliseconds. Both drivers poll only while it is greater than 0, so 0
            // turns status polling off.
            s.timertick = 50;
            s.TypeList = new List<S_TypeList>();
            g_Init();
            s.Init = true;

            _Type = EnumType.PCI8255;

        }
        /// <summary>
        /// Builds the type table with one reused struct variable. Each Add stores a copy, and any
        /// field a row does not set keeps the value from the row before. ETH_484 and ETH_8020
        /// therefore carry WaitAfterWrite 20 from the ETH_2O_SERIAL row, and the K8055 rows carry
        /// PortDefault 0 from the NETCOM rows.
        /// </summary>
        private void g_Init()
        {

            S_TypeList tp;
            tp = default(S_TypeList);

            // WaitAfterWrite and BaudRate stay 0 for this row, from default(S_TypeList), and the
            // ETH_4O row keeps those zeros too.
            tp.Type = EnumType.ETH_8O;
            tp.Description = "Velleman K8056 ETH 8 Salidas";
            tp.MaxInput = 0;
            tp.MaxOutput = 8;
            tp.Device = string.Empty;
            tp.PortType = EnumPortType.TcpIp;
            tp.PortDefault = 17494;
            s.TypeList.Add(tp);



            tp.Type = EnumType.ETH_4O;
            tp.Description = "Garmetra 4O por Red";
            tp.MaxInput = 0;
            tp.MaxOutput = 4;
            tp.Device = string.Empty;
            tp.PortType = EnumPortType.TcpIp;
            tp.PortDefault = 17494;
            s.TypeList.Add(tp);

            // The 9600 listed here is only reported to callers; the driver opens the port with the
            // facade's _BaudRate, which starts at 38400.
            tp.Type = EnumType.ETH_2O_SERIAL;
            tp.Description = "Distribuidor Torreta Aux.";
            tp.MaxInput = 0;
            tp.MaxOutput = 2;
            tp.Device = string.Empty;
            tp.PortType = EnumPortType.Serial;
            tp.WaitAfterWrite = 20;
            tp.BaudRate = 9600;
            tp.PortDefault = 0;
            s.TypeList.Add(tp);


            tp.Type = EnumType.ETH_484;
            tp.Description = "Garmetra 4IXO";
            tp.MaxInput = 8;
            tp.MaxOutput = 4;
            tp.Device = string.Empty;
            tp.PortType = EnumPortType.TcpIp;
            tp.PortDefault = 17494;
            tp.BaudRate = 0;
            s.TypeList.Add(tp);


            tp.Type = EnumType.ETH_8020;
            tp.Description = "Garmetra 20IXO";
            tp.MaxInput = 8;
            tp.MaxOutput = 20;
            tp.Device = string.Empty;
            tp.PortType = EnumPortType.TcpIp;
            tp.PortDefault = 17494;
            tp.BaudRate = 0;
            s.TypeList.Add(tp);


            tp.PortDefault = 0;
            tp.Type = EnumType.NETCOM;
            tp.Description = "NetCom";
            tp.MaxInput = 0;
            tp.MaxOutput = 24;
            tp.Device = string.Empty;
            tp.PortType = EnumPortType.TcpIp;
            tp.WaitAfterWrite = 20;
            tp.BaudRate = 0;
            s.TypeList.Add(tp);

            // NETCOM is added a second time with the same values; FindIndex in the _Type setter
            // always returns the first of the two rows.
            tp.Type = EnumType.NETCOM;
            tp.Description = "NetCom";
            tp.MaxInput = 0;
            tp.MaxOutput = 24;
            tp.Device = string.Empty;
            tp.PortType = EnumPortType.TcpIp;
            tp.WaitAfterWrite = 20;
            tp.BaudRate = 0;
            s.TypeList.Add(tp);

            // The four K8055 rows differ only in Device, which holds the loop index as text, 0 to
            // 3. FindIndex picks the row with Device 0, and the _Type setter builds no driver for
            // this type.
            for (int n = 0; n <= 3; n++) // Max 4 dispositivos
            {
                tp.Type = EnumType.VELLEMAN_K8055_5I8O;
                tp.Description = "Velleman K8055 5entradas 8salidas";
                tp.MaxInput = 5;
                tp.MaxOutput = 8;
                tp.Device = n.ToString();
                tp.PortType = EnumPortType.Normal;
                tp.WaitAfterWrite = 20;
                tp.BaudRate = 0;
                s.TypeList.Add(tp);
            }
        }



        //*************************************
        //* PROPIEDADES DE LA CLASE
        //*************************************

        public string _Key {
            get{ return g__Key; }
            set { g__Key = value; } 
        }
        /// <summary>
        /// The setter pushes a new period to the current driver at once. The empty catch covers the
        /// case of no driver, and the stored value is still given to any driver the _Type setter
        /// builds later.
        /// </summary>
        public int _TimerTick
        {
            get
            {
                return s.timertick;
            }
            set
            {
                if (s.timertick != value)
                {
                    s.timertick = value;
                    try
                    {
                        Driver.TimerTick = s.timertick;
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }
        public EnumType _Type
        {
            get
            {
                return s.Type;
            }
            set
            {
                // The block runs when the type changes or when no driver exists yet, so assigning
                // the current type again still tries to build a driver if there is none.
                if (s.Type != value || Driver == null)
                {
                    s.Type = value;
                    // FindIndex gives -1 for types missing from the table, such as the PCI8255
                    // values, and TypeIndex then falls back to row 0.
                    s.TypeIndex = s.TypeList.FindIndex(c => c.Type == s.Type);
                    if (s.TypeIndex < 0) s.TypeIndex = 0;

                    try
                    {
                        // The old driver is closed before it is dropped. Failures while closing
                        // are ignored, so the switch to the new type always goes on.
                        if (Driver != null) Driver.Close();
                    }
                    catch (Exception)
                    {
                    };
                    Driver = null;
                    // Types with no case here leave Driver null, and the counts and period below
                    // are not applied.
                    switch (s.Type)
                    {

                        case EnumType.ETH_8O:
                        case EnumType.ETH_4O:
                        case EnumType.ETH_2O_SERIAL:
                        case EnumType.ETH_484:
                        case EnumType.ETH_8020:
                            Driver = new EthDriver(s.Type);
                            break;
                        case EnumType.NETCOM:
                            Driver = new NetcomDriver(s.Type);
                            break;

                    }
                    if (Driver != null)
                    {
                        // The facade subscribes its own relays, which add _Key before re-raising
                        // to outside handlers.
                        Driver.Error += g_evError;
                        Driver.Status += g_evStatus;
                        // MaxInput is set before MaxOutput. Each driver setter rebuilds Bits to
                        // MaxInput + MaxOutput entries and keeps the values already there; for
                        // ETH_8020 the size goes from 0 to 8, then to 28.
                        Driver.MaxInput = s.TypeList[s.TypeIndex].MaxInput;
                        Driver.MaxOutput = s.TypeList[s.TypeIndex].MaxOutput;
                        Driver.TimerTick = s.timertick;
                    }
                }
            }
        }
        /// <summary>
        /// Returns 0 when there is no driver, because reading from a null Driver throws and the
        /// catch keeps the 0.
        /// </summary>
        public int _MaxInput
        {
            get
            {
                int value = 0;
                try
                {
                     value = Driver.MaxInput;
                }
                catch (Exception) { };
                return value;
            }
        }
        public int _MaxOutput
        {
            get
            {
                int value = 0;
                try
                {
                    value = Driver.MaxOutput;
                }
                catch (Exception) { };
                return value;
            }
        }
        /// <summary>
        /// For the TCP types this text is the connection address: it is split on ':', and the part
        /// before the colon must be an integer. For ETH_2O_SERIAL it is the serial port name.
        /// </summary>
        public string _Port
        {
            get
            {
                return p_Port;
            }
            set
            {
                p_Port = value;
            }
        }
        /// <summary>
        /// Read only by _Open, so a change takes effect at the next _Open.
        /// </summary>
        public int _WaitAfterWrite
        {
            get
            {
                return p_WaitAfterWrite;
            }
            set
            {
                p_WaitAfterWrite = value;
            }
        }
        public int _BaudRate
        {
            get
            {
                return p_BaudRate;
            }
            set
            {
                p_BaudRate = value;
            }
        }
        //*************************************
        //* GESTION PUBLICA DE LA CLASE
        //*************************************

        public string[] _List_DevicesInstalled()
        {
            // Both drivers build an empty list here, so the result is an empty array.
            return Driver.ListDevicesInstalled();
        }
        /// <summary>
        /// ToArray copies the rows into a new array, so changing the result does not change the
        /// table.
        /// </summary>
        public S_TypeList[] _List_Devices()
        {
            return s.TypeList.ToArray();
        }

        /// <summary>
        /// Only queues the change in the driver; nothing is sent until a later _TimerExecute call
        /// takes it from the queue. Bit is 1-based, 0 addresses every output, and values outside 0
        /// to the output count are dropped without notice.
        /// </summary>
        public void _WriteBit(int Bit, bool value)
        {
            try
            {
                Driver.WriteBit(Bit, value);

            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Queued like _WriteBit. Byte selects a bank only for ETH_8020 (1 to 3); the other types
        /// ignore it and write bank 0. A value outside 0 to 255 is dropped.
        /// </summary>
        public void _WriteByte(int Byte, int value)
        {
            try
            {
                Driver.WriteByte(Byte, value);

            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Passes the facade's current port, baud rate and wait; the TCP paths replace DeviceName
        /// with the port text. Like _Close, _IsOpen, _TimerExecute and _List_DevicesInstalled, it
        /// calls the driver without a try block, so a missing driver or a driver exception reaches
        /// the caller.
        /// </summary>
        public bool _Open(string DeviceName)
        {
            return Driver.Open(_Port, DeviceName, _BaudRate, _WaitAfterWrite);
        }
        public void _Close()
        {
            Driver.Close();
        }
        public bool _IsOpen()
        {
            return Driver.IsOpen();
        }
        /// <summary>
        /// Must be called again and again for anything to be sent. Each call sends at most one
        /// queued write or else runs a poll step, so a request goes out only on a call made after
        /// _TimerTick has passed: with a 50 ms tick and calls every 30 ms, requests leave at 60 ms.
        /// </summary>
        public void _TimerExecute()
        {
            Driver.TimerExecute();
        }

        //*********************************************
        //*           GESTION EVENTOS
        //********************************************
        private void g_evError(EnumError Type, string Description)
        {
            try
            {
                // Exceptions thrown by outside handlers are caught here, so they do not unwind
                // into the driver's write or poll code.
                _evError?.Invoke(_Key, Type, Description);
            }
            catch (Exception)
            {

            }
        }
        private void g_evStatus(bool[] vInput, bool[] vOutput)
        {
            try
            {
                _evStatus?.Invoke(_Key, vInput, vOutput);
            }
            catch (Exception)
            {
            }
        }


        //*************************************
        //* INTERFAZ DRIVERS
        //**************************************
        internal delegate void ErrorHandler(EnumError Type, string Description);
        /// <summary>
        /// vInput and vOutput are sized from the driver's MaxInput and MaxOutput at the moment the
        /// event is raised.
        /// </summary>
        internal delegate void StatusHandler(bool[] vInput, bool[] vOutput);

        /// <summary>
        /// Contract shared by both drivers. WriteBit and ReadBit use 1-based channels, and WriteBit
        /// takes 0 to mean every output. ReadByte returns -1 for addresses a type does not have.
        /// </summary>
        private interface IDriver
        {

            bool IsOpen();
            bool Open(string port, string device, int baudrate, long wait);
            void Close();

            void WriteByte(int address, int value);
            int ReadByte(int address);

            void WriteBit(int channel, bool value);
            bool ReadBit(int channel);

            void TimerExecute();

            string[] ListDevicesInstalled();
            int TimerTick { get; set; }
            int MaxInput { get; set; }
            int MaxOutput { get; set; }
            event StatusHandler Status;
            event ErrorHandler Error;
        }

        /// <summary>
        /// Talks to NETCOM boards over TCP with 7-byte frames, one frame per output channel. A
        /// write first updates the local Bits and Bytes mirror and sends frames only when that
        /// mirror changed. The status poll sends one character and only checks that some reply text
        /// arrived, so this driver never updates Bits from a reply.
        /// </summary>
        private sealed class NetcomDriver : IDriver
        {
            private enum EnumOrder
            {
                Habilitado = 0,
                Escritura = 1
            }
            private enum EnumWrite
            {
                Write1bit = 0,
                Write8bit = 1
            }
            private enum EnumState
            {
                Ready = 0,
                Send = 1,
                Waiting = 2
            }
            /// <summary>
            /// State cycles Ready, then Send, then Waiting for each status request; Answer times
            /// the wait for its reply.
            /// </summary>
            private struct s_Timing
            {
                public EnumState State;
                public Stopwatch Answer;
            }
            /// <summary>
            /// Bits holds MaxInput + MaxOutput entries with outputs first and inputs after them;
            /// Bytes[0] holds all of Bits packed as a number. Queue holds the writes not yet sent,
            /// oldest first.
            /// </summary>
            private struct s_Data
            {
                public int MaxInput;
                public int MaxOutput;
                public EnumType Type;
                public string Address;
                public List<s_Order> Queue;
                public bool Init;
                public Stopwatch Poll;
                public bool[] Bits;
                public int[] Bytes;
                public bool Opened;
                public string Received;
                /// <summary>
                /// Set only by the constructor and cleared by g_Connect, so the channel setup there
                /// runs once per driver object.
                /// </summary>
                public bool FirstConnect;
                /// <summary>
                /// Set by Open when it starts a connect, cleared by Close or by an Open that did
                /// not get a link; IsOpen reports false while it is clear, whatever the socket
                /// state.
                /// </summary>
                public bool Active;
            }
            /// <summary>
            /// Kind Escritura means a write. Kind Habilitado is the default and means there is
            /// nothing to write; TimerExecute uses it for an empty queue.
            /// </summary>
            private struct s_Order
            {
                public EnumOrder Kind;
                public EnumWrite Op;
                public int Address;
                public int Value;
            }

            private s_Timing t;
            private s_Data d;
            private CSend Tcp;
            private int p_TimerTick;

            public event StatusHandler Status;
            public event ErrorHandler Error;

            /// <summary>
            /// MaxInput and MaxOutput are still 0 here, so Bits starts empty and gets its size when
            /// the facade sets the counts. Bytes has six slots, but this driver only reads and
            /// writes Bytes[0].
            /// </summary>
            public NetcomDriver(EnumType o_tipo)
            {

                d.Received = string.Empty;
                t.Answer = new Stopwatch();
                d.Poll = new Stopwatch();

                d.Type = o_tipo;

                d.Queue = new List<s_Order>();
                d.Bits = new bool[MaxInput + MaxOutput - 1 + 1];
                d.Bytes = new int[6];
                d.FirstConnect = true;


                // Frames are built as bytes and turned into strings with this same
                // Encoding.Default in g_Write and g_Connect.
                Tcp = new CSend(Encoding.Default);
                Tcp._evConnect += g_Connect;
                Tcp._evReceive += g_Receive;

            }

            /// <summary>
            /// Runs on the finalizer thread once the facade has dropped this driver; it closes and
            /// disposes the TCP object and ignores any errors it hits.
            /// </summary>
            ~NetcomDriver()
            {
                t.Answer.Reset();
                d.Poll.Reset();
                Close();
                t.Answer = null;
                d.Poll = null;
                try
                {
                    if (d.Queue != null)
                    {
                        d.Queue.Clear();
                        d.Queue = null;
                    }
                }
                catch (Exception) { };

                try
                {
                    Tcp._Disconnect();
                    Tcp.Dispose();

                }
                catch (Exception) { };
                Tcp = null;
            }

            public int MaxInput
            {
                get
                {
                    return d.MaxInput;
                }
                set
                {
                    if (d.MaxInput != value)
                    {
                        d.MaxInput = value;

                        // Rebuilds Bits to the new total and copies the overlapping start of the
                        // old array, so shrinking drops the highest entries. With MaxOutput 24,
                        // raising MaxInput from 0 to 8 gives 32 entries with the 24 old values
                        // kept.
                        bool[] tmp = d.Bits;
                        d.Bits = new bool[d.MaxInput + d.MaxOutput - 1 + 1];
                        if (tmp != null) Array.Copy(tmp, d.Bits, Math.Min(d.MaxInput + d.MaxOutput - 1 + 1, tmp.Length));
                    }
                }
            }
            public int MaxOutput
            {
                get
                {
                    return d.MaxOutput;
                }
                set
                {
                    if (d.MaxOutput != value)
                    {
                        d.MaxOutput = value;
                        bool[] tmp = d.Bits;
                        d.Bits = new bool[d.MaxInput + d.MaxOutput - 1 + 1];
                        if (tmp != null) Array.Copy(tmp, d.Bits, Math.Min(d.MaxInput + d.MaxOutput - 1 + 1, tmp.Length));
                    }
                }
            }
            public int TimerTick
            {
                get
                {
                    return p_TimerTick;
                }
                set
                {
                    p_TimerTick = value;
                }
            }

            /// <summary>
            /// The list is never filled, so this returns an empty array.
            /// </summary>
            public string[] ListDevicesInstalled()
            {
                List<string> tmpCollection = new List<string>();
                string[] elements = tmpCollection.ToArray();
                tmpCollection.Clear();
                tmpCollection = null;
                return elements;
            }

            /// <summary>
            /// Needs both the Active flag and a Connected or Paused status; a connection still
            /// Connecting counts as closed here, unlike in EthDriver.
            /// </summary>
            public bool IsOpen()
            {
                bool retorno = false;
                if (d.Active)
                {
                    switch (Tcp._Status)
                    {
                        case CSend.EnumIpStatus.Connected:
                        case CSend.EnumIpStatus.Paused:
                            retorno = true;
                            break;
                    }
                }



                return retorno;
            }
            /// <summary>
            /// Ignores device, baudrate and wait; the port text is used as the address. A different
            /// address, compared without case, closes the old link before the new one is stored.
            /// </summary>
            public bool Open(string port, string device, int baudrate, long wait)
            {
                string[] vPar = new string[0];
                bool bRetorno = false;

                // From here on device holds the port text, not the caller's device name.
                device = port;
                if (string.Compare(d.Address, device, true) != 0)
                {
                    Close();
                    d.Address = device;
                }
                // Address "N:rest" is split on ':', and rest and the integer N go to _Connect in
                // that order. A missing ':' makes vPar[1] throw, and a non-numeric N makes
                // Convert.ToInt32 throw; neither is caught here.
                if (!IsOpen() && !string.IsNullOrEmpty(d.Address))
                {
                    vPar = d.Address.Split(':');
                    Tcp._Connect(vPar[1], Convert.ToInt32(vPar[0]), 2000, true);
                    d.Active = true;
                }
                d.Opened = true;
                // The status is checked straight after _Connect. If it is not yet Connected or
                // Paused, Active is cleared, and IsOpen stays false until Open is called again.
                if (IsOpen())
                {
                    bRetorno = true;
                }
                else
                {
                    bRetorno = false;
                    d.Active = false;
                }
                return bRetorno;
            }
            /// <summary>
            /// Active is cleared even when the link was already down, so a connect still in
            /// progress no longer counts as open.
            /// </summary>
            public void Close()
            {
                if (IsOpen())
                {
                    try
                    {
                        Tcp._Disconnect();

                    }
                    catch (Exception)
                    { };
                }
                d.Active = false;
            }


            /// <summary>
            /// Both branches accept 0 to MaxOutput, where 0 means every bit. Value is set to 1 for
            /// on and left at 0 for off.
            /// </summary>
            public void WriteBit(int channel, bool value)
            {
                s_Order tmp;
                tmp = default(s_Order);
                bool bRetorno = false;

                switch (d.Type)
                {
                    case EnumType.NETCOM:
                        if (channel >= 0 && channel <= MaxOutput) bRetorno = true;
                        break;
                    default:
                        if (channel >= 0 && channel <= MaxOutput) bRetorno = true;
                        break;

                }
                if (bRetorno == true)
                {
                    tmp.Kind = EnumOrder.Escritura;
                    tmp.Op = EnumWrite.Write1bit;
                    tmp.Address = channel;
                    if (value == true) tmp.Value = 1;
                    d.Queue.Add(tmp);
                }
                tmp = default(s_Order);

            }
            /// <summary>
            /// Address is forced to 0, so a byte always targets Bytes[0] and through it channels 1
            /// to 8.
            /// </summary>
            public void WriteByte(int Address, int value)
            {
                s_Order tmp;
                tmp = default(s_Order);
                bool bRetorno = false;

                switch (d.Type)
                {
                    case EnumType.NETCOM:
                        if (value >= 0 && value <= 255) bRetorno = true;
                        Address = 0;
                        break;
                    default:
                        if (value >= 0 && value <= 255) bRetorno = true;
                        Address = 0;
                        break;

                }
                if (bRetorno == true)
                {
                    tmp.Kind = EnumOrder.Escritura;
                    tmp.Op = EnumWrite.Write8bit;
                    tmp.Address = Address;
                    tmp.Value = value;
                    d.Queue.Add(tmp);
                }
                tmp = default(s_Order);
            }
            /// <summary>
            /// Only Address 1 is valid, and it maps to Bytes[0]; any other address returns -1.
            /// </summary>
            public int ReadByte(int Address)
            {
                int bRetorno = -1;
                try
                {
                    switch (d.Type)
                    {
                        case EnumType.NETCOM:

                            if (Address == 1)
                            {
                                bRetorno = d.Bytes[Address - 1];
                            }
                            break;
                        default:
                            if (Address == 1)
                            {
                                bRetorno = d.Bytes[Address - 1];
                            }
                            break;


                    }
                }
                catch (Exception)
                {
                }
                return bRetorno;
            }


            /// <summary>
            /// canal is 1-based up to MaxInput + MaxOutput, and outputs come first, so with 24
            /// outputs canal 25 is the first input. Values out of range return false.
            /// </summary>
            public bool ReadBit(int canal)
            {
                EnumType t_device;
                bool bRetorno = false;
                try
                {
                    t_device = d.Type;

                    switch (t_device)
                    {
                        case EnumType.NETCOM:
                            if (canal >= 1 & canal <= MaxInput + MaxOutput) bRetorno = d.Bits[canal - 1];
                            break;
                        default:
                            if (canal >= 1 & canal <= MaxInput + MaxOutput) bRetorno = d.Bits[canal - 1];
                            break;
                    }



                }
                catch (Exception)
                {
                }
                return bRetorno;
            }
            /// <summary>
            /// Applies one queued order: update the mirror, send frames only if it changed, repack
            /// Bytes[0], then raise Status. It does nothing while the link is closed, so an order
            /// that reaches it then is lost.
            /// </summary>
            private void g_Write(s_Order tmp)
            {
                int result;
                int n;
                bool onOff;
                bool b_canalstatus = false;
                int index;
                byte[] bTcp;
                bTcp = new byte[7];


                if (IsOpen())
                {
                    try
                    {
                        //  Write channel
                        switch (tmp.Op)
                        {
                            // Frame layout: '>' 'O' channel state 0 0 '#', with state 1 for on and
                            // 0 for off.
                            case EnumWrite.Write1bit:
                                onOff = (tmp.Value == 1);
                                bTcp[0] = 62; // >
                                bTcp[1] = 79; // O
                                bTcp[2] = System.Convert.ToByte(tmp.Address);
                                //
                                if (onOff == true)
                                    bTcp[3] = System.Convert.ToByte(1);
                                else
                                    bTcp[3] = System.Convert.ToByte(0);
                                //
                                bTcp[4] = System.Convert.ToByte(0);
                                bTcp[5] = System.Convert.ToByte(0);
                                bTcp[6] = System.Convert.ToByte(35); // #
                                //
                                if (tmp.Address == 0)
                                {
                                    // Channel 0 sets every Bits entry, including the input entries
                                    // after the outputs.
                                    for (result = 0; result <= d.Bits.Length - 1; result++)
                                    {
                                        if (d.Bits[result] != onOff)
                                        {
                                            b_canalstatus = true;
                                            d.Bits[result] = onOff;
                                        }
                                    }
                                }
                                else
                                {
                                    if (d.Bits[tmp.Address - 1] != onOff)
                                    {
                                        b_canalstatus = true;
                                        d.Bits[tmp.Address - 1] = onOff;
                                    }
                                }
                                // Only a changed mirror makes traffic; writing a bit to the value
                                // it already has sends nothing.
                                if (b_canalstatus == true)
                                {
                                    index = tmp.Address;
                                    switch (d.Type)
                                    {
                                        case EnumType.NETCOM:

                                            // For channel 0 the same frame is sent again for each
                                            // output number from 1 to MaxOutput, only the channel
                                            // byte changing.
                                            if (index == 0)
                                            {
                                                for (n = 1; n <= MaxOutput; n++)
                                                {
                                                    bTcp[2] = (byte)n;
                                                    Tcp._Send(Encoding.Default.GetString(bTcp));

                                                }
                                            }
                                            else
                                            {
                                                Tcp._Send(Encoding.Default.GetString(bTcp));

                                            }
                                            break;

                                    }
                                    // Calc :: Calcula decimal
                                    index = 0;
                                    int i2 = 0;
                                    // Packs all of Bits into Bytes[0], entry k weighted 2^k;
                                    // channels 1 and 3 on give 1 + 4 = 5.
                                    for (result = 0; result <= d.Bits.Length - 1; result++)
                                    {
                                        if (d.Bits[i2 * 8 + result] == true) index += (int)Math.Pow(2, result);
                                    }
                                    d.Bytes[i2] = index;
                                }
                                break;
                            case EnumWrite.Write8bit:

                                // WriteByte always queues Address 0, so this compares and stores
                                // Bytes[0].
                                if (d.Bytes[tmp.Address] != tmp.Value)
                                {
                                    b_canalstatus = true;
                                    d.Bytes[tmp.Address] = tmp.Value;
                                }
                                if (b_canalstatus == true)
                                {
                                    // Actualiza Bits
                                    for (result = 0; result <= d.Bits.Length - 1; result++)
                                    {
                                        // Every Bits entry is rebuilt from Bytes[0]. The value is
                                        // at most 255, so entries from index 8 on are cleared;
                                        // value 5 sets channels 1 and 3 and clears all others.
                                        onOff = ((d.Bytes[tmp.Address] & (int)Math.Pow(2, result)) != 0);
                                        if (d.Bits[tmp.Address * 8 + result] != onOff) b_canalstatus = true;
                                        d.Bits[tmp.Address * 8 + result] = onOff;
                                    }

                                    switch (d.Type)
                                    {
                                        case EnumType.NETCOM:
                                            // One frame goes out for each of channels 1 to 8 with
                                            // that channel's new state, changed or not; entries
                                            // past index 8 are cleared in the mirror without any
                                            // frame.
                                            bTcp[0] = 62; // >
                                            bTcp[1] = 79; // O
                                            bTcp[2] = System.Convert.ToByte(tmp.Address);
                                            bTcp[4] = System.Convert.ToByte(0);
                                            bTcp[5] = System.Convert.ToByte(0);
                                            bTcp[6] = 35; // #
                                            //
                                            for (n = (tmp.Address * 8 + 1); n <= (tmp.Address + 1) * 8; n++)
                                            {
                                                bTcp[2] = (byte)n;
                                                if (d.Bits[n - 1] == true)
                                                    bTcp[3] = System.Convert.ToByte(1);
                                                else
                                                    bTcp[3] = System.Convert.ToByte(0);

                                                Tcp._Send(Encoding.Default.GetString(bTcp));

                                            }
                                            break;
                                    }


                                }
                                break;

                        }

                    }
                    catch (Exception)
                    {
                    }
                    // Status is raised when the mirror changed, even if a send above threw after
                    // the change was made.
                    if (b_canalstatus == true)
                    {
                        g_RaiseStatus();
                    }
                }
                bTcp = null;

            }

            /// <summary>
            /// Takes at most one order per call, oldest first. After a write the poll goes back to
            /// Ready with its stopwatch stopped, so the next call with an empty queue sends a
            /// status request at once instead of waiting TimerTick.
            /// </summary>
            public void TimerExecute()
            {

                EnumOrder state = EnumOrder.Habilitado;
                s_Order tmp;
                tmp = default(s_Order);

                // Nothing is taken from the queue while the link is closed, so queued orders wait
                // until the next successful Open.
                if (IsOpen())
                {
                    try
                    {
                        // Control de sincronización
                        if (d.Queue.Count < 1)
                        {
                            tmp.Kind = EnumOrder.Habilitado; // Todos Listos para enviar nuevo mensaje
                        }
                        else
                        {
                            tmp = d.Queue[0];
                            d.Queue.RemoveAt(0);
                        }
                        state = tmp.Kind;
                        if (state != EnumOrder.Habilitado)
                        {
                            if (state == EnumOrder.Escritura)
                            {
                                g_Write(tmp);
                                t.State = EnumState.Ready;
                                d.Poll.Reset();
                            }

                        }
                        else
                        {

                            g_Poll();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                tmp = default(s_Order);

            }


            /// <summary>
            /// A request is due when TimerTick is above 0 and the poll stopwatch is stopped or has
            /// run at least TimerTick ms. With TimerTick 50 and the last reply 30 ms ago the state
            /// stays Ready; the first call at or after 50 ms sends.
            /// </summary>
            private void g_Poll()
            {

                try
                {
                    if (IsOpen())
                    {
                        // Si no esta atendiendo otras peticiónes y hay temporizador de velocidad
                        if (t.State == EnumState.Ready & TimerTick > 0)
                        {
                            if ((!(d.Poll.IsRunning)) || d.Poll.ElapsedMilliseconds >= TimerTick) t.State = EnumState.Send;
                        }

                        if (t.State == EnumState.Send)
                        {
                            string i_orden = string.Empty;
                            d.Received = i_orden;
                            t.State = EnumState.Waiting;
                            // The request is the single character with code 21. Any non-empty
                            // reply completes it, and its content is not parsed.
                            Tcp._Send((Strings.Chr(21).ToString()));
                            t.Answer.Restart();
                        }

                        if (t.State == EnumState.Waiting)
                        {
                            bool b_ok = false;

                            // Received is replaced on each receive event and cleared just before a
                            // request, so any text arriving after the request counts as the reply.
                            if (!string.IsNullOrEmpty(d.Received))
                                b_ok = true;

                            if (b_ok)
                            {
                                // Correcto
                                t.State = EnumState.Ready;
                                d.Poll.Restart();
                            }
                            else
                            {
                                // After 5000 ms without text the driver reports StatusNotReceived
                                // and closes. Close clears Active, so polling and queued writes
                                // stop until Open is called again, and the state left at Send
                                // makes the request go out at once after that.
                                if (t.Answer.ElapsedMilliseconds >= 5000)
                                {
                                    // Error de envio
                                    t.State = EnumState.Send;
                                    Error?.Invoke(EnumError.StatusNotReceived, string.Empty);
                                    // cerrrar y reconectar
                                    Close();
                                }
                            }
                        }

                    }
                }
                catch (Exception)
                {
                }
            }

            #region "Funciones de tiempo"
            /// <summary>
            /// Measures from onTime to the current UTC time. DateTime.Subtract does not convert
            /// between kinds, so a local-time onTime would be off by the zone offset.
            /// </summary>
            private long g_TimeDiff(System.DateTime onTime)
            {
                long resultado;
                System.DateTime dummy = onTime;
                resultado = g_TimeDiff(dummy, System.DateTime.UtcNow);

                return resultado;
            }
            /// <summary>
            /// Returns the whole milliseconds between the two times as a positive number, whichever
            /// comes first; begin 1.5 s after end gives 1500. If the subtraction throws, the preset
            /// constant is returned.
            /// </summary>
            private long g_TimeDiff(System.DateTime begin, System.DateTime end)
            {
                //interval en milisegundos
                long resultado = 31536000000;
                long timeSpan;
                timeSpan = default(long);
                try
                {
                    var sp = end.Subtract(begin);
                    timeSpan = (int)System.Math.Truncate(sp.TotalMilliseconds);
                    resultado = timeSpan;
                }
                catch (Exception)
                {
                }
                timeSpan = default(long);
                return System.Math.Abs(resultado);
            }
            #endregion


            /// <summary>
            /// Builds new arrays on each call, sized from the current counts. Handler exceptions
            /// are caught, and tmp1 and tmp2 are the input and output arrays handed to Status.
            /// </summary>
            private void g_RaiseStatus()
            {
                int f;
                EnumType type;
                bool[] tmp1 = new bool[MaxInput - 1 + 1];
                bool[] tmp2 = new bool[MaxOutput - 1 + 1];

                try
                {
                    type = d.Type;
                    switch (type)
                    {
                        // NETCOM keeps outputs at Bits[0..MaxOutput-1] with the inputs after them;
                        // the default branch reads inputs first instead.
                        case EnumType.NETCOM:
                            for (f = 0; f <= tmp2.Length - 1; f++)
                            {
                                tmp2[f] = d.Bits[f];
                            }
                            for (f = 0; f <= tmp1.Length - 1; f++)
                            {
                                tmp1[f] = d.Bits[tmp2.Length + f];
                            }
                            break;
                        default:
                            for (f = 0; f <= tmp1.Length - 1; f++)
                            {
                                tmp1[f] = d.Bits[f];
                            }
                            for (f = 0; f <= tmp2.Length - 1; f++)
                            {
                                tmp2[f] = d.Bits[tmp1.Length + f];
                            }
                            break;

                    }
                    Status?.Invoke(tmp1, tmp2);



                }
                catch (Exception)
                {
                }
                tmp1 = null;
                tmp2 = null;

            }

            /// <summary>
            /// Runs on each connect event. The first time only, it sends 5-byte frames '&gt;'
            /// letter channel 1 '#', first with 'i' and then with 'o', for each of channels 1 to
            /// 24; the count is fixed and does not follow MaxOutput.
            /// </summary>
            private void g_Connect(string from)
            {
                int n;
                byte[] bTcp = new byte[5];
                if (d.FirstConnect)
                {
                    d.FirstConnect = false;
                    bTcp[0] = 62; // >
                    bTcp[3] = 1;
                    bTcp[4] = 35; // #
                    for (n = 1; n <= 24; n++)
                    {
                        bTcp[1] = 105; // i
                        bTcp[2] = (byte)n;
                        Tcp._Send(Encoding.Default.GetString(bTcp));
                        bTcp[1] = 111; // o
                        Tcp._Send(Encoding.Default.GetString(bTcp));
                    }
                }
                // Every connect ends with the same code-21 status request that g_Poll sends.
                Tcp._Send(Strings.Chr(21).ToString());
                bTcp = null;
            }

            /// <summary>
            /// Keeps only the latest chunk and drops any earlier text; g_Poll only checks whether
            /// it is empty.
            /// </summary>
            private void g_Receive(string vID, CSend.S_ReceiveData str)
            {
                d.Received = str.Value;
            }
        }
        /// <summary>
        /// Drives ETH_8O, ETH_4O, ETH_484 and ETH_8020 over TCP through CSend, and ETH_2O_SERIAL
        /// over a SerialPort; ETH_8O takes every default branch. Writes go out as short commands
        /// per type and update a Bits and Bytes mirror. Polls send a request and decode the reply
        /// into Bits, raising Status on a change, after an error or after Open. ETH_484 and
        /// ETH_8020 read their status in two halves chosen by d.Frame.
        /// </summary>
        private sealed class EthDriver : IDriver
        {
            private enum EnumOrder
            {
                Habilitado = 0,
                Escritura = 1
            }
            private enum EnumWrite
            {
                Write1bit = 0,
                Write8bit = 1
            }
            private enum EnumState
            {
                Ready = 0,
                Send = 1,
                Waiting = 2
            }
            private struct s_Timing
            {
                public EnumState State;
                public Stopwatch Answer;
            }
            /// <summary>
            /// Bits holds MaxInput + MaxOutput entries, and for ETH_4O, ETH_484 and ETH_8020
            /// outputs come first with inputs after them. Bytes[0..2] hold output banks of eight
            /// bits; ETH_484 keeps its input byte in Bytes[1] and ETH_8020 in Bytes[3].
            /// </summary>
            private struct s_Data
            {
                /// <summary>
                /// Restarted only by g_WriteSerial, so it runs only for the serial type; for the
                /// TCP types it stays stopped and never holds back a write.
                /// </summary>
                public Stopwatch WriteTimer;
                public int MaxInput;
                public int MaxOutput;
                public bool Enabled;
                public EnumType Type;
                public string Address;
                public string PortName;
                public int BaudRate;
                public int WaitAfterWrite;
                public List<s_Order> Queue;
                public bool Init;
                public Stopwatch Poll;
                public bool[] Bits;
                public int[] Bytes;
                /// <summary>
                /// Set by Open so that the next decoded reply raises Status even when nothing
                /// changed.
                /// </summary>
                public bool ForceStatus;
                /// <summary>
                /// TCP reply text, added to by g_Receive and cleared before each request.
                /// </summary>
                public string Received;
                /// <summary>
                /// Serial reply bytes, added on the SerialPort event thread under this list's lock.
                /// </summary>
                public List<byte> SerialReceived;
                /// <summary>
                /// 0 or 1: which half of the ETH_484 or ETH_8020 status is asked for next. A poll
                /// timeout sets it back to 0.
                /// </summary>
                public int Frame;
            }
            private struct s_Order
            {
                public EnumOrder Kind;
                public EnumWrite Op;
                public int Address;
                public int Value;
            }

            private s_Timing t;

            private s_Data d;

            private CSend Tcp;
            private SerialPort Serial;
            /// <summary>
            /// Set by g_Error and cleared by each decoded reply; while it is set, the next decoded
            /// reply raises Status even without a change.
            /// </summary>
            private bool p_Error;
            private int p_TimerTick;

            public event StatusHandler Status;
            public event ErrorHandler Error;

            /// <summary>
            /// Bits starts empty because MaxInput and MaxOutput are still 0; the facade sizes it
            /// right after. Only the transport the type needs is created, so Tcp stays null for
            /// ETH_2O_SERIAL and Serial stays null for the rest, and later code checks the type
            /// before using either.
            /// </summary>
            public EthDriver(EnumType o_tipo)
            {
                t.Answer = new System.Diagnostics.Stopwatch();
                d.Poll = new System.Diagnostics.Stopwatch();
                d.WriteTimer = new System.Diagnostics.Stopwatch();
                d.Received = string.Empty;
                d.SerialReceived = new List<byte>();
                d.Enabled = true;
                d.Type = o_tipo;
                d.Queue = new List<s_Order>();
                d.Bits = new bool[MaxInput + MaxOutput - 1 + 1];
                d.Bytes = new int[6];

                if (o_tipo == EnumType.ETH_2O_SERIAL)
                {
                    Serial = new SerialPort();
                    Serial.DataReceived += g_DataReceived;
                }
                else
                {

                    // Win1252 is used here and again in g_Poll, when ETH_8020 reply text is turned
                    // back into bytes.
                    Tcp = new CSend(WelsaLio.Strings.Win1252Encoding);
                    Tcp._evDisconnect += g_Disconnect;
                    Tcp._evError += g_SendError;
                    Tcp._evReceive += g_Receive;
                }



            }

            /// <summary>
            /// Runs on the finalizer thread once the facade has dropped this driver; it disposes
            /// whichever transport the type created and ignores errors.
            /// </summary>
            ~EthDriver()
            {
                t.Answer.Reset();
                d.Poll.Reset();
                d.WriteTimer.Reset();
                Close();
                t.Answer = null;
                d.Poll = null;
                try
                {
                    if (d.Queue != null)
                    {
                        d.Queue.Clear();
                        d.Queue = null;
                    }

                }
                catch (Exception) { };

                try
                {

                    // The type decides which transport exists, so the switch picks the one to
                    // release.
                    switch (d.Type)
                    {
                        case EnumType.ETH_2O_SERIAL:
                            if (Serial != null)
                            {
                                Serial.Dispose();
                                Serial = null;
                            }
                            break;
                        default:
                            if (Tcp != null)
                            {
                                Tcp._Disconnect();
                                Tcp.Dispose();
                                Tcp = null;
                            }
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }



            public int MaxInput
            {
                get
                {
                    return d.MaxInput;
                }
                set
                {
                    if (d.MaxInput != value)
                    {
                        d.MaxInput = value;
                        bool[] tmp = d.Bits;
                        d.Bits = new bool[d.MaxInput + d.MaxOutput - 1 + 1];
                        if (tmp != null)  Array.Copy(tmp, d.Bits, Math.Min(d.MaxInput + d.MaxOutput - 1 + 1, tmp.Length));
                    }
                }
            }

            public int MaxOutput
            {
                get
                {
                    return d.MaxOutput;
                }
                set
                {
                    if (d.MaxOutput != value)
                    {
                        d.MaxOutput = value;
                        bool[] tmp = d.Bits;
                        d.Bits = new bool[d.MaxInput + d.MaxOutput - 1 + 1];
                        if (tmp != null)  Array.Copy(tmp, d.Bits, Math.Min(d.MaxInput + d.MaxOutput - 1 + 1, tmp.Length));
                    }
                }
            }
            public int TimerTick
            {
                get
                {
                    return p_TimerTick;
                }
                set
                {
                    p_TimerTick = value;
                }
            }

            public string[] ListDevicesInstalled()
            {
                List<string> tmpCollection = new List<string>();

                string[] elements = tmpCollection.ToArray();
                tmpCollection.Clear();
                tmpCollection = null;
                return elements;
            }

            /// <summary>
            /// For serial this is the port's own IsOpen. For TCP a connection still Connecting
            /// counts as open, so writes and polls can run before the link is fully up.
            /// </summary>
            public bool IsOpen()
            {
                EnumType type;
                bool bRetorno = false;
                try
                {
                    type = d.Type;
                    switch (type)
                    {
                        case EnumType.ETH_2O_SERIAL:
                            if (Serial != null)
                            {
                                try
                                {
                                    bRetorno = Serial.IsOpen;
                                }
                                catch (Exception)
                                {
                                }
                            }
                            break;
                        default:
                            // Tcp is null for the serial type, but that type never reaches this
                            // switch.
                            switch (Tcp._Status)
                            {
                                case CSend.EnumIpStatus.Connecting:
                                case CSend.EnumIpStatus.Connected:
                                case CSend.EnumIpStatus.Paused:
                                    bRetorno = true;
                                    break;
                            }
                            break;
                    }
                }
                catch (Exception)
                {
                }
                return bRetorno;
            }
            /// <summary>
            /// bRetorno first means "settings changed" and only later holds the result. The serial
            /// type reopens when the baud rate or the port name differs, and the TCP types when the
            /// port text, used as the address, differs; names are compared without case. A change
            /// closes the current link before the new values are stored.
            /// </summary>
            public bool Open(string port, string device, int baudrate, long wait)
            {
                bool bRetorno = false;
                string[] vPar = new string[0];
                d.WaitAfterWrite = (int)wait;
                switch (d.Type)
                {
                    case EnumType.ETH_2O_SERIAL:
                        if (d.BaudRate != baudrate || string.Compare(d.PortName, port, true) != 0)
                        {
                            bRetorno = true;
                        }
                        break;
                    default:

                        device = port;
                        if (string.Compare(d.Address, device, true) != 0)
                        {
                            bRetorno = true;
                        }
                        break;
                }
                if (bRetorno == true)
                {
                    Close();
                    // For the serial type device still holds the caller's DeviceName; for TCP it
                    // was replaced by port above.
                    d.Address = device;
                    d.PortName = port;
                    d.BaudRate = baudrate;
                }

                if (!IsOpen())
                {
                    switch (d.Type)
                    {
                        case EnumType.ETH_2O_SERIAL:
                            // The port is opened at 8 data bits, no parity and one stop bit with
                            // DTR and RTS raised. A failure to open is reported through Error, not
                            // thrown.
                            if (!string.IsNullOrEmpty(d.PortName))
                            {
                                try
                                {
                                    // Baudrate
                                    Serial.PortName = d.PortName;
                                    Serial.BaudRate = d.BaudRate;
                                    Serial.Parity = System.IO.Ports.Parity.None;
                                    Serial.DataBits = 8;
                                    Serial.StopBits = System.IO.Ports.StopBits.One;
                                    Serial.DtrEnable = true;
                                    Serial.RtsEnable = true;

                                    Serial.Open();
                                }
                                catch (Exception ex)
                                {
                                    Error?.Invoke(EnumError.Open, ex.Message);
                                }
                            }
                            break;
                        default:
                            if (!string.IsNullOrEmpty(d.Address))
                            {
                                // The part before ':' must parse as an integer and is passed after
                                // the rest; a missing ':' makes vPar[1] throw, and that is not
                                // caught here.
                                vPar = d.Address.Split(':');
                                Tcp._Connect(vPar[1], Convert.ToInt32(vPar[0]), 2000, true);
                            }

                            break;
                    }
                }
                // Set on every Open, failed or not, so the first decoded reply after it always
                // raises Status.
                d.ForceStatus = true;
                if (IsOpen())
                {
                    bRetorno = true;
                }

                else
                {
                    bRetorno = false;
                }
                return bRetorno;
            }
            /// <summary>
            /// Does nothing when IsOpen is false, which for TCP includes a link that is already
            /// down.
            /// </summary>
            public void Close()
            {
                if (IsOpen())
                {
                    switch (d.Type)
                    {
                        case EnumType.ETH_2O_SERIAL:
                            try
                            {
                                Serial.Close();

                            }
                            catch (Exception)
                            {
                            };
                            break;
                        default:
                            try
                            {
                                Tcp._Disconnect();

                            }
                            catch (Exception)
                            {
                            }
                            break;
                    }
                }
            }

            /// <summary>
            /// Every type accepts channel 0 to MaxOutput, where 0 means every output. Value is 1
            /// for on and stays 0 for off.
            /// </summary>
            public void WriteBit(int channel, bool value)
            {
                s_Order tmp;
                tmp = default(s_Order);

                bool bRetorno = false;

                switch (d.Type)
                {
                    case EnumType.ETH_4O:
                    case EnumType.ETH_484:
                    case EnumType.ETH_8020:
                        if (channel >= 0 && channel <= MaxOutput) bRetorno = true; 
                        break;
                    default:
                        if (channel >= 0 && channel <= MaxOutput) bRetorno = true;
                        break;

                }
                if (bRetorno == true)
                {
                    tmp.Kind = EnumOrder.Escritura;
                    tmp.Op = EnumWrite.Write1bit;
                    tmp.Address = channel;
                    if (value == true) tmp.Value = 1;
                    d.Queue.Add(tmp);
                }
                tmp = default(s_Order);

            }
            /// <summary>
            /// ETH_8020 keeps Address as a 1-based bank from 1 to 3 and rejects others; the other
            /// types ignore Address and use bank 0. WriteByte(2, 255) on ETH_8020 queues bank 2,
            /// which is outputs 9 to 16.
            /// </summary>
            public void WriteByte(int Address, int value)
            {
                s_Order tmp;
                tmp = default(s_Order);

                bool bRetorno = false;

                switch (d.Type)
                {
                    case EnumType.ETH_4O:
                    case EnumType.ETH_484:
                        if (value >= 0 && value <= 255) bRetorno = true;
                        Address = 0;
                        break;
                    case EnumType.ETH_8020:
                        // For ETH_8020 Address is not changed, so it reaches g_Write as the bank
                        // number.
                        if (value >= 0 && value <= 255 && Address >= 1 && Address <= 3) bRetorno = true;
                        break;
                    default:
                        if (value >= 0 && value <= 255) bRetorno = true;
                        Address = 0;
                        break;

                }
                if (bRetorno == true)
                {
                    tmp.Kind = EnumOrder.Escritura;
                    tmp.Op = EnumWrite.Write8bit;
                    tmp.Address = Address;
                    tmp.Value = value;
                    d.Queue.Add(tmp);
                }
                tmp = default(s_Order);
            }
            /// <summary>
            /// ETH_8020 reads banks 1 to 3 from Bytes[0..2]; the other types accept only Address 1,
            /// Bytes[0]. Any other address returns -1.
            /// </summary>
            public int ReadByte(int Address)
            {
                int bRetorno = -1;
                try
                {
                    switch (d.Type)
                    {
                        case EnumType.ETH_4O:
                        case EnumType.ETH_484:
                            if (Address == 1) bRetorno = d.Bytes[Address - 1];
                            break;
                        case EnumType.ETH_8020:
                            if (Address >= 1 && Address <= 3) bRetorno = d.Bytes[Address - 1];
                            break;
                        default:
                            if (Address == 1)
                            {
                                bRetorno = d.Bytes[Address - 1];
                            }
                            break;


                    }
                }
                catch (Exception)
                {
                }
                return bRetorno;
            }


            /// <summary>
            /// canal is 1-based up to MaxInput + MaxOutput; values out of range return false.
            /// </summary>
            public bool ReadBit(int canal)
            {
                EnumType t_device;
                bool bRetorno = false;
                try
                {
                    t_device = d.Type;

                    switch (t_device)
                    {
                        case EnumType.ETH_4O:
                        case EnumType.ETH_484:
                        case EnumType.ETH_8020:
                            if (canal >= 1 && canal <= MaxInput + MaxOutput) bRetorno = d.Bits[canal - 1];
                            break;
                        default:
                            if (canal >= 1 && canal <= MaxInput + MaxOutput) bRetorno = d.Bits[canal - 1];
                            break;
                    }



                }
                catch (Exception)
                {
                }
                return bRetorno;
            }

            /// <summary>
            /// Applies one order while the transport is open: update Bits, send only if something
            /// changed, repack Bytes, then raise Status. An order that reaches it while closed is
            /// dropped.
            /// </summary>
            private void g_Write(s_Order tmp)
            {
                int result;
                int index = 0;
                int n;
                int first, last;
                bool b_canalstatus = false;
                bool onOff;
                byte cmd;
                int i;
                byte[] bTcp;
                i = 0;
                bTcp = new byte[0];


                if (IsOpen())
                {
                    try
                    {
                        //  Write channel
                        switch (tmp.Op)
                        {
                            case EnumWrite.Write1bit:
                                onOff = (tmp.Value == 1);
                                // Channel 0 sets every Bits entry, including the input entries
                                // after the outputs.
                                if (tmp.Address == 0)
                                {
                                    for (result = 0; result <= d.Bits.Length - 1; result++)
                                    {
                                        if (d.Bits[result] != onOff)
                                        {
                                            b_canalstatus = true;
                                            d.Bits[result] = onOff;
                                        }
                                    }
                                }
                                else
                                {
                                    if (d.Bits[tmp.Address - 1] != onOff)
                                    {
                                        b_canalstatus = true;
                                        d.Bits[tmp.Address - 1] = onOff;
                                    }
                                }


                                if (b_canalstatus == true)
                                {
                                    i = tmp.Address;
                                    switch (d.Type)
                                    {
                                        // ETH_4O command: code 32 for on or 33 for off, then the
                                        // channel, then 0, sent as three characters. Channel 0
                                        // sends it once for each output.
                                        case EnumType.ETH_4O:
                                            if (onOff == true)
                                                i = 32;
                                            else
                                                i = 33;
                                            if (tmp.Address == 0)
                                            {
                                                for (n = 1; n <= MaxOutput; n++)
                                                {
                                                    Tcp._Send(((char)i).ToString() + ((char)n).ToString() + ((char)0).ToString());
                                                }
                                            }
                                            else
                                            {
                                                Tcp._Send(((char)i).ToString() + ((char)tmp.Address).ToString() + ((char)0).ToString());
                                            }
                                            break;
                                        // Same three-part command for ETH_484 and ETH_8020; a
                                        // single channel is sent as a byte array and channel 0 as
                                        // one string per output.
                                        case EnumType.ETH_484:
                                        case EnumType.ETH_8020:
                                            if (onOff == true)
                                                cmd = 32;
                                            else
                                                cmd = 33;
                                            if (tmp.Address == 0) // Orden Global
                                            {
                                                for (n = 1; n <= MaxOutput; n++)
                                                {
                                                    Tcp._Send(((char)cmd).ToString() + ((char)n).ToString() + ((char)0).ToString());
                                                }
                                            }
                                            else
                                            {
                                                bTcp = new byte[3]
                                                {
                                                    cmd,
                                                    (byte)tmp.Address,
                                                    (byte)0
                                                };
                                                Tcp._Send(bTcp);
                                            }
                                            break;
                                        // The serial board takes one byte, 100 + channel for on or
                                        // 110 + channel for off, so channel 2 gives 102 or 112 and
                                        // channel 0 gives 100 or 110. Waiting port input is read
                                        // and thrown away first.
                                        case EnumType.ETH_2O_SERIAL:
                                            if (onOff == true)
                                                i += 100;
                                            else
                                                i += 110; // ON: 100 + N  OFF:110 +N
                                            g_ReadString();
                                            bTcp = null;
                                            bTcp = new byte[1];
                                            bTcp[0] = (byte)i;
                                            g_WriteSerial(bTcp, true);
                                            break;
                                        // ETH_8O gets the same 100 or 110 plus channel code, sent
                                        // as one TCP character.
                                        default:
                                            if (onOff == true)
                                                i += 100;
                                            else
                                                i += 110; // ON: 100 + N  OFF:110 +N

                                            Tcp._Send(((char)i).ToString());
                                            break;
                                    }
                                    // Calc :: Calcula decimal
                                    i = 0;
                                    index = 0;
                                    switch (d.Type)
                                    {
                                        // ETH_484 packs only its MaxOutput output entries into
                                        // Bytes[0]; outputs 1 and 4 on give 1 + 8 = 9.
                                        case EnumType.ETH_484:
                                            for (result = 0; result <= MaxOutput - 1; result++)
                                            {
                                                if (d.Bits[index * 8 + result] == true) i += (int)Math.Pow(2, result);
                                            }
                                            break;
                                        // ETH_8020 repacks the bank holding the channel, or all
                                        // three banks for channel 0. Channel 10 gives index 9 and
                                        // bank (9 - 9 % 8) / 8 = 1, so Bytes[1] covering outputs 9
                                        // to 16 is rebuilt.
                                        case EnumType.ETH_8020:
                                            if (tmp.Address == 0)
                                            {
                                                first = 1;
                                                last = 3;
                                            }
                                            else
                                            {
                                                index = tmp.Address - 1;
                                                index = (int)((index - index % 8) / 8d);
                                                first = index + 1;
                                                last = index + 1;
                                            }
                                            for (index = first - 1; index <= last - 1; index++)
                                            {
                                                i = 0;
                                                for (result = 0; result <= 7; result++)
                                                {
                                                    // Stops at the last output, so a partial last bank
                                                    // does not take the inputs that follow in Bits.
                                                    if (index * 8 + result >= MaxOutput) break;
                                                    if (d.Bits[index * 8 + result] == true) i += (int)Math.Pow(2, result);
                                                } // All bits
                                                d.Bytes[index] = i;
                                            }
                                            // The store below writes the last bank's byte again.
                                            index = last - 1;
                                            break;

                                        // Packs all of Bits into Bytes[0]; for ETH_2O_SERIAL, with
                                        // two outputs and no inputs, the value is 0 to 3.
                                        default:
                                            for (result = 0; result <= d.Bits.Length - 1; result++)
                                            {
                                                if (d.Bits[index * 8 + result] == true) i += (int)Math.Pow(2, result);
                                            } // All bits
                                            break;
                                    }

                                    d.Bytes[index] = i;
                                }
                                break;
                            case EnumWrite.Write8bit:
                                // ETH_8020 turns its 1-based bank into a 0-based index; the other
                                // types arrive with Address 0.
                                switch (d.Type)
                                {
                                    case EnumType.ETH_8020:
                                        index = tmp.Address - 1;
                                        break;
                                    default:
                                        index = tmp.Address;
                                        break;
                                }


                                if (d.Bytes[index] != tmp.Value)
                                {
                                    b_canalstatus = true;
                                    d.Bytes[index] = tmp.Value;
                                }
                                if (b_canalstatus == true)
                                {
                                    switch (d.Type)
                                    {
                                        case EnumType.ETH_4O:
                                        case EnumType.ETH_484:
                                            Tcp._Send ("#" + ((char)tmp.Value).ToString() + ((char)0).ToString());
                                            break;

                                        // ETH_8020 always sends all three banks after '#', taking
                                        // the banks not written from Bytes, so one message carries
                                        // every output.
                                        case EnumType.ETH_8020:
                                            bTcp = null;
                                            bTcp = new byte[3];
                                            for (n = 0; n <= 2; n++)
                                            {
                                                bTcp[n] = (byte)(d.Bytes[n]);
                                            }
                                            bTcp[index] = (byte)(tmp.Value);
                                            Tcp._Send ("#" + ((char)bTcp[0]).ToString() + ((char)bTcp[1]).ToString() + ((char)bTcp[2]).ToString());
                                            break;
                                        // Waiting port input is read and thrown away first, as for
                                        // single bits.
                                        case EnumType.ETH_2O_SERIAL:
                                            g_ReadString();
                                            bTcp = null;
                                            bTcp = new byte[2];
                                            bTcp[0] = 92; // '\' as the default board's byte write
                                            bTcp[1] = (byte)tmp.Value;
                                            g_WriteSerial(bTcp, true);
                                            break;
                                        default:
                                            // ETH_8O: a backslash then the byte, as one character.
                                            Tcp._Send ("\\" + ((char)tmp.Value).ToString());
                                            break;
                                    }
                                    // Actualiza Bits
                                    switch (d.Type)
                                    {
                                        // Bits is rebuilt from the new byte: ETH_484 only its
                                        // MaxOutput output entries, ETH_8020 only the written bank
                                        // up to MaxOutput, and the others every entry, which
                                        // clears those from index 8 on.
                                        case EnumType.ETH_484:
                                            for (result = 0; result <= MaxOutput - 1; result++)
                                            {
                                                n = index * 8 + result;
                                                onOff = ((d.Bytes[index] & (int)Math.Pow(2, result)) != 0);
                                                if (d.Bits[n] != onOff) b_canalstatus = true;
                                                d.Bits[n] = onOff;
                                            }
                                            break;
                                        case EnumType.ETH_8020:
                                            for (result = 0; result <= 7; result++)
                                            {
                                                n = index * 8 + result;
                                                onOff = ((d.Bytes[index] & (int)Math.Pow(2, result)) != 0);
                                                // Protects the last bank when outputs do not fill
                                                // all eight bits: the inputs follow in Bits.
                                                if (n >= MaxOutput) break;
                                                if (d.Bits[n] != onOff) b_canalstatus = true;
                                                d.Bits[n] = onOff;
                                            }
                                            break;

                                        default:
                                            for (result = 0; result <= d.Bits.Length - 1; result++)
                                            {
                                                n = index * 8 + result;
                                                onOff = ((d.Bytes[index] & (int)Math.Pow(2, result)) != 0);
                                                if (d.Bits[n] != onOff) b_canalstatus = true;
                                                d.Bits[n] = onOff;
                                            }
                                            break;
                                    }
                                }
                                break;
                        }

                   
                       
                    }
                    catch (Exception)
                    {
                    }
                    // Status is raised when the mirror changed, even if a send above threw after
                    // the change was made.
                    if (b_canalstatus == true)
                    {
                        g_RaiseStatus();
                    }
                }
                bTcp = null;

            }


            /// <summary>
            /// Unlike NetcomDriver this does not check IsOpen before taking an order, so an order
            /// taken while closed is dropped in g_Write. A queued write waits until WaitAfterWrite
            /// ms have passed since the last serial write; with WaitAfterWrite 20 and calls every
            /// 10 ms, a serial write goes out at most every second call. For the TCP types
            /// WriteTimer never runs, so one write goes out per call.
            /// </summary>
            public void TimerExecute()
            {
                s_Order tmp;
                tmp = default(s_Order);
                bool b_ststus = false;

                try
                {
                    // Control de sincronización
                    if (d.Queue.Count < 1)
                    {
                        tmp.Kind = EnumOrder.Habilitado; // Todos Listos para enviar nuevo mensaje
                        b_ststus = true;
                    }
                    else if (d.WaitAfterWrite == 0 || (!(d.WriteTimer.IsRunning)) || d.WriteTimer.ElapsedMilliseconds >= d.WaitAfterWrite)
                    {
                        tmp = d.Queue[0];
                        d.Queue.RemoveAt(0);
                        b_ststus = true;
                    }
                    if (b_ststus == true)
                    {
                        switch (tmp.Kind)
                        {
                            case EnumOrder.Habilitado:
                                g_Poll();
                                break;
                            case EnumOrder.Escritura:
                                g_Write(tmp);
                                // After a write the poll goes back to Ready with a stopped
                                // stopwatch, so the next call with an empty queue requests status
                                // at once.
                                t.State = EnumState.Ready;
                                d.Poll.Reset();
                                break;

                        }
                    }
                    else
                    {
                        // Reached only when a write is pending but the wait window has not
                        // elapsed. No poll runs on such a tick; the break stops only a debugger.
                        if (System.Diagnostics.Debugger.IsAttached) System.Diagnostics.Debugger.Break();
                    }

                }
                catch (Exception)
                {
                }
                tmp = default(s_Order);

            }


            // Eventos de la clase Tcp
            private void g_Disconnect(string var)
            {
                try
                {
                    // A TCP disconnect is reported as an Open error, which also sets p_Error.
                    g_Error(EnumError.Open, "Desconectado del servidor:");
                }
                catch (Exception)
                {
                }
            }



            /// <summary>
            /// Maps each CSend send failure to a Write error with a fixed Spanish text plus the
            /// library's message; other values raise nothing.
            /// </summary>
            private void g_SendError(string o_from, CSend.EnumSendError o_error, string vMsg)
            {
                try
                {
                    switch (o_error)
                    {
                        case CSend.EnumSendError.Block:
                            g_Error(EnumError.Write, "La orden de envio de ha bloqueado," + vMsg);
                            break;
                        case CSend.EnumSendError.Error:
                            g_Error(EnumError.Write, "Error en mensaje, " + vMsg);
                            break;
                        case CSend.EnumSendError.Queue:
                            g_Error(EnumError.Write, "Colapso en el envio de ordenes" + vMsg);
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
            /// <summary>
            /// Every driver error passes through here and sets p_Error, so the next decoded reply
            /// raises Status again.
            /// </summary>
            private void g_Error(EnumError Type, string Description)
            {
                p_Error = true;
                Error?.Invoke(Type, Description);
            }
            /// <summary>
            /// Appends, since a reply can arrive in several chunks; ETH_484 and ETH_8020 need at
            /// least two characters before g_Poll decodes.
            /// </summary>
            private void g_Receive(string from, CSend.S_ReceiveData Value)
            {
                d.Received += Value.Value;
            }


            /// <summary>
            /// ETH_4O, ETH_484 and ETH_8020 keep outputs first. The default branch, used by ETH_8O
            /// and ETH_2O_SERIAL, reads inputs first, which gives the same result when MaxInput is
            /// 0, as in their table rows.
            /// </summary>
            private void g_RaiseStatus()
            {
                int f;
                EnumType type;
                bool[] tmp1 = new bool[MaxInput - 1 + 1];
                bool[] tmp2 = new bool[MaxOutput - 1 + 1];
                try
                {
                    type = d.Type;
                    switch (type)
                    {
                        case EnumType.ETH_4O:
                        case EnumType.ETH_484:
                        case EnumType.ETH_8020:
                            for (f = 0; f <= tmp2.Length - 1; f++)
                            {
                                tmp2[f] = d.Bits[f];
                            }
                            for (f = 0; f <= tmp1.Length - 1; f++)
                            {
                                tmp1[f] = d.Bits[tmp2.Length + f];
                            }
                            break;
                        default:
                            for (f = 0; f <= tmp1.Length - 1; f++)
                            {
                                tmp1[f] = d.Bits[f];
                            }
                            for (f = 0; f <= tmp2.Length - 1; f++)
                            {
                                tmp2[f] = d.Bits[tmp1.Length + f];
                            }
                            break;
                    }
                    Status?.Invoke(tmp1, tmp2);

                }
                catch (Exception)
                {
                }
                tmp1 = null;
                tmp2 = null;

            }

            /// <summary>
            /// Returns every byte waiting in the port buffer at that moment, or an empty array when
            /// there are none, when closed, or on a read error.
            /// </summary>
            private byte[] g_ReadBytes()
            {
                int i_count;
                byte[] t_serial = new byte[0];

                if (IsOpen())
                {
                    try
                    {
                        i_count = Serial.BytesToRead;
                        if (i_count > 0)
                        {
                            t_serial = new byte[i_count - 1 + 1];
                            Serial.Read(t_serial, 0, i_count);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                return t_serial;
            }
            /// <summary>
            /// Used only to drain the port: every caller throws the returned text away.
            /// </summary>
            private string g_ReadString()
            {
                string receive = string.Empty;
                if (IsOpen())
                {
                    try
                    {
                        receive = Serial.ReadExisting();
                    }
                    catch (Exception)
                    {
                    }
                }
                return receive;
            }
            /// <summary>
            /// A successful write restarts WriteTimer, which spaces later queued writes and serial
            /// polls by WaitAfterWrite. A failure raises Write only when useError is true; the poll
            /// request passes false.
            /// </summary>
            private bool g_WriteSerial(byte[] msg, bool useError)
            {
                bool bRetorno = default;

                try
                {
                    Serial.Write(msg, 0, msg.Length);
                    d.WriteTimer.Restart();

                    return true;
                }
                catch (Exception ex)
                {
                    if (useError)
                    {
                        g_Error(EnumError.Write, ex.Message);
                    }
                    bRetorno = false;
                }
                return bRetorno;
            }
            private void g_DataReceived(object sender, SerialDataReceivedEventArgs e)
            {
                try
                {
                    // Runs on the SerialPort event thread and appends whatever bytes are waiting
                    // at that moment, under the list's lock like the status request's clear.
                    lock (d.SerialReceived) d.SerialReceived.AddRange(g_ReadBytes());
                }
                catch (Exception)
                {
                    return;
                }
            }
            /// <summary>
            /// Runs one poll step: decide whether a request is due, send it, then decode a reply if
            /// one has already arrived. The loop normally runs once and repeats only when a decoded
            /// ETH_484 frame 0 leaves Frame at 1, so the input request goes out in the same call.
            /// Without a reply the call ends in Waiting, and later calls look again until the 4000
            /// ms timeout.
            /// </summary>
            private void g_Poll()
            {
                int i, j;
                bool argbDraw = false;

                j = 0;
                i = 0;
                bool b_ok;
                bool b_timeout = false;
                int time_1;
                byte[] bTcp = new byte[1];

                byte[] rx_bytes = new byte[0];

                // b_ok starts true after an error, so the next decoded reply raises Status even
                // without a change.
                b_ok = p_Error;

                try
                {

                    if (IsOpen())
                    {
                        // Si no esta atendiendo otras peticiónes y hay temporizador de velocidad
                        if (t.State == EnumState.Ready & TimerTick > 0)
                        {
                            if ((!(d.Poll.IsRunning)) || d.Poll.ElapsedMilliseconds >= TimerTick) t.State = EnumState.Send;
                        }

                        while (true)
                        {
                            if (t.State == EnumState.Send)
                            {
                                // Enviar peticion
                                switch (d.Type)
                                {
                                    case EnumType.ETH_4O:
                                        d.Received = string.Empty;
                                        t.State = EnumState.Waiting;
                                        Tcp._Send("$");
                                        t.Answer.Restart();
                                        break;
                                    case EnumType.ETH_484:
                                    case EnumType.ETH_8020:
                                        d.Received = string.Empty;
                                        t.State = EnumState.Waiting;
                                        // The request character is code 36 + Frame: frame 0 sends
                                        // the same '$' as ETH_4O, and frame 1 the next code.
                                        Tcp._Send(((char)(36 + d.Frame)).ToString());
                                        t.Answer.Restart();
                                        break;
                                    case EnumType.ETH_2O_SERIAL:
                                        // The serial request also waits WaitAfterWrite ms after
                                        // the last serial write; until then the state stays Send,
                                        // the loop below exits, and the next call tries again.
                                        if (d.WaitAfterWrite != 0 && d.WriteTimer.IsRunning && d.WriteTimer.ElapsedMilliseconds < d.WaitAfterWrite)
                                        {
                                            break;
                                        }

                                        t.State = EnumState.Waiting;
                                        g_ReadString();
                                        // Old bytes in the port and in the list are thrown away
                                        // before the request, so the first byte seen after it is
                                        // taken as the reply.
                                        lock (d.SerialReceived) d.SerialReceived.Clear();
                                        bTcp = null;
                                        bTcp = new byte[1];
                                        bTcp[0] = 91; // '['
                                        g_WriteSerial(bTcp, false);
                                        t.Answer.Restart();
                                        break;
                                    default:
                                        d.Received = string.Empty;
                                        t.State = EnumState.Waiting;
                                        Tcp._Send("[");
                                        t.Answer.Restart();
                                        break;
                                }
                            }

                            // Leaves the loop when no request is outstanding, for example Ready
                            // before the period is over, or a serial request still held back.
                            if (t.State != EnumState.Waiting) break;

                            // Falta recibir respuesta, comprobamos que se ha recibido respuesta
                            argbDraw = false;
                            // argbDraw first means "reply present": ETH_484 and ETH_8020 need at
                            // least two characters, the others one character or byte. It is reused
                            // below for each decoded bit.
                            switch (d.Type)
                            {
                                case EnumType.ETH_4O:
                                    if (!string.IsNullOrEmpty(d.Received))
                                        argbDraw = true;
                                    break;

                                case EnumType.ETH_484:
                                case EnumType.ETH_8020:
                                    if (!string.IsNullOrEmpty(d.Received))
                                        if (d.Received.Length > 1)
                                            argbDraw = true;
                                    break;

                                case EnumType.ETH_2O_SERIAL:
                                    if (d.SerialReceived.Count > 0)
                                        argbDraw = true;
                                    break;

                                default:
                                    if (!string.IsNullOrEmpty(d.Received))
                                        argbDraw = true;
                                    break;
                            }

                            // No reply yet: mark the timeout check and leave with the state still
                            // Waiting.
                            if (!(argbDraw == true))
                            {
                                b_timeout = true;
                                break;
                            }
                            // Nueva Recepción
                            switch (d.Type)
                            {
                                case EnumType.ETH_4O:
                                    i = 0;
                                    // Strings.Asc takes the code of the string's first character,
                                    // so only the first reply character is decoded.
                                    d.Bytes[i] = Strings.Asc(d.Received.Substring(0));
                                    j = 0;
                                    while (j <= d.Bits.Length - 1)
                                    {
                                        argbDraw = ((d.Bytes[i] & (int)Math.Pow(2, j)) != 0);
                                        if (d.Bits[i * 8 + j] != argbDraw) b_ok = true;
                                        d.Bits[i * 8 + j] = argbDraw;
                                        j++;
                                    }
                                    break;

                                case EnumType.ETH_8020:
                                    // Frame 0 stores the first three reply bytes in Bytes[0..2]
                                    // and the output Bits up to MaxOutput; a reply shorter than
                                    // three bytes stops at the missing byte through the inner
                                    // catch.
                                    rx_bytes = WelsaLio.Strings.Win1252Encoding.GetBytes(d.Received);
                                    
                                    switch (d.Frame)
                                    {
                                        case 0:
                                            d.Frame++;
                                            i = 0;
                                            j = MaxOutput;
                                            try
                                            {
                                                for (int i_index = 0; i_index <= 2; i_index++)
                                                {
                                                    d.Bytes[i_index] = rx_bytes[i_index];
                                                    for (int j_index = 0; j_index <= 7; j_index++)
                                                    {
                                                        if (i_index * 8 + j_index >= d.Bits.Length || i_index * 8 + j_index >= MaxOutput)
                                                            break;
                                                        argbDraw = (d.Bytes[i_index] & (int)Math.Pow(2, j_index)) != 0;
                                                        if (d.Bits[i_index * 8 + j_index] != argbDraw) b_ok = true;
                                                        d.Bits[i_index * 8 + j_index] = argbDraw;
                                                    }
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                            break;

                                        // Frame 1 takes the character at index 3 as the input byte
                                        // and writes MaxInput bits after the outputs; with
                                        // MaxOutput 20 and MaxInput 8 it fills Bits[20..27].
                                        case 1:
                                            d.Frame = 0;
                                            i = 3;
                                            j = MaxInput;

                                            d.Bytes[i] = Strings.Asc(d.Received.Substring(3));
                                            for (int j_index = 0; j_index <= j - 1; j_index++)
                                            {
                                                argbDraw = ((d.Bytes[i] & (int)Math.Pow(2, j_index)) != 0);
                                                if (d.Bits[MaxOutput + j_index] != argbDraw) b_ok = true;
                                                d.Bits[MaxOutput + j_index] = argbDraw;
                                            }
                                            break;
                                    }

                                    break;

                                case EnumType.ETH_484:
                                    switch (d.Frame)
                                    {
                                        case 0:
                                            d.Frame++;
                                            i = 0;
                                            j = MaxOutput;
                                            // ETH_484 frame 0 takes the first character as the
                                            // output byte; frame 1 takes the second character as
                                            // the input byte.
                                            d.Bytes[i] = Strings.Asc(d.Received.Substring(0));
                                            break;

                                        case 1:
                                            d.Frame = 0;
                                            i = 1;
                                            j = MaxInput;
                                            d.Bytes[i] = Strings.Asc(d.Received.Substring(1));
                                            break;
                                    }

                                    // Index i * MaxOutput + bit puts frame 0 at
                                    // Bits[0..MaxOutput-1] and frame 1 right after; with 4 outputs
                                    // and 8 inputs, frame 0 fills Bits[0..3] and frame 1 fills
                                    // Bits[4..11].
                                    for (int j_index = 0; j_index <= j - 1; j_index++)
                                    {
                                        argbDraw = ((d.Bytes[i] & (int)Math.Pow(2, j_index)) != 0);
                                        if (d.Bits[i * MaxOutput + j_index] != argbDraw) b_ok = true;
                                        d.Bits[i * MaxOutput + j_index] = argbDraw;
                                    }
                                    break;

                                case EnumType.ETH_2O_SERIAL:
                                    i = 0;
                                    // Only the first received byte is used, and every Bits entry
                                    // takes its matching bit.
                                    d.Bytes[i] = d.SerialReceived[0];
                                    for (int j_index = 0; j_index <= d.Bits.Length - 1; j_index++)
                                    {
                                        argbDraw = ((d.Bytes[i] & (int)Math.Pow(2, j_index)) != 0);
                                        if (d.Bits[i * 8 + j_index] != argbDraw) b_ok = true;
                                        d.Bits[i * 8 + j_index] = argbDraw;
                                    }
                                    break;

                                default:
                                    i = 0;
                                    d.Bytes[i] = Strings.Asc(d.Received.Substring(0));
                                    for (int j_index = 0; j_index <= d.Bits.Length - 1; j_index++)
                                    {
                                        argbDraw = ((d.Bytes[i] & (int)Math.Pow(2, j_index)) != 0);
                                        if (d.Bits[i * 8 + j_index] != argbDraw) b_ok = true;
                                        d.Bits[i * 8 + j_index] = argbDraw;
                                    }
                                    break;

                            }

                            // Actualizamos Status
                            p_Error = false;
                            // A decoded reply clears the error mark; Status goes out on a change,
                            // after an error, or after Open.
                            if (b_ok == true || d.ForceStatus == true)
                            {
                                d.ForceStatus = false;
                                g_RaiseStatus();
                            }


                            // Todo Recibido y Actualizado
                            t.State = EnumState.Ready;
                            d.Poll.Restart();
                            // Loops again only for ETH_484 with Frame 1, to request inputs at
                            // once; ETH_8020 asks for its second half on the next due poll. The
                            // serial type never changes Frame, so its part of this test does not
                            // loop.
                            if (!((d.Type == EnumType.ETH_2O_SERIAL || d.Type == EnumType.ETH_484) && d.Frame == 1))
                                break;
                            t.State = EnumState.Send;

                        }

                        // The timeout is 4000 ms for every type. When it passes, the driver
                        // reports StatusNotReceived, closes and goes back to frame 0; the state is
                        // left at Send, so the request goes out as soon as the transport is open
                        // again.
                        if (b_timeout == true)
                        {
                            switch (d.Type)
                            {
                                case EnumType.ETH_4O:
                                    time_1 = 4000; // Timeout recibir 4 segundos
                                    break;
                                case EnumType.ETH_484:
                                case EnumType.ETH_8020:
                                    time_1 = 4000; // Timeout recibir 4 segundos
                                    break;

                                default:
                                    time_1 = 4000; // Timeout recibir 4 segundos
                                    break;
                            }

                            if (t.Answer.ElapsedMilliseconds >= time_1)
                            {
                                // Error Ordenado
                                t.State = EnumState.Send;
                                g_Error(EnumError.StatusNotReceived, string.Empty);
                                Close();
                                d.Frame = 0;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
                bTcp = null;

            }



        }

    }
}
