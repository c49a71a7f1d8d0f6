/*
 * Loads routing rules from an XML file into vRouting, checks each device status change against
 * those rules, and puts a command naming the rule's tag on _commandsQueue when a rule fires.
 * G_Device must already hold the devices when _Routing_Read runs, because a detail whose key
 * _KeyToIndex cannot find is dropped, and _Routing_Execute looks devices up the same way. A
 * background thread steps through a fixed cycle every 100 ms, and the file-change handler only
 * sets read flags that this cycle later acts on. The same type also turns command text with
 * bracketed byte codes into bytes, prints the licence state, and releases timers, watchers and
 * devices on dispose.
 */
using WelsaLio._String;
using WelsaLio.Key._HwKey;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Threading;
using static System.Math;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using WelsaLio._File;
using WelsaLio._Config;
using static DeviceManager.SharedFolderVerifier;

namespace DeviceManager
{
    public sealed partial class DeviceManagerMain : IDisposable
    {
        #region "Enum"
        private enum EnumOperation
        {
            Initialize = 0,
            Refresh = 1,
            ExitRunning = 2,
            ExitDone = 3
        }

        private enum EnumCmdSendOperation
        {
            Send = 0,
            SendComplete = 1
        }
        #endregion

        #region "Structures"
        /// <summary>
        /// The background loop writes to CleanApp.WhyRestart and CleanApp.bRestartImmediately of
        /// stConfigurationInternal when the shared folder path changes.
        /// </summary>
        private struct S_ConfigurationInternal
        {
            public S_CleanApp CleanApp;
        }
        private struct S_CleanApp
        {
            public bool bEnable;
            public int Hour;
            public int Minute;
            public string Days;
            public string Script;
            public long MonitorPauseCheck;
            public DateTime dExecute;
            public bool bRestart;
            public bool bRestartImmediately;
            /// <summary>
            /// Filled by the background loop with a text naming the old and the new shared folder
            /// when it sets bRestartImmediately.
            /// </summary>
            public string WhyRestart;
        }

        private struct S_CmdAsync
        {
            public S_ReceiveCommand oCmd;
            public Stopwatch swStart;
            public long ElapsedMilliseconds;
        }

        private struct S_CmdSend
        {
            public string IP;
            public int Port;
            public string Command;
        }
        #endregion

        /// <summary>
        /// Has the same parameters as _AddLog, which this type calls with a log entry and true for
        /// bShowLog.
        /// </summary>
        private delegate void Callback_AddLog(modGeneral.S_Log oLog, bool bShowLog);

        /// <summary>
        /// Matches "AUDIO", one whitespace character and a run of digits, with the digits captured
        /// in the group "volume"; for "AUDIO 35" the group holds "35".
        /// </summary>
        private static readonly Regex s_AudioVolTagRegex = new Regex(@"AUDIO\s(?<volume>\d+)");

