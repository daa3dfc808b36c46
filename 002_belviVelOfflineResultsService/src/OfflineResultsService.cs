/*
 * Polls a folder under the common application data directory for .aqr files and uploads each one
 * to the API as multipart form data, using a client-credentials bearer token. After a successful
 * upload it decrypts the file to check whether the session inside it is finished. Finished files
 * become .bak, files rejected with 422 become .aqr_ign, and .bak files older than 14 days are
 * deleted. _lastUploads keeps upload times in memory, so an unchanged file is not sent twice while
 * the process runs. StartAsync launches the loop once, and StopAsync cancels it and hands the
 * running loop back to the host.
 */
using belviVel.Domain.Enums;
using IdentityModel.Client;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace belviVel.OfflineResultsService;

internal class OfflineResultsService : IHostedService
{
    /// <summary>
    /// The UTF-8 bytes of this constant are the AES key used by ExtractSessionDataFromAqrFile.
    /// </summary>
    private const string PasswordKey = "PLACEHOLDER_KEY_0000000000000000";

    private Task _task;
    private readonly CancellationTokenSource _stopping = new CancellationTokenSource();
    private string _jwtToken;
    private readonly string _apiKey;
    private readonly string _apiSecret;
    private readonly string _apiAuthTokenUrl;
    private readonly string _apiBaseUrl;
    private readonly int _lastModifiedWaitInMinutes;
    private readonly HttpClient _http;
    private readonly ILogger<OfflineResultsService> _logger;
    /// <summary>
    /// Keyed by full file path and held only in memory, so it is empty again after every restart.
    /// </summary>
    private readonly Dictionary<string, DateTimeOffset> _lastUploads;
    private DateTime _jwtExpire = DateTime.UtcNow;

    public OfflineResultsService(
        IConfiguration configuration,
        IHttpClientFactory httpClientFactory,
        ILogger<OfflineResultsService> logger)
    {
        _apiKey = configuration["AppSettings:ApiKey"];
        _apiSecret = configuration["AppSettings:ApiSecret"];
        _apiBaseUrl = configuration["AppSettings:ApiUrl"];
        _apiAuthTokenUrl = configuration["AppSettings:AuthUrl"];
        // Falls back to 5 minutes when the setting is absent.
        _lastModifiedWaitInMinutes = configuration.GetValue<int>("AppSettings:LastModifiedWaitInMinutes", 5);
        _http = httpClientFactory.CreateClient();
        // new Uri throws when ApiUrl is missing or not an absolute URI, which makes construction
        // fail.
        _http.BaseAddress = new Uri(_apiBaseUrl);
        _logger = logger;
        _lastUploads = new Dictionary<string, DateTimeOffset>();

        _logger.LogInformation($"Version: {Assembly.GetExecutingAssembly().GetName().Version}");
        _logger.LogInformation($"Using ApiKey {_apiKey}");
        _logger.LogInformation($"Using ApiSecret {(string.IsNullOrEmpty(_apiSecret) ? "<not set>" : "***")}");
        _logger.LogInformation($"Using ApiBaseUrl {_apiBaseUrl}");
        _logger.LogInformation($"Using ApiAuthTokenUrl {_apiAuthTokenUrl}");
    }

    public Task StartAsync(CancellationToken cancellationToken)
    {
        if (_task != null)
        {
            return Task.CompletedTask;
        }

        // Run is not awaited, so StartAsync returns as soon as the loop reaches its first await.
        _task = Run(_stopping.Token);

        return Task.CompletedTask;
    }

    public Task StopAsync(CancellationToken cancellationToken)
    {
        // The host's token is ignored; cancelling _stopping ends the loop's waits, and returning
        // the running task makes the host wait for the current round to finish.
        _stopping.Cancel();
        if (_task != null && !_task.IsCompleted)
        {
            return _task;
        }

        return Task.CompletedTask;
    }

    private async Task Run(CancellationToken cancellationToken)
    {
        var folderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "dorroLia");
        if (!Directory.Exists(folderPath))
        {
            Directory.CreateDirectory(folderPath);
        }

