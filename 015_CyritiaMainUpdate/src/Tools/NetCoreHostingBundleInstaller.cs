/*
 * Decides whether a program runs on .NET Core and installs the ASP.NET Core 2.2.8 hosting bundle
 * when it is missing. HasNetCoreHostingBundle runs dotnet --list-runtimes and looks for that
 * runtime in the output, while DownloadAndInstallNetCoreHostingBundle fetches and runs the
 * installer silently through DownloadAndRun. The static checks compare a version string from the
 * update service against per-program thresholds, and GetNetCoreAppPoolName maps web programs to
 * application pool names.
 */
using System;
using System.Diagnostics;
using System.IO;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.ServerProxy.Update;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Update.Tools
{
    public class NetCoreHostingBundleInstaller
    {
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Returns false when dotnet.exe is absent from Program Files; otherwise the match is an
        /// exact substring, so other versions of the runtime do not count.
        /// </summary>
        public bool HasNetCoreHostingBundle()
        {
            try
            {
                string dotnetLocation = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"dotnet\dotnet.exe");
                if (!File.Exists(dotnetLocation))
                {
                    return false;
                }

                return RunCommand(dotnetLocation, "--list-runtimes").Contains("Microsoft.AspNetCore.All 2.2.8");
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.ToString();
                Util.LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// Reading standard output to its end before WaitForExit keeps the child from blocking on a
        /// full pipe; the exit code is not part of the result.
        /// </summary>
        private string RunCommand(string path, string arguments)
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

            pr.Start();
            var result = pr.StandardOutput.ReadToEnd();

            pr.WaitForExit();
            var exitCode = pr.ExitCode;
            return result;
        }

        public bool DownloadAndInstallNetCoreHostingBundle()
        {
            var t = new DownloadAndRun();
            // The switches ask for a silent install without a restart; the result is true only for
            // exit code 0.
            var ret = t.DownloadAndRunFile("https://download.visualstudio.microsoft.com/download/pr/ba001109-03c6-45ef-832c-c4dbfdb36e00/e3413f9e47e13f1e4b1b9cf2998bc613/dotnet-hosting-2.2.8-win.exe", "/quiet /install /norestart");
            ErrorMessage = t.ErrorMessage;
            return ret;
        }

        /// <summary>
        /// NetCoreProgram runs only when NetCoreWeb is false, and it then fetches the version a
        /// second time.
        /// </summary>
        public static bool NetCoreWebOrProgram(BDP_BinaryDataProgram BDP_Id)
        {
            return NetCoreWeb(BDP_Id) || NetCoreProgram(BDP_Id);
        }

        public static bool NetCoreWeb(BDP_BinaryDataProgram BDP_Id)
        {
            var mainService = ServerProxyFactory.CreateUpdateMainServiceObject();
            var officeVersion = mainService.GetOfficeVersion();

            // The fallback parses below every threshold in this switch, so with it only ServerApi
            // comes out true.
            if (officeVersion == null)
            {
                officeVersion = "20190600.00";
            }
            var currentOfficeVersion = Util.NumericOrZeroEnUS(officeVersion);

            // Example: a version parsed to 20200600 passes the EmployeeAppWeb threshold of
            // 20200500 but not the OrderServiceWeb threshold of 20200700; ServerApi is true at any
            // version and unlisted programs are false.
            switch(BDP_Id)
            {
                case BDP_BinaryDataProgram.Tfs:
                    return currentOfficeVersion >= 20191000;
                case BDP_BinaryDataProgram.EmployeeAppWeb:
                    return currentOfficeVersion >= 20200500;
                case BDP_BinaryDataProgram.OrderServiceWeb:
                    return currentOfficeVersion >= 20200700;
                case BDP_BinaryDataProgram.ProtokolWeb:
                    return currentOfficeVersion >= 20200800;
                case BDP_BinaryDataProgram.ServerApi:
                    return true;
            }
            return false;
        }


        public static bool NetCoreProgram(BDP_BinaryDataProgram BDP_Id)
        {
            var mainService = ServerProxyFactory.CreateUpdateMainServiceObject();
            var officeVersion = mainService.GetOfficeVersion();

            if (officeVersion == null)
            {
                // The fallback is below the lowest threshold here, 20191100, so every program gets
                // false.
                officeVersion = "20190600.00";
            }
            var currentOfficeVersion = Util.NumericOrZeroEnUS(officeVersion);

            // PrintJob, ProtokolOrderPageDownloadService and PrintJobDocxToPdf share the 20200500
            // threshold; unlisted programs are false.
            switch (BDP_Id)
            {
                case BDP_BinaryDataProgram.PrintServer:
                    return currentOfficeVersion >= 20191100;
                case BDP_BinaryDataProgram.PrintJob:
                case BDP_BinaryDataProgram.ProtokolOrderPageDownloadService:
                case BDP_BinaryDataProgram.PrintJobDocxToPdf:
                    return currentOfficeVersion >= 20200500;
                case BDP_BinaryDataProgram.OrderService:
                    return currentOfficeVersion >= 20200700;
                case BDP_BinaryDataProgram.ProtokolService:
                    return currentOfficeVersion >= 20200800;
            }
            return false;
        }

        /// <summary>
        /// Covers four programs; others, such as ProtokolWeb or any program NetCoreProgram accepts,
        /// return null.
        /// </summary>
        public static string GetNetCoreAppPoolName(BDP_BinaryDataProgram BDP_Id)
        {
            switch (BDP_Id)
            {
                case BDP_BinaryDataProgram.Tfs:
                    return "MessageProxy";
                case BDP_BinaryDataProgram.ServerApi:
                    return "ServerApi";
                case BDP_BinaryDataProgram.EmployeeAppWeb:
                    return "Web";
                case BDP_BinaryDataProgram.OrderServiceWeb:
                    return "OrderService";
            }
            return null;
        }
    }
}
