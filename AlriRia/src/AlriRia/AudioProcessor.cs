using WelsaLio._TcpIp;
using System.Collections.Generic;
using System.Linq;
using System;
using System.IO.Ports;
using System.Net.Sockets;

namespace AlriRia
{
	public partial class AudioProcessor
	{ // Begin class AudioProcessor


		/// <summary>
		/// Values are cast and compared by number, so keep existing numbers when adding members.
		/// </summary>
		public enum ProcessorType
		{ // Begin enum ProcessorType
			NULL = 0,
			DOLBY_CP650 = 1,
			DOLBY_CP750 = 2,
			F_760 = 3,
			F_8631 = 4,
			DOLBY_CP850 = 5,
			DOLBY_CP851 = 6,
			DOLBY_CP950 = 7,
			DOLBY_CP951 = 8,
			/// <summary>
			/// No type list entry is made for these values and no driver exists for them; _Type
			/// falls back to list index 0 (CP650) for them.
			/// </summary>
			NWiP1 = 9,
			NWiP8 = 10,
			Easycomm = 11
		} // End enum ProcessorType

		public enum PortType
		{ // Begin enum PortType
			Serial = 0,
			TcpIp = 1,
			Udp = 2,
			WS = 3
		} // End enum PortType

		/// <summary>
		/// forceStatusUpdate is passed through unchanged from the device layer to host handlers.
		/// </summary>
		public delegate void _evStatusEventHandler(string Key, AudioProcessor.S_Status[] vStatus, bool forceStatusUpdate);
		public delegate void _evLogEventHandler(string Key, string Description);
		public delegate void _evErrorEventHandler(string Key, AudioProcessor.EnumError Type, string Description);
		public enum EnumError
		{ // Begin enum EnumError
			Open = 0,
			Read = 1,
			Write = 2,
			StatusNotReceived = 3,
			None = 4,
			Opening = Open,
			Reading = Read,
			Writing = Write,
			ConnectionFailed = Open
		} // End enum EnumError

		/// <summary>
		/// Handler fields are combined and removed through Delegate.Combine and Delegate.Remove, so
		/// a handler added twice is called twice and must be removed twice.
		/// </summary>
		private _evStatusEventHandler _evStatusEvent;

		public event _evStatusEventHandler _evStatus
		{ // Begin event declaration
			add
			{
				this._evStatusEvent = (_evStatusEventHandler)System.Delegate.Combine(this._evStatusEvent, value);
			} // End AddHandler
			remove
			{
				this._evStatusEvent = (_evStatusEventHandler)System.Delegate.Remove(this._evStatusEvent, value);
			} // End RemoveHandler
		} // End event declaration

		private _evLogEventHandler _evLogEvent;

		public event _evLogEventHandler _evLog
		{ // Begin event declaration
			add
			{
				this._evLogEvent = (_evLogEventHandler)System.Delegate.Combine(this._evLogEvent, value);
			} // End AddHandler
			remove
			{
				this._evLogEvent = (_evLogEventHandler)System.Delegate.Remove(this._evLogEvent, value);
			} // End RemoveHandler
		} // End event declaration

		private _evErrorEventHandler _evErrorEvent;

		public event _evErrorEventHandler _evError
		{ // Begin event declaration
			add
			{
				this._evErrorEvent = (_evErrorEventHandler)System.Delegate.Combine(this._evErrorEvent, value);
			} // End AddHandler
			remove
			{
				this._evErrorEvent = (_evErrorEventHandler)System.Delegate.Remove(this._evErrorEvent, value);
			} // End RemoveHandler
		} // End event declaration

		/// <summary>
		/// One row of the device catalogue returned by _List_Devices. PortDefault 0 is used for WS
		/// entries, where no TCP port number is given.
		/// </summary>
		public struct S_TypeList
		{
			public AudioProcessor.ProcessorType Type;
			public string Description;
			public int BaudRate;
			public long WaitAfterWrite;
			//-------------------------------------------------

			public AudioProcessor.PortType PortType;
			public int PortDefault;
		}

		/// <summary>
		/// Settings held by the wrapper so they can be pushed into each new device object when
		/// _Type changes.
		/// </summary>
		private struct _vListType
		{
			public AudioProcessor.ProcessorType _TypeCurrent;
			public bool _AlwaysConnected;
			/// <summary>
			/// Milliseconds; 0 or less turns off the idle status polling in the device layer.
			/// </summary>
			public long _TimeoutReadStatus;
			//-------------------------------------------------            
			public bool _AlwaysConnectedRMS;
			/// <summary>
			/// Filled once in the constructor and never changed afterwards.
			/// </summary>
			public List<AudioProcessor.S_TypeList> _TypeList;
			public int _TypeListIndex;
		}

