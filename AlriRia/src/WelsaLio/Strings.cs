using System.Text;

namespace WelsaLio {
    static class Strings {
        /// <summary>Windows-1252 (code page 1252); first use registers the code-page encodings.</summary>
        public static Encoding Win1252Encoding { get; } = pWin1252();

        static Encoding pWin1252() {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            return Encoding.GetEncoding(1252);
        }
    }
}
