using WelsaLio._TcpIp;
using System.Collections.Generic;
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Text;

namespace AlriRia
{
	partial class AudioProcessor
	{ // Begin class AudioProcessor

			private sealed partial class _Broadcast : _ABS
			{ // Begin class _Broadcast
				private _vBroadcast_Struct _vBroadcast;

				public event _evStatus_Set_EvHandler _evStatus;
				public event _evError_Set_EvHandler _evError;
				public event _evLog_Set_EvHandler _evLog;

				/// <summary>
				/// _TCP_IpPort_ConnectionsOk starts at -1 so the first successful connect is logged
				/// and the first failure is reported.
				/// </summary>
				public _Broadcast(AudioProcessor.ProcessorType Type)
				{ // Begin constructor
					this._vBroadcast._TCP_IpPort_ConnectionsOk = -1;
					this._vBroadcast._StatusString._vList = new List<byte>();
					this._vBroadcast._StatusString._Timer = new System.Diagnostics.Stopwatch();
					this._vBroadcast._CloseTimer = new System.Diagnostics.Stopwatch();
					this._vBroadcast._StopWatch = new System.Diagnostics.Stopwatch();
					this._vBroadcast._Encoding = Encoding.UTF8;
					this._vBroadcast._WriteTimer = new System.Diagnostics.Stopwatch();
					this._vBroadcast._CommandString = new List<byte>();
					this._vBroadcast._TypeCurrent = Type;
					this._vBroadcast._StatusTimer = new System.Diagnostics.Stopwatch();
					this._vBroadcast._Routes_Cleaver = new List<_Cleaver>();
					this._vBroadcast._PortCOM = null;
					this._vBroadcast._Metadata = new AudioProcessor.S_Status[0];
				} // End constructor

				/// <summary>
				/// Calls _Close, which can touch a socket or serial port from the finalizer thread.
				/// </summary>
				~_Broadcast()
				{ // Begin destructor
					this._Close();

					try
					{ // Begin try-catch logic
						if (this._vBroadcast._Routes_Cleaver != null)
						{ // Begin IF logic
							this._vBroadcast._Routes_Cleaver.Clear();
							this._vBroadcast._Routes_Cleaver = null;
						} // End IF logic
						if (this._vBroadcast._PortCOM != null)
						{ // Begin IF logic
							this._vBroadcast._PortCOM.Dispose();
							this._vBroadcast._PortCOM = null;
						} // End IF logic
					}
					catch (System.Exception)
					{
					} // End try-catch logic

					// _CommandString and _StatusTimer are used without null checks, so nothing
					// must run on this object after finalization.
					this._vBroadcast._CommandString.Clear();
					this._vBroadcast._CommandString = null;
					this._vBroadcast._Metadata = null;
					this._vBroadcast._Metadata = null;
					this._vBroadcast._StatusTimer.Reset();
					this._vBroadcast._StatusTimer = null;
					this._vBroadcast._StatusString._Timer.Reset();
				} // End destructor

				public bool _AlwaysConnected
				{ // Begin property declaration
					get
					{ // Begin property get
						return this._vBroadcast._AlwaysConnected;
					} // End property get
					set
					{ // Begin property set
						this._vBroadcast._AlwaysConnected = value;
					} // End property set
				} // End property declaration

				public long _TimeoutReadStatus
				{ // Begin property declaration
					get
					{ // Begin property get
						return this._vBroadcast._TimeoutReadStatus;
					} // End property get
					set
					{ // Begin property set
						this._vBroadcast._TimeoutReadStatus = value;
					} // End property set
				} // End property declaration

				/// <summary>
				/// When not always connected the device connects on demand, so it counts as open
				/// even with no link.
				/// </summary>
				public bool _IsOpen()
				{ // Begin function _IsOpen
					bool _IsOpen = false;

					if (this._AlwaysConnected)
					{ // Begin IF logic
						_IsOpen = this._Port_IsOpen();
					} // End IF logic
					else
					{ // Begin else-if logic
						_IsOpen = true;
					} // End else-if logic

					return _IsOpen;
				} // End function _IsOpen

				/// <summary>
				/// If a serial port exists, its state replaces whatever the TCP check found.
				/// </summary>
				private bool _Port_IsOpen()
				{ // Begin private function _Port_IsOpen
					CSend.EnumIpStatus Status_Enum;
					bool _Open_Port = false;
					if (this._vBroadcast._TCP_IpPort != null)
					{ // Begin IF logic
						try
						{ // Begin try-catch logic
							Status_Enum = this._vBroadcast._TCP_IpPort._Status;
							// Both Linked and Connected count as open.
							if (Status_Enum == CSend.EnumIpStatus.Linked || Status_Enum == CSend.EnumIpStatus.Connected)
							{ // Begin IF logic
								_Open_Port = true;
							} // End IF logic
						}
						catch (System.Exception)
						{
						} // End try-catch logic
					} // End IF logic
					if (this._vBroadcast._PortCOM != null)
					{ // Begin IF logic
						try
						{ // Begin try-catch logic
							_Open_Port = this._vBroadcast._PortCOM.IsOpen;
						}
						catch (System.Exception)
						{
						} // End try-catch logic
					} // End IF logic

					return _Open_Port;
				} // End private function _Port_IsOpen

