/*
 * Entry point that hands a single Stats instance to ServiceBase.Run, which keeps the process alive
 * while the service runs.
 */
using System.ServiceProcess;

namespace lorbeLor
{
    static class Program
    {
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[]
            {
                new Stats()
            };
            ServiceBase.Run(ServicesToRun);
        }
    }
}
