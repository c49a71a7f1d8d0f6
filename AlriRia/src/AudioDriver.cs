/*
 * Declares enumerator and enumerable interfaces in non-generic and generic pairs, plus delegate
 * types for the log, error and status callbacks of an audio processor. IAudioDriver defines a
 * connect, write and process contract, with explicit add and remove methods for each callback type
 * instead of events.
 */
using System.Runtime.CompilerServices;

internal interface IItemDisposable
{
    void Dispose();
}

internal interface IItemEnumerator<T0> : IItemEnumerator, IItemDisposable
{
    /// <summary>
    /// Hides the non-generic GetCurrent, so implementers supply both a typed result and an object
    /// result.
    /// </summary>
    [SpecialName]
    new T0 GetCurrent();
}

internal interface IItemEnumerable<T0> : IItemEnumerable
{
    IItemEnumerator<T0> GetEnumerator();
}

internal interface IItemEnumerator
{
    bool MoveNext();

    object GetCurrent();

    void Reset();
}

internal interface IItemEnumerable
{
    IItemEnumerator GetItemEnumerator();
}

internal delegate void AudioLogCallback(string _LogData);

internal delegate void AudioErrorCallback(AlriRia.AudioProcessor.EnumError vError, string Description);

/// <summary>
/// Passes an array of statuses together with a sync flag.
/// </summary>
internal delegate void AudioStatusCallback(AlriRia.AudioProcessor.S_Status[] vVideoAudio, bool vSync);

internal interface IAudioDriver
{
    bool GetActive();
    void SetActive(bool value);
    long GetStatusInterval();
    void SetStatusInterval(long value);
    bool IsConnected();
    bool Connect(string address, int port, long waitAfterWrite);
    void Disconnect();
    void Write(string command, string value);
    void Process();
    void AddStatusHandler(AudioStatusCallback handler);
    void RemoveStatusHandler(AudioStatusCallback handler);
    void AddErrorHandler(AudioErrorCallback handler);
    void RemoveErrorHandler(AudioErrorCallback handler);
    void AddLogHandler(AudioLogCallback handler);
    void RemoveLogHandler(AudioLogCallback handler);
}
