using System;
using System.Linq;
using VCLib.Server;
using VCLib.Common;
using VCLib.SDProcessing;
using VCLib.WebApi;
using EHR.Server;
using IxbeVel.Server;
using NSZ.Server;
using FIES.Server;

namespace ServerApp
{
    /// <summary>
    /// Класс-ядро сервера 
    /// предоставляет метод Start для запуска
    /// и Stop для останова
    /// данный класс может быть вызван как в режиме Console, так и Windows-Service
    /// </summary>
    public static class App
    {
        #region private part

        private static ServerStarter starter;

        #endregion

        /// <summary>
        /// Метод запуска 
        /// </summary>
        public static void Start()
        {
            // The handler is registered before the field is assigned, so a call made before line
            // 43 completes returns null. GetStarter reads the field on every call, so callers see
            // the current instance.
            ServerStarter.GetServerStarter =
               new ServerStarter.GetServerStarterHandler(GetStarter);
            SDAProcessing.RegisterSDA();

            // Plug-ins are registered in this order before Start; every plug-in receives this same
            // instance.
            starter = new ServerStarter(true);
            starter.RegisterPlugIn(new PcStarter(starter));
            starter.RegisterPlugIn(new VCLib.Server.WebProcessor.WebProcessorStarter(starter, WebProcessorMode.All));
            starter.RegisterPlugIn(new VCLib.WebApi.SchemaServerStarter(starter));
            starter.RegisterPlugIn(new EhrModule.EhrStarter(starter));
            starter.RegisterPlugIn(new IxbeVelRegistration.IxbeVelModule(starter));
            starter.RegisterPlugIn(new NSZServerStarter(starter));
            starter.Start();
        }

        /// <summary>
        /// Метод для получения экземпляра ядра сервера
        /// </summary>
        public static ServerStarter GetStarter()
        {
            return starter;
        }

        /// <summary>
        /// Метод останова
        /// </summary>
        public static void Stop()
        {
            // The null check lets Stop run before Start without throwing; starter stays assigned
            // after stopping.
            starter?.Stop();
        }
    }
}
