using System.Collections.Generic;

namespace AlriRia
{
	partial class AudioProcessor
	{ // Begin class AudioProcessor

		/// <summary>
		/// CP650, CP750 and CP851: TextCodec over TCP. Port is "port:address", or the address alone
		/// for the type list port.
		/// </summary>
		private abstract class _TextCodec_ABS : _ABS
		{ // Begin class _TextCodec_ABS
			private readonly TextCodec _vCodec = new TextCodec();
			private readonly int _vPortDefault;

			public event _evStatus_Set_EvHandler _evStatus;
			public event _evError_Set_EvHandler _evError;
			public event _evLog_Set_EvHandler _evLog;

			protected _TextCodec_ABS(int PortDefault)
			{ // Begin constructor
				this._vPortDefault = PortDefault;
				this._vCodec._evReceive += (vStatus, forceStatusUpdate) => this._evStatus?.Invoke(vStatus, forceStatusUpdate);
				this._vCodec._evConnectionError += (Type, Description) => this._evError?.Invoke(Type, Description);
				this._vCodec._evMessage += (Description) => this._evLog?.Invoke(Description);
			} // End constructor

			public bool _AlwaysConnected
			{
				get => this._vCodec._KeepConnection;
				set => this._vCodec._KeepConnection = value;
			}

			public long _TimeoutReadStatus
			{
				get => this._vCodec._Interval;
				set => this._vCodec._Interval = value;
			}

			public bool _IsOpen() => this._vCodec._IsConnected();

			public bool _Open(string Port, int BaudRate, long WaitAfterWrite)
			{ // Begin function _Open
				if (!string.IsNullOrEmpty(Port) && !Port.Contains(':'))
				{ // Begin IF logic
					Port = this._vPortDefault + ":" + Port;
				} // End IF logic
				return this._vCodec._Connect(Port, this._vPortDefault, WaitAfterWrite);
			} // End function _Open

			public void _Close() => this._vCodec._Disconnect();

			public void _Write(string Param, string value) => this._vCodec._Regist_SendParam(Param, value);

			public void _TimerExecute() => this._vCodec._Intermittent_Process();
		} // End class _TextCodec_ABS

		private sealed class _CP650 : _TextCodec_ABS
		{
			public _CP650() : base(61412) { }
		}

		private sealed class _CP750 : _TextCodec_ABS
		{
			public _CP750() : base(61408) { }
		}

		private sealed class _CP851 : _TextCodec_ABS
		{
			public _CP851() : base(61408) { }
		}

		/// <summary>
		/// CP850, CP950 and CP951: DolbyMacroClient, the SOAP management service over HTTP. Port is
		/// the address, with ":port" when it is not 80. Without _AlwaysConnected the client is
		/// opened for each poll round and counts as open.
		/// </summary>
		private abstract class _Service_ABS : _ABS
		{ // Begin class _Service_ABS
			private readonly DolbyMacroClient _vClient = new DolbyMacroClient();

			public event _evStatus_Set_EvHandler _evStatus;
			public event _evError_Set_EvHandler _evError;
			public event _evLog_Set_EvHandler _evLog;

			protected _Service_ABS()
			{ // Begin constructor
				this._vClient.OnStatus += (vStatus, forceStatusUpdate) => this._evStatus?.Invoke(vStatus, forceStatusUpdate);
				this._vClient.OnError += (Type, Description) => this._evError?.Invoke(Type, Description);
				this._vClient.OnInform += (Description) => this._evLog?.Invoke(Description);
			} // End constructor

			public bool _AlwaysConnected
			{
				get => this._vClient.New_channel;
				set => this._vClient.New_channel = value;
			}

			public long _TimeoutReadStatus
			{
				get => this._vClient.Max_pending_task_time;
				set => this._vClient.Max_pending_task_time = value;
			}

			public bool _IsOpen() => !this._vClient.New_channel || this._vClient.Check_stations_are_connected();

			public bool _Open(string Port, int BaudRate, long WaitAfterWrite) => this._vClient.Request_collect(Port, (int)this._TimeoutReadStatus, WaitAfterWrite);

			public void _Close() => this._vClient.Send_disconnect_request();

			public void _Write(string Param, string value) => this._vClient.Post_request(Param, value);

			public void _TimerExecute() => this._vClient.Check_requests();

			public IEnumerable<string> _MacroNames() => this._vClient.GetMacroNames();
		} // End class _Service_ABS

		private sealed class _CP850 : _Service_ABS
		{
		}

		private sealed class _CP950 : _Service_ABS
		{
		}

		private sealed class _CP951 : _Service_ABS
		{
		}
	} // End class AudioProcessor
}
