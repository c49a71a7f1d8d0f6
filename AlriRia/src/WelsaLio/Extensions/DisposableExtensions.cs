using System;
using System.Threading.Tasks;
using Microsoft.VisualStudio.Threading;

namespace WelsaLio.Extensions {
    static class DisposableExtensions {
        /// <summary>Disposes p_Item (if any) on the thread pool, without waiting.</summary>
        public static void DisposeAndForget(this IDisposable p_Item) {
            if(p_Item!=null) {
                Task.Run(p_Item.Dispose).Forget();
            }
        }
    }
}
