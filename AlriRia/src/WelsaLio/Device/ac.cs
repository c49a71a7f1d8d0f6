/*
 * Talks to a device's system management web service through a generated WCF client to read and set
 * gain, mute and the current macro, and keeps the device's macro list. Opening builds the client
 * from a URL wrapped around the device name. The query methods hand nh a Begin/End pair, a
 * request, a command id and a callback, and the callbacks store status values under that id in mt.
 * The macro list fetched by one query is held in iw and used to turn names into positions and
 * positions into macro ids. Until that list is loaded, the current macro reports as an empty
 * string and setting one does nothing.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using WelsaLio.Device.AudioProcessors.API.DolbyCP950;
using AlriRia.AudioProcessor;

namespace WelsaLio.Device
{
    internal sealed class ac : ba
    {
        /// <summary>
        /// Only this many leading macros are searched when turning a macro name into a position.
        /// </summary>
        private const int MaxMacros = 8;

        private SystemManagementService_v1_1Client iv;
        /// <summary>
        /// Replaced as a whole by onListMacros and never edited in place.
        /// </summary>
        private List<macro> iw = new List<macro>();

        public ac()
        {
        }

        /// <summary>
        /// Returns the position of the named macro within the first macros of the list.
        /// </summary>
        private static string getMacroId(List<macro> macro_list, string search_term)
        {
            var id = string.Empty;
            // For example, names [A, B, C] with search term C give "2". A name found only at
            // position 8 or later, or not at all, gives an empty string, and matching is
            // case-sensitive.
            for (int i = 0; i < Math.Min(macro_list.Count, MaxMacros); ++i)
            {
                if (StringComparer.Ordinal.Equals(macro_list[i].name, search_term))
                {
                    id = i.ToString(CultureInfo.InvariantCulture);
                    break;
                }
            }
            return id;
        }

        /// <summary>
        /// Despite its name, returns the macro object at the position given as decimal text, or
        /// null for non-numeric or out-of-range text. For example, "1" on a three-macro list gives
        /// the second macro, and "3" or "-1" give null. Unlike getMacroId, it is not capped at
        /// MaxMacros.
        /// </summary>
        private static macro getMacroName(List<macro> macro_list, string macro_id)
        {
            int MacroIdInt;
            if (!Int32.TryParse(macro_id, out MacroIdInt))
            {
                return null;
            }

            if (MacroIdInt < 0 || MacroIdInt >= macro_list.Count)
            {
                return null;
            }
            else
            {
                return macro_list[MacroIdInt];
            }
        }

        #region Overrides

        protected override void __n5a7d4690aec752e46ebe5dd9(string deviceName, BasicHttpBinding binding)
        {
            try
            {
                // A client is reused only while it is still in the Created state, built but never
                // opened. One that is opened, closed or faulted is replaced by a new client for
                // this device name.
                if (iv == null || iv.State != CommunicationState.Created)
                {
                    iv = new SystemManagementService_v1_1Client(binding, new EndpointAddress(new Uri(u.ib(-1556853024) + deviceName + u.ib(-1556853006))));
                    iv.ChannelFactory.Faulted += (csender, cargs) =>
                    {
                    };
                }
                iv.Open();
            }
            catch (Exception)
            {
                // Any failure, including one in Open, drops the client so the next call builds a
                // fresh one, and the exception still reaches the caller.
                iv = null;
                throw;
            }
        }

        protected override void __nf84358736fdcfe6675892224()
        {
            var request = new listMacrosRequest();
            // Its callback replaces iw, and an empty string is passed where the other queries pass
            // their command id.
            nh<listMacrosRequest, macro[]>(iv.BeginlistMacros, iv.EndlistMacros, request, string.Empty, onListMacros);
        }

        protected override void __n1f2dbdb968bdd64a4b5c4af7()
        {
            var request = new getCurrentMacroRequest();
            nh<getCurrentMacroRequest, getCurrentMacroResponse>(iv.BegingetCurrentMacro, iv.EndgetCurrentMacro, request, u.ib(-1556853701), onCurrentMacro);
        }

        protected override void __n26dfa862c550d4ac8366d6e8()
        {
            var request = new getMuteRequest();
            nh<getMuteRequest, getMuteResponse>(iv.BegingetMute, iv.EndgetMute, request, u.ib(-1556853722), onMute);
        }

        protected override void __nfbe6936b0ca1c9458c6ab8b2()
        {
            var request = new getGainRequest();
            nh<getGainRequest, getGainResponse>(iv.BegingetGain, iv.EndgetGain, request, u.ib(-1556853741), onGain);
        }

        protected override bool __ndcb3c734c6f3f22f9f3db814()
        {
            // Reports the channel factory's state rather than the client's, and false when no
            // client exists.
            return iv == null ? false : iv.ChannelFactory.State == CommunicationState.Opened;
        }

        protected override void __na2c64d3c1279657b84b92f16(string gainAmount)
        {
            var setGain = new setGainRequest()
            {
                gain = gainAmount,
            };
            // The gain text is sent unchanged, with no parsing or range check here.
            ng<setGainRequest, setGainResponse>(iv.BeginsetGain, iv.EndsetGain, setGain);
        }

        protected override void __nf2bfc328bc96b6f5535fdd80(string macroId)
        {
            // macroId is a position in iw, not the device's macro id; the device receives the id
            // stored on the macro at that position. An unknown position sends nothing.
            var macro = getMacroName(iw, macroId);
            if (macro == null)
            {
                return;
            }

            var setCurrentMacro = new setCurrentMacroRequest()
            {
                id = macro.id
            };
            ng<setCurrentMacroRequest, setCurrentMacroResponse>(iv.BeginsetCurrentMacro, iv.EndsetCurrentMacro, setCurrentMacro);
        }

        protected override void __nc54fd8ec1e11ccc6dc854ea7(bool onOrOff)
        {
            var setMuteRequest = new setMuteRequest()
            {
                shouldBeMuted = onOrOff
            };

            ng<setMuteRequest, setMuteResponse>(iv.BeginsetMute, iv.EndsetMute, setMuteRequest);
        }

        public override IEnumerable<string> __n4ac96ba0ddb8fed82ceac4ba()
        {
            // The list reference is captured first, so the lazy projection keeps reading this list
            // even if onListMacros later replaces iw.
            var macros = iw;
            return macros.Select(x => x.name);
        }

        #endregion Overrides

        private void onListMacros(macro[] macroList, string COMMAND_ID)
        {
            var macros = new List<macro>();
            // AddRange throws ArgumentNullException if the reply array is null.
            macros.AddRange(macroList);
            iw = macros;
        }

        private void onCurrentMacro(getCurrentMacroResponse reply, string COMMAND_ID)
        {
            var available_macro_list = iw;
            // The reply's macro is reported as its position text, the same form the set method
            // takes. A name outside the first MaxMacros entries reports as an empty string.
            var currentMacro = getMacroId(available_macro_list, reply.macro.name);
            mt[COMMAND_ID] = new S_Status() { Value = currentMacro };
        }

        private void onMute(getMuteResponse reply, string COMMAND_ID)
        {
            // The mute flag becomes one of two fixed strings rather than the text "true" or
            // "false".
            mt[COMMAND_ID] = new S_Status() { Value = reply.isMuted ? u.ib(-1556853345) : u.ib(-1556853369) };
        }

        private void onGain(getGainResponse reply, string COMMAND_ID)
        {
            mt[COMMAND_ID] = new S_Status() { Value = reply.gain };
        }
    }
}