				/// <summary>
				/// A change in port or baud rate closes the current link first, so the next open
				/// uses the new settings. The port text is compared ignoring case.
				/// </summary>
				public bool _Open(string Port, int BaudRate, long WaitAfterWrite)
				{ // Begin function _Open
					bool _CloseAndOpen = false;

					this._vBroadcast._WaitAfterWrite = WaitAfterWrite;
					if (this._vBroadcast._BaudRate != BaudRate || string.Compare(this._vBroadcast._Port, Port, true) != 0)
					{ // Begin IF logic
						this._Close();
						this._vBroadcast._BaudRate = BaudRate;
						this._vBroadcast._Port = Port;
					} // End IF logic

					// In on-demand mode this returns true without connecting; _TimerExecute opens
					// the link when needed.
					if (this._AlwaysConnected)
					{ // Begin IF logic
						if (this._Port_Open())
						{ // Begin IF logic
							_CloseAndOpen = true;
						} // End IF logic
						else
						{ // Begin else-if logic
							_CloseAndOpen = false;
						} // End else-if logic
					} // End IF logic
					else
					{ // Begin else-if logic
						_CloseAndOpen = true;
					} // End else-if logic

					return _CloseAndOpen;
				} // End function _Open

				/// <summary>
				/// Only the routing-switcher types open anything here; for any other type this just
				/// reports the current state.
				/// </summary>
				private bool _Port_Open()
				{ // Begin private function _Port_Open
					if (!this._Port_IsOpen() && !string.IsNullOrEmpty(this._vBroadcast._Port))
					{ // Begin IF logic
						switch (this._vBroadcast._TypeCurrent)
						{ // Begin case statement
							case AudioProcessor.ProcessorType.F_760:
							case AudioProcessor.ProcessorType.F_8631:
								string[] _Tmp = new string[2];
								// Bytes left over from an earlier link are dropped so they cannot
								// join a new reply.
								this._vBroadcast._CommandString.Clear();
								try
								{ // Begin try-catch logic
									if (this._vBroadcast._TCP_IpPort == null)
									{ // Begin IF logic
										this._vBroadcast._TCP_IpPort = new CSend(this._vBroadcast._Encoding);
										this._vBroadcast._TCP_IpPort._evConnect += new CSend._evConnectEventHandler(_evConnect_Set_Event);
										this._vBroadcast._TCP_IpPort._evDisconnect += new CSend._evDisconnectEventHandler(_evDisconnect_Set_Event);
										this._vBroadcast._TCP_IpPort._evError += new CSend._evErrorEventHandler(_evError_Set_Event);
										this._vBroadcast._TCP_IpPort._evReceive += new CSend._evReceiveEventHandler(_evReceive_Set_Event);
										// Binary mode is set because the routing-switcher frames
										// contain byte values above 127.
										this._vBroadcast._TCP_IpPort._BinaryMode = true;
									} // End IF logic
									if (!string.IsNullOrEmpty(this._vBroadcast._Port))
									{ // Begin IF logic
										// With no colon in Port, _Tmp[1] throws; the catch then
										// reports an Open error and clears _TCP_IpPort.
										_Tmp = this._vBroadcast._Port.Split(Convert.ToChar(":"));
										// The last argument and the 2000 timeout go to the
										// CSend._Connect call as given.
										this._vBroadcast._TCP_IpPort._Connect(_Tmp[1], System.Convert.ToInt32(_Tmp[0]), 2000, true);
									} // End IF logic
								}
								catch (System.Exception r_Exec)
								{ // Begin try exception logic
									// Cleared so the next attempt makes a new CSend and attaches
									// the handlers again.
									this._vBroadcast._TCP_IpPort = null;
									this._evError?.Invoke(EnumError.Open, r_Exec.Message);
								} // End try-catch logic
								_Tmp = null;
								break;
						} // End case statement
					} // End IF logic

					return this._Port_IsOpen();
				} // End private function _Port_Open

				/// <summary>
				/// Runs only when a link is open; a CSend that exists but is not connected is left
				/// in place.
				/// </summary>
				public void _Close()
				{ // Begin public subroutine _Close
					if (this._Port_IsOpen())
					{ // Begin IF logic
						if (this._vBroadcast._TCP_IpPort != null)
						{ // Begin IF logic
							try
							{ // Begin try-catch logic
								this._vBroadcast._TCP_IpPort._Disconnect();
							}
							catch (System.Exception)
							{
							} // End try-catch logic

							try
							{ // Begin try-catch logic
								this._vBroadcast._TCP_IpPort.Dispose();
							}
							catch (System.Exception)
							{
							} // End try-catch logic

							// Handlers are removed after Dispose; that works because each removal
							// builds a delegate equal to the one added.
							this._vBroadcast._TCP_IpPort._evConnect -= new CSend._evConnectEventHandler(_evConnect_Set_Event);
							this._vBroadcast._TCP_IpPort._evDisconnect -= new CSend._evDisconnectEventHandler(_evDisconnect_Set_Event);
							this._vBroadcast._TCP_IpPort._evError -= new CSend._evErrorEventHandler(_evError_Set_Event);
							this._vBroadcast._TCP_IpPort._evReceive -= new CSend._evReceiveEventHandler(_evReceive_Set_Event);

							this._vBroadcast._TCP_IpPort = null;
						} // End IF logic
						if (this._vBroadcast._PortCOM != null)
						{ // Begin IF logic
							try
							{ // Begin try-catch logic
								this._vBroadcast._PortCOM.Close();
							}
							catch (System.Exception)
							{
							} // End try-catch logic
							try
							{ // Begin try-catch logic
								this._vBroadcast._PortCOM.Dispose();
							}
							catch (System.Exception)
							{
							} // End try-catch logic
							this._vBroadcast._PortCOM.DataReceived -= _PortCOM_DataReceived;
							this._vBroadcast._PortCOM = null;
						} // End IF logic
					} // End IF logic
					// Restarts the idle count, so the on-demand close waits again after the next
					// write.
					this._vBroadcast._CloseTimer.Reset();
				} // End public subroutine _Close

