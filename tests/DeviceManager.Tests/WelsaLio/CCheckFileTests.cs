using System;
using System.IO;
using System.Threading.Tasks;
using WelsaLio._File;
using Xunit;

namespace DeviceManager.Tests.WelsaLio
{
    public class CCheckFileTests
    {
        [Fact]
        public async Task RaisesFileChangedWhenAWatchedFileChanges()
        {
            string file = Path.GetTempFileName();
            var changed = new TaskCompletionSource<string>();
            using (var watcher = new CCheckFile(50))
            {
                watcher._evFileChanged += (key, size, date, primary) => { if (size == 5) changed.TrySetResult(key); };
                watcher._ItemModify("CFG-ROUTING", file);

                File.WriteAllText(file, "12345");

                Assert.Equal("CFG-ROUTING", await changed.Task.WaitAsync(TimeSpan.FromSeconds(5)));
            }
            File.Delete(file);
        }
    }
}
