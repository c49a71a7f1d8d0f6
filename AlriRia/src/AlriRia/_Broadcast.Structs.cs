/*
 * Holds the state of the routing-switcher driver: a command queue that each timer tick works from
 * its head, the link objects, the stopwatches that pace sends, reconnects and status polls, and
 * the last parsed status.
 */
using System.Text;
using WelsaLio._TcpIp;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Net.Sockets;

namespace AlriRia
{
	partial class AudioProcessor
	{ // Begin class AudioProcessor

		partial class _Broadcast
		{ // Begin class _Broadcast

			private struct _StatusString_Struct
			{
				/// <summary>
				/// The default Cleaver_LinkLost makes a status request due at once;
				/// System_ReadUntilLine waits _TimeoutReadStatus ms on _StatusTimer.
				/// </summary>
				public _Type_Enum _Type;
				public System.Diagnostics.Stopwatch _Timer;
				public List<byte> _vList;
			} // End Structure _StatusString_Struct

			private struct _vBroadcast_Struct
			{
				public _StatusString_Struct _StatusString;
				public AudioProcessor.ProcessorType _TypeCurrent;
				public List<byte> _CommandString;
				public CSend _TCP_IpPort;
				public System.IO.Ports.SerialPort _PortCOM;
				/// <summary>
				/// Starts at -1, becomes 1 on connect and 0 on an open error, so those log and
				/// error events fire only on a change.
				/// </summary>
				public int _TCP_IpPort_ConnectionsOk;
				public System.Diagnostics.Stopwatch _StopWatch;
				//-------------------------------------------------

				public long _TimeoutReadStatus;
				public string _Port;
				public int _BaudRate;
				public long _WaitAfterWrite;
				public System.Text.Encoding _Encoding;
				//-------------------------------------------------

				public List<_Cleaver> _Routes_Cleaver;
				public System.Diagnostics.Stopwatch _CloseTimer;
				public System.Diagnostics.Stopwatch _WriteTimer;
				public System.Diagnostics.Stopwatch _StatusTimer;
				/// <summary>
				/// A socket error sets 1; the next performed tick disconnects and moves to 2 when
				/// always connected, else 0; 2 returns to 0.
				/// </summary>
				public int _EnableRead;
				//-------------------------------------------------

				public AudioProcessor.S_Status[] _Metadata;
				public bool _AlwaysConnected;
				public bool _AlwaysConnectedRMS;
				public bool _RMSMeters;
			} // End Structure _vBroadcast_Struct

			private struct _Cleaver
			{
				/// <summary>
				/// A sent Write becomes System_Process, which leaves the queue after
				/// _WaitAfterWrite ms.
				/// </summary>
				public _Cleaver_Enum _Command;
				public string _Param;
				public string _Value;
			} // End Structure _Cleaver
		} // End class _Broadcast
	} // End class AudioProcessor
}
