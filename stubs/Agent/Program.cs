// Stand-in for the remote agent service (its program is not in this tree): hosts IAgentContract
// on net.tcp://<this machine>:<port>/AgentContract until Enter is pressed or the input closes.
using System;
using System.ServiceModel;
using PasswordManager.JobManager;
using PasswordManager.JobManager.Communicator;

namespace PasswordManager.Agent
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : JobProcessor.DefaultAgentPort;
            using (ServiceHost host = Start(port))
            {
                Console.WriteLine("Agent listening on {0}", host.BaseAddresses[0]);
                Console.ReadLine();
            }
        }

        public static ServiceHost Start(int port)
        {
            ServiceHost host = new ServiceHost(typeof(AgentService), new Uri(string.Format("net.tcp://{0}:{1}/AgentContract", Environment.MachineName, port)));
            host.AddServiceEndpoint(typeof(IAgentContract), AgentContractClient.CreateBinding(), "");
            host.Open();
            return host;
        }
    }
}
