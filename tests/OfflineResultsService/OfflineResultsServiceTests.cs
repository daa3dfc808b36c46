/*
 * End-to-end tests of the offline results service, run in-process through ServiceHarness against
 * the ResultsApi host. The expected behaviour, judged by the assertions, is this. Result files
 * older than the last-modified wait are uploaded. Finished ones are renamed to .bak, while
 * unfinished or unreadable ones are uploaded but left in place. Rejected ones are set aside as
 * .aqr_ign, and archives older than fourteen days are deleted. Each test ages files by setting
 * their write time, starts the service, then polls with Until or waits delays matched to the
 * service's 60-second rounds. The "service" collection keeps these tests from running in parallel,
 * since they share the data folder and process environment.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace Tests.OfflineResultsService;

[Collection("service")]
public class OfflineResultsServiceTests
{
    /// <summary>
    /// Ten minutes is past the default five-minute wait, so these files qualify on the first round.
    /// </summary>
    private static readonly TimeSpan Old = TimeSpan.FromMinutes(10);

    [Fact]
    public async Task UploadsFinishedResultAndArchivesIt()
    {
        await using var harness = new ServiceHarness();
        await harness.StartApi();
        var finished = harness.WriteResult("finished", "Completed", Old);

        harness.StartService();

        // The .bak appears once handling ends; its bytes must equal the stored copy, so the upload
        // sent the file unchanged.
        await ServiceHarness.Until(() => File.Exists(Path.ChangeExtension(finished, ".bak")));
        Assert.Equal(File.ReadAllBytes(Path.ChangeExtension(finished, ".bak")), File.ReadAllBytes(harness.Stored(finished)));
        Assert.False(File.Exists(finished));
    }

    [Fact]
    public async Task SkipsRecentFilesAndKeepsUnfinishedOrUnreadableOnes()
    {
        await using var harness = new ServiceHarness();
        await harness.StartApi();
        // One minute falls inside the five-minute wait, so this file is neither uploaded nor
        // moved.
        var recent = harness.WriteResult("recent", "Completed", TimeSpan.FromMinutes(1));
        var unfinished = harness.WriteResult("unfinished", "None", Old);
        // Valid gzip whose content cannot be read as a result, so no completion status is found.
        var unreadable = harness.WriteBytes("unreadable.aqr", Gzip(new byte[40]), Old);

        harness.StartService();

        await ServiceHarness.Until(() => File.Exists(harness.Stored(unfinished)) && File.Exists(harness.Stored(unreadable)));
        // Stopping before the checks means no round can change the folder during them.
        await harness.StopService();
        // Uploaded but not archived: only a Completed status leads to .bak.
        Assert.True(File.Exists(unfinished));
        Assert.True(File.Exists(unreadable));
        Assert.True(File.Exists(recent));
        Assert.False(File.Exists(harness.Stored(recent)));
    }

    [Fact]
    public async Task SetsRejectedFilesAsideAndRetriesOtherFailures()
    {
        await using var harness = new ServiceHarness();
        await harness.StartApi();
        // An empty file is refused and renamed to .aqr_ign instead of being retried.
        var empty = harness.WriteBytes("empty.aqr", Array.Empty<byte>(), Old);

        harness.StartService();
        await ServiceHarness.Until(() => File.Exists(Path.ChangeExtension(empty, ".aqr_ign")));
        await harness.StopService();
        Assert.False(File.Exists(empty));

        // A refused token leaves the file for the next round.
        var refused = harness.WriteResult("refused", "Completed", Old);
        // The wrong secret makes the token request fail; three seconds covers the first round.
        harness.StartService(apiSecret: "wrong");
        await Task.Delay(TimeSpan.FromSeconds(3));
        await harness.StopService();
        Assert.True(File.Exists(refused));
        Assert.False(File.Exists(harness.Stored(refused)));
    }

    [Fact]
    public async Task PurgesArchivesOlderThanFourteenDays()
    {
        await using var harness = new ServiceHarness();
        await harness.StartApi();
        // Fifteen and thirteen days bracket the fourteen-day limit.
        var expired = harness.WriteBytes("expired.bak", new byte[1], TimeSpan.FromDays(15));
        var kept = harness.WriteBytes("kept.bak", new byte[1], TimeSpan.FromDays(13));

        harness.StartService();

        await ServiceHarness.Until(() => !File.Exists(expired));
        Assert.True(File.Exists(kept));
    }

    [Fact]
    public async Task UploadsAgainOnlyWhatWasRewrittenWithARenewedToken()
    {
        await using var harness = new ServiceHarness();
        await harness.StartApi();
        var unchanged = harness.WriteResult("unchanged", "None", Old);
        var rewritten = harness.WriteResult("rewritten", "None", Old);

        // A wait of zero makes every file eligible whatever its age.
        harness.StartService(lastModifiedWaitInMinutes: 0);
        await ServiceHarness.Until(() => File.Exists(harness.Stored(unchanged)) && File.Exists(harness.Stored(rewritten)));
        // Deleting the stored copies shows which files a later round sends again.
        File.Delete(harness.Stored(unchanged));
        File.Delete(harness.Stored(rewritten));
        // The pause and the explicit timestamp make the rewritten file's write time later than it
        // was at the first upload.
        await Task.Delay(TimeSpan.FromSeconds(1));
        File.AppendAllText(rewritten, "");
        File.SetLastWriteTimeUtc(rewritten, DateTime.UtcNow);

        // The next round comes 60 s later, when the stand-in's 45-s token has lapsed.
        await ServiceHarness.Until(() => File.Exists(harness.Stored(rewritten)), 90);
        // The unchanged file, though unfinished, is not sent again, so re-upload follows a newer
        // write time.
        Assert.False(File.Exists(harness.Stored(unchanged)));
    }

    [Fact]
    public async Task WaitsForTheApiBeforeTheNextRound()
    {
        await using var harness = new ServiceHarness();
        // A one-hour token stays valid across the API restart.
        await harness.StartApi(tokenLifetimeSeconds: 3600);
        // The port is kept so the API comes back at the address the service is configured with.
        var port = harness.Port;
        var before = harness.WriteResult("before", "Completed", Old);
        harness.StartService();
        await ServiceHarness.Until(() => File.Exists(Path.ChangeExtension(before, ".bak")));
        await harness.StopApi();
        var waiting = harness.WriteResult("waiting", "Completed", Old);

        // The round at 60 s finds the API down; its checks fail and back off for five minutes.
        await Task.Delay(TimeSpan.FromSeconds(65));
        Assert.True(File.Exists(waiting));
        // The restarted API takes the token it granted before, which the service still holds.
        await harness.StartApi(port, 3600);

        // 330 seconds covers the five-minute back-off plus margin.
        await ServiceHarness.Until(() => File.Exists(Path.ChangeExtension(waiting, ".bak")), 330);
    }

    [Fact]
    public async Task StopsOnSigterm()
    {
        await using var harness = new ServiceHarness();
        await harness.StartApi();
        // Finds the service's build output beside the test project, using the test's own
        // configuration folder name and net10.0.
        var output = Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "002_belviVelOfflineResultsService", "bin", new DirectoryInfo(AppContext.BaseDirectory).Parent.Name, "net10.0");
        var start = new ProcessStartInfo("dotnet", "belviVel.OfflineResultsService.dll") { WorkingDirectory = output, RedirectStandardOutput = true };
        start.Environment["AppSettings__ApiUrl"] = $"http://127.0.0.1:{harness.Port}/api/";
        start.Environment["AppSettings__AuthUrl"] = $"http://127.0.0.1:{harness.Port}/connect/token";
        start.Environment["Serilog__MinimumLevel"] = "Debug";
        using var process = Process.Start(start);
        // Reading stdout starts at once so a full pipe cannot block the process.
        var log = process.StandardOutput.ReadToEndAsync();
        await Task.Delay(TimeSpan.FromSeconds(3));

        // SIGTERM is sent with the kill command, so this test needs a Unix-like system.
        Process.Start("kill", "-TERM " + process.Id).WaitForExit();

        Assert.True(process.WaitForExit(30000));
        // Both the container's stop message and the host's shutdown message must appear.
        Assert.Contains("Stopped the service container.", await log);
        Assert.Contains("Application is shutting down", await log);
    }

    /// <summary>
    /// The inner using closes the GZipStream before ToArray, which writes out the final compressed
    /// block.
    /// </summary>
    private static byte[] Gzip(byte[] bytes)
    {
        using var memory = new MemoryStream();
        using (var gzip = new System.IO.Compression.GZipStream(memory, System.IO.Compression.CompressionMode.Compress))
        {
            gzip.Write(bytes);
        }

        return memory.ToArray();
    }
}
