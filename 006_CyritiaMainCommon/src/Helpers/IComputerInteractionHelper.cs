/*
 * Wraps environment access: the current user name, a Windows check and process exit with a code.
 */
namespace Cyritia.Main.Common.Helpers
{
    public interface IComputerInteractionHelper
    {
        string GetEnvironmentUserName();
        bool IsWindows();
        void EnvironmentExit(int exitCode);
    }
}
