/*
 * Runs one Service1 instance as a Windows service, loading log4net settings from the application
 * configuration file before the service starts.
 */
using System.ServiceProcess;
using log4net;
using log4net.Config;

namespace WindowsService1
{
    static class Program
    {
        private static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[]
            {
                new Service1()
            };
            XmlConfigurator.Configure();
            ServiceBase.Run(ServicesToRun);
        }
    }
}
