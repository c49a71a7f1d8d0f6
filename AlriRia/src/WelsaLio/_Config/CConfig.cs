using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace WelsaLio._Config {
    /// <summary>
    /// Reads a settings XML file: a root element, one child element per header, and in it one
    /// child element per key holding the value. A missing file reads as empty.
    /// </summary>
    public class CConfig:IDisposable {
        string _FileName_Value;
        XElement _Root;

        /// <summary>Setting it loads the file.</summary>
        public string _FileName {
            get {
                return _FileName_Value;
            }
            set {
                _FileName_Value=value;
                _Root=File.Exists(value) ? XDocument.Load(value).Root : null;
            }
        }

        public string[] _ReadHeaders() {
            return _Root?.Elements().Select(x => x.Name.LocalName).ToArray()??Array.Empty<string>();
        }

        public string _Read(string p_Header,string p_Key,string p_Default="") {
            return (string)_Root?.Element(p_Header)?.Element(p_Key)??p_Default;
        }

        public void Dispose() {
            _Root=null;
        }
    }
}
