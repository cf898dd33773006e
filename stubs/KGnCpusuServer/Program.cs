// Stand-in for the Kactus application server: hosts IKGnCpusuWCF over net.tcp on this machine.
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using KGnCpusuBD.ServiceReference;

namespace KGnCpusuServer
{
    public static class Program
    {
        // Abre el servicio en net.tcp://localhost:{puerto}/KGnCpusu
        public static ServiceHost Iniciar(int puerto)
        {
            ServiceHost host = new ServiceHost(typeof(KGnCpusuService));
            host.AddServiceEndpoint(typeof(IKGnCpusuWCF), new NetTcpBinding(SecurityMode.Transport),
                "net.tcp://localhost:" + puerto + "/KGnCpusu");
            // Mono's WCF hides a FaultException's message from the client unless this is set
            host.Description.Behaviors.Find<ServiceDebugBehavior>().IncludeExceptionDetailInFaults = true;
            host.Open();
            return host;
        }

        public static void Main(string[] args)
        {
            ServiceHost host = Iniciar(args.Length > 0 ? int.Parse(args[0]) : 8731);
            Console.WriteLine(host.Description.Endpoints[0].Address);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