				/// <summary>
				/// Empty or null Param is dropped silently. Writes are only queued, in order, with
				/// no merging of duplicates.
				/// </summary>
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
						this._vBroadcast._Routes_Cleaver.Add(Item);
					} // End IF logic
				} // End public subroutine _Write

				/// <summary>
				/// State machine run once per timer tick. The head of the queue goes Write -&gt;
				/// System_Process and is removed only after WaitAfterWrite has passed; an empty
				/// queue turns into a status poll (Open) when _TimeoutReadStatus &gt; 0.
				/// </summary>
				public void _TimerExecute()
				{ // Begin public subroutine _TimerExecute
					int _Pause = default;
					_Cleaver_Enum Cleaver_Key = default;
					_Cleaver Item = default;
					bool _Perform = false;

					try
					{ // Begin try-catch logic
						// Milliseconds of quiet after the last write before an on-demand link is
						// closed.
						_Pause = 500;

						if (this._vBroadcast._Routes_Cleaver.Count >= 1)
						{ // Begin IF logic
							try
							{ // Begin try-catch logic
								Item = this._vBroadcast._Routes_Cleaver[0];
							}
							catch (System.Exception)
							{
							} // End try-catch logic
							Cleaver_Key = Item._Command;
							if (Cleaver_Key == _Cleaver_Enum.System_Process)
							{ // Begin IF logic
								_Perform = true;
							} // End IF logic
							else if (this._vBroadcast._WaitAfterWrite == 0L || !this._vBroadcast._WriteTimer.IsRunning || this._vBroadcast._WriteTimer.ElapsedMilliseconds >= this._vBroadcast._WaitAfterWrite)
							{ // Begin else-if logic
								this._vBroadcast._WriteTimer.Reset();
								_Perform = true;
							} // End else-if logic
						} // End IF logic
						else if (this._TimeoutReadStatus > 0L)
						{ // Begin IF logic
							Item._Command = _Cleaver_Enum.Open;
							_Perform = true;
						} // End IF logic

						if (_Perform)
						{ // Begin IF logic
							// _EnableRead is set to 1 by a CSend error. With an always-on link
							// this drops the connection (1 -> 2) and clears the flag on the next
							// tick (2 -> 0), so a fresh connect happens.
							switch (this._vBroadcast._EnableRead)
							{ // Begin case statement
								case 1:
									if (this._AlwaysConnected)
									{ // Begin IF logic
										this._vBroadcast._EnableRead = 2;
										try
										{ // Begin try-catch logic
											if (this._vBroadcast._TCP_IpPort != null)
											{ // Begin IF logic
												this._vBroadcast._TCP_IpPort._Disconnect();
											} // End IF logic
											this._vBroadcast._WriteTimer.Reset();
											// When a write is still waiting, its delay starts
											// again from this forced disconnect.
											if (Item._Command == _Cleaver_Enum.System_Process)
											{ // Begin IF logic
												this._vBroadcast._WriteTimer.Restart();
											} // End IF logic
										}
										catch (System.Exception)
										{
										} // End try-catch logic
									} // End IF logic
									else
									{ // Begin else-if logic
										this._vBroadcast._EnableRead = 0;
									} // End else-if logic
									break;

								case 2:
									this._vBroadcast._EnableRead = 0;
									break;
							} // End case statement

							switch (Item._Command)
							{ // Begin case statement
								case _Cleaver_Enum.Open:
									_Perform = true;
									// In on-demand mode the link is opened only when a status
									// reply is overdue, and retried at most every 3000 ms after a
									// failure.
									if (!this._AlwaysConnected && this._CheckIfOpenned_Cleaver_LinkLost())
									{ // Begin IF logic
										if (!this._vBroadcast._StopWatch.IsRunning || this._vBroadcast._StopWatch.ElapsedMilliseconds >= 3000L)
										{ // Begin IF logic
											if (!this._Port_IsOpen())
											{ // Begin IF logic
												if (!this._Port_Open())
												{ // Begin IF logic
													_Perform = false;
													this._vBroadcast._StopWatch.Restart();
												} // End IF logic
												else
												{ // Begin else-if logic
													this._vBroadcast._StopWatch.Reset();
												} // End else-if logic
											} // End IF logic
										} // End IF logic
									} // End IF logic
									if (_Perform)
									{ // Begin IF logic
										this._Write_Status();
										// The link closes once the queue is empty and _Pause ms
										// have passed since the last write.
										if (this._vBroadcast._StatusString._Type == _Type_Enum.System_ReadUntilLine && !this._AlwaysConnected && this._vBroadcast._Routes_Cleaver.Count < 1 && this._vBroadcast._CloseTimer.ElapsedMilliseconds >= _Pause)
										{ // Begin IF logic
											this._Close();
										} // End IF logic
									} // End IF logic
									break;

								case _Cleaver_Enum.Write:
									// Before the send succeeds the head stays a Write and is
									// retried on later ticks. A value that cannot be built into a
									// frame leaves the queue, so later writes go on.
									try
									{ // Begin try-catch logic
										_Perform = this._Port_Write(Item);
									}
									catch (System.Exception Exec)
									{ // Begin try exception logic
										this._vBroadcast._Routes_Cleaver.RemoveAt(0);
										this._evError?.Invoke(EnumError.Write, Exec.Message);
										break;
									} // End try-catch logic
									// With an always-on link the item moves on even if the send
									// failed, so one failing write cannot block the queue.
									if (_Perform || this._AlwaysConnected)
									{ // Begin IF logic
										if (!this._AlwaysConnected)
										{ // Begin IF logic
											this._vBroadcast._CloseTimer.Restart();
										} // End IF logic
										Item._Command = _Cleaver_Enum.System_Process;
										try
										{ // Begin try-catch logic
											this._vBroadcast._Routes_Cleaver[0] = Item;
										}
										catch (System.Exception)
										{
										} // End try-catch logic
									} // End IF logic
									else if (!this._vBroadcast._StopWatch.IsRunning || this._vBroadcast._StopWatch.ElapsedMilliseconds >= 3000L)
									{ // Begin else-if logic
										if (!this._Port_Open())
										{ // Begin IF logic
											this._vBroadcast._StopWatch.Restart();
										} // End IF logic
										else
										{ // Begin else-if logic
											this._vBroadcast._StopWatch.Reset();
										} // End else-if logic
									} // End else-if logic
									break;

								case _Cleaver_Enum.System_Process:
									_Perform = false;
									if (!this._vBroadcast._WriteTimer.IsRunning)
									{ // Begin IF logic
										this._vBroadcast._WriteTimer.Restart();
									} // End IF logic
									// Example: WaitAfterWrite 30 means the item leaves the queue
									// on the first tick at least 30 ms after the send.
									if (this._vBroadcast._WriteTimer.ElapsedMilliseconds >= this._vBroadcast._WaitAfterWrite)
									{ // Begin IF logic
										_Perform = true;
									} // End IF logic
									if (_Perform)
									{ // Begin IF logic
										this._vBroadcast._Routes_Cleaver.RemoveAt(0);
										// Marks the status as outstanding and restarts the reply
										// wait that _CheckIfOpenned_Cleaver_LinkLost measures.
										this._vBroadcast._StatusString._Type = _Type_Enum.System_ReadUntilLine;
										this._vBroadcast._StatusTimer.Reset();
										if (!this._AlwaysConnected && this._vBroadcast._Routes_Cleaver.Count < 1 && this._vBroadcast._CloseTimer.ElapsedMilliseconds >= _Pause)
										{ // Begin IF logic
											this._Close();
										} // End IF logic
									} // End IF logic
									break;
							} // End case statement
						} // End IF logic
					}
					catch (System.Exception)
					{
					} // End try-catch logic

					try
					{ // Begin try-catch logic
						// Status changes found by the receive handler are reported here on the
						// timer tick, at most once per tick.
						if (this._vBroadcast._RMSMeters)
						{ // Begin IF logic
							this._vBroadcast._RMSMeters = false;
							this._evStatus?.Invoke(this._vBroadcast._Metadata, false);
						} // End IF logic
					}
					catch (System.Exception)
					{
					} // End try-catch logic
				} // End public subroutine _TimerExecute

