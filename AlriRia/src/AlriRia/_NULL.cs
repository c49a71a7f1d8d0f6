using System.Collections.Generic;
using System;
using System.Diagnostics;

namespace AlriRia
{
	partial class AudioProcessor
	{ // Begin class AudioProcessor

		private sealed partial class _NULL : _ABS
		{ // Begin class _NULL
			private _CommandString_Struct _vCommandString;
			private _vNULL_Struct _vNULL;
			private bool _vAlwaysConnected;
			private long _vTimeoutReadStatus;

			public event _evStatus_Set_EvHandler _evStatus;
			public event _evError_Set_EvHandler _evError;
			public event _evLog_Set_EvHandler _evLog;

			public _NULL(AudioProcessor.ProcessorType Type)
			{ // Begin constructor
				this._vCommandString._vList = new List<byte>();
				this._vNULL._DateTimeStarted = System.DateTime.UtcNow.AddHours(-1.0d);
				this._vNULL._vList = new List<byte>();
				this._vNULL._BackgroundWorker_Cancel = true;
				this._vNULL._TypeCurrent = Type;
				this._vNULL._Timer = new System.Diagnostics.Stopwatch();
				this._vNULL._Routes_Cleaver = new List<_Cleaver>();
				this._vNULL._Metadata = new AudioProcessor.S_Status[0];
			} // End constructor

			~_NULL()
			{ // Begin destructor
				this._Close();

				try
				{ // Begin try-catch logic
					if (this._vNULL._Routes_Cleaver != null)
					{ // Begin IF logic
						this._vNULL._Routes_Cleaver.Clear();
						this._vNULL._Routes_Cleaver = null;
					} // End IF logic
				}
				catch (System.Exception)
				{
				} // End try-catch logic

				this._vNULL._vList.Clear();
				this._vNULL._vList = null;
				this._vNULL._Metadata = null;
				this._vNULL._Metadata = null;
				this._vNULL._Timer.Reset();
				this._vNULL._Timer = null;
			} // End destructor

			public bool _AlwaysConnected
			{ // Begin property declaration
				get
				{ // Begin property get
					return this._vAlwaysConnected;
				} // End property get
				set
				{ // Begin property set
					this._vAlwaysConnected = value;
				} // End property set
			} // End property declaration

			public long _TimeoutReadStatus
			{ // Begin property declaration
				get
				{ // Begin property get
					return this._vTimeoutReadStatus;
				} // End property get
				set
				{ // Begin property set
					this._vTimeoutReadStatus = value;
				} // End property set
			} // End property declaration

			public bool _IsOpen()
			{ // Begin function _IsOpen
				return this._vNULL._Opened;
			} // End function _IsOpen

			/// <summary>
			/// Stores the settings and marks the device open; it always returns true.
			/// </summary>
			public bool _Open(string Port, int BaudRate, long WaitAfterWrite)
			{ // Begin function _Open
				this._vNULL._WaitAfterWrite = WaitAfterWrite;
				this._vNULL._BaudRate = BaudRate;
				this._vNULL._Port = Port;
				if (!this._IsOpen())
				{ // Begin IF logic
					this._vNULL._Opened = true;
				} // End IF logic
				return this._IsOpen();
			} // End function _Open

			public void _Close()
			{ // Begin public subroutine _Close
				if (this._IsOpen())
				{ // Begin IF logic
					this._vNULL._Opened = false;
				} // End IF logic
			} // End public subroutine _Close

			public void _Write(string Param, string value)
			{ // Begin public subroutine _Write
				bool _Perform = false;
				_Cleaver Item = default;
				if (!string.IsNullOrEmpty(Param))
				{ // Begin IF logic
					_Perform = true;
				} // End IF logic

				if (_Perform)
				{ // Begin IF logic
					Item._Command = _Cleaver_Enum.Write;
					Item._Param = Param;
					Item._Value = value;
					this._Status_Update(Item);
				} // End IF logic
			} // End public subroutine _Write

			/// <summary>
			/// Ignored while closed. A new parameter is added at the end of the list; an equal
			/// value raises no status event.
			/// </summary>
			private void _Status_Update(_Cleaver Item)
			{ // Begin private subroutine _Status_Update
				int Key;
				bool r_Changed = false;
				if (this._IsOpen())
				{ // Begin IF logic
					try
					{ // Begin try-catch logic
						Key = Array.FindIndex(this._vNULL._Metadata, (AudioProcessor.S_Status x) => string.Compare(x.Param, Item._Param) == 0);
						if (Key < 0)
						{ // Begin IF logic
							Array.Resize(ref this._vNULL._Metadata, this._vNULL._Metadata.Length + 1);
							// S_Status is a struct, so the edited copy must be written back on the
							// next lines.
							AudioProcessor.S_Status Status = this._vNULL._Metadata[this._vNULL._Metadata.Length - 1];
							Status.Param = Item._Param;
							Status.Value = Item._Value;
							this._vNULL._Metadata[this._vNULL._Metadata.Length - 1] = Status;
							r_Changed = true;
						} // End IF logic
						else if (string.Compare(this._vNULL._Metadata[Key].Value, Item._Value) != 0)
						{ // Begin else-if logic
							this._vNULL._Metadata[Key].Value = Item._Value;
							r_Changed = true;
						} // End else-if logic
						if (r_Changed)
						{ // Begin IF logic
							this._evStatus?.Invoke(this._vNULL._Metadata, false);
						} // End IF logic
					}
					catch (System.Exception)
					{
					} // End try-catch logic
				} // End IF logic
			} // End private subroutine _Status_Update

			public void _TimerExecute()
			{ // Begin public subroutine _TimerExecute
			} // End public subroutine _TimerExecute

			private struct _CommandString_Struct
			{
				public List<byte> _vList;
			} // End Structure _CommandString_Struct

			private struct _vNULL_Struct
			{
				public bool _Opened;
				public bool _BackgroundWorker_Cancel;
				public AudioProcessor.ProcessorType _TypeCurrent;
				public string _Port;
				public int _BaudRate;
				public long _WaitAfterWrite;
				public List<byte> _vList;
				public List<_Cleaver> _Routes_Cleaver;
				public bool _EnableRead;
				public System.DateTime _DateTimeStarted;
				public System.Diagnostics.Stopwatch _Timer;
				public AudioProcessor.S_Status[] _Metadata;
			} // End Structure _vNULL_Struct

			private struct _Cleaver
			{
				public _Cleaver_Enum _Command;
				public string _Param;
				public string _Value;
			} // End Structure _Cleaver
		} // End class _NULL
	} // End class AudioProcessor
}
