/*
 * Test support for running the offline results service against a local ResultsApi. ServiceHarness
 * starts the API on loopback with its own temporary store folder. It then sets AppSettings__
 * environment variables that point at that API's port, and runs the service through a
 * ServiceContainer subclass that exposes OnStop. Files it writes in the shared data folder carry a
 * random per-harness prefix and are tracked so disposal can delete them with their .bak and
 * .aqr_ign forms. StartApi must come before StartService, since the service URLs use Port.
 * Disposal stops the service, then the API, then removes the files and store folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Xunit;

namespace Tests.OfflineResultsService;

/// <summary>
/// No members: the attribute alone places every "service" test in one collection run serially.
/// </summary>
[CollectionDefinition("service", DisableParallelization = true)]
public class ServiceCollection
{
}

// The results API stand-in on a port of its own, and the service started through ServiceContainer's
// host against it, with files of the test's own in the real data folder.
public sealed class ServiceHarness : IAsyncDisposable
{
    /// <summary>
    /// Created if absent and shared by every harness, hence the per-harness file prefix.
    /// </summary>
    public static readonly string DataFolder = Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "dorroLia")).FullName;

    private readonly List<string> _files = new List<string>();
    /// <summary>
    /// Eight hex characters of a new GUID keep concurrent harnesses' names apart.
    /// </summary>
    private readonly string _prefix = "test-" + Guid.NewGuid().ToString("N")[..8] + "-";
    private WebApplication _api;
    private StoppableContainer _container;

    public string StoreFolder { get; } = Directory.CreateTempSubdirectory("results-api-").FullName;
    public int Port { get; private set; }

    public async Task StartApi(int port = 0, int tokenLifetimeSeconds = 45)
    {
        _api = ResultsApi.ResultsApi.Create(new[] { "--urls", $"http://127.0.0.1:{port}", "--StoreFolder", StoreFolder, "--TokenLifetimeSeconds", tokenLifetimeSeconds.ToString(), "--Logging:LogLevel:Default", "Warning" });
        await _api.StartAsync();
        // With port 0 the bound port is read back; passing it again restarts the API at the same
        // address.
        Port = new Uri(_api.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First()).Port;
    }

    public async Task StopApi()
    {
        // Setting null marks the API stopped so DisposeAsync skips it.
        await _api.DisposeAsync();
        _api = null;
    }

    /// <summary>
    /// Environment variables are process-wide, so each call replaces the previous settings.
    /// </summary>
    public void StartService(int lastModifiedWaitInMinutes = 5, string apiSecret = "change-me")
    {
        Environment.SetEnvironmentVariable("AppSettings__ApiUrl", $"http://127.0.0.1:{Port}/api/");
        Environment.SetEnvironmentVariable("AppSettings__AuthUrl", $"http://127.0.0.1:{Port}/connect/token");
        Environment.SetEnvironmentVariable("AppSettings__ApiSecret", apiSecret);
        Environment.SetEnvironmentVariable("AppSettings__LastModifiedWaitInMinutes", lastModifiedWaitInMinutes.ToString());
        _container = new StoppableContainer();
        _container.Run();
    }

    public async Task StopService()
    {
        // Reads ServiceContainer's private _host field by reflection to reach its application
        // lifetime.
        var host = (IHost)typeof(belviVel.OfflineResultsService.ServiceContainer).GetField("_host", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_container);
        var stopped = new TaskCompletionSource();
        host.Services.GetRequiredService<IHostApplicationLifetime>().ApplicationStopped.Register(() => stopped.TrySetResult());
        _container.Stop();
        // Captured right after Stop returns, so the assertion shows stopping finished inside
        // OnStop; the wait comes first so the host is down even if that assertion fails.
        var stoppedOnReturn = stopped.Task.IsCompleted;
        await stopped.Task.WaitAsync(TimeSpan.FromSeconds(30));
        _container = null;
        Assert.True(stoppedOnReturn, "the host has stopped when OnStop returns");
    }

    public string Track(string name)
    {
        var path = System.IO.Path.Combine(DataFolder, _prefix + name);
        _files.Add(path);
        return path;
    }

    // A result file: gzip of a 16-byte IV followed by AES-CBC ciphertext of UTF-8 JSON.
    public string WriteResult(string name, string completionStatus, TimeSpan age)
    {
        var path = Track(name + ".aqr");
        var json = "{\"session\":{\"completionStatus\":\"" + completionStatus + "\"}}";
        // Aes.Create gives a fresh random IV, written unencrypted ahead of the ciphertext so a
        // reader can decrypt.
        using (var aes = Aes.Create())
        {
            aes.Key = Encoding.UTF8.GetBytes("PLACEHOLDER_KEY_0000000000000000");
            using var file = File.Create(path);
            using var gzip = new GZipStream(file, CompressionMode.Compress);
            gzip.Write(aes.IV);
            gzip.Write(aes.EncryptCbc(Encoding.UTF8.GetBytes(json), aes.IV));
        }

        // Ageing happens after the streams close, so closing the file cannot overwrite the write
        // time set.
        return Age(path, age);
    }

    public string WriteBytes(string name, byte[] bytes, TimeSpan age)
    {
        var path = Track(name);
        File.WriteAllBytes(path, bytes);
        return Age(path, age);
    }

    public static string Age(string path, TimeSpan age)
    {
        File.SetLastWriteTimeUtc(path, DateTime.UtcNow - age);
        return path;
    }

    /// <summary>
    /// The store keeps file names, so a stored copy is found by name alone.
    /// </summary>
    public string Stored(string path) => System.IO.Path.Combine(StoreFolder, System.IO.Path.GetFileName(path));

    /// <summary>
    /// Checks the condition before each 200 ms delay, so a condition already true returns at once;
    /// past the deadline the assertion fails the test.
    /// </summary>
    public static async Task Until(Func<bool> condition, int seconds = 15)
    {
        for (var end = DateTime.UtcNow.AddSeconds(seconds); !condition(); await Task.Delay(200))
        {
            Assert.True(DateTime.UtcNow < end, "timed out waiting");
        }
    }

    public async ValueTask DisposeAsync()
    {
        if (_container != null)
        {
            await StopService();
        }

        if (_api != null)
        {
            await StopApi();
        }

        // Deletes each tracked file along with its .bak and .aqr_ign names; File.Delete does not
        // throw when the file is absent.
        foreach (var file in _files.SelectMany(f => new[] { f, System.IO.Path.ChangeExtension(f, ".bak"), System.IO.Path.ChangeExtension(f, ".aqr_ign") }))
        {
            File.Delete(file);
        }

        Directory.Delete(StoreFolder, true);
    }

    /// <summary>
    /// Only exposes the protected OnStop so StopService can call it.
    /// </summary>
    private class StoppableContainer : belviVel.OfflineResultsService.ServiceContainer
    {
        public void Stop() => OnStop();
    }
}