        while (!cancellationToken.IsCancellationRequested)
        {
            foreach (var file in Directory.GetFiles(folderPath, "*.aqr"))
            {
                try
                {
                    _logger.LogInformation("Found " + file);

                    // A file written after its recorded upload time is sent again; an upload time
                    // later than the last write means nothing changed.
                    if (_lastUploads.ContainsKey(file) && _lastUploads[file] > File.GetLastWriteTimeUtc(file))
                    {
                        _logger.LogInformation("Skipping " + file + " because it was already uploaded");
                        continue;
                    }

                    // Example: with a 5 minute wait, a file last written 3 minutes ago is skipped
                    // and picked up in a later round.
                    if (DateTimeOffset.UtcNow - File.GetLastWriteTimeUtc(file) < TimeSpan.FromMinutes(_lastModifiedWaitInMinutes))
                    {
                        _logger.LogInformation("Skipping " + file + " because it is recently modified by the offline player and may still be locked");
                        continue;
                    }

                    var fileName = Path.GetFileName(file);
                    var sessionFinished = false;
                    // The same stream serves the upload and the session check, which rewinds it.
                    await using (var fileStream = File.OpenRead(file))
                    {
                        using var response = await UploadAqrFile(fileStream, fileName);
                        if (response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Created)
                        {
                            _logger.LogInformation(file + " uploaded");

                            if (!_lastUploads.ContainsKey(file))
                            {
                                _lastUploads.Add(file, DateTimeOffset.UtcNow);
                            }
                            else
                            {
                                _lastUploads[file] = DateTimeOffset.UtcNow;
                            }
                        }
                        else
                        {
                            var contents = await response.Content.ReadAsStringAsync();
                            _logger.LogError("Could not successfully upload aqr file {0}. The HTTP Response was: {1} {2}", file, response.StatusCode, contents);

                            // A 422 response renames the file so the *.aqr search no longer finds
                            // it; the stream is closed first so the file can be moved.
                            if (response.StatusCode == HttpStatusCode.UnprocessableEntity)
                            {
                                fileStream.Close();
                                File.Move(file, file.Replace(".aqr", ".aqr_ign", StringComparison.InvariantCultureIgnoreCase));
                                _logger.LogInformation(file + " renamed to .aqr_ign");

                                if (_lastUploads.ContainsKey(file))
                                {
                                    _lastUploads.Remove(file);
                                }
                            }

                            // Any other failure status leaves the file and _lastUploads unchanged,
                            // so the upload is retried next round.
                            continue;
                        }

                        // The session check runs only after a 200 or 201 response.
                        sessionFinished = await IsSessionFinished(fileStream);

                        fileStream.Close();
                    }

                    // An unfinished session stays as .aqr and, with its upload time recorded, is
                    // skipped until the player writes it again.
                    if (sessionFinished)
                    {
                        File.Move(file, file.Replace(".aqr", ".bak", StringComparison.InvariantCultureIgnoreCase));

                        if (_lastUploads.ContainsKey(file))
                        {
                            _lastUploads.Remove(file);
                        }
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "An error occurred processing an .aqr file.");
                }
            }

            foreach (var file in Directory.GetFiles(folderPath, "*.bak"))
            {
                // Age is measured by last write time, so a .bak file is deleted once it has gone
                // 14 days without being written.
                if (File.GetLastWriteTimeUtc(file) < DateTimeOffset.UtcNow.AddDays(-14))
                {
                    File.Delete(file);
                }
            }

            // Each round waits 60 seconds, then blocks until the API base address answers with
            // success; stopping the service ends either wait.
            try
            {
                await Task.Delay(TimeSpan.FromSeconds(60), cancellationToken);
                await WaitForInternet(cancellationToken);
            }
            catch (OperationCanceledException)
            {
            }
        }
    }

    /// <summary>
    /// Any completionStatus other than the name of CompletionStatus.None counts as finished. If the
    /// session or completionStatus property is missing, the indexer on null throws, and Run's catch
    /// handles it.
    /// </summary>
    private async Task<bool> IsSessionFinished(FileStream fileStream)
    {
        var jsonSessionObject = await ExtractSessionDataFromAqrFile(fileStream);
        var parsedSessionObject = JObject.Parse(jsonSessionObject);
        var completionStatus = parsedSessionObject["session"]["completionStatus"].Value<string>();
        return completionStatus != CompletionStatus.None.ToString();
    }

    /// <summary>
    /// The file is a GZip stream whose decompressed bytes begin with a 16 byte IV, followed by
    /// AES-CBC ciphertext of the JSON text.
    /// </summary>
    private async Task<string> ExtractSessionDataFromAqrFile(FileStream fileStream)
    {
        var resultJson = "";
        var iv = new byte[16];
        var key = Encoding.UTF8.GetBytes(PasswordKey);

        // The upload has already advanced the stream, so it is rewound before decompressing.
        fileStream.Seek(0, SeekOrigin.Begin);

        await using (var decompressionStream = new GZipStream(fileStream, CompressionMode.Decompress))
        {
            await decompressionStream.ReadAsync(iv, 0, 16);
            using (var aes = Aes.Create())
            {
                aes.Key = key;
                aes.IV = iv;
                aes.Mode = CipherMode.CBC;

                await using (var cryptoStream = new CryptoStream(decompressionStream, aes.CreateDecryptor(key, iv), CryptoStreamMode.Read))
                using (var decryptStreamReader = new StreamReader(cryptoStream))
                {
                    resultJson = decryptStreamReader.ReadToEnd();
                }
            }
        }

        return resultJson;
    }

    /// <summary>
    /// A token is requested when none is held or when it expires within 30 seconds. For example,
    /// with ExpiresIn of 3600, renewal happens about 59.5 minutes after the previous request.
    /// </summary>
    private async Task<HttpResponseMessage> UploadAqrFile(FileStream fileStream, string fileName)
    {
        if (_jwtToken == null || DateTimeOffset.UtcNow.AddSeconds(30) > _jwtExpire)
        {
            var response = await _http.RequestClientCredentialsTokenAsync(new ClientCredentialsTokenRequest
            {
                Address = _apiAuthTokenUrl,
                ClientId = _apiKey,
                ClientSecret = _apiSecret,
                GrantType = "client_credentials",
                Scope = "dorroLiaApi"
            });

            _jwtToken = response.AccessToken;
            _jwtExpire = DateTime.UtcNow.AddSeconds(response.ExpiresIn);

            // The headers are set on the shared client's defaults, so every later request carries
            // them, including the checks in WaitForInternet.
            _http.DefaultRequestHeaders.Clear();
            _http.DefaultRequestHeaders.Add("Authorization", "Bearer " + _jwtToken);
            _http.DefaultRequestHeaders.Add("X-App-Version", Assembly.GetExecutingAssembly().GetName().Version.ToString());
        }

        // The boundary combines a new GUID with a dash suffix, and the file goes under the form
        // field name file.
        var content = new MultipartFormDataContent(Guid.NewGuid().ToString() + "------");
        content.Add(new StreamContent(fileStream), "file", fileName);

        return await _http.PostAsync("v1/offlinepackages/results", content);
    }

    /// <summary>
    /// Sends GET requests to the base address until one succeeds, reading only the headers. A
    /// failed attempt is retried at once. After 11 consecutive failures (counter above 10), it
    /// pauses 5 minutes and resets the counter. Cancellation during that pause throws
    /// OperationCanceledException, which Run catches.
    /// </summary>
    private async Task WaitForInternet(CancellationToken cancellationToken)
    {
        var internet = false;
        var failedAttempts = 0;
        while (!internet && !cancellationToken.IsCancellationRequested)
        {
            if (failedAttempts > 10)
            {
                failedAttempts = 0;
                await Task.Delay(TimeSpan.FromMinutes(5), cancellationToken);
                continue;
            }

            try
            {
                using var response = await _http.GetAsync("", HttpCompletionOption.ResponseHeadersRead);
                internet = response.IsSuccessStatusCode;

                if (!response.IsSuccessStatusCode)
                {
                    failedAttempts++;
                    _logger.LogError($"The internet check HTTP call got a non-success status code '{response.StatusCode}' when trying to reach endpoint '{_apiBaseUrl}'");
                }
            }
            catch (Exception ex)
            {
                failedAttempts++;
                _logger.LogError(ex, "An error occurred while trying to reconnect to the server. Either there is no internet connection or the belviVel API is down");
            }
        }
    }
}
