/*
 * Runs the ObteTix program's Main on a background thread with interactive mode forced, passing a
 * directory and a longevity in seconds. The tests then watch the folder, or the service that Main
 * publishes through the static Service.WindowsServiceForInteractiveControl. The first test expects
 * files older than the longevity to be deleted, newer ones kept, and no second pass within a few
 * seconds. The second expects a missing longevity to leave a new service with cancellation
 * requested. ForceUserInteractive is set before each thread starts, and the first test stops the
 * service through the shared handle before deleting its folder.
 */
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
            // A GUID-named temporary folder keeps runs from sharing files; the "N" format gives 32
            // hex digits with no dashes.
            var dir = Path.Combine(Path.GetTempPath(), "obtetix-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var expired = Path.Combine(dir, "expired.log");
            var fresh = Path.Combine(dir, "fresh.log");
            File.WriteAllText(expired, "old");
            File.WriteAllText(fresh, "new");
            var sixtyDaysAgo = DateTime.UtcNow.AddDays(-60);
            // Creation and last-write times are both moved 60 days back, so the file is past a
            // 30-day limit by either timestamp.
            File.SetCreationTimeUtc(expired, sixtyDaysAgo);
            File.SetLastWriteTimeUtc(expired, sixtyDaysAgo);

            global::ObteTix.Program.ForceUserInteractive = true;
            // 2592000 seconds is 30 days (30 × 86,400). IsBackground keeps this thread from
            // holding the test process open if Main never returns.
            var main = new Thread(() => global::ObteTix.Program.Main(new[] { dir, "2592000" })) { IsBackground = true };
            main.Start();
            try
            {
                // Polls every 100 ms for up to 30 s. A timeout is not reported here; it shows up
                // as a failed assert below.
                var deadline = DateTime.UtcNow.AddSeconds(30);
                while (File.Exists(expired) && DateTime.UtcNow < deadline)
                {
                    Thread.Sleep(100);
                }

                Assert.False(File.Exists(expired));
                Assert.True(File.Exists(fresh));

                // A 30-day longevity waits a tenth of it (3 days) before the next pass, not the 1 s floor.
                var next = Path.Combine(dir, "next.log");
                File.WriteAllText(next, "old");
                File.SetCreationTimeUtc(next, sixtyDaysAgo);
                File.SetLastWriteTimeUtc(next, sixtyDaysAgo);
                // 2.5 s is longer than a 1 s floor, so a file still present afterwards means no
                // second pass ran in that time.
                Thread.Sleep(2500);
                Assert.True(File.Exists(next));
            }
            finally
            {
                // The null-conditional covers a run in which Main never published a service.
                // Stopping it first ends passes over the folder before the folder is deleted.
                Service.WindowsServiceForInteractiveControl?.StopNow();
                Directory.Delete(dir, true);
            }
        }

        // A directory without its longevity makes the service body throw: the service stops
        // instead of staying up with nothing running.
        [Fact]
        public void ServiceStopsWhenItsBodyThrows()
        {
            // Remembers the current handle so that the loop can tell a newly published service
            // from one left by an earlier test.
            var previous = Service.WindowsServiceForInteractiveControl;
            global::ObteTix.Program.ForceUserInteractive = true;
            // Only the directory is passed, with no longevity argument.
            var main = new Thread(() => global::ObteTix.Program.Main(new[] { Path.GetTempPath() })) { IsBackground = true };
            main.Start();

            var deadline = DateTime.UtcNow.AddSeconds(30);
            Service.WindowsService service;
            // Waits until a different service has appeared and has cancellation requested, or
            // until 30 s have passed.
            while (((service = Service.WindowsServiceForInteractiveControl) == previous || !service.IsCancellationRequested) && DateTime.UtcNow < deadline)
            {
                Thread.Sleep(100);
            }

            Assert.NotSame(previous, service);
            Assert.True(service.IsCancellationRequested);
        }
    }
}