        /// <summary>
        /// Rebuilds the routing list from Routing{Suffix}.xml under the shared folder, in the
        /// Config\DeviceManager\&lt;machine name&gt; folder. Each "Tag_" header is one rule; its
        /// details are headers that start with "Details_" and end with that tag header's name.
        /// </summary>
        private void _Routing_Read()
        {
            // The reader is released at the end of the method, after the routing list has been
            // rebuilt and its count logged.
            WelsaLio._Config.CConfig v_DataConfig = null;
            string sFilename = "";
            int i, x;
            int oStart;

            // oTag is reused for every tag; vDetails gets a new list per tag, so routings added
            // earlier keep their own detail lists.
            modGeneral.S_Tag oTag = default(modGeneral.S_Tag);
            S_Routing oRouting;
            modGeneral.S_TagDetails oDetails;

            string[] oHeaders = Array.Empty<string>();
            List<S_Routing> vItems = new();

            // Example: with SharedFolder S:\Shared, machine PC1 and Suffix "_B", the file read is
            // S:\Shared\Config\DeviceManager\PC1\Routing_B.xml.
            sFilename = Path.Combine(Path.Combine(G_Configuration.SharedFolder, "Config", "DeviceManager", Environment.MachineName), $"Routing{G_Configuration.Suffix}.xml");

            v_DataConfig = new();
            v_DataConfig._FileName = sFilename;
            // _ReadHeaders gives all header names of the file at once; every later _Read names one
            // of these headers and a value key.
            oHeaders = v_DataConfig._ReadHeaders();

            vItems.Clear();

            // The outer loop visits each header once and acts only on tag headers; for each tag
            // the inner loop scans all headers again, so n headers cost about n times n checks.
            for (oStart = 0; oStart <= oHeaders.Length - 1; oStart++)
            {
                // tag
                if (oHeaders[oStart].StartsWith("Tag_"))
                {
                    // Id, Description and Enabled are read under keys equal to the field names,
                    // while the tag to run is stored under the key "ExecuteTag" and lands in
                    // TagToExecute. Enabled is true only for the exact text "1".
                    oTag.Id = v_DataConfig._Read(oHeaders[oStart], nameof(oTag.Id));
                    oTag.Description = v_DataConfig._Read(oHeaders[oStart], nameof(oTag.Description));
                    oTag.Enabled = v_DataConfig._Read(oHeaders[oStart], nameof(oTag.Enabled)) == "1";
                    oTag.TagToExecute = v_DataConfig._Read(oHeaders[oStart], "ExecuteTag");

                    if (oTag.vDetails != null)
                    {
                        oTag.vDetails = null;
                    }

                    oTag.vDetails = new List<modGeneral.S_TagDetails>() { };

                    // Example: for the header "Tag_Start", headers such as "Details_1_Tag_Start"
                    // are taken in the order they appear in the file, and that is the order
                    // _Routing_Execute tries them in.
                    for (x = 0; x <= oHeaders.Length - 1; x++)
                    {
                        // Detail dari Id
                        if (oHeaders[x].StartsWith("Details_") && oHeaders[x].EndsWith(oHeaders[oStart]))
                        {
                            // The fields shared by every device type are read before the device is
                            // known. Source_Channel goes through Val, so a missing value falls
                            // back to "0", text with no leading number becomes 0, and "5x" becomes
                            // 5.
                            oDetails = new()
                            {
                                Enabled = v_DataConfig._Read(oHeaders[x], nameof(oTag.Enabled)) == "1",
                                Key = v_DataConfig._Read(oHeaders[x], nameof(oDetails.Key)),
                                Source_Mode = v_DataConfig._Read(oHeaders[x], nameof(oDetails.Source_Mode)),
                                Source_Machine = v_DataConfig._Read(oHeaders[x], nameof(oDetails.Source_Machine)),
                                Source_Channel = Conversions.ToInteger(Conversion.Val(v_DataConfig._Read(oHeaders[x], "Source_Channel", "0")))
                            };
                            // A detail whose Key matches no known device, or whose device type has
                            // no case below, is dropped.
                            i = _KeyToIndex(oDetails.Key);
                            if (i >= 0)
                            {
                                // The device type decides which extra keys are read; each listed
                                // type adds the detail to the tag's list once its keys are filled.
                                switch (G_Device[i].Type)
                                {
                                    case DeviceType.AudioProcessor:
                                        oDetails.AudioProcessor_Param = v_DataConfig._Read(oHeaders[x], nameof(oDetails.AudioProcessor_Param));
                                        oDetails.AudioProcessor_Value = v_DataConfig._Read(oHeaders[x], nameof(oDetails.AudioProcessor_Value));

                                        oTag.vDetails.Add(oDetails);
                                        break;

                                    case DeviceType.Projector:
                                        oDetails.Projector_Param = v_DataConfig._Read(oHeaders[x], nameof(oDetails.Projector_Param));
                                        oDetails.Projector_Value = v_DataConfig._Read(oHeaders[x], nameof(oDetails.Projector_Value));

                                        oTag.vDetails.Add(oDetails);
                                        break;

                                    case DeviceType.Gpi:
                                        oDetails.Gpi_Mode = v_DataConfig._Read(oHeaders[x], nameof(oDetails.Gpi_Mode));
                                        // Port and Value fall back to "1" and HoldFor to "0" when
                                        // passed to _Read. Gpi_Port is 1-based, since
                                        // _Routing_Execute subtracts 1 from it before indexing the
                                        // status text.
                                        oDetails.Gpi_Port = Conversions.ToInteger(Conversion.Val(v_DataConfig._Read(oHeaders[x], nameof(oDetails.Gpi_Port), "1")));
                                        oDetails.Gpi_Value = Conversions.ToInteger(Conversion.Val(v_DataConfig._Read(oHeaders[x], nameof(oDetails.Gpi_Value), "1")));
                                        oDetails.Gpi_HoldFor = Conversions.ToLong(Conversion.Val(v_DataConfig._Read(oHeaders[x], nameof(oDetails.Gpi_HoldFor), "0")));

                                        oTag.vDetails.Add(oDetails);
                                        break;

                                    case DeviceType.VideoRouter:
                                        oDetails.VideoRouter_Mode = v_DataConfig._Read(oHeaders[x], nameof(oDetails.VideoRouter_Mode));
                                        // Input and output fall back to "1"; _Routing_Execute uses
                                        // VideoRouter_Output as a 1-based index into the status
                                        // lists and compares VideoRouter_Input as a number.
                                        oDetails.VideoRouter_Input = Conversions.ToInteger(Conversion.Val(v_DataConfig._Read(oHeaders[x], nameof(oDetails.VideoRouter_Input), "1")));
                                        oDetails.VideoRouter_Output = Conversions.ToInteger(Conversion.Val(v_DataConfig._Read(oHeaders[x], nameof(oDetails.VideoRouter_Output), "1")));
                                        // PlayoutAssignment is true only for "1"; when it is
                                        // false, the machine and channel keys are not read and
                                        // those fields keep their default values.
                                        oDetails.VideoRouter_PlayoutAssignment = v_DataConfig._Read(oHeaders[x], nameof(oDetails.VideoRouter_PlayoutAssignment), "0") == "1";
                                        if (oDetails.VideoRouter_PlayoutAssignment)
                                        {
                                            oDetails.VideoRouter_PlayoutAssignment_Machine = v_DataConfig._Read(oHeaders[x], nameof(oDetails.VideoRouter_PlayoutAssignment_Machine));
                                            oDetails.VideoRouter_PlayoutAssignment_Channel = Conversions.ToInteger(Conversion.Val(v_DataConfig._Read(oHeaders[x], nameof(oDetails.VideoRouter_PlayoutAssignment_Channel), "1")));
                                        }

                                        oTag.vDetails.Add(oDetails);
                                        break;

                                    case DeviceType.Serial:
                                        oDetails.Serial_Mode = v_DataConfig._Read(oHeaders[x], nameof(oDetails.Serial_Mode));
                                        oDetails.Serial_Command = v_DataConfig._Read(oHeaders[x], nameof(oDetails.Serial_Command));

                                        oTag.vDetails.Add(oDetails);
                                        break;

                                    case DeviceType.Tcp_Ip:
                                        oDetails.TcpIp_Command = v_DataConfig._Read(oHeaders[x], nameof(oDetails.TcpIp_Command));

                                        oTag.vDetails.Add(oDetails);
                                        break;

                                    case DeviceType.Udp:
                                        oDetails.Udp_Command = v_DataConfig._Read(oHeaders[x], nameof(oDetails.Udp_Command));

                                        oTag.vDetails.Add(oDetails);
                                        break;

                                    case DeviceType.Application:
                                        oDetails.Application_Arguments = v_DataConfig._Read(oHeaders[x], nameof(oDetails.Application_Arguments));

                                        oTag.vDetails.Add(oDetails);
                                        break;
                                }
                            }
                        }
                    }

                    // A tag with no matching details is still added, with an empty vDetails list,
                    // so its rule can never fire in _Routing_Execute.
                    oRouting.oTag = oTag;
                    vItems.Add(oRouting);
                }
            }

            // kalo baca ada error, data tetep ada
            try
            {
                // Parsing fills the local vItems first; vRouting is emptied and refilled only
                // after that, in two separate steps.
                vRouting.Clear();
            }
            catch (Exception ex)
            {
            }

            try
            {
                // When the file yields no tags, the list stays empty after the clear.
                if (vItems.Count > 0)
                {
                    vRouting.AddRange(vItems);
                }
            }
            catch (Exception ex)
            {
            }

            // tulis buat kompatibel
            oLogToFile._Write(modGeneral.GetMSG("Routing command loaded") + " : " + Conversions.ToString(vRouting.Count));

            // Example of the log line written above: a file with three tag headers logs the
            // translated "Routing command loaded" followed by " : 3".
            v_DataConfig.Dispose();
        }

