// Stand-in for the Windows service control manager's System.ServiceProcess.ServiceBase, which
// throws PlatformNotSupportedException off Windows. Run starts the service, waits until the
// process is asked to stop (Ctrl+C or SIGTERM), then stops it. Compiled only when not building
// on Windows.
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace System.ServiceProcess;

public class ServiceBase
{
    protected virtual void OnStart(string[] args)
    {
    }

    protected virtual void OnStop()
    {
    }

    public static void Run(ServiceBase service)
    {
        using var stopRequested = new ManualResetEventSlim();
        using var sigint = PosixSignalRegistration.Create(PosixSignal.SIGINT, context => { context.Cancel = true; stopRequested.Set(); });
        using var sigterm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, context => { context.Cancel = true; stopRequested.Set(); });

        service.OnStart(Environment.GetCommandLineArgs()[1..]);
        stopRequested.Wait();
        service.OnStop();
    }
}
