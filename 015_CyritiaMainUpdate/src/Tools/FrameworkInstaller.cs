/*
 * Checks the registry for an installed .NET Framework 4 and, when none is found, downloads and
 * quietly runs its installer through DownloadAndRun, copying that run's error text into
 * ErrorMessage.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Update.Tools
{
    public class FrameworkInstaller
    {
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Lists the version subkeys under the NDP key and returns true for any that starts with
        /// v4; a missing key makes OpenSubKey return null, and the resulting exception is logged
        /// and reported as false.
        /// </summary>
        private bool HasNet40()
        {
            try
            {
                foreach (string keyName in
                    Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP")
                        .GetSubKeyNames().Where(keyname => Regex.IsMatch(keyname, @"^v\d")))
                {
                    if (keyName.StartsWith("v4"))
                    {
                        return true;
                    }
                }

                ErrorMessage = null;
                return false;
            }
            catch(Exception ex)
            {
                ErrorMessage = ex.ToString();
                Util.LogError(ex);
                return false;
            }
        }

        public bool HandleUpdateFramework(int BDM_Id)
        {
            var hasFramework = HasNet40();
            if (hasFramework)
            {
                return true;
            }

            var t = new DownloadAndRun();
            // /q asks the installer to run without user interface; the result is true only when it
            // exits with code 0.
            var ret = t.DownloadAndRunFile("https://www.microsoft.com/downloads/info.aspx?na=41&SrcFamilyId=9CFB2D51-5FF4-4491-B0E5-B386F32C0992&SrcDisplayLang=en&u=http%3a%2f%2fdownload.microsoft.com%2fdownload%2f1%2fB%2fE%2f1BE39E79-7E39-46A3-96FF-047F95396215%2fdotNetFx40_Full_setup.exe", "/q");
            ErrorMessage = t.ErrorMessage;
            return ret;
        }
    }
}
