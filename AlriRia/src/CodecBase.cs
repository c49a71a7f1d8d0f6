using System.IO;
using System.Text;

/// <summary>
/// The names that TextCodec gives to the hooks of WelsaLio._IntermittentSend, the one engine of the text
/// codecs: commands are "label value ", replies are "label value" lines ending in CR LF.
/// </summary>
internal abstract class CodecBase : WelsaLio._IntermittentSend
{
    protected CodecBase() : base(" ", " ", Constants.CR + "\n")
    {
    }

    protected Encoding ByteEncoding => _Encoding;

    protected abstract string TranslateLabel(string label);

    protected abstract string ReverseTranslateLabel(string label, ref string value);

    protected abstract bool ValidateBytes(byte[] data);

    protected abstract byte[] NextPayload();

    protected abstract bool EndsWithCrLf(StreamReader sr);

    protected sealed override string __ValueConv(string p_Value) => TranslateLabel(p_Value);

    protected sealed override string __ReceiveWord(string p_ReceiveWord, ref string p_ReceiveValue) => ReverseTranslateLabel(p_ReceiveWord, ref p_ReceiveValue);

    protected sealed override bool __Receive_Check(byte[] p_Telegram) => ValidateBytes(p_Telegram);

    protected sealed override byte[] __SendParamConv() => NextPayload();

    protected sealed override bool __Receive(StreamReader p_StreamReader) => EndsWithCrLf(p_StreamReader);
}

internal static class Constants
{
    public const string CR = "\r";
}
