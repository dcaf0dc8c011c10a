/*
 * Runs a program with arguments and returns its output as a string task.
 */
namespace Cyritia.Main.Common.Helpers
{
    public interface IProcessHelper
    {
        Task<string> RunAndReturnOutput(string filename, string arguments);
    }
}
