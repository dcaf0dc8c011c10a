/*
 * Builds an AuthenticationLogic from six caller-supplied services: logon, global data, computer
 * interaction, process, Azure and terminology helpers.
 */
using Cyritia.Main.Common.Helpers;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.Authentication
{
    public interface IAuthenticationLogicFactory
    {
        AuthenticationLogic Create(ILogon logonServices, IGlobalData globalData, IComputerInteractionHelper computerInteractionHelper, IProcessHelper processHelper, IAzureHelper azureHelper, ITerminologyProvider terminologyProvider);
    }
}
