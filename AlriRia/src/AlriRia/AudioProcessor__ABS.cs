using WelsaLio._TcpIp;
using System.IO.Ports;
using System.Net.Sockets;

namespace AlriRia
{
	public partial class AudioProcessor
	{ // Begin class AudioProcessor

		/// <summary>
		/// One reported parameter. Param is the lookup key, compared with a case-sensitive ordinal
		/// match.
		/// </summary>
		public struct S_Status
		{
			public string Param;
			public string Value;
		}

		private delegate void _evStatus_Set_EvHandler(AudioProcessor.S_Status[] vStatus, bool forceStatusUpdate);
		private delegate void _evError_Set_EvHandler(AudioProcessor.EnumError Type, string Description);
		private delegate void _evLog_Set_EvHandler(string Description);

		/// <summary>
		/// The contract of every driver that the _Type setter creates.
		/// </summary>
		private interface _ABS
		{ // Begin interface _ABS
			event _evStatus_Set_EvHandler _evStatus;
			event _evError_Set_EvHandler _evError;
			event _evLog_Set_EvHandler _evLog;
			bool _AlwaysConnected { get; set; }
			long _TimeoutReadStatus { get; set; }
			bool _IsOpen();
			bool _Open(string Port, int BaudRate, long WaitAfterWrite);
			void _Close();
			void _Write(string Param, string value);
			void _TimerExecute();
		} // End interface _ABS

		private enum _Cleaver_Enum
		{ // Begin enum _Cleaver_Enum
			Open = 0,
			Write = 1,
			System_Process = 2
		} // End enum _Cleaver_Enum

		private enum _Type_Enum
		{ // Begin enum _Type_Enum
			Cleaver_LinkLost = 0,
			System_ReadUntilLine = 1
		} // End enum _Type_Enum
	} // End class AudioProcessor
}
