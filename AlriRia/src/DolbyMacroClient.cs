/*
 * Drives a device's system management web service over WCF. Connect opens a client for the device
 * address. The Get methods issue asynchronous requests, and their callbacks store results in the
 * shared status table under the label passed with each request. The Set methods send requests
 * through trySimpleRequestAsync. The list fetched by LoadMacros is held in the macros field and is
 * used both to turn the current macro's name into a position and to turn a position back into a
 * macro, so both lookups stay empty or null until that list has arrived.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using WelsaLio.Device.AudioProcessors.API.DolbyCP850;
using static AlriRia.AudioProcessor;
using AlriRia;

internal sealed class DolbyMacroClient : AsyncServiceBase
{
    /// <summary>
    /// Connect replaces it and Send_message_disconnect drops it. Every request method reads it
    /// without a null check, so requests belong after a successful Connect.
    /// </summary>
    SystemManagementService_v1_1Client client;
    /// <summary>
    /// onGetMacrosList_cb replaces the whole list rather than editing it in place, and it is empty
    /// until the first list arrives.
    /// </summary>
    List<macro> macros = new List<macro>();

    #region Static methods
    static string getMacroID(List<macro> macroList, string macroName)
    {
        var macroId = string.Empty;

        // Only the first eight entries are searched, with case-sensitive ordinal matching. A match
        // at index 3 gives "3"; no match, or a match beyond index 7, gives an empty string.
        for (int i = 0; i < Math.Min(macroList.Count, 8); ++i)
        {
            if (StringComparer.Ordinal.Equals(macroList[i].name, macroName))
            {
                macroId = i.ToString(CultureInfo.InvariantCulture);
                break;
            }
        }

        return macroId;
    }

    static macro getMacro(List<macro> macroList, string macroIndex)
    {
        // Non-numeric or out-of-range text such as "-1", or "12" with ten macros, returns null.
        if (int.TryParse(macroIndex, out int index))
        {
            if (index >= 0 && index < macroList.Count)
            {
                return macroList[index];
            }
        }

        return null;
    }

    #endregion

    #region Overrides of AsyncServiceBase

    protected override void Connect(string ip, BasicHttpBinding httpBinding)
    {
        try
        {
            // An existing client is reused only while it is still in the Created state; an opened,
            // closed or faulted client is replaced with a new one for the given address.
            if (client == null || client.State != CommunicationState.Created)
            {
                client = new SystemManagementService_v1_1Client(httpBinding, new EndpointAddress(new Uri("http://" + ip + "/webservice/SystemManagementService_v1.1/")));
                client.ChannelFactory.Faulted += (sender, e) => { };
            }

            client.Open();
        }
        catch (Exception)
        {
            // Clearing the client makes the next Connect build a fresh one, and the exception
            // still reaches the caller.
            client = null;
            throw;
        }
    }

    protected override void LoadMacros()
    {
        listMacrosRequest request = new listMacrosRequest();

        tryRequestAsync(client.BeginlistMacros, client.EndlistMacros, request, string.Empty, onGetMacrosList_cb);
    }    

    protected override void GetCurrentMacro()
    {
        getCurrentMacroRequest request = new getCurrentMacroRequest();

        tryRequestAsync(client.BegingetCurrentMacro, client.EndgetCurrentMacro, request, "CURRENTMACRO", onGetCurrentMacro_cb);
    }

    protected override void GetMute()
    {
        getMuteRequest request = new getMuteRequest();

        tryRequestAsync(client.BegingetMute, client.EndgetMute, request, "MUTE", onGetMute_cb);
    }

    protected override void GetGain()
    {
        getGainRequest request = new getGainRequest();

        tryRequestAsync(client.BegingetGain, client.EndgetGain, request, "GAIN", onGetGain_cb);
    }

    protected override bool IsConnected()
    {
        // This checks the channel factory's state rather than the client's own state.
        return client != null && client.ChannelFactory.State == CommunicationState.Opened;
    }

    protected override void Send_message_disconnect()
    {
        // IsConnected then reports false, and Connect makes a new client on the next attempt.
        client?.Abort();
        client = null;
    }

    protected override void SetGain(string gain)
    {
        setGainRequest request = new setGainRequest { gain = gain };

        trySimpleRequestAsync(client.BeginsetGain, client.EndsetGain, request);
    }

    protected override void SetCurrentMacro(string macroName)
    {
        // The argument is parsed as a position in macros, not matched by name; an unknown position
        // sends nothing.
        macro m = getMacro(macros, macroName);
        if (m == null) return;
        setCurrentMacroRequest request = new setCurrentMacroRequest { id = m.id };

        trySimpleRequestAsync(client.BeginsetCurrentMacro, client.EndsetCurrentMacro, request);
    }

    protected override void SetMute(bool mute)
    {
        setMuteRequest request = new setMuteRequest { shouldBeMuted = mute };

        trySimpleRequestAsync(client.BeginsetMute, client.EndsetMute, request);
    }

    public override IEnumerable<string> GetMacroNames() => macros.Select(m => m.name);

    #endregion

    #region Callbacks
    void onGetMacrosList_cb(macro[] infos, string data)
    {
        var list = new List<macro>();
        list.AddRange(infos);
        macros = list;
    }

    void onGetCurrentMacro_cb(getCurrentMacroResponse response, string data)
    {
        // Reading the field once keeps the lookup on one list even if onGetMacrosList_cb swaps in
        // a new one meanwhile.
        var macros = this.macros;
        var macroIndex = getMacroID(macros, response.macro.name);
        // data is the label given to tryRequestAsync, here "CURRENTMACRO". The stored value is the
        // macro's position, or empty when it is not among the first eight.
        this.status[data] = (new S_Status() { Value = macroIndex });
    }

    void onGetMute_cb(getMuteResponse response, string data)
    {
        this.status[data] = (new S_Status() { Value = response.isMuted ? "true" : "false" });
    }

    void onGetGain_cb(getGainResponse response, string data)
    {
        this.status[data] = (new S_Status() { Value = response.gain });
    }

    #endregion
}
