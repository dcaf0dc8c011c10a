using System;
using System.ServiceProcess;
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Common;
using Cyritia.Main.Common.MessageBox;
using Cyritia.Main.Common.ProgressBar;
using Cyritia.Main.Order.Data;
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
            Util.AddTraceListener(Util.TraceListeners.BaseDirectory);
            var mainMessageHandler = CreateMainMessageHandler(new ArgumentParser(args));
            if (Environment.UserInteractive)
            {
                // From a console the service ends when it cannot read the office and terminology
                // data (no server reachable); as a Windows service the worker waits for the
                // database.
                try
                {
                    _ = mainMessageHandler.OFF_Id;
                }
                catch (Exception exception)
                {
                    Util.LogError(exception);
                    return;
                }

                mainMessageHandler.StartServer(args, false);
            }
            else
                Run(new Program(mainMessageHandler));
        }

        /// <summary>
        /// The parts' registrations and the handler over them: the server classes with LocalCall,
        /// the REST proxies with a remote server.
        /// </summary>
        internal static MainMessageHandler CreateMainMessageHandler(ArgumentParser ap)
        {
            var services = new ServiceCollection();
            var settings = CyritiaConfigurationServicesConfiguration.CyritiaBasicInitialization(services, ap);
            AdjustedTime.ServicesConfiguration.RegisterServices(services);
            Api.Model.ServicesConfiguration.RegisterServices(services);
            Common.ServicesConfiguration.RegisterServices(services, true);
            FileStorage.Retriever.Core.ServicesConfiguration.RegisterServices(services);
            GisProvider.ServicesConfiguration.RegisterServices(services);
            Logic.ServicesConfiguration.RegisterServices(services);
            Message.Server.Library.ServicesConfiguration.RegisterServices(services);
            Order.ServicesConfiguration.RegisterServices(services);
            Report.ServicesConfiguration.RegisterServices(services);
            Server.ServicesConfiguration.RegisterServices(services, settings.LocalCall);
            ServerProxy.ServicesConfiguration.RegisterServices(services, !settings.LocalCall);
            Utility.ServicesConfiguration.RegisterServices(services);
            var provider = services.BuildServiceProvider();
            // The proxies from ServerProxyFactory share the static connection values, which the
            // injected caller sets from the connection settings.
            provider.GetService<ICallerBase>();
            // Sets the terminology provider the caches read; the office data is read on first use.
            provider.CyritiaInitialize(false, false, false, false, false, false, false);
            // The update tool's log (7-Zip's output among it) goes to the console, as the
            // service's other output does.
            return new MainMessageHandler(new ConsoleWriteLineLog(), provider.GetService<IProgressBarDialog>(), provider.GetService<IMessageboxDialogService>(), provider.GetService<IGlobalData>(), provider.GetService<ICache>(), provider.GetService<IDeliveryHelper>());
        }

        protected override void OnStart(string[] args) => _mainMessageHandler.StartServer(args, true);

        protected override void OnStop() => _mainMessageHandler.StopServer();
    }
}