				/// <summary>
				/// Returns true once the port is open, even when the send itself failed; send
				/// errors are reported through _evError instead.
				/// </summary>
				private bool _Port_Write(_Cleaver Item)
				{ // Begin private function _Port_Write
					bool _Port_Write = false;
					string _Write_Message = string.Empty;
					byte[] _SendData = new byte[0];
					if (this._Port_IsOpen())
					{ // Begin IF logic
						_Port_Write = true;
						this._vBroadcast._CommandString.Clear();
						switch (this._vBroadcast._TypeCurrent)
						{ // Begin case statement
							case AudioProcessor.ProcessorType.F_760:
							case AudioProcessor.ProcessorType.F_8631:
								_Write_Message = this._Broadcast_Level(Item._Param, Item._Value);
								// Each char becomes one byte by truncation, so only values 0 to
								// 255 go out unchanged.
								_SendData = new byte[_Write_Message.Length - 1 + 1];
								for (int HBE = 0; HBE <= _Write_Message.Length - 1; ++HBE)
								{ // Begin For Loop
									_SendData[HBE] = (byte)_Write_Message[HBE];
								} // End For Loop
								break;
						} // End case statement
						// Waiting serial input is read and thrown away before the send so an old
						// reply is not taken as the answer.
						this._Port_ReadExisting();
						this._Port_Broadcast_Send(_SendData);
						this._vBroadcast._StopWatch.Reset();
					} // End IF logic

					return _Port_Write;
				} // End private function _Port_Write

