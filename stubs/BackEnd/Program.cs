// Stand-in for the product's back-end service: a plain host for the stand-in service classes.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Configuration;

namespace BackEnd
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                Data.RequestsFile = args[0];
            }
            var hosts = Open();
            foreach (var host in hosts)
            {
                Console.WriteLine(host.BaseAddresses[0]);
            }
            Console.WriteLine("Stand-in back end running; press Enter to stop.");
            Console.ReadLine();
            Close(hosts);
        }

        /// <summary>
        /// Opens one host per stand-in class, at the address that the library's App.config gives
        /// the client endpoint of the contract that the class implements.
        /// </summary>
        public static List<ServiceHost> Open()
        {
            var clients = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            var hosts = new List<ServiceHost>();
            foreach (var type in typeof(Program).Assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract))
            {
                var contract = type.GetInterfaces().FirstOrDefault(i => i.GetCustomAttribute<ServiceContractAttribute>() != null);
                if (contract == null)
                {
                    continue;
                }
                var name = contract.GetCustomAttribute<ServiceContractAttribute>().ConfigurationName;
                var endpoint = clients.Endpoints.Cast<ChannelEndpointElement>().Single(e => e.Contract == name);
                var host = new ServiceHost(Activator.CreateInstance(type), endpoint.Address);
                var behavior = host.Description.Behaviors.Find<ServiceBehaviorAttribute>();
                behavior.InstanceContextMode = InstanceContextMode.Single;
                behavior.IncludeExceptionDetailInFaults = true;
                host.AddServiceEndpoint(contract, new BasicHttpBinding(endpoint.BindingConfiguration), "");
                host.Open();
                hosts.Add(host);
            }
            return hosts;
        }

        public static void Close(IEnumerable<ServiceHost> hosts)
        {
            foreach (var host in hosts)
            {
                host.Close();
            }
        }
    }
}
