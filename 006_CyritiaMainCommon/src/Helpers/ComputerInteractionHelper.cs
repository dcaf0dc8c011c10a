/*
 * Thin wrappers over OperatingSystem and Environment; EnvironmentExit ends the whole process with
 * the given exit code.
 */
namespace Cyritia.Main.Common.Helpers;

public class ComputerInteractionHelper : IComputerInteractionHelper
{

  public bool IsWindows()
    => OperatingSystem.IsWindows();

  public string GetEnvironmentUserName()
    => Environment.UserName;

  public void EnvironmentExit(int exitCode)
    => Environment.Exit(exitCode);
}
