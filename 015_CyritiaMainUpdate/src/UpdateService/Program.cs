using System;
using System.ServiceProcess;
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Common;
using Cyritia.Main.Common.MessageBox;
using Cyritia.Main.Common.ProgressBar;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Update.UpdateService
{
    /// <summary>
    /// The update service's start. As a Windows service the handler starts in OnStart, which gets
    /// the start parameters UpdateTool restarts it with (/second, /afterselfupdate); run from a
    /// console it starts with the command line and does not register the installation.
    /// </summary>
    public class Program : ServiceBase
    {
        private readonly MainMessageHandler _mainMessageHandler;

        public Program(MainMessageHandler mainMessageHandler)
        {
            _mainMessageHandler = mainMessageHandler;
            ServiceName = "Quavozo.Update.Service";
        }

        public static void Main(string[] args)
        {
            ArgumentParser ap = new(args);
            Util.AddTraceListener(Util.TraceListeners.BaseDirectory);
            var services = new ServiceCollection();
            CyritiaConfigurationServicesConfiguration.CyritiaBasicInitialization(services, ap);
            AdjustedTime.ServicesConfiguration.RegisterServices(services);
            Api.Model.ServicesConfiguration.RegisterServices(services);
            Common.ServicesConfiguration.RegisterServices(services, true);
            FileStorage.Retriever.Core.ServicesConfiguration.RegisterServices(services);
            GisProvider.ServicesConfiguration.RegisterServices(services);
            Message.Server.Library.ServicesConfiguration.RegisterServices(services);
            Server.ServicesConfiguration.RegisterServices(services, true);
            ServerProxy.ServicesConfiguration.RegisterServices(services, false);
            Utility.ServicesConfiguration.RegisterServices(services);
            var provider = services.BuildServiceProvider();
            // The proxies from ServerProxyFactory share the static connection values, which the
            // injected caller sets from the connection settings.
            provider.GetService<ICallerBase>();
            // The service has no window, so the update tool gets no log.
            var mainMessageHandler = new MainMessageHandler(null, provider.GetService<IProgressBarDialog>(), provider.GetService<IMessageboxDialogService>(), provider.GetService<IGlobalData>(), provider.GetService<ICache>());
            if (Environment.UserInteractive)
                mainMessageHandler.StartServer(args, false);
            else
                Run(new Program(mainMessageHandler));
        }

        protected override void OnStart(string[] args) => _mainMessageHandler.StartServer(args, true);

        protected override void OnStop() => _mainMessageHandler.StopServer();
    }
}