				/// <summary>
				/// Sends the status request when a reply is due (see _CheckIfOpenned_Cleaver_LinkLost),
				/// reconnecting an always-on link first, at most every 3000 ms. The request is the
				/// frame header with the status command 27 of the reply frames.
				/// </summary>
				private void _Write_Status()
				{ // Begin private subroutine _Write_Status
					if (this._CheckIfOpenned_Cleaver_LinkLost())
					{ // Begin IF logic
						if (this._AlwaysConnected && !this._Port_IsOpen() && (!this._vBroadcast._StopWatch.IsRunning || this._vBroadcast._StopWatch.ElapsedMilliseconds >= 3000L))
						{ // Begin IF logic
							if (!this._Port_Open())
							{ // Begin IF logic
								this._vBroadcast._StopWatch.Restart();
							} // End IF logic
							else
							{ // Begin else-if logic
								this._vBroadcast._StopWatch.Reset();
							} // End else-if logic
						} // End IF logic
						if (this._Port_IsOpen())
						{ // Begin IF logic
							// Bytes of an earlier reply are dropped so the parse starts at this reply.
							this._vBroadcast._CommandString.Clear();
							byte _Model = (byte)(this._vBroadcast._TypeCurrent == AudioProcessor.ProcessorType.F_8631 ? 253 : 252);
							if (this._Port_Broadcast_Send(new byte[] { 240, _Model, 0, 27, 0, 0, 0, 0, 0, 0, 0 }))
							{ // Begin IF logic
								this._vBroadcast._StatusString._Type = _Type_Enum.System_ReadUntilLine;
								this._vBroadcast._StatusTimer.Restart();
							} // End IF logic
						} // End IF logic
					} // End IF logic
				} // End private subroutine _Write_Status

				/// <summary>
				/// True when a status reply is due: the link was lost, or nothing came back within
				/// _TimeoutReadStatus ms. It is false while a write is still inside its
				/// WaitAfterWrite window.
				/// </summary>
				private bool _CheckIfOpenned_Cleaver_LinkLost()
				{ // Begin private function _CheckIfOpenned_Cleaver_LinkLost
					bool EnableCheck = false;
					switch (this._vBroadcast._StatusString._Type)
					{ // Begin case statement
						case _Type_Enum.Cleaver_LinkLost:
							EnableCheck = true;
							break;

						case _Type_Enum.System_ReadUntilLine:
							if (this._TimeoutReadStatus > 0L && (!this._vBroadcast._StatusTimer.IsRunning || this._vBroadcast._StatusTimer.ElapsedMilliseconds >= this._TimeoutReadStatus))
							{ // Begin IF logic
								EnableCheck = true;
							} // End IF logic
							break;
					} // End case statement
					if (EnableCheck)
					{ // Begin IF logic
						if (this._vBroadcast._WaitAfterWrite == 0L || !this._vBroadcast._WriteTimer.IsRunning || this._vBroadcast._WriteTimer.ElapsedMilliseconds >= this._vBroadcast._WaitAfterWrite)
						{ // Begin IF logic
							return true;
						} // End IF logic
					} // End IF logic
					return false;
				} // End private function _CheckIfOpenned_Cleaver_LinkLost

