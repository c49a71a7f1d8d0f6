/*
 * Text query codec that polls three values in turn and translates between upper-case status labels
 * and the device's query strings. It also recognises replies that end in CR LF. NextPayload's
 * counter fixes the polling order, and the two label methods are inverse mappings over the same
 * three pairs.
 */
using System.IO;

internal class TextCodec : CodecBase
{
    /// <summary>
    /// Cycles through 0, 1 and 2 to pick the next query; only NextPayload changes it.
    /// </summary>
    int queryCounter = 0;
    #region Overrides of CodecBase

    protected override string TranslateLabel(string macroIndex)
    {
        string macroName;

        // Upper-casing lets "gain" or "Gain" match, and unknown labels map to an empty string.
        switch (macroIndex.ToUpper())
        {
            case "GAIN":
                macroName = "volume?";
                break;

            case "MUTE":
                macroName = "mute?";
                break;

            case "CURRENTMACRO":
                macroName = "currentmacro?";
                break;

            default:
                macroName = string.Empty;
                break;
        }

        return macroName;
    }

    protected override string ReverseTranslateLabel(string macroName, ref string value)
    {
        string macroIndex;

        // value is left unchanged, and unknown replies map to an empty string.
        switch (macroName.ToLower())
        {
            case "volume?":
                macroIndex = "GAIN";
                break;

            case "mute?":
                macroIndex = "MUTE";
                break;

            case "currentmacro?":
                macroIndex = "CURRENTMACRO";
                break;

            default:
                macroIndex = string.Empty;
                break;
        }

        return macroIndex;
    }

    protected override bool ValidateBytes(byte[] data)
    {
        // Every payload is accepted without inspection.
        return true;
    }

    protected override byte[] NextPayload()
    {
        string s;
        switch (queryCounter)
        {
            case 0: // GAIN
                s = "volume?";
                break;
            case 1: // MUTE
                s = "mute?";
                break;
            case 2: // CURRENTMACRO
                s = "currentmacro?";
                break;
            default:
                s = string.Empty;
                break;
        }
        s += Constants.CR;
        // For example, a counter of 2 gives "currentmacro?" plus Constants.CR and wraps back to 0,
        // so the next call asks for volume again.
        queryCounter = (queryCounter + 1) % 3;
        return ByteEncoding.GetBytes(s);
    }

    protected override bool EndsWithCrLf(StreamReader sr)
    {
        // Fewer than two bytes cannot hold CR LF.
        if (sr.BaseStream.Length < 2) return false; // Not enough data to check;
        // Reading the last two bytes leaves the stream positioned at its end.
        sr.BaseStream.Seek(-2, SeekOrigin.End);

        if (sr.BaseStream.ReadByte() != 0x0d || sr.BaseStream.ReadByte() != 0x0a)
            return false;

        return true;
    }

    #endregion
}
