/*
 * Builds AuthenticationLogic instances by combining the logger, API caller, connection settings
 * and message box it received, which are shared across every instance it creates, with the
 * services passed to Create. Each call returns a new instance, with its own lazily loaded
 * configuration and cached user name.
 */
using Cyritia.Main.Common.Helpers;
using Cyritia.Main.Common.MessageBox;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.Authentication
{
    public class AuthenticationLogicFactory : IAuthenticationLogicFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly ICallerBase _callerBase;
        private readonly IConnectionSettings _connectionSettings;
        private readonly IMessageboxDialogService _messagebox;

        public AuthenticationLogicFactory(ICyritiaLogger cyritiaLogger, ICallerBase callerBase, IConnectionSettings connectionSettings, IMessageboxDialogService messageboxDialogService)
        {
            _cyritiaLogger = cyritiaLogger;
            _callerBase = callerBase;
            _connectionSettings = connectionSettings;
            _messagebox = messageboxDialogService;
        }

        public AuthenticationLogic Create(ILogon logonServices, IGlobalData globalData, IComputerInteractionHelper computerInteractionHelper, IProcessHelper processHelper, IAzureHelper azureHelper, ITerminologyProvider terminologyProvider)
        {
            return new AuthenticationLogic(_cyritiaLogger, logonServices, globalData, computerInteractionHelper, processHelper, azureHelper, _messagebox, terminologyProvider, _callerBase, _connectionSettings);
        }
    }
}