				/// <summary>
				/// Builds the 11-char frame header for the given parameter and model; the second
				/// char differs by model. An unknown parameter or model gives an empty string.
				/// </summary>
				private string _Broadcast_Command(string Param)
				{ // Begin function _Broadcast_Command
					string r_ReplyMessage = string.Empty;
					string Param_Upper = Param.ToUpper();
					if (Param_Upper == _Lib_Base._UDLS_16884)
					{ // Begin switch-case statement
						switch (this._vBroadcast._TypeCurrent)
						{ // Begin case statement
							case AudioProcessor.ProcessorType.F_760:
								r_ReplyMessage = new string(new char[] { (char)240, (char)252, (char)0, (char)1, (char)255, (char)0, (char)0, (char)0, (char)0, (char)0, (char)0 });
								break;

							case AudioProcessor.ProcessorType.F_8631:
								r_ReplyMessage = new string(new char[] { (char)240, (char)253, (char)0, (char)1, (char)255, (char)0, (char)0, (char)0, (char)0, (char)0, (char)0 });
								break;
						} // End case statement
					} // End switch-case statement
					else if (Param_Upper == _Lib_Base._UDLS_9650)
					{ // Begin switch-case statement
						switch (this._vBroadcast._TypeCurrent)
						{ // Begin case statement
							case AudioProcessor.ProcessorType.F_760:
								r_ReplyMessage = new string(new char[] { (char)240, (char)252, (char)0, (char)1, (char)255, (char)0, (char)0, (char)0, (char)0, (char)0, (char)1 });
								break;

							case AudioProcessor.ProcessorType.F_8631:
								r_ReplyMessage = new string(new char[] { (char)240, (char)253, (char)0, (char)1, (char)255, (char)0, (char)0, (char)0, (char)0, (char)0, (char)1 });
								break;
						} // End case statement
					} // End switch-case statement
					else if (Param_Upper == _Lib_Base._UDLS_9654)
					{ // Begin switch-case statement
						switch (this._vBroadcast._TypeCurrent)
						{ // Begin case statement
							case AudioProcessor.ProcessorType.F_760:
								r_ReplyMessage = new string(new char[] { (char)240, (char)252, (char)0, (char)1, (char)255, (char)0, (char)0, (char)0, (char)0, (char)0, (char)0 });
								break;

							case AudioProcessor.ProcessorType.F_8631:
								r_ReplyMessage = new string(new char[] { (char)240, (char)253, (char)0, (char)1, (char)255, (char)0, (char)0, (char)0, (char)0, (char)0, (char)0 });
								break;
						} // End case statement
					} // End switch-case statement
					else if (Param_Upper == _Lib_Base._UDLS_21627)
					{ // Begin switch-case statement
						switch (this._vBroadcast._TypeCurrent)
						{ // Begin case statement
							case AudioProcessor.ProcessorType.F_760:
								r_ReplyMessage = new string(new char[] { (char)240, (char)252, (char)0, (char)13, (char)0, (char)0, (char)0, (char)0, (char)0, (char)0, (char)0 });
								break;

							case AudioProcessor.ProcessorType.F_8631:
								r_ReplyMessage = new string(new char[] { (char)240, (char)253, (char)0, (char)13, (char)0, (char)0, (char)0, (char)0, (char)0, (char)0, (char)0 });
								break;
						} // End case statement
					} // End switch-case statement
					return r_ReplyMessage;
				} // End function _Broadcast_Command

				/// <summary>
				/// Parses a status frame. Only frames with 27 in byte 3 are read, and bytes 8 to 11
				/// are mapped to four parameters. Returns true if any stored value was added or
				/// changed.
				/// </summary>
				private bool _Port_Broadcast_Receive_Status(byte[] Buffer)
				{ // Begin private function _Port_Broadcast_Receive_Status
					AudioProcessor.S_Status[] vList = new AudioProcessor.S_Status[4];

					bool r_Changed = false;
					// A buffer shorter than 4 bytes throws here. This call is outside the try, so
					// the exception goes to the receive handler's catch.
					if (Buffer[3] != 27)
					{ // Begin IF logic
						return r_Changed;
					} // End IF logic
					try
					{ // Begin try-catch logic
						int Key;
						vList[0].Param = _Lib_Base._UDLS_16884;
						vList[0].Value = System.Convert.ToString(Buffer[8]);
						vList[1].Param = _Lib_Base._UDLS_9650;
						vList[1].Value = System.Convert.ToString(Buffer[9]);
						vList[2].Param = _Lib_Base._UDLS_21627;
						vList[2].Value = System.Convert.ToString(Buffer[10]);
						vList[3].Param = _Lib_Base._UDLS_3838;
						vList[3].Value = (Buffer[11] == 0) ? _Lib_Base._UDLS_5637 : _Lib_Base._UDLS_14530;
						for (int HA = 0; HA <= vList.Length - 1; ++HA)
						{ // Begin For Loop
							try
							{ // Begin try-catch logic
								// Looked up by name so the stored list keeps one entry per
								// parameter, in the order each was first seen.
								Key = Array.FindIndex(this._vBroadcast._Metadata, (AudioProcessor.S_Status x) => string.Compare(x.Param, vList[HA].Param) == 0);
								if (Key < 0)
								{ // Begin IF logic
									Array.Resize(ref this._vBroadcast._Metadata, this._vBroadcast._Metadata.Length + 1);
									this._vBroadcast._Metadata[this._vBroadcast._Metadata.Length - 1] = vList[HA];
									r_Changed = true;
								} // End IF logic
								else if (string.Compare(this._vBroadcast._Metadata[Key].Value, vList[HA].Value) != 0)
								{ // Begin IF logic
									this._vBroadcast._Metadata[Key].Value = vList[HA].Value;
									r_Changed = true;
								} // End IF logic
							}
							catch (System.Exception)
							{
							} // End try-catch logic
						} // End For Loop
					}
					catch (System.Exception)
					{
					} // End try-catch logic
					return r_Changed;
				} // End private function _Port_Broadcast_Receive_Status

