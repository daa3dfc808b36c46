/*
 * Wraps a generic host in a Windows service. The host has JSON and environment variable
 * configuration, Serilog settings read from that configuration, and OfflineResultsService as its
 * hosted service. OnStart and Program's debugger path both call Run, which starts the host without
 * blocking; OnStop stops it synchronously.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Serilog;
using System;
using System.ServiceProcess;

namespace belviVel.OfflineResultsService;

internal class ServiceContainer : ServiceBase
{
    private IHost _host;
    private ILogger<ServiceContainer> _logger;

    protected override void OnStart(string[] args)
    {
        try
        {
            Run();
        }
        catch (Exception ex)
        {
            // _logger is assigned only after the host is built, so a failure while building is
            // rethrown without being logged.
            _logger?.LogError(ex, "ServiceContainer crashed.");
            throw;
        }
    }

    public void Run()
    {
        _host = new HostBuilder()
            .ConfigureAppConfiguration((context, builder) =>
            {
                // The environment name comes from the app.config appSettings section, not the
                // process environment; it selects the optional appsettings file, and environment
                // variables override both JSON files.
                var environment = System.Configuration.ConfigurationManager.AppSettings.Get("DOTNET_ENVIRONMENT");

                context.HostingEnvironment.EnvironmentName = environment;
                
                builder.AddJsonFile("appsettings.json", false, true)
                       .AddJsonFile($"appsettings.{context.HostingEnvironment.EnvironmentName}.json", true)
                       .AddEnvironmentVariables();
            })
            .UseSerilog((hostingContext, loggerConfiguration) =>
            {
                loggerConfiguration
                    .ReadFrom.Configuration(hostingContext.Configuration);
            })
            .ConfigureServices((context, services) =>
            {
                services.AddLogging();
                services.AddHttpClient();
                services.AddHostedService<OfflineResultsService>();
            })
            .Build();

        _logger = _host.Services.GetService<ILogger<ServiceContainer>>();
        
        _logger.LogDebug("Starting the service container...");

        // RunAsync is not awaited, so Run returns at once. A faulted host breaks into an attached
        // debugger, is logged, and ends the process with exit code 666.
        _host.RunAsync().ContinueWith(t =>
        {
            if (t.IsFaulted)
            {
                if (System.Diagnostics.Debugger.IsAttached)
                {
                    System.Diagnostics.Debugger.Break();
                }

                _logger.LogError(t.Exception, "Service container .NET Core Host faulted!");
                Environment.Exit(666);
            }
        });

        _logger.LogDebug("Started the service container.");
    }

    protected override void OnStop()
    { 
        _logger.LogDebug("Stopping the service container...");
        try
        {
            // OnStop waits until the hosted services have finished stopping.
            _host.StopAsync().GetAwaiter().GetResult();
        }
        finally
        {
            _logger.LogDebug("Stopped the service container.");
        }
    }
}
