// Stand-in for the results API and its token server, which can't be had here. It grants a
// client-credentials token only to the client id and secret it is configured with, signed with that
// secret so that it still holds after a restart until it expires, answers GET on
// the API base address, and stores the result files posted to v1/offlinepackages/results in a
// folder it names at start. It also stands in for the formula rendering service that
// MinoDex.Model.Common's converters call: formula/latex2mathml turns the form field latex into
// MathML and formula/mathml2image turns the form field mml into a base64 SVG data address, both
// built plainly from the text they are given, with no real typesetting.
// Start: dotnet run --project stubs/ResultsApi -- --urls http://127.0.0.1:5080
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;

namespace ResultsApi;

public static class ResultsApi
{
    public static void Main(string[] args) => Create(args).Run();

    // Settings (command line or environment): ClientId, ClientSecret, StoreFolder, TokenLifetimeSeconds.
    public static WebApplication Create(string[] args)
    {
        var app = WebApplication.CreateBuilder(args).Build();
        var clientId = app.Configuration["ClientId"] ?? "offline-results-service";
        var clientSecret = app.Configuration["ClientSecret"] ?? "change-me";
        var lifetime = app.Configuration.GetValue("TokenLifetimeSeconds", 3600);
        var storeFolder = app.Configuration["StoreFolder"] ?? Path.Combine(Path.GetTempPath(), "results-api-store");
        Directory.CreateDirectory(storeFolder);
        app.Logger.LogInformation("Storing uploaded result files in {StoreFolder}", storeFolder);

        // A token is base64 of "expiry:client" (Unix seconds), a dot, and the hex HMAC of that part.
        string Sign(string claims) => Convert.ToHexString(HMACSHA256.HashData(Encoding.UTF8.GetBytes(clientSecret), Encoding.UTF8.GetBytes(claims)));

        app.MapPost("/connect/token", async (HttpRequest request) =>
        {
            var form = await request.ReadFormAsync();
            string id = form["client_id"], secret = form["client_secret"];
            var header = request.Headers.Authorization.ToString();
            if (header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                var pair = Encoding.UTF8.GetString(Convert.FromBase64String(header[6..])).Split(':', 2);
                id = Uri.UnescapeDataString(pair[0]);
                secret = pair.Length > 1 ? Uri.UnescapeDataString(pair[1]) : null;
            }

            if (form["grant_type"] != "client_credentials" || id != clientId || secret != clientSecret)
            {
                return Results.Json(new { error = "invalid_client" }, statusCode: StatusCodes.Status400BadRequest);
            }

            var claims = Convert.ToBase64String(Encoding.UTF8.GetBytes($"{DateTimeOffset.UtcNow.AddSeconds(lifetime).ToUnixTimeSeconds()}:{clientId}"));
            var token = claims + "." + Sign(claims);
            return Results.Json(new { access_token = token, token_type = "Bearer", expires_in = lifetime });
        });

        app.MapGet("/api/", () => Results.Ok());

        app.MapPost("/api/v1/offlinepackages/results", async (HttpRequest request) =>
        {
            var token = request.Headers.Authorization.ToString().Split(' ', '.');
            if (token.Length != 3 || token[0] != "Bearer" || Sign(token[1]) != token[2]
                || long.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(token[1])).Split(':')[0]) < DateTimeOffset.UtcNow.ToUnixTimeSeconds())
            {
                return Results.Unauthorized();
            }

            var file = request.HasFormContentType ? (await request.ReadFormAsync()).Files["file"] : null;
            var bytes = new MemoryStream();
            if (file != null)
            {
                await file.CopyToAsync(bytes);
            }

            var data = bytes.ToArray();
            if (data.Length < 2 || data[0] != 0x1f || data[1] != 0x8b)
            {
                return Results.UnprocessableEntity(new { error = "field 'file' must be a gzip stream" });
            }

            var path = Path.Combine(storeFolder, Path.GetFileName(file.FileName));
            await File.WriteAllBytesAsync(path, data);
            app.Logger.LogInformation("Stored {Path}", path);
            return Results.Created("/api/v1/offlinepackages/results/" + Path.GetFileName(file.FileName), null);
        });

        app.MapPost("/formula/latex2mathml", async (HttpRequest request) =>
        {
            var latex = (await request.ReadFormAsync())["latex"].ToString();
            return Results.Text($"<math xmlns=\"http://www.w3.org/1998/Math/MathML\"><mtext>{WebUtility.HtmlEncode(latex)}</mtext></math>", "application/mathml+xml");
        });

        app.MapPost("/formula/mathml2image", async (HttpRequest request) =>
        {
            var mathml = (await request.ReadFormAsync())["mml"].ToString();
            var text = WebUtility.HtmlEncode(WebUtility.HtmlDecode(Regex.Replace(mathml, "<[^>]*>", "")));
            var svg = $"<svg xmlns=\"http://www.w3.org/2000/svg\"><text y=\"16\">{text}</text></svg>";
            return Results.Text("data:image/svg+xml;base64," + Convert.ToBase64String(Encoding.UTF8.GetBytes(svg)));
        });

        return app;
    }
}
