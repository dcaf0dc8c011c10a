/*
 * Checks, enables or disables the IIS WebSockets Windows feature through DISM, and restarts IIS
 * with iisreset. Each public method runs a system-folder executable through RunCommand and reads
 * the exit code plus the captured text. A method returns null when the result cannot be determined
 * or an exception is caught, and in the exception case it stores the exception text. Output and
 * Exception are shared by every call, so each holds only the latest value.
 */
using System;
using System.Diagnostics;
using System.IO;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Update.Tools
{
    public class WebsocketsInstaller
    {
        /// <summary>
        /// Holds the standard output of the most recent command and is replaced on every run.
        /// </summary>
        public string Output { get; set; }

        /// <summary>
        /// Holds the text of the last caught exception and is not cleared by later successful
        /// calls.
        /// </summary>
        public string Exception { get; set; }

        public bool? IsWebSocketsInstalled()
        {
            try
            {
                var (exitCode, output) = RunDismCommand("/online /get-featureinfo /featurename:IIS-WebSockets");

                if (exitCode == 0)
                {
                    // The match is on exact text, spacing included. Output in any other form falls
                    // through to null.
                    if (output.Contains("State : Enabled"))
                    {
                        return true;
                    }
                    if (output.Contains("State : Disabled"))
                    {
                        return false;
                    }

                    // DISM succeeded, but the reported state is neither Enabled nor Disabled.
                    return null;
                }

                return null;
            }
            catch (Exception ex)
            {
                Exception = ex.ToString();
                Util.LogError(ex);
                return null;
            }
        }

        public bool? InstallWebsockets()
        {
            try
            {
                // /all also enables the parent features that WebSockets depends on.
                var (exitCode, output) = RunDismCommand("/online /enable-feature /featurename:IIS-WebSockets /all");

                if (exitCode == 0)
                {
                    // Exit code zero is not enough on its own; the output must also contain the
                    // success message.
                    return output.Contains("The operation completed successfully.");
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Exception = ex.ToString();
                Util.LogError(ex);
                return null;
            }
        }

        public bool? UninstallWebsockets()
        {
            try
            {
                // This disables only the WebSockets feature, not its parents.
                var (exitCode, output) = RunDismCommand("/online /disable-feature /featurename:IIS-WebSockets");

                if (exitCode == 0)
                {
                    return output.Contains("The operation completed successfully.");
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Exception = ex.ToString();
                Util.LogError(ex);
                return null;
            }
        }

        public bool? IISReset()
        {
            try
            {
                // The output text is ignored, so success depends only on iisreset's exit code.
                var (exitCode, _) = RunCommand("iisreset", "/restart");

                if (exitCode == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Exception = ex.ToString();
                Util.LogError(ex);
                return null;
            }
        }

        private (int, string) RunDismCommand(string arguments)
        {
            return RunCommand("dism.exe", arguments);
        }

        private (int, string) RunCommand(string command, string arguments)
        {
            using Process pr = new Process();

            pr.StartInfo.Verb = "runas";
            // The full path is built from the Windows system folder, so the executable is not
            // looked up through PATH.
            pr.StartInfo.FileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), command);
            pr.StartInfo.Arguments = arguments;
            pr.StartInfo.RedirectStandardOutput = true;
            pr.StartInfo.RedirectStandardError = true;
            pr.StartInfo.UseShellExecute = false;
            pr.EnableRaisingEvents = true;
            pr.StartInfo.CreateNoWindow = true;
            pr.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

            pr.Start();

            // Reading to the end before WaitForExit drains stdout, so the child cannot block on a
            // full pipe and never exit.
            Output = pr.StandardOutput.ReadToEnd();

            pr.WaitForExit();

            int exitCode = pr.ExitCode;

            pr.Close();

            return (exitCode, Output);
        }
    }
}
