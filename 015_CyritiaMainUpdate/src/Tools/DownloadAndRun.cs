/*
 * Downloads an executable from a URL to a temporary path, runs it with the given arguments, waits
 * for it to end and then deletes the downloaded file. Both public methods share RunCommand and
 * report success only for exit code 0. On exceptions they log and keep the text in ErrorMessage.
 * The second variant starts the file through cmd.exe instead of directly.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Update.Tools
{
    public class DownloadAndRun
    {
        /// <summary>
        /// Null after a run that completed, whether or not its exit code was 0; exception text
        /// after one that threw.
        /// </summary>
        public string ErrorMessage { get; set; }
        #region Private Methods

        /// <summary>
        /// Output and error are redirected and read asynchronously so the child does not block on
        /// full pipes; the handlers discard the lines.
        /// </summary>
        private int RunCommand(string path, string arguments)
        {
            // Just execute the given command which is already in the format 'command parameter1 parameter2 ...
            var pr = new Process();
            pr.StartInfo.FileName = path;
            pr.StartInfo.Arguments = arguments;
            pr.StartInfo.RedirectStandardOutput = true;
            pr.StartInfo.RedirectStandardError = true;
            pr.StartInfo.UseShellExecute = false;
            pr.EnableRaisingEvents = true;

            pr.StartInfo.CreateNoWindow = true;
            pr.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            pr.ErrorDataReceived += Pr_ErrorDataReceived;
            pr.OutputDataReceived += Pr_OutputDataReceived;

            pr.Start();
            pr.BeginOutputReadLine();
            pr.BeginErrorReadLine();

            // Blocks until the process exits; the return value is its exit code.
            pr.WaitForExit();
            return pr.ExitCode;
        }

        private void Pr_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            var test = e.Data;
        }

        private void Pr_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            var test = e.Data;
        }
        #endregion Private Methods

        #region Public Methods

        public bool DownloadAndRunFile(string url, string parameters)
        {
            // .exe is appended to a fresh temporary file name so the downloaded file can be
            // started as a program.
            string tempFile = Path.GetTempFileName() + ".exe";
            try
            {
                // The download is wrapped in Util.Retry with 3 and 100; any exception that escapes
                // it is handled by the catch below.
                Util.Retry(() =>
                {
                    using (var client = new WebClient())
                    {
                        client.DownloadFile(url, tempFile);
                    }
                }, 3, 100);
                var result = RunCommand(tempFile, parameters);

                ErrorMessage = null;

                return result == 0;
            }
            catch(Exception ex)
            {
                ErrorMessage = ex.ToString();
                Util.LogError(ex);
                return false;
            }
			finally
			{
                // The finally removes the downloaded file after success and failure alike.
                if (!string.IsNullOrWhiteSpace(tempFile) && File.Exists(tempFile))
                {
                    File.Delete(tempFile);
                }
            }
        }

        public bool DownloadAndRunFileStartWait(string url, string parameters)
        {
            string tempFile = Path.GetTempFileName() + ".exe";
            try
            {
                Util.Retry(() =>
                {
                    using (var client = new WebClient())
                    {
                        client.DownloadFile(url, tempFile);
                    }
                }, 3, 100);
                // The empty quoted title keeps start from taking the quoted path as a window
                // title, and /wait keeps cmd.exe running until the program exits, so the exit code
                // checked is the one cmd.exe returns.
                var result = RunCommand("cmd.exe", $"/C start \"\" /wait \"{tempFile}\" {parameters}");

                ErrorMessage = null;

                return result == 0;
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.ToString();
                Util.LogError(ex);
                return false;
            }
            finally
            {
                if (!string.IsNullOrWhiteSpace(tempFile) && File.Exists(tempFile))
                {
                    File.Delete(tempFile);
                }
            }
        }
        #endregion Public Methods
    }
}
