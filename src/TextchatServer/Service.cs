/*
 * Windows service wrapper. Starting the service runs Starter.Start from the executable's own
 * folder and stops the service again if startup fails; stopping the service delegates to
 * Starter.Stop.
 */
using System.ServiceProcess;
using System.Reflection;
using System.IO;
using Logger;
using TpmsInterconnect;

namespace TextchatServer
{
    partial class Service : ServiceBase
    {
        public Service()
        {
            InitializeComponent();
        }

        protected override void OnStart(string[] args)
        {
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            Directory.SetCurrentDirectory(path);

            if (Starter.Start() == false)
            {
                Stop();
            }
        }

        protected override void OnStop()
        {
            Starter.Stop();
        }
    }
}
