using System;
using System.IO;
using System.Reflection;
using __n0c690e4bc146ca4f57afa197;
using VC.Common.Bases;

namespace VC.Common.ClientServer
{
    /// <summary>
    /// Asks the server's update service whether it offers a newer version of the client program;
    /// if so, starts the update utility next to the program and ends the start.
    /// </summary>
    public class UpdateCheckStep : IStartupStep
    {
        private readonly AppStarter starter;

        public UpdateCheckStep(AppStarter starter)
        {
            this.starter = starter;
        }

        public void Startup()
        {
            var service = (IRemoteUpdateService)Activator.GetObject(typeof(IRemoteUpdateService), "tcp://" + ClientContext.TSServer.ServerAddress + "/RemoteUpdateService.rem");
            AssemblyName client = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName();
            int updateSize = 0;
            string updateId = null;
            service.__n53e67eec1f644aca87cd3a96(client.Name, client.Version, ref updateSize, ref updateId);
            if (updateSize == 0)
                return;
            System.Diagnostics.Process.Start(Path.Combine(Path.GetDirectoryName(typeof(UpdateCheckStep).Assembly.Location), "CALDANIX.UpdateUtility.exe"));
            throw new OperationCanceledException(string.Format("На сервере есть новая версия программы ({0}); запущена программа обновления.", updateId));
        }

        public void Shutdown()
        {
        }
    }
}
