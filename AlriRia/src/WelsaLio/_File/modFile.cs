using System.Diagnostics;

namespace WelsaLio._File {
    public static class modFile {
        /// <summary>Starts the program without waiting for it; throws when it cannot be started.</summary>
        public static void _Run(string p_Exe,string p_Arguments,ProcessWindowStyle p_Style) {
            using Process g_Process=Process.Start(new ProcessStartInfo(p_Exe,p_Arguments) { WindowStyle=p_Style });
        }
    }
}
