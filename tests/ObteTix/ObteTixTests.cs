using System;
using System.IO;
using System.Threading;
using Sage.ServiceTemplate;
using Xunit;

namespace Backend.Tests.ObteTix
{
    public class ObteTixTests
    {
        [Fact]
        public void PassDeletesExpiredFilesAndKeepsNewerOnes()
        {
            var dir = Path.Combine(Path.GetTempPath(), "obtetix-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var expired = Path.Combine(dir, "expired.log");
            var fresh = Path.Combine(dir, "fresh.log");
            File.WriteAllText(expired, "old");
            File.WriteAllText(fresh, "new");
            var twoHoursAgo = DateTime.UtcNow.AddHours(-2);
            File.SetCreationTimeUtc(expired, twoHoursAgo);
            File.SetLastWriteTimeUtc(expired, twoHoursAgo);

            global::ObteTix.Program.ForceUserInteractive = true;
            var main = new Thread(() => global::ObteTix.Program.Main(new[] { dir, "3600" })) { IsBackground = true };
            main.Start();
            try
            {
                var deadline = DateTime.UtcNow.AddSeconds(30);
                while (File.Exists(expired) && DateTime.UtcNow < deadline)
                {
                    Thread.Sleep(100);
                }

                Assert.False(File.Exists(expired));
                Assert.True(File.Exists(fresh));
            }
            finally
            {
                Service.WindowsServiceForInteractiveControl?.StopNow();
                Directory.Delete(dir, true);
            }
        }
    }
}
