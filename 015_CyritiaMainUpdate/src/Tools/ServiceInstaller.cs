/*
 * Creates and deletes Windows services by running the system folder's sc.exe; a call succeeds only
 * when sc exits with 0, and an exception from the run is logged, kept in ErrorMessage and gives
 * false.
 */
using System;
using System.IO;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Update.Tools
{
    /// <summary>
    /// Registers and removes Windows services through sc.exe; a failure leaves sc's output in
    /// ErrorMessage.
    /// </summary>
    public class ServiceInstaller
    {
        /// <summary>
        /// Not cleared on success, so it can still hold an earlier failure's text.
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// The service starts automatically with Windows.
        /// </summary>
        public bool RegisterService(string serviceName, string displayName, string fileName)
        {
            // binPath is quoted twice so that a path with spaces stays one value for sc, and sc
            // needs the space after each "name="; for example C:\A B\s.exe becomes binPath=
            // "\"C:\A B\s.exe\"".
            return RunSc($"create \"{serviceName}\" binPath= \"\\\"{fileName}\\\"\" DisplayName= \"{displayName}\" start= auto");
        }

        public bool UnregisterService(string serviceName)
        {
            return RunSc($"delete \"{serviceName}\"");
        }

        private bool RunSc(string arguments)
        {
            try
            {
                var (exitCode, output) = ProcessRunner.Run(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "sc.exe"), arguments);
                if (exitCode != 0)
                    ErrorMessage = output;
                return exitCode == 0;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                ErrorMessage = ex.ToString();
                return false;
            }
        }
    }
}
