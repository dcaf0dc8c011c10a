using System;
using System.IO;
using System.Net;
using System.Threading;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Diagnostics;

namespace Cyritia.Main.Utility.ComputerStatus
{
    /// <summary>
    /// Checks if computer has latest known .NET version, and if it should force update
    /// </summary>
    public class FrameworkUpdateHandler
    {
        #region DownloadAndInstallFrameworkQuiet

        /// <summary>
        /// Downloads and installs .NET to the computer in a separate thread
        /// </summary>
        public void DownloadAndInstallFrameworkQuietInSeparateThread()
        {
            try
            {
                // Background thread, so it will not keep the process alive on exit and the install
                // launch may be cut off.
                Thread t = new Thread(DownloadAndInstallFrameworkQuietThreadWorker)
                {
                    IsBackground = true,
                    Name = "DownloadAndInstallFramework"
                };
                t.Start();
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        private void DownloadAndInstallFrameworkQuietThreadWorker()
        {
            try
            {
                string path = DownloadFramework();
                // If the download failed, path is null and the start call logs the resulting
                // error.
                InstallFrameworkQuiet(path);
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        /// <summary>
        /// Downloads the latest .NET installer to the user's temp directory
        /// </summary>
        /// <returns>Path to downloaded .NET installer</returns>
        public string DownloadFramework()
        {
            try
            {
                string url = "https://go.microsoft.com/fwlink/?linkid=780600";
                // A unique file name for each download in temp.
                string path = Path.Combine(Path.GetTempPath(), "framework462_" + Guid.NewGuid().ToString("N") + ".exe");

                using (WebClient wc = new WebClient())
                {
                    wc.DownloadFile(url, path);
                }
                return path;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                // Null signals failure to the caller.
                return null;
            }
        }

        /// <summary>
        /// Install .NET on the user's computer quietly
        /// </summary>
        /// <param name="path">Path to downloaded .NET installer</param>
        public void InstallFrameworkQuiet(string path)
        {
            //Run .NET installation
            try
            {
                // Process.Start returns without waiting for the installer to finish.
                Process.Start(path, " /q /norestart");
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }
        #endregion

        /// <summary>
        /// Checks if the user's computer has the latest known .NET version
        /// </summary>
        public bool IsLatestKnownFrameworkInstalled()
        {
            // The 32-bit registry view is read explicitly so a 64-bit process sees the same keys
            // as a 32-bit one.
            using (RegistryKey ndpKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\\"))
            {
                if (ndpKey == null)
                    return false;

                if (ndpKey.GetValue("Release") == null)
                    return false;

                // Throws InvalidCastException if Release is stored as something other than a
                // DWORD.
                int releaseKey = (int)ndpKey.GetValue("Release");
                // The second comparison never changes the result, since any value at least 394806
                // is already at least 394802.
                return (releaseKey >= 394802) || (releaseKey >= 394806);
            }
        }
        
        /// <summary>
        /// Gets the latest.NET version number found in the registry
        /// </summary>
        public string GetLatestFrameworkVersion()
        {
            string version = GetFrameworkVersionFromRegistry();
            // Null means no Release value or one below the 4.5 threshold, so the older layout is
            // tried next.
            if (version == null)
            {
                version = GetVersion2to4FromRegistry();
            }
            return version;
        }


        /// <summary>
        /// Gets .NET 4.5 and later versions for detection
        /// This is only supported on computers with .NET 4.5 or higher, because .NET 4.5 has a new registry key: Release
        /// </summary>
        private string GetFrameworkVersionFromRegistry()
        {
            try {
                using (RegistryKey ndpKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\\"))
                {
                    if (ndpKey == null)
                        return null;

                    if (ndpKey.GetValue("Release") == null)
                        return null;

                    int releaseKey = (int)ndpKey.GetValue("Release");
                    // Checks run from highest threshold down, so the first match is the newest
                    // version present; reordering would report an older version.
                    if (releaseKey >= 394802 || releaseKey >= 394806)
                    {
                        return "4.6.2";
                    }
                    if (releaseKey >= 394254 || releaseKey >= 394271)
                    {
                        return "4.6.1";
                    }
                    if (releaseKey >= 393295 || releaseKey >= 393297)
                    {
                        return "4.6";
                    }
                    if (releaseKey >= 379893)
                    {
                        return "4.5.2 or later";
                    }
                    if (releaseKey >= 378675)
                    {
                        return "4.5.1";
                    }
                    if (releaseKey >= 378389)
                    {
                        return "4.5";
                    }
                }
                return null;
            } catch (Exception ex)
            {
                Util.LogError(ex);
                return null;
            }
        }

        /// <summary>
        /// Gets .NET versions before 4.5
        /// (Possible version numbers: https://msdn.microsoft.com/en-us/library/hh925567/#net_b)
        /// </summary>
        private string GetVersion2to4FromRegistry()
        {
            RegistryKey regKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\");

            if(regKey == null)
            {
                // Returns an empty string rather than null, so the caller passes it on unchanged.
                return "";
            }

            var versions = new List<string>();

            foreach(string name in regKey.GetSubKeyNames())
            {
                if(name.StartsWith("v"))
                {
                    string version = "";
                    RegistryKey registryKey = regKey.OpenSubKey(name);

                    if(registryKey != null)
                    {
                        version = (string)registryKey.GetValue("Version", "");
                    }
                    // If the key itself is null, this loop dereferences it and throws; there is no
                    // try here to catch it.
                    if(version == "")
                    {
                        foreach(string subKeyName in registryKey.GetSubKeyNames())
                        {
                            //v3.5 contains a numbered subkey containing the correct version
                            RegistryKey subKey = registryKey.OpenSubKey(subKeyName);

                            if (subKey != null)
                            {
                                // Each numbered subkey overwrites the last, so the final subkey
                                // enumerated decides the version.
                                version = (string)subKey.GetValue("Version", "");
                            }
                        }
                    }
                    versions.Add(version);
                }
            }

            // Ordinal-free string comparison, so "v10" style numbers sort as text, not
            // numerically.
            versions.Sort((a, b) => String.Compare(b, a)); // Sort in descending order
            if(versions.Count > 0)
            {
                return versions[0];
            } else
            {
                return "";
            }
        }
    }
}