				/// <summary>
				/// The value is added as one char after the header. Example: value "2" adds char
				/// 249. A value that matches no name adds nothing.
				/// </summary>
				private string _Broadcast_Level(string Param, string value)
				{ // Begin function _Broadcast_Level
					string r_Level = this._Broadcast_Command(Param);
					switch (this._vBroadcast._TypeCurrent)
					{ // Begin case statement
						case AudioProcessor.ProcessorType.F_760:
						case AudioProcessor.ProcessorType.F_8631:
							string Param_Upper = Param.ToUpper();
							if (Param_Upper == _Lib_Base._UDLS_21627)
							{ // Begin switch-case statement
								if (value == _Lib_Base._UDLS_14530)
								{ // Begin IF logic
									r_Level += (char)247;
								} // End IF logic
								else if (value == _Lib_Base._UDLS_5637)
								{ // Begin else-if logic
									r_Level += (char)248;
								} // End else-if logic
								else if (value == _Lib_Base._UDLS_11745)
								{ // Begin else-if logic
									r_Level += (char)249;
								} // End else-if logic
								else if (value == _Lib_Base._UDLS_2690)
								{ // Begin else-if logic
									r_Level += (char)250;
								} // End else-if logic
								else if (value == _Lib_Base._UDLS_8681)
								{ // Begin else-if logic
									r_Level += (char)251;
								} // End else-if logic
							} // End switch-case statement
							else if (Param_Upper == _Lib_Base._UDLS_16884 || Param_Upper == _Lib_Base._UDLS_9650 || Param_Upper == _Lib_Base._UDLS_9654)
							{ // Begin switch-case statement
								// A value that is not a number throws FormatException, and the
								// tick drops that write.
								r_Level += (char)((ushort)Convert.ToInt32(value) + 247);
							} // End switch-case statement
							break;

						default:
							r_Level += value + _Lib_Base._UDLS_24803;
							break;
					} // End case statement
					return r_Level;
				} // End function _Broadcast_Level

				private void _PortCOM_DataReceived(object sender, SerialDataReceivedEventArgs e)
				{ // Begin private subroutine _PortCOM_DataReceived
					try
					{ // Begin try-catch logic
						this._vBroadcast._CommandString.AddRange(this._Port_Broadcast_Receive());
					}
					catch (System.Exception)
					{ // Begin try exception logic
					} // End try-catch logic
				} // End private subroutine _PortCOM_DataReceived

				/// <summary>
				/// Prefers TCP over serial when both are present. Restarting _WriteTimer here is
				/// what paces the next write.
				/// </summary>
				private bool _Port_Broadcast_Send(byte[] bytBuffer, bool disableEventError = false)
				{ // Begin private function _Port_Broadcast_Send
					bool r_SendOk = default;
					try
					{ // Begin try-catch logic
						if (this._vBroadcast._TCP_IpPort != null)
						{ // Begin IF logic
							this._vBroadcast._TCP_IpPort._Send(bytBuffer);
						} // End IF logic
						else if (this._vBroadcast._PortCOM != null)
						{ // Begin IF logic
							this._vBroadcast._PortCOM.Write(bytBuffer, 0, bytBuffer.Length);
						} // End IF logic
						this._vBroadcast._WriteTimer.Restart();
						r_SendOk = true;
					}
					catch (System.Exception Exec)
					{ // Begin try exception logic
						if (!disableEventError)
						{ // Begin IF logic
							this._evError?.Invoke(EnumError.Write, Exec.Message);
						} // End IF logic
						r_SendOk = false;
					} // End try-catch logic
					return r_SendOk;
				} // End private function _Port_Broadcast_Send

				private string _Port_ReadExisting()
				{ // Begin function _Port_ReadExisting
					string r_String = string.Empty;
					if (this._vBroadcast._PortCOM != null)
					{ // Begin IF logic
						if (this._Port_IsOpen())
						{ // Begin IF logic
							try
							{ // Begin try-catch logic
								r_String = this._vBroadcast._PortCOM.ReadExisting();
							}
							catch (System.Exception)
							{
							} // End try-catch logic
						} // End IF logic
					} // End IF logic
					return r_String;
				} // End function _Port_ReadExisting

				/// <summary>
				/// Relies on _PortCOM.Encoding; _StringToBytes uses _PortCOM without a null check.
				/// </summary>
				private byte[] _Port_ReadExisting(ref string String)
				{ // Begin function _Port_ReadExisting
					byte[] r_Buffer = new byte[0];
					String = this._Port_ReadExisting();
					r_Buffer = this._StringToBytes(String);
					return r_Buffer;
				} // End function _Port_ReadExisting

				/// <summary>
				/// Reads only the bytes already waiting and never blocks; returns an empty array if
				/// the port is missing or closed.
				/// </summary>
				private byte[] _Port_Broadcast_Receive()
				{ // Begin private function _Port_Broadcast_Receive
					int _Buffer = default;
					byte[] bytBuffer = new byte[0];
					if (this._vBroadcast._PortCOM != null)
					{ // Begin IF logic
						if (this._Port_IsOpen())
						{ // Begin IF logic
							try
							{ // Begin try-catch logic
								_Buffer = this._vBroadcast._PortCOM.BytesToRead;
								if (_Buffer > 0)
								{ // Begin IF logic
									bytBuffer = new byte[_Buffer - 1 + 1];
									this._vBroadcast._PortCOM.Read(bytBuffer, 0, _Buffer);
								} // End IF logic
							}
							catch (System.Exception)
							{
							} // End try-catch logic
						} // End IF logic
					} // End IF logic
					return bytBuffer;
				} // End private function _Port_Broadcast_Receive

				private byte[] _Port_Broadcast_Receive(ref string String)
				{ // Begin private function _Port_Broadcast_Receive
					byte[] bytBuffer = new byte[0];
					bytBuffer = this._Port_Broadcast_Receive();
					String = this._BytesToString(bytBuffer);
					return bytBuffer;
				} // End private function _Port_Broadcast_Receive