		private _vListType _vList;
		/// <summary>
		/// Set by the constructor through _Type, so every public method may assume it is not null.
		/// </summary>
		private _ABS _cm_Base;
		private string _vKey;
		private int _vBaudRate = 38400;
		private string _vPort = "COM2";
		private int _vWaitAfterWrite = 20;

		/// <summary>
		/// _Type is assigned last because its setter copies _AlwaysConnected and _TimeoutReadStatus
		/// into the new device object and looks up the type list.
		/// </summary>
		public AudioProcessor()
		{ // Begin constructor
			_vList._AlwaysConnected = false;
			_vList._TimeoutReadStatus = 4000L;
			_vList._TypeListIndex = 0;
			_vList._TypeList = new List<S_TypeList>();
			_List_Add();
			_vList._AlwaysConnectedRMS = true;
			// _cm_Base is still null here, so the setter builds the device object even though the
			// type is unchanged.
			_Type = AudioProcessor.ProcessorType.DOLBY_CP650;
		} // End constructor

		/// <summary>
		/// Builds the catalogue in display order, not enum order. Index 0 (CP650) doubles as the
		/// fallback for types without an entry.
		/// </summary>
		private void _List_Add()
		{ // Begin private subroutine _List_Add
			S_TypeList i = default(S_TypeList);
			i.Type = AudioProcessor.ProcessorType.DOLBY_CP650;
			i.Description = "Dolby CP650";
			i.PortType = AudioProcessor.PortType.TcpIp;
			i.PortDefault = 61412;
			i.WaitAfterWrite = 30L;
			this._vList._TypeList.Add(i);
			i = default(S_TypeList);
			i.Type = AudioProcessor.ProcessorType.DOLBY_CP750;
			i.Description = "Dolby CP750";
			i.PortType = AudioProcessor.PortType.TcpIp;
			i.PortDefault = 61408;
			i.WaitAfterWrite = 30L;
			this._vList._TypeList.Add(i);
			i = default(S_TypeList);
			i.Type = AudioProcessor.ProcessorType.DOLBY_CP850;
			i.Description = "Dolby CP850";
			i.PortType = AudioProcessor.PortType.WS;
			i.PortDefault = 0;
			i.WaitAfterWrite = 30L;
			this._vList._TypeList.Add(i);
			i = default(S_TypeList);
			i.Type = AudioProcessor.ProcessorType.DOLBY_CP851;
			i.Description = "Dolby CP851";
			i.PortType = AudioProcessor.PortType.TcpIp;
			i.PortDefault = 61408;
			i.WaitAfterWrite = 30L;
			this._vList._TypeList.Add(i);
			i = default(S_TypeList);
			i.Type = AudioProcessor.ProcessorType.DOLBY_CP950;
			i.Description = "Dolby CP950";
			i.PortType = AudioProcessor.PortType.WS;
			i.PortDefault = 0;
			i.WaitAfterWrite = 30L;
			this._vList._TypeList.Add(i);
			i = default(S_TypeList);
			i.Type = AudioProcessor.ProcessorType.F_760;
			i.Description = "Broadcast F-760 Routing Switcher";
			i.PortType = AudioProcessor.PortType.TcpIp;
			i.PortDefault = 1001;
			i.WaitAfterWrite = 30L;
			this._vList._TypeList.Add(i);
			// i is not reset before this entry, but every field is assigned again, so nothing
			// carries over from the F-760 row.
			i.Type = AudioProcessor.ProcessorType.F_8631;
			i.Description = "Broadcast F-8631 Routing Switcher";
			i.PortType = AudioProcessor.PortType.TcpIp;
			i.PortDefault = 1001;
			i.WaitAfterWrite = 30L;
			this._vList._TypeList.Add(i);
		} // End private subroutine _List_Add

		public bool _AlwaysConnected
		{ // Begin property declaration
			get
			{ // Begin property get
				return this._vList._AlwaysConnected;
			} // End property get
			set
			{ // Begin property set
				// The new value reaches the device object only when it changes; a device built
				// later gets it in the _Type setter.
				if (this._vList._AlwaysConnected != value)
				{ // Begin CHANGED logic protector.
					this._vList._AlwaysConnected = value;
					// Needs _cm_Base, which the constructor sets only after assigning this field
					// directly.
					this._cm_Base._AlwaysConnected = this._vList._AlwaysConnected || this._vList._TypeCurrent == AudioProcessor.ProcessorType.DOLBY_CP850;
				} // End CHANGED logic protector.
			} // End property set
		} // End property declaration

