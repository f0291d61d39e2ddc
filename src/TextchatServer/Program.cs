/*
 * Entry point: loads configuration through TConfig, then hands the command-line arguments and that
 * config to Starter.Start.
 */
using System.ServiceProcess;
using Logger;
using TpmsInterconnect;
using RConfigProvider;
using TConfigLoader;

namespace TextchatServer
{
    internal class Program
    {
        public static void Main(string[] args)
        {
            var config = TConfig.UpdateConfigFromTmc();
            Starter.Start(args, config);
        }
    }
}