				private byte[] _StringToBytes(string String)
				{ // Begin private function _StringToBytes
					byte[] r_Buffer = new byte[0];
					if (!string.IsNullOrEmpty(String))
					{ // Begin IF logic
						r_Buffer = this._vBroadcast._PortCOM.Encoding.GetBytes(String);
					} // End IF logic
					return r_Buffer;
				} // End private function _StringToBytes

				private string _BytesToString(byte[] Buffer)
				{ // Begin function _BytesToString
					string r_String = string.Empty;

					if (Buffer.Length != 0)
					{ // Begin IF logic
						r_String = this._vBroadcast._PortCOM.Encoding.GetString(Buffer);
					} // End IF logic
					return r_String;
				} // End function _BytesToString

				/// <summary>
				/// In on-demand mode only the first connect after a failure is logged, so repeated
				/// reconnects do not flood the log.
				/// </summary>
				private void _evConnect_Set_Event(string _evConnect_Set_IPAddress)
				{ // Begin private subroutine _evConnect_Set_Event
					if (!this._AlwaysConnected)
					{ // Begin IF logic
						if (this._vBroadcast._TCP_IpPort_ConnectionsOk < 1)
						{ // Begin IF logic
							this._evLog?.Invoke(_Lib_Base._UDLS_16655);
						} // End IF logic
						this._vBroadcast._TCP_IpPort_ConnectionsOk = 1;
					} // End IF logic
				} // End private subroutine _evConnect_Set_Event

				/// <summary>
				/// Only an always-on link treats a disconnect as an error; in on-demand mode
				/// disconnects are expected.
				/// </summary>
				private void _evDisconnect_Set_Event(string _evConnect_Set_IPAddress)
				{ // Begin private subroutine _evDisconnect_Set_Event
					try
					{ // Begin try-catch logic
						if (this._AlwaysConnected)
						{ // Begin IF logic
							this._evError?.Invoke(EnumError.Open, _Lib_Base._UDLS_15532);
						} // End IF logic
					}
					catch (System.Exception)
					{
					} // End try-catch logic
				} // End private subroutine _evDisconnect_Set_Event

				private void _evError_Set_Event(string _evError_Set_IPAddress, CSend.EnumSendError _evError_Set_Type, string _evError_Set_Description)
				{ // Begin private subroutine _evError_Set_Event
					try
					{ // Begin try-catch logic
						switch (_evError_Set_Type)
						{ // Begin case statement
							// In on-demand mode an open failure is reported once until the next
							// good connect.
							case CSend.EnumSendError.OpenException:
								if (!this._AlwaysConnected)
								{ // Begin IF logic
									if (this._vBroadcast._TCP_IpPort_ConnectionsOk != 0)
									{ // Begin IF logic
										this._evError?.Invoke(EnumError.Open, _evError_Set_Description);
									} // End IF logic
									this._vBroadcast._TCP_IpPort_ConnectionsOk = 0;
								} // End IF logic
								else
								{ // Begin else-if logic
									this._evError?.Invoke(EnumError.Open, _evError_Set_Description);
								} // End else-if logic
								break;

							case CSend.EnumSendError.WriteException:
								this._evError?.Invoke(EnumError.Write, _evError_Set_Description);
								break;

							case CSend.EnumSendError.ReceiveException:
								this._evError?.Invoke(EnumError.Read, _evError_Set_Description);
								break;
						} // End case statement
					}
					catch (System.Exception)
					{
					} // End try-catch logic
					try
					{ // Begin try-catch logic
						// Every CSend error makes the next tick drop and rebuild an always-on
						// link.
						this._vBroadcast._EnableRead = 1;
					}
					catch (System.Exception)
					{
					} // End try-catch logic
				} // End private subroutine _evError_Set_Event

				/// <summary>
				/// Bytes are added up across calls until a whole frame parses with a change. An
				/// unchanged or non-status frame stays in the buffer and every later parse starts
				/// from byte 0 again.
				/// </summary>
				private void _evReceive_Set_Event(string _evReceive_Set_Packet, CSend.S_ReceiveData _evReceive_Set_vArray)
				{ // Begin private subroutine _evReceive_Set_Event
					byte[] _Command_Array = new byte[0];
					try
					{ // Begin try-catch logic
						switch (this._vBroadcast._TypeCurrent)
						{ // Begin case statement
							case AudioProcessor.ProcessorType.F_760:
							case AudioProcessor.ProcessorType.F_8631:
								this._vBroadcast._CommandString.AddRange(_evReceive_Set_vArray.vArray);
								_Command_Array = this._vBroadcast._CommandString.ToArray();
								if (this._Port_Broadcast_Receive_Status(_Command_Array))
								{ // Begin IF logic
									this._vBroadcast._RMSMeters = true;
									this._vBroadcast._CommandString.RemoveRange(0, _Command_Array.Length);
								} // End IF logic
								break;
						} // End case statement
					}
					catch (System.Exception)
					{ // Begin try exception logic
					} // End try-catch logic
					_Command_Array = null;
				} // End private subroutine _evReceive_Set_Event
			} // End class _Broadcast
	} // End class AudioProcessor
}
