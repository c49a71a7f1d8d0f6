using System;

namespace WelsaLio._String {
    public static class modString {
        public static string _DoubleQuoteEnclose(this string p_Text) {
            return "\"" + p_Text + "\"";
        }

        /// <summary>
        /// Finds the first token "KEY + separator + value" of p_Text, bare (/KEY:value, up to the next
        /// space) or quoted ("/KEY:value with spaces"); the key is matched ignoring case and only at
        /// the start of a token. Returns the value without quotes and removes the whole token from
        /// p_Text, so a key given twice is taken one call at a time; "" when the key is absent.
        /// </summary>
        public static string _ExtractArg(ref string p_Text,string p_Key,string p_Separator) {
            if(string.IsNullOrEmpty(p_Text)) {
                return "";
            }
            string g_Find=p_Key+p_Separator;
            int g_Start=p_Text.IndexOf(g_Find,StringComparison.OrdinalIgnoreCase);
            while(g_Start>0&&p_Text[g_Start-1]!=' '&&p_Text[g_Start-1]!='"') {
                g_Start=p_Text.IndexOf(g_Find,g_Start+1,StringComparison.OrdinalIgnoreCase);
            }
            if(g_Start<0) {
                return "";
            }
            bool g_Quoted=g_Start>0&&p_Text[g_Start-1]=='"';
            int g_ValueStart=g_Start+g_Find.Length;
            int g_End=p_Text.IndexOf(g_Quoted ? '"' : ' ',g_ValueStart);
            if(g_End<0) {
                g_End=p_Text.Length;
            }
            string g_Value=p_Text.Substring(g_ValueStart,g_End-g_ValueStart);
            int g_TokenStart=g_Quoted ? g_Start-1 : g_Start;
            int g_TokenEnd=g_Quoted ? Math.Min(g_End+1,p_Text.Length) : g_End;
            p_Text=(p_Text.Substring(0,g_TokenStart)+p_Text.Substring(g_TokenEnd)).Trim();
            return g_Value;
        }
    }
}
