using System.Text;

namespace WelsaLio {
    static class Strings {
        /// <summary>Windows-1252 (code page 1252), with each character U+0080–U+009F, which 1252 has no
        /// byte for, written as the byte of its own value: every byte 0–255 is one character and back.
        /// First use registers the code-page encodings.</summary>
        public static Encoding Win1252Encoding { get; } = new pWin1252();

        sealed class pWin1252:Encoding {
            readonly Encoding g_CodePage=pCodePage();

            static Encoding pCodePage() {
                RegisterProvider(CodePagesEncodingProvider.Instance);
                return GetEncoding(1252);
            }

            public override int GetByteCount(char[] chars,int index,int count) => count;

            public override int GetBytes(char[] chars,int charIndex,int charCount,byte[] bytes,int byteIndex) {
                for(int i=0;i<charCount;i++) {
                    char c=chars[charIndex+i];
                    bytes[byteIndex+i]=c>='\u0080'&&c<='\u009F' ? (byte)c : g_CodePage.GetBytes(new[] { c })[0];
                }
                return charCount;
            }

            public override int GetCharCount(byte[] bytes,int index,int count) => count;

            public override int GetChars(byte[] bytes,int byteIndex,int byteCount,char[] chars,int charIndex) =>
                g_CodePage.GetChars(bytes,byteIndex,byteCount,chars,charIndex);

            public override int GetMaxByteCount(int charCount) => charCount;

            public override int GetMaxCharCount(int byteCount) => byteCount;
        }
    }
}