		public long _TimeoutReadStatus
		{ // Begin property declaration
			get
			{ // Begin property get
				return this._vList._TimeoutReadStatus;
			} // End property get
			set
			{ // Begin property set
				if (this._vList._TimeoutReadStatus != value)
				{ // Begin CHANGED logic protector.
					this._vList._TimeoutReadStatus = value;
					this._cm_Base._TimeoutReadStatus = this._vList._TimeoutReadStatus;
				} // End CHANGED logic protector.
			} // End property set
		} // End property declaration

		/// <summary>
		/// Returns a copy, so callers cannot change the internal list.
		/// </summary>
		public AudioProcessor.S_TypeList[] _List_Devices()
		{ // Begin function _List_Devices
			return this._vList._TypeList.ToArray();
		} // End function _List_Devices

		public string _Key
		{ // Begin property declaration
			get
			{ // Begin property get
				return this._vKey;
			} // End property get
			set
			{ // Begin property set
				this._vKey = value;
			} // End property set
		} // End property declaration

		/// <summary>
		/// Stored here and handed to the device only in _Open, so changes take effect on the next
		/// open.
		/// </summary>
		public int _BaudRate
		{ // Begin property declaration
			get
			{ // Begin property get
				return this._vBaudRate;
			} // End property get
			set
			{ // Begin property set
				this._vBaudRate = value;
			} // End property set
		} // End property declaration

		/// <summary>
		/// For the routing switchers this is read as "port:address"; the part before the colon is
		/// parsed as the TCP port number.
		/// </summary>
		public string _Port
		{ // Begin property declaration
			get
			{ // Begin property get
				return this._vPort;
			} // End property get
			set
			{ // Begin property set
				this._vPort = value;
			} // End property set
		} // End property declaration

		public int _WaitAfterWrite
		{ // Begin property declaration
			get
			{ // Begin property get
				return this._vWaitAfterWrite;
			} // End property get
			set
			{ // Begin property set
				this._vWaitAfterWrite = value;
			} // End property set
		} // End property declaration

		/// <summary>
		/// Changing the type throws away the current device object, with its queued writes and
		/// status list, and builds a new one.
		/// </summary>
		public AudioProcessor.ProcessorType _Type
		{ // Begin property declaration
			get
			{ // Begin property get
				return this._vList._TypeCurrent;
			} // End property get
			set
			{ // Begin property set
				// The null check lets the constructor force the first build when the value matches
				// the default.
				if (this._vList._TypeCurrent != value || this._cm_Base == null)
				{ // Begin CHANGED logic protector.
					this._vList._TypeCurrent = value;
					this._vList._TypeListIndex = this._vList._TypeList.FindIndex((S_TypeList x) => x.Type == this._vList._TypeCurrent);
					if (this._vList._TypeListIndex < 0)
					{ // Begin IF logic
						this._vList._TypeListIndex = 0;
					} // End IF logic
					// The old device is closed first so its connection is not left open. Close
					// errors are ignored so the switch always goes through.
					try
					{ // Begin try-catch logic
						if (this._cm_Base != null)
						{ // Begin IF logic
							this._cm_Base._Close();
						} // End IF logic
					}
					catch (System.Exception)
					{
					} // End try-catch logic
					this._cm_Base = null;
					// A type without a driver of its own gets the CP650 one, like the type list
					// fallback above, so _cm_Base is not null after the switch for any value.
					switch (this._vList._TypeCurrent)
					{ // Begin case statement
						default:
						case AudioProcessor.ProcessorType.DOLBY_CP650:
							this._cm_Base = new _CP650();
							break;
						case AudioProcessor.ProcessorType.DOLBY_CP750:
							this._cm_Base = new _CP750();
							break;
						case AudioProcessor.ProcessorType.DOLBY_CP851:
							this._cm_Base = new _CP851();
							break;
						case AudioProcessor.ProcessorType.DOLBY_CP950:
							this._cm_Base = new _CP950();
							break;
						case AudioProcessor.ProcessorType.DOLBY_CP951:
							this._cm_Base = new _CP951();
							break;
						case AudioProcessor.ProcessorType.DOLBY_CP850:
							this._cm_Base = new _CP850();
							break;
						case AudioProcessor.ProcessorType.F_760:
						case AudioProcessor.ProcessorType.F_8631:
							this._cm_Base = new _Broadcast(this._vList._TypeCurrent);
							break;
						case AudioProcessor.ProcessorType.NULL:
							this._cm_Base = new _NULL(this._vList._TypeCurrent);
							break;
					} // End case statement
					// Handlers are attached to each new object; the old one is dropped without
					// detaching, and its events no longer reach the host once it is collected.
					this._cm_Base._evLog += new _evLog_Set_EvHandler(_evLog_Set_Event);
					this._cm_Base._evError += new _evError_Set_EvHandler(_evError_Set_Event);
					this._cm_Base._evStatus += new _evStatus_Set_EvHandler(_evStatus_Set_Event);
					this._cm_Base._TimeoutReadStatus = this._vList._TimeoutReadStatus;
					// CP850 is always run connected, whatever the _AlwaysConnected property says.
					if (this._vList._TypeCurrent == AudioProcessor.ProcessorType.DOLBY_CP850)
					{ // Begin IF logic
						this._cm_Base._AlwaysConnected = true;
					} // End IF logic
					else
					{ // Begin else-if logic
						this._cm_Base._AlwaysConnected = this._vList._AlwaysConnected;
					} // End else-if logic
				} // End CHANGED logic protector.
			} // End property set
		} // End property declaration

