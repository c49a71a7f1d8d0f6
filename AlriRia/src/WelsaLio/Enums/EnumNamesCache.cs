using System;
using System.Collections.Concurrent;

namespace WelsaLio.Enums {
    /// <summary>The names of an enum's values, each made once.</summary>
    public sealed class EnumNamesCache<T> where T:struct, Enum {
        readonly ConcurrentDictionary<T,string> _Names=new ConcurrentDictionary<T,string>();

        public string this[T p_Value] => _Names.GetOrAdd(p_Value,x => x.ToString());
    }
}
