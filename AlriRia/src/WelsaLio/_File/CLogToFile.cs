using System;
using System.IO;

namespace WelsaLio._File {
    /// <summary>Appends timed lines to one text file per day (yyyyMMdd.log) in a folder.</summary>
    public class CLogToFile {
        readonly string _Folder;
        readonly object _Lock=new object();

        public CLogToFile(string p_Folder) {
            _Folder=p_Folder;
        }

        public void _Write(string p_Text) {
            DateTime g_Now=DateTime.Now;
            lock(_Lock) {
                Directory.CreateDirectory(_Folder);
                File.AppendAllText(Path.Combine(_Folder,g_Now.ToString("yyyyMMdd")+".log"),g_Now.ToString("HH:mm:ss.fff")+" "+p_Text+Environment.NewLine);
            }
        }
    }
}