		/// <summary>
		/// Only the CP850 and CP950 device objects offer macro names; any other type throws
		/// NotSupportedException.
		/// </summary>
		public IEnumerable<string> GetMacros()
		{ // Begin function GetMacros
			switch (this._vList._TypeCurrent)
			{ // Begin case statement
				case AudioProcessor.ProcessorType.DOLBY_CP850:
					return ((_CP850)this._cm_Base)._MacroNames();
				case AudioProcessor.ProcessorType.DOLBY_CP950:
					return ((_CP950)this._cm_Base)._MacroNames();
				default:
					throw new NotSupportedException(_Lib_Base._UDLS_3940);
			} // End case statement
		} // End function GetMacros

		/// <summary>
		/// Forwards to the device, which for the routing switchers only queues the write;
		/// _TimerExecute sends it later.
		/// </summary>
		public void _Write(string Param, string value)
		{ // Begin public subroutine _Write
			this._cm_Base._Write(Param, value);
		} // End public subroutine _Write

		/// <summary>
		/// Uses the Port, BaudRate and WaitAfterWrite values current at the time of the call.
		/// </summary>
		public bool _Open()
		{ // Begin function _Open
			return this._cm_Base._Open(this._Port, this._BaudRate, this._WaitAfterWrite);
		} // End function _Open

		public void _Close()
		{ // Begin public subroutine _Close
			this._cm_Base._Close();
		} // End public subroutine _Close

		/// <summary>
		/// Must be called on a regular schedule by the host; queued writes and status polling move
		/// forward only here.
		/// </summary>
		public void _TimerExecute()
		{ // Begin public subroutine _TimerExecute
			this._cm_Base._TimerExecute();
		} // End public subroutine _TimerExecute

		public bool _IsOpen()
		{ // Begin function _IsOpen
			return this._cm_Base._IsOpen();
		} // End function _IsOpen

		//-------------------------------------------------

		private void _evError_Set_Event(AudioProcessor.EnumError _evError_Set_Type, string _evError_Set_Description)
		{ // Begin private subroutine _evError_Set_Event
			// Exceptions thrown by host handlers are swallowed, so a failing handler can never
			// stop the device loop.
			try
			{ // Begin try-catch logic
				if (this._evErrorEvent != null)
				{ // Begin IF logic
					this._evErrorEvent(this._Key, _evError_Set_Type, _evError_Set_Description);
				} // End IF logic
			}
			catch (System.Exception)
			{
			} // End try-catch logic
		} // End private subroutine _evError_Set_Event

		private void _evLog_Set_Event(string _evLog_Set_Description)
		{ // Begin private subroutine _evLog_Set_Event
			try
			{ // Begin try-catch logic
				if (this._evLogEvent != null)
				{ // Begin IF logic
					this._evLogEvent(this._Key, _evLog_Set_Description);
				} // End IF logic
			}
			catch (System.Exception)
			{
			} // End try-catch logic
		} // End private subroutine _evLog_Set_Event

		/// <summary>
		/// The device's status array is handed over as-is; the device may change it on later
		/// updates.
		/// </summary>
		private void _evStatus_Set_Event(AudioProcessor.S_Status[] _evStatus_Set_Status, bool forceStatusUpdate)
		{ // Begin private subroutine _evStatus_Set_Event
			try
			{ // Begin try-catch logic
				if (this._evStatusEvent != null)
				{ // Begin IF logic
					this._evStatusEvent(this._Key, _evStatus_Set_Status, forceStatusUpdate);
				} // End IF logic
			}
			catch (System.Exception)
			{
			} // End try-catch logic
		} // End private subroutine _evStatus_Set_Event
	} // End class AudioProcessor
}
