using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;

namespace SoldaFen
{
    /// <summary>
    /// Hosts Service1 by itself: one endpoint for each service contract it implements, all on the
    /// address from the config and sharing one binding, with metadata over HTTP GET and the
    /// message of an exception in its fault.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var address = new Uri(ConfigurationManager.AppSettings["ServiceAddress"]);
            using (var host = new ServiceHost(typeof(Service1), address))
            {
                var binding = new BasicHttpBinding();
                foreach (var contract in typeof(Service1).GetInterfaces())
                {
                    if (contract.IsDefined(typeof(ServiceContractAttribute), false))
                    {
                        host.AddServiceEndpoint(contract, binding, "");
                    }
                }
                host.Description.Behaviors.Add(new ServiceMetadataBehavior { HttpGetEnabled = true });
                host.Description.Behaviors.Find<ServiceDebugBehavior>().IncludeExceptionDetailInFaults = true;
                host.Open();
                Console.WriteLine("Service1 listening at " + address);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
