/*
 * Runs ServiceContainer as a Windows service, or, when a debugger is attached, starts its host
 * directly and waits for Enter.
 */
using System;
using System.ServiceProcess;

namespace belviVel.OfflineResultsService;

internal class Program
{
    private static void Main(string[] args)
    {
        var container = new ServiceContainer();

        if (System.Diagnostics.Debugger.IsAttached)
        {
            container.Run();
            Console.WriteLine("Press enter to exit.");
            Console.ReadLine();
            return;
        }

        ServiceBase.Run(container);
    }
}
