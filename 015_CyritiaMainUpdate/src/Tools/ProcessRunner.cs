using System.Diagnostics;

namespace Cyritia.Main.Update.Tools
{
    /// <summary>
    /// Runs a command line tool hidden and returns its exit code and its output (stdout, then
    /// stderr).
    /// </summary>
    internal static class ProcessRunner
    {
        public static (int ExitCode, string Output) Run(string fileName, string arguments)
        {
            using var process = Process.Start(new ProcessStartInfo(fileName, arguments)
            {
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                CreateNoWindow = true
            });
            var output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
            process.WaitForExit();
            return (process.ExitCode, output);
        }
    }
}
