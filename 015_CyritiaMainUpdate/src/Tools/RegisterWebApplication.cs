using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Update.Tools.AppCmd;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Update.Tools
{
    /// <summary>
    /// Creates or updates a web application under the default IIS site, with an application pool
    /// of its own named after it, through appcmd.
    /// </summary>
    public class RegisterWebApplication
    {
        private const string SiteName = "Default Web Site";
        private static readonly string AppCmdPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), @"inetsrv\appcmd.exe");

        public string ErrorMessage { get; set; }

        /// <summary>
        /// app is the path below the site, e.g. "instance/K2Web". A pool for .NET Framework code
        /// gets runtime v4.0 and, with integratedPipeline, the integrated pipeline; otherwise it
        /// runs no managed code, as ASP.NET Core apps need.
        /// </summary>
        public bool CreateOrUpdateApp(string app, string physicalPath, BDP_BinaryDataProgram BDP_Id, string instanceName, bool managedRuntime, bool integratedPipeline)
        {
            try
            {
                var poolName = app.Replace('/', '_');
                var appName = SiteName + "/" + app;
                physicalPath = physicalPath.TrimEnd('\\');

                if (!List("apppool", n => { var p = new AppPool(); p.Load(n); return p; }).Any(p => p.Name == poolName) && !AppCmd($"add apppool /name:\"{poolName}\""))
                    return false;

                if (!AppCmd($"set apppool \"{poolName}\" /managedRuntimeVersion:{(managedRuntime ? "v4.0" : "\"\"")}" + (integratedPipeline ? " /managedPipelineMode:Integrated" : "")))
                    return false;

                if (!List("app", n => { var a = new App(); a.Load(n); return a; }).Any(a => a.Name == appName))
                    return AppCmd($"add app /site.name:\"{SiteName}\" /path:/{app} /physicalPath:\"{physicalPath}\" /applicationPool:\"{poolName}\"");

                return AppCmd($"set app \"{appName}\" /applicationPool:\"{poolName}\"") && AppCmd($"set vdir \"{appName}/\" /physicalPath:\"{physicalPath}\"");
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                ErrorMessage = ex.ToString();
                return false;
            }
        }

        private List<T> List<T>(string type, Func<XmlNode, T> load)
        {
            var (_, output) = ProcessRunner.Run(AppCmdPath, $"list {type} /xml");
            var doc = new XmlDocument();
            doc.LoadXml(output);
            return doc.DocumentElement.ChildNodes.OfType<XmlElement>().Select(load).ToList();
        }

        private bool AppCmd(string arguments)
        {
            var (exitCode, output) = ProcessRunner.Run(AppCmdPath, arguments);
            if (exitCode != 0)
                ErrorMessage = output;
            return exitCode == 0;
        }
    }
}