        /// <summary>
        /// Turns a command string into bytes: "[n]" with n from 0 to 255 becomes the single
        /// character n, and "\[n]" drops the backslash and keeps "[n]" as text. Example: "A[13]B"
        /// becomes "A", char 13, "B"; "\[13]" becomes "[13]".
        /// </summary>
        private byte[] _SendCommand_ParseString(string Value)
        {
            byte[] v_Ret = null;
            /// <summary>
            /// Tambahi [] di dalam command dengan angka desimal untuk kirim binary. Kalo [ ditulis \[
            /// </summary>
            int i;
            // x is the position where the next '[' search starts. Value itself is rewritten as
            // brackets are replaced, so every position after a replacement moves left.
            int x = 0;

            // Each pass finds the next '[' at or after x; the loop ends only when no '[' remains
            // past x, so x must always move past the text just handled.
            while (1 == 1)
            {
                i = Value.IndexOf("[", x);
                if (i < 0)
                {
                    break;
                }

                // Skip past this '[' first, so a bracket that is not a valid number is searched
                // past and not found again.
                x = i + 1;
                // cari tanda ]
                int iEnd = Value.IndexOf("]", i);
                // Any exception from Substring or the conversions inside is swallowed, and the
                // loop goes on from x, which was already moved past this '['.
                try
                {
                    // A ']' must come after this '['; with none found iEnd is -1 and the bracket
                    // stays as text. "[]" gives an empty sVal, which IsNumeric rejects.
                    if (iEnd > i)
                    {
                        int iKiri = i + 1;
                        // iLen is the number of characters between the brackets. Example: '[' at 1
                        // and ']' at 4 give iKiri 2, iLen 2 and sVal "13".
                        int iLen = iEnd - i - 1;
                        string sVal = Value.Substring(iKiri, iLen);
                        // Only text inside the brackets that is numeric and from 0 to 255 is
                        // replaced; anything else, such as "[abc]" or "[300]", stays as it is.
                        if (Information.IsNumeric(sVal) && Conversion.Val(sVal) >= 0d && Conversion.Val(sVal) <= 255d)
                        {

                            // bukan karakter esc terus transfer ke value asli
                            if (i == 0 || Value.Substring(i - 1, 1) != @"\")
                            {
                                // From here iKiri is the index of '[' and iLen the index of ']';
                                // the whole "[n]" is replaced by one character. Example: in
                                // "A[13]B", '[' is at 1 and ']' at 4, so the result is "A" + char
                                // 13 + "B".
                                iKiri = iKiri - 1;
                                iLen = iEnd;
                                string sNew = "";
                                if (iKiri > 0)
                                {
                                    sNew = Value.Substring(0, iKiri);
                                }

                                // Val gives the number as a double, ToInteger turns it into an int
                                // and the cast gives the character with that code, so "[65]"
                                // becomes "A". A value such as "1.5" passes the range check and
                                // ToInteger rounds it, giving char 2.
                                sNew = sNew + Conversions.ToString((char)Conversions.ToInteger(Conversion.Val(sVal)));
                                // Text after ']' is kept only when ']' is not the last character;
                                // for "A[13]" the result ends with the new character.
                                if (iLen < Value.Length - 1)
                                {
                                    sNew = sNew + Value.Substring(iLen + 1);
                                }

                                Value = sNew;

                                // The search goes on from the inserted character, which is never
                                // '[', so it will not be replaced twice.
                                x = iKiri;
                            }
                            else
                            {
                                // remove esc character \
                                iKiri = iKiri - 2;
                                // In this branch iKiri becomes the index of the backslash and iLen
                                // that of '['; joining the text before iKiri with the text from
                                // iLen drops only the backslash. Example: "A\[13]" becomes "A" +
                                // "[13]". The backslash is removed only when the bracket holds a
                                // number from 0 to 255, so "\[abc]" keeps its backslash.
                                iLen = iKiri + 1;
                                string sNew = "";

                                // A backslash at index 0 gives iKiri 0 and no prefix, so "\[9]"
                                // becomes "[9]".
                                if (iKiri > 0)
                                {
                                    sNew = Value.Substring(0, iKiri);
                                }

                                // iLen is the index of '[', which lies before ']', so this test
                                // holds here and the rest of the text is kept.
                                if (iLen < Value.Length)
                                {
                                    sNew = sNew + Value.Substring(iLen);
                                }

                                Value = sNew;

                                // The search goes on after the kept '[', so this escaped bracket
                                // is not replaced later.
                                x = iLen;
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }

            // Latin-1 turns each character from 0 to 255 into the byte of the same value, so "[200]"
            // goes out as byte 200.
            v_Ret = Encoding.Latin1.GetBytes(Value);
            return v_Ret;
        }

        /// <summary>
        /// Checks one device's status change against all routing rules. For each enabled rule with
        /// a TagToExecute, the first matching detail queues a command that runs the tag. Runs only
        /// with a valid licence and product type S, A or C.
        /// </summary>
        private void _Routing_Execute(string Key)
        {
            bool bExecuteTag;
            string sStatus;
            string sInput, sOutput;
            int iPos;
            int iPort;
            string s, t, u;
            int i, x, y;
            modGeneral.S_Device oData;
            modGeneral.S_Log oLog = default(modGeneral.S_Log);
            var oCmd = default(S_ReceiveCommand);

            string[] oVideo = Array.Empty<string>();
            string[] oAudio = Array.Empty<string>();
            string[] oVideoSts = Array.Empty<string>();
            string[] oAudioSts = Array.Empty<string>();

            // When this check fails the method returns before StatusRouting is updated, so the
            // first status seen after the licence becomes valid is compared against an older
            // handled status.
            if (stPrivate.oKeyData.Mode != CCheckKey.EnumMessage.keSucceed)
            {
                return;
            }

            s = stPrivate.oKeyData.ProductType;
            if (s == "S" || s == "A" || s == "C")
            {
                // With no rules loaded the method also returns without storing the current status
                // as handled.
                if (vRouting.Count > 0)
                {
                    // The changed device is looked up once; an unknown key gives a negative index
                    // and nothing is read or stored.
                    i = _KeyToIndex(Key);
                    try
                    {
                        if (i >= 0)
                        {
                            // oData is worked on and written back into G_Device[i] at the end, so
                            // the updated StatusRouting is kept only through that write.
                            oData = G_Device[i];
                            if (oData.Enabled)
                            {
                                // status berubah
                                if (string.Compare(oData.StatusRouting, oData.Status, true) != 0)
                                {
                                    // Every rule is tried, so one status change can fire several
                                    // rules, each queuing its own command. The rule scan runs only
                                    // when Status and StatusRouting differ, ignoring case, while
                                    // the store of Status into StatusRouting after the scan runs
                                    // either way.
                                    for (x = 0; x <= vRouting.Count - 1; x++)
                                    {
                                        // cari di routing
                                        bExecuteTag = false;
                                        if (vRouting[x].oTag.Enabled && !string.IsNullOrEmpty(vRouting[x].oTag.TagToExecute))
                                        {
                                            for (y = 0; y <= vRouting[x].oTag.vDetails.Count - 1; y++)
                                            {
                                                // iPos holds the detail's device index here; the
                                                // BYTE case reuses iPos for a bit sum, which does
                                                // not disturb later details because each one assigns
                                                // it again before use.
                                                iPos = _KeyToIndex(vRouting[x].oTag.vDetails[y].Key);
                                                // Only details for the device that changed count;
                                                // details for other devices in the same rule are
                                                // ignored.
                                                if (iPos == i && G_Device[iPos].Enabled)
                                                {
                                                    // Only GPI and video router devices have match
                                                    // logic; status changes on the other device types
                                                    // never fire a rule.
                                                    switch (G_Device[iPos].Type)
                                                    {
                                                        case DeviceType.Gpi:
                                                            try
                                                            {
                                                                // A Gpi_Mode other than "BIT" or "BYTE" matches
                                                                // nothing.
                                                                switch (vRouting[x].oTag.vDetails[y].Gpi_Mode)
                                                                {
                                                                    case "BIT":
                                                                        // t and sInput take the /INPUT part of the last
                                                                        // handled status and of the current status; an empty
                                                                        // status gives empty text.
                                                                        if (!string.IsNullOrEmpty(oData.StatusRouting))
                                                                        {
                                                                            s = oData.StatusRouting;
                                                                            t = modString._ExtractArg(ref s, "/INPUT", ":");
                                                                            u = modString._ExtractArg(ref s, "/OUTPUT", ":");
                                                                        }
                                                                        else
                                                                        {
                                                                            t = "";
                                                                            u = "";
                                                                        }

                                                                        if (!string.IsNullOrEmpty(oData.Status))
                                                                        {
                                                                            s = oData.Status;
                                                                            sInput = modString._ExtractArg(ref s, "/INPUT", ":");
                                                                            sOutput = modString._ExtractArg(ref s, "/OUTPUT", ":");
                                                                        }
                                                                        else
                                                                        {
                                                                            sInput = "";
                                                                            sOutput = "";
                                                                        }

                                                                        // s is the current bit and u the last handled bit
                                                                        // for the 1-based Gpi_Port. Example: port 3 with
                                                                        // "/INPUT:0010" uses the character at index 2, which
                                                                        // is "1".
                                                                        s = "";
                                                                        u = "";
                                                                        // When Gpi_Port lies past the end of either input
                                                                        // text, that side stays empty, so the two bits
                                                                        // compare as different.
                                                                        if (vRouting[x].oTag.vDetails[y].Gpi_Port <= sInput.Length)
                                                                        {
                                                                            s = sInput.Substring(vRouting[x].oTag.vDetails[y].Gpi_Port - 1, 1);
                                                                        }

                                                                        if (vRouting[x].oTag.vDetails[y].Gpi_Port <= t.Length)
                                                                        {
                                                                            u = t.Substring(vRouting[x].oTag.vDetails[y].Gpi_Port - 1, 1);
                                                                        }

                                                                        // berubah 
                                                                        if (s != u)
                                                                        {
                                                                            // belum
                                                                            if ((sInput.Substring(vRouting[x].oTag.vDetails[y].Gpi_Port - 1, 1) ?? "") == (vRouting[x].oTag.vDetails[y].Gpi_Value.ToString() ?? ""))
                                                                            {
                                                                                // The rule fires only when the bit changed and its
                                                                                // new value equals Gpi_Value as text. Example: port
                                                                                // 3, Gpi_Value 1, last "/INPUT:0000" and now
                                                                                // "/INPUT:0010" give u "0" and s "1", so the tag
                                                                                // runs, while the change back to "0" does not. When
                                                                                // s and u differ but the port lies past the current
                                                                                // input, the Substring above throws and the catch
                                                                                // leaves the rule unfired.
                                                                                bExecuteTag = true;
                                                                            }
                                                                        }
                                                                        break;

                                                                    case "BYTE":
                                                                        if (!string.IsNullOrEmpty(oData.StatusRouting))
                                                                        {
                                                                            s = oData.StatusRouting;
                                                                            t = modString._ExtractArg(ref s, "/INPUT", ":");
                                                                            u = modString._ExtractArg(ref s, "/OUTPUT", ":");
                                                                        }
                                                                        else
                                                                        {
                                                                            t = "";
                                                                            u = "";
                                                                        }

                                                                        if (!string.IsNullOrEmpty(oData.Status))
                                                                        {
                                                                            s = oData.Status;
                                                                            sInput = modString._ExtractArg(ref s, "/INPUT", ":");
                                                                            sOutput = modString._ExtractArg(ref s, "/OUTPUT", ":");
                                                                        }
                                                                        else
                                                                        {
                                                                            sInput = "";
                                                                            sOutput = "";
                                                                        }

                                                                        // iPort is built from the current input and iPos
                                                                        // from the last handled one. Each adds 2^(iBit-1)
                                                                        // for bits 1 to 8 of byte Gpi_Port, reading the
                                                                        // character at (Gpi_Port-1)*8+iBit-1. The result is
                                                                        // then masked with Gpi_Value.
                                                                        iPort = 0;
                                                                        // Example: Gpi_Port 1 with current input "10100000"
                                                                        // sets bits 1 and 3, so iPort is 1 + 4 = 5, and a
                                                                        // last input of "00000000" gives iPos 0. With
                                                                        // Gpi_Value 4, 5 & 4 is 4, so the tag runs. Gpi_Port
                                                                        // 2 reads the characters at 8 to 15.
                                                                        iPos = 0;
                                                                        // This test compares the port number with the text
                                                                        // length; the per-bit test inside keeps each read
                                                                        // within the text, and bits past the end count as 0.
                                                                        if (vRouting[x].oTag.vDetails[y].Gpi_Port <= sInput.Length)
                                                                        {
                                                                            for (int iBit = 1; iBit <= 8; iBit++)
                                                                            {
                                                                                if ((vRouting[x].oTag.vDetails[y].Gpi_Port - 1) * 8 + iBit - 1 < sInput.Length)
                                                                                {
                                                                                    if ((sInput.Substring((vRouting[x].oTag.vDetails[y].Gpi_Port - 1) * 8 + iBit - 1, 1) ?? "") == "1")
                                                                                    {
                                                                                        iPort += (int)Pow(2d, iBit - 1);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }

                                                                        if (vRouting[x].oTag.vDetails[y].Gpi_Port <= t.Length)
                                                                        {
                                                                            for (int iBit = 1; iBit <= 8; iBit++)
                                                                            {
                                                                                if ((vRouting[x].oTag.vDetails[y].Gpi_Port - 1) * 8 + iBit - 1 < t.Length)
                                                                                {
                                                                                    if ((t.Substring((vRouting[x].oTag.vDetails[y].Gpi_Port - 1) * 8 + iBit - 1, 1) ?? "") == "1")
                                                                                    {
                                                                                        iPos += (int)Pow(2d, iBit - 1);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }

                                                                        // berubah 
                                                                        if (iPort != iPos)
                                                                        {
                                                                            // belum
                                                                            if (Conversions.ToBoolean(iPort & vRouting[x].oTag.vDetails[y].Gpi_Value))
                                                                            {
                                                                                // ToBoolean turns any non-zero result into true, so
                                                                                // the rule fires when the byte changed and any
                                                                                // masked bit is set now, even if the bit that
                                                                                // changed lies outside the mask.
                                                                                bExecuteTag = true;
                                                                            }
                                                                        }
                                                                        break;
                                                                }
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                            }
                                                            break;

                                                        case DeviceType.VideoRouter:
                                                            try
                                                            {
                                                                /// AFV Terdiri dari / Video : Value1 Value2
                                                                /// A dan F Terdiri dari / Video : Value1 Value2 Audio : Value3 Value4
                                                                sInput = "";
                                                                sOutput = "";
                                                                // cek status audio video
                                                                if (!string.IsNullOrEmpty(oData.StatusRouting))
                                                                {
                                                                    // oAudioSts gets the /VIDEO values and oVideoSts the
                                                                    // /AUDIO values, and the same holds for oAudio and
                                                                    // oVideo below, so mode "A" tests the /AUDIO list
                                                                    // and mode "V" the /VIDEO list.
                                                                    sOutput = oData.StatusRouting;
                                                                    oAudioSts = modString._ExtractArg(ref sOutput, "/VIDEO", ":").Split(' ');
                                                                    oVideoSts = modString._ExtractArg(ref sOutput, "/AUDIO", ":").Split(' ');
                                                                }
                                                                else
                                                                {
                                                                    oAudioSts = null;
                                                                    oVideoSts = null;
                                                                    oAudioSts = Array.Empty<string>();
                                                                    oVideoSts = Array.Empty<string>();
                                                                }

                                                                if (!string.IsNullOrEmpty(oData.Status))
                                                                {
                                                                    // Values are split on single spaces; two spaces in a
                                                                    // row give an empty element, and converting that
                                                                    // element throws, so that output never matches.
                                                                    sInput = oData.Status;
                                                                    oAudio = modString._ExtractArg(ref sInput, "/VIDEO", ":").Split(' ');
                                                                    oVideo = modString._ExtractArg(ref sInput, "/AUDIO", ":").Split(' ');
                                                                }
                                                                else
                                                                {
                                                                    oAudio = null;
                                                                    oVideo = null;
                                                                    oAudio = Array.Empty<string>();
                                                                    oVideo = Array.Empty<string>();
                                                                }

                                                                // VideoRouter_Output is 1-based into the space-split
                                                                // lists. A rule matches when that output now carries
                                                                // VideoRouter_Input and its value differs from the
                                                                // last handled status. An index out of range or text
                                                                // that is not a number throws and is caught, so
                                                                // nothing happens.
                                                                switch (vRouting[x].oTag.vDetails[y].VideoRouter_Mode)
                                                                {
                                                                    // Example for mode "A": VideoRouter_Output 2,
                                                                    // VideoRouter_Input 1, current /AUDIO "3 1 2" and
                                                                    // last /AUDIO "3 4 2"; element 1 is "1", equals the
                                                                    // input and differs from "4", so the tag runs. With
                                                                    // no last status the Sts arrays are empty, the index
                                                                    // throws and the rule does not fire.
                                                                    case "A":
                                                                        // audio berubah
                                                                        if (Conversions.ToDouble(oVideo[vRouting[x].oTag.vDetails[y].VideoRouter_Output - 1]) == vRouting[x].oTag.vDetails[y].VideoRouter_Input && (oVideo[vRouting[x].oTag.vDetails[y].VideoRouter_Output - 1] ?? "") != (oVideoSts[vRouting[x].oTag.vDetails[y].VideoRouter_Output - 1] ?? ""))
                                                                        {
                                                                            // belum
                                                                            bExecuteTag = true;
                                                                        }
                                                                        break;

                                                                    case "V":
                                                                        if (Conversions.ToDouble(oAudio[vRouting[x].oTag.vDetails[y].VideoRouter_Output - 1]) == vRouting[x].oTag.vDetails[y].VideoRouter_Input && (oAudio[vRouting[x].oTag.vDetails[y].VideoRouter_Output - 1] ?? "") != (oAudioSts[vRouting[x].oTag.vDetails[y].VideoRouter_Output - 1] ?? ""))
                                                                        {
                                                                            bExecuteTag = true;
                                                                        }
                                                                        break;

                                                                    // AFV needs both lists to carry the input at that
                                                                    // output, and at least one of them to differ from
                                                                    // the last handled status.
                                                                    case "AFV":
                                                                        if (Conversions.ToDouble(oAudio[vRouting[x].oTag.vDetails[y].VideoRouter_Output - 1]) == vRouting[x].oTag.vDetails[y].VideoRouter_Input && Conversions.ToDouble(oVideo[vRouting[x].oTag.vDetails[y].VideoRouter_Output - 1]) == vRouting[x].oTag.vDetails[y].VideoRouter_Input && ((oAudio[vRouting[x].oTag.vDetails[y].VideoRouter_Output - 1] ?? "") != (oAudioSts[vRouting[x].oTag.vDetails[y].VideoRouter_Output - 1] ?? "") || (oVideo[vRouting[x].oTag.vDetails[y].VideoRouter_Output - 1] ?? "") != (oVideoSts[vRouting[x].oTag.vDetails[y].VideoRouter_Output - 1] ?? "")))
                                                                        {
                                                                            // video berubah
                                                                            // video belum sama audio(S)
                                                                            // audio(S) belum sama video
                                                                            // video audio(S) belum sama
                                                                            bExecuteTag = true;
                                                                        }
                                                                        break;
                                                                }
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                            }
                                                            break;

                                                        // These device types have no match logic, so the
                                                        // break leaves bExecuteTag false.
                                                        case DeviceType.Serial:
                                                            break;

                                                        case DeviceType.Tcp_Ip:
                                                            break;

                                                        case DeviceType.Udp:
                                                            break;

                                                        case DeviceType.Application:
                                                            break;

                                                        case DeviceType.AudioProcessor:
                                                            break;

                                                        case DeviceType.Projector:
                                                            break;
                                                    }

                                                    // The first matching detail ends the scan of this
                                                    // rule; its remaining details are not checked.
                                                    if (bExecuteTag)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                        }

                                        if (bExecuteTag)
                                        {
                                            // execute GPI
                                            oLog.Type = modGeneral.EnumLogType.None;
                                            // The entry uses log type None and passes true for
                                            // bShowLog; it names the device and its new status.
                                            oLog.Value = "ROUTING " + oData.Description + ". ";
                                            oLog.Value += modGeneral.GetMSG("Status changed") + " " + oData.Status;
                                            _AddLog(oLog, true);

                                            try
                                            {
                                                // The command text joins three arguments with
                                                // spaces, each passed through _DoubleQuoteEnclose:
                                                // /MACHINEFROM with this machine's name, /TAGS with
                                                // the rule's TagToExecute, and
                                                // /FROM_APPLICATION:DEVICE MANAGER.
                                                sStatus = modString._DoubleQuoteEnclose("/MACHINEFROM:" + Environment.MachineName);
                                                sStatus += " " + modString._DoubleQuoteEnclose("/TAGS:" + vRouting[x].oTag.TagToExecute);
                                                sStatus += " " + modString._DoubleQuoteEnclose("/FROM_APPLICATION:DEVICE MANAGER");

                                                oCmd.Sender_IP = "";
                                                oCmd.sData = sStatus;
                                                // dArrival is in UTC, while the background loop
                                                // passes local time to the schedule and maintenance
                                                // steps.
                                                oCmd.dArrival = DateTime.UtcNow;
                                                // A routing command goes to the front of the queue,
                                                // ahead of commands already waiting. The lock is
                                                // needed because other threads also add to
                                                // _commandsQueue.
                                                lock (_commandsQueue)
                                                {
                                                    // Both branches put the command first, and Insert(0)
                                                    // on a non-empty list pushes waiting commands back.
                                                    // When two rules fire in one call, the later rule's
                                                    // command ends up ahead of the earlier one.
                                                    if (_commandsQueue.Count > 0)
                                                    {
                                                        _commandsQueue.Insert(0, oCmd);
                                                    }
                                                    else
                                                    {
                                                        _commandsQueue.Add(oCmd);
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                            }
                                        }
                                    }
                                }

                                // update waktu aktif sekarang
                                oData.StatusRouting = oData.Status;

                                // simpan data terakhir
                                G_Device[i] = oData;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception that escapes the inner catches skips the status store
                        // above, so the same change is checked again on the next call.
                        oLog.Type = modGeneral.EnumLogType.Error;
                        oLog.Value = modGeneral.GetMSG("Routing") + " : " + ex.Message;
                        _AddLog(oLog, true);
                    }
                }
            }
        }

        /// <summary>
        /// Long-running loop that does one step every 100 ms, so a full pass over the eight states
        /// takes about 0.8 s. Every exception is swallowed so the loop never ends; it does nothing
        /// while bExit is set.
        /// </summary>
        private void _Execute_ThreadBackground()
        {
            // iCase selects the step for this pass. It moves on by one at the start of every step,
            // even when that step then does nothing, and the default case sends it back to 0.
            int iCase = 0;
            // Times the two-minute wait between _Garbage_Start calls in step 5.
            Stopwatch swGarbage = new();
            swGarbage.Restart();

            while (true)
            {
                try
                {
                    // While bExit is set, the loop keeps sleeping and iCase stays where it was.
                    if (!stPrivate.bExit)
                    {
                        // Captured once per pass, so every step in this pass uses the same value.
                        bool localSharedExists = SharedFolderVerifier.LastExists;

                        switch (iCase)
                        {
                            case 0:
                                iCase++;
                                // kalo lagi dalam proses mohon diabaikan
                                if (stPrivate.bSharedFolderChanged || stPrivate.swSharedFolderChanged.ElapsedMilliseconds < 3000)
                                {
                                    break;
                                }
                                // The folder check result goes into the shared LastExists, which
                                // steps 2 to 4 read on later passes; it is refreshed only when
                                // this step gets past the wait above.
                                SharedFolderVerifier.LastExists = Directory.Exists(G_Configuration.SharedFolder);

                                // bCommonRead is set by the CFG-COMMON file event. After the
                                // reload, the schedule and routing watch entries are pointed again
                                // at files under the current SharedFolder, and every read flag is
                                // set so steps 2 to 4 and step 6 reload from there.
                                if (stPrivate.bCommonRead)
                                {
                                    stPrivate.bCommonRead = false;

                                    // reload
                                    LoadSharedFolder();

                                    string DeviceFolder = Path.Combine(G_Configuration.SharedFolder, "Config", "DeviceManager", Environment.MachineName);
                                    fileWatcher._ItemModify("CFG-SCHEDULE", Path.Combine(DeviceFolder, $"Schedule{G_Configuration.Suffix}.xml"));
                                    fileWatcher._ItemModify("CFG-ROUTING", Path.Combine(DeviceFolder, $"Routing{G_Configuration.Suffix}.xml"));

                                    stPrivate.bInternalRead = true;
                                    stPrivate.bScheduleRead = true;
                                    stPrivate.bRoutingRead = true;
                                    stPrivate.bTagRead = true;

                                }

                                // A shared-folder change is not handled in place; it only asks for
                                // an immediate restart and stores the reason.
                                if (string.Compare(G_Configuration.SharedFolder, stPrivate.lastSharedFolder, true) != 0)
                                {
                                    stConfigurationInternal.CleanApp.WhyRestart = $"shared folder changed. From {stPrivate.lastSharedFolder} to {G_Configuration.SharedFolder}";
                                    stConfigurationInternal.CleanApp.bRestartImmediately = true;
                                    stPrivate.lastSharedFolder = G_Configuration.SharedFolder;
                                }

                                // supaya ga baca-baca 1x
                                stPrivate.swSharedFolderChanged.Restart();
                                break;

                            case 1:
                                iCase++;
                                // Only the date parts are compared, so dLogLastDate changes once
                                // when the last log write moves to a new day, not on every write.
                                if (DateTime.Compare(stPrivate.dLogLastDate.Date, modGeneral.G_LogLastWrite.Date) == 0)
                                {
                                    break;
                                }

                                stPrivate.dLogLastDate = modGeneral.G_LogLastWrite;
                                break;

                            case 2:
                                iCase++;
                                // Steps 2 to 4 keep their read flag set while the shared folder is
                                // missing, so the reload happens once the folder is back.
                                if (!localSharedExists || !stPrivate.bInternalRead)
                                {
                                    break;
                                }

                                // The flag is cleared before loading, so an event that arrives
                                // during the load sets it again and causes one more load on a
                                // later pass. Steps 3 and 4 follow the same order.
                                stPrivate.bInternalRead = false;
                                LoadMaintenanceSettings();
                                break;

                            case 3:
                                iCase++;
                                if (!localSharedExists || !stPrivate.bScheduleRead)
                                {
                                    break;
                                }

                                stPrivate.bScheduleRead = false;
                                _Schedule_Read();
                                break;

                            case 4:
                                iCase++;
                                if (!localSharedExists || !stPrivate.bRoutingRead)
                                {
                                    break;
                                }

                                // As in step 2, clearing the flag first lets a routing file change
                                // that arrives during _Routing_Read queue another read.
                                stPrivate.bRoutingRead = false;
                                _Routing_Read();
                                break;

                            case 5:
                                iCase++;
                                // buat yang buat ga perlu lama-lama
                                if (swGarbage.ElapsedMilliseconds < 120000L)
                                {
                                    break;
                                }

                                // With the stopwatch restarted here, this call comes at most once
                                // every 120000 ms, that is two minutes.
                                _Garbage_Start();
                                swGarbage.Restart();
                                break;

                            case 6:
                                iCase++;
                                // Tags reload here even when the shared folder is missing, unlike
                                // steps 2 to 4.
                                if (stPrivate.bTagRead)
                                {
                                    stPrivate.bTagRead = false;
                                    _Tags_Reload();
                                }
                                // Schedule and maintenance run once every eight passes, about
                                // every 0.8 s, and both receive local time.
                                _Schedule_Execute(DateTime.Now);
                                _Maintenance_Execute(DateTime.Now);
                                // bForceSaveStatus is cleared before _Status_Save, so a request
                                // made during the save is kept for a later pass.
                                if (stPrivate.bForceSaveStatus)
                                {
                                    stPrivate.bForceSaveStatus = false;
                                    _Status_Save();
                                }
                                break;

                            // iCase 7 lands here; this pass does no work, and the next pass starts
                            // again at step 0.
                            default:
                                iCase = 0;
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                }

                // The sleep runs after every pass, including after an exception, so a failing step
                // still waits 100 ms before the next one.
                Thread.Sleep(100);
            }
        }

        private void _Garbage_Start()
        {
            try
            {
                if (thr_ThreadGarbage == null || !thr_ThreadGarbage.IsAlive)
                {
                    thr_ThreadGarbage = null;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void _Garbage_Stop()
        {
            try
            {
                if (thr_ThreadGarbage != null)
                {
                    if (thr_ThreadGarbage.IsAlive)
                        thr_ThreadGarbage.Abort();
                    thr_ThreadGarbage = null;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void _Execute_ThreadGarbage()
        {
            try
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
            }
        }

        private void _Background_Start()
        {
            try
            {
                // A new thread is made only when none exists or the last one has ended, so calling
                // this twice does not start two loops.
                if (thr_ThreadBackground == null || !thr_ThreadBackground.IsAlive)
                {
                    thr_ThreadBackground = null;
                    thr_ThreadBackground = new Thread(_Execute_ThreadBackground);
                    // A background thread does not keep the process running once all foreground
                    // threads have ended.
                    thr_ThreadBackground.IsBackground = true;
                    thr_ThreadBackground.Start();
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void _Background_Stop()
        {
            try
            {
                if (thr_ThreadBackground != null)
                {
                    if (thr_ThreadBackground.IsAlive)
                        thr_ThreadBackground.Abort();
                    thr_ThreadBackground = null;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Adds the command to the end of the queue, unlike routing commands, which go to the
        /// front. Sender_IP is left at its default.
        /// </summary>
        private void _Execute_OutputClick(string sLog, string sValue)
        {
            // jalankan ke command supaya ikut proses schedule dan ambil yang gpo saja
            var oCmd = default(S_ReceiveCommand);

            try
            {
                oCmd.sData = sValue;
                oCmd.dArrival = DateTime.UtcNow;
                // The same lock as in _Routing_Execute keeps this add from overlapping adds made
                // on other threads.
                lock (_commandsQueue)
                {
                    _commandsQueue.Add(oCmd);
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void _Execute_LogDevice(string Value)
        {
            try
            {
                // Exceptions from the log writer are swallowed, so a failed write does not reach
                // the caller.
                oLogToFile._Write(Value);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Prints the licence state to the console. The "+R" mark shows a product type that allows
        /// routing, the same S, A or C check used in _Routing_Execute.
        /// </summary>
        private void _KeyInfo_Show()
        {
            var sData = stPrivate.oKeyData;
            string sMsg = "";
            bool bShow = false;
            DateTime v_Now;

            try
            {
                // Example: product type "A" and number 123 give "(A+R) [123] " before the message;
                // an empty type or number leaves its part out.
                if (!string.IsNullOrEmpty(sData.ProductType))
                {
                    sMsg = "(" + sData.ProductType;
                    if (sData.ProductType == "S" || sData.ProductType == "A" || sData.ProductType == "C")
                    {
                        sMsg += "+R";
                    }

                    sMsg += ") ";
                }

                if (!string.IsNullOrEmpty(sData.Number))
                {
                    sMsg += "[" + sData.Number + "] ";
                }

                // Modes not listed here print nothing.
                switch (sData.Mode)
                {
                    case CCheckKey.EnumMessage.keSucceed:
                        Console.WriteLine(sMsg + modGeneral.GetMSG("Expire") + " : " + sData.dExpireProduct.ToLongDateString());
                        bShow = true;
                        v_Now = sData.dExpireProduct.AddDays(-7d);
                        break;

                    case CCheckKey.EnumMessage.keProductExpired:
                        // sudah terlalu lama
                        Console.WriteLine(sMsg + modGeneral.GetMSG("Demo mode") + ". " + modGeneral.GetMSG("Expired") + " : " + sData.dExpireProduct.ToLongDateString());
                        bShow = true;
                        break;

                    case CCheckKey.EnumMessage.keUpgradeSoftwareExpired:
                        Console.WriteLine(sMsg + modGeneral.GetMSG("Demo mode") + ". " + modGeneral.GetMSG("Upgrade Expired") + " : " + sData.dExpireUpgrade.ToLongDateString());
                        bShow = true;
                        break;

                    case CCheckKey.EnumMessage.keNoKeyFound:
                        Console.WriteLine(sMsg + modGeneral.GetMSG("Demo mode"));
                        bShow = true;
                        break;

                    case CCheckKey.EnumMessage.keServerNoKeyFound:
                        Console.WriteLine(sMsg + modGeneral.GetMSG("Demo mode"));
                        bShow = true;
                        break;
                }
            }
            catch (Exception ex)
            {
            }
        }

        public void ReloadConfiguration()
        {
            // Interlocked.Exchange makes the write atomic and visible to other threads; several
            // calls before the flag is read still leave it at 1.
            Interlocked.Exchange(ref _forceReloadFlag, 1);
        }

        /// <summary>
        /// Every key change event sets the mode to succeeded, whatever mode the event data carried.
        /// </summary>
        private void oKey__evChanged(int iIndex, CCheckKey.S_Key oData)
        {
            // The stored key data is replaced whole before its Mode is set, so the licence check
            // in _Routing_Execute passes for any data this event brings.
            stPrivate.bLicChanged = true;
            stPrivate.oKeyData = oData;
            stPrivate.oKeyData.Mode = CCheckKey.EnumMessage.keSucceed;
        }

        /// <summary>
        /// Only sets flags; the background loop does the reload, so file events never do file reads
        /// on the watcher's thread. Unknown keys are ignored.
        /// </summary>
        private void oCheckFile__evFileChanged(string Key, long Size, string sDateTime, bool bPrimaryFileChanged)
        {
            // The switch on Key is case-sensitive; the schedule and routing keys are the same
            // names the background loop passes to fileWatcher._ItemModify.
            switch (Key)
            {
                // untuk di Query
                case "CFG-COMMON":
                    stPrivate.bCommonRead = true;
                    break;
                case "CFG-INTERNAL":
                    stPrivate.bInternalRead = true;
                    break;
                case "CFG-SCHEDULE":
                    stPrivate.bScheduleRead = true;
                    break;
                case "CFG-ROUTING":
                    stPrivate.bRoutingRead = true;
                    break;
                case "CFG-TAG":
                    stPrivate.bTagRead = true;
                    break;
            }
        }

        /// <summary>
        /// An empty or whitespace suffix gives "Generic".
        /// </summary>
        private string GetInstanceName()
        {
            // Example: Suffix "_B" gives "_B", while null, "" or "  " give "Generic".
            return string.IsNullOrWhiteSpace(G_Configuration.Suffix) ? "Generic" : G_Configuration.Suffix;
        }

        private void Dispose(bool disposing)
        {
            // disposedValue makes every call after the first do nothing.
            if (!disposedValue)
            {
                if (disposing)
                {
                    // bExit is set before the timers, UDP receiver, file watcher and devices are
                    // released, so the background loop already skips its steps while they are
                    // released.
                    stPrivate.bExit = true;
                    _runningTimer?.Dispose();
                    _deviceTimer?.Dispose();
                    oUdpReceive?.Dispose();
                    fileWatcher?.Dispose();
                    _Devices_Close();
                }

                // disposedValue is set even when disposing is false, and in that case nothing is
                // released here.
                disposedValue = true;
            }
        }

        internal void WriteLog(string log)
        {
            try
            {
                // Exceptions from the writer are swallowed, as in _Execute_LogDevice.
                oLogToFile._Write(log);
            }
            catch (Exception ex)
            {
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(disposing As Boolean)' method
            Dispose(disposing: true);
            // Tells the runtime not to run a finalizer for this object, since Dispose(true) has
            // already done the cleanup.
            GC.SuppressFinalize(this);
        }
    }
}
