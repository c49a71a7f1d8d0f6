using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace WelsaLio._File {
    /// <summary>
    /// Watches files, each under a key, by checking their size and last write time at an interval
    /// (this also works on shared folders), and raises _evFileChanged when one differs.
    /// </summary>
    public class CCheckFile:IDisposable {
        /// <summary>
        /// Size is -1 for a file that is gone; bPrimaryFileChanged is true, as each key watches one
        /// file.
        /// </summary>
        public delegate void _evFileChangedEventHandler(string Key,long Size,string sDateTime,bool bPrimaryFileChanged);
        public event _evFileChangedEventHandler _evFileChanged;

        struct S_Item {
            public string Path;
            public long Size;
            public DateTime Date;
        }

        readonly Dictionary<string,S_Item> _Items=new Dictionary<string,S_Item>();
        readonly Timer _Timer;

        public CCheckFile(int p_IntervalMsec) {
            _Timer=new Timer(pCheck,null,p_IntervalMsec,p_IntervalMsec);
        }

        /// <summary>Watches p_Path under p_Key, in place of what the key watched before.</summary>
        public void _ItemModify(string p_Key,string p_Path) {
            lock(_Items) {
                _Items[p_Key]=pRead(p_Path);
            }
        }

        static S_Item pRead(string p_Path) {
            FileInfo g_File=new FileInfo(p_Path);
            return new S_Item { Path=p_Path,Size=g_File.Exists ? g_File.Length : -1,Date=g_File.Exists ? g_File.LastWriteTime : DateTime.MinValue };
        }

        void pCheck(object p_State) {
            List<KeyValuePair<string,S_Item>> g_Changed=new List<KeyValuePair<string,S_Item>>();
            lock(_Items) {
                foreach(string g_Key in new List<string>(_Items.Keys)) {
                    S_Item g_Item=pRead(_Items[g_Key].Path);
                    if(g_Item.Size!=_Items[g_Key].Size||g_Item.Date!=_Items[g_Key].Date) {
                        _Items[g_Key]=g_Item;
                        g_Changed.Add(new KeyValuePair<string,S_Item>(g_Key,g_Item));
                    }
                }
            }
            foreach(KeyValuePair<string,S_Item> g_Change in g_Changed) {
                _evFileChanged?.Invoke(g_Change.Key,g_Change.Value.Size,g_Change.Value.Date.ToString("yyyy-MM-dd HH:mm:ss"),true);
            }
        }

        public void Dispose() {
            _Timer.Dispose();
        }
    }
}
