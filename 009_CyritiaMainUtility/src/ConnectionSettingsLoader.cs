/*
 * Builds IConnectionSettings from command-line arguments or explicit values, falling back to
 * remoteserver.txt and connectionstring.txt. Both files are looked up in the current directory and
 * then the code base directory. The ArgumentParser overload reads /connectionstring and
 * /ignorereadonly under a static lock, then delegates with no remote server, so that path always
 * takes the remote server from the file. Every connection string goes through
 * ImproveConnectionString, which removes Application Name and Pooling entries and appends an
 * Application Name.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace Cyritia.Main.Utility
{
    public class ConnectionSettingsLoader
    {
        /// <summary>
        /// Serializes only the ArgumentParser overload; direct calls to the three-argument overload
        /// take no lock.
        /// </summary>
        private static readonly System.Threading.Lock _lock = new();
        public static IConnectionSettings GetConnectionSettings(ArgumentParser ap)
        {
            using (_lock.EnterScope())
            {
                string connectionString = null;
                bool ignoreReadOnly = false;
                if (ap != null)
                {
                    // The lowercase spelling is checked before the camel-case one.
                    if (ap.Contains("/connectionstring"))
                        connectionString = ap.GetValue("/connectionstring");
                    else if (ap.Contains("/connectionString"))
                        connectionString = ap.GetValue("/connectionString");
                }
                // A missing or unparsable value leaves ignoreReadOnly false.
                if (ap != null && ap.Contains("/ignorereadonly") && bool.TryParse(ap.GetValue("/ignorereadonly"), out bool ignoreReadOnlyFromCommandLine))
                {
                    ignoreReadOnly = ignoreReadOnlyFromCommandLine;
                }

                return GetConnectionSettings(null, connectionString, ignoreReadOnly);
            }
        }
        public static IConnectionSettings GetConnectionSettings(string remoteServer, string connectionString, bool ignoreReadOnly)
        {
            var instance = new ConnectionSettingsImplementation();
            if (!string.IsNullOrEmpty(remoteServer))
            {
                instance.RemoteServer = remoteServer;
            } else
            {
                instance.RemoteServer = GetRemoteServerFromFile();
            }
            if (!string.IsNullOrEmpty(connectionString))
            {
                instance.ConnectionString = ImproveConnectionString(connectionString);
            } else {
                instance.ConnectionString = ImproveConnectionString(GetConnectionStringFromFile());
            }
            instance.IgnoreReadOnly = ignoreReadOnly;
            // LocalCall is true exactly when neither the argument nor remoteserver.txt supplied a
            // server.
            instance.LocalCall = string.IsNullOrEmpty(instance.RemoteServer);

            return instance;
        }

        internal static string? GetRemoteServerFromFile()
        {
            // Passes logInformation: false, so a missing remoteserver.txt, which means a local
            // call, prints nothing.
            var path = GetSettingsFilePathFromCurrentFolderOrCodeBaseDirectory("remoteserver.txt", logInformation: false);
            return GetRemoteServerFromFile(path);
        }

        internal static string? GetRemoteServerFromFile(string path)
        {
            if (System.IO.File.Exists(path) == false)
                return null;
            var lines = System.IO.File.ReadAllLines(path);
            if (lines == null || lines.Length == 0)
                return null;
            // Takes the first line that is not blank and not a // comment, trimmed: for the lines
            // "// x", "" and "  srv1 ", it returns "srv1".
            var items = lines.Where(line => !string.IsNullOrWhiteSpace(line) && !line.TrimStart().StartsWith("//")).ToList();
            if (items.Count == 0)
                return null;
            return items[0].Trim();
        }

        private static readonly char[] separator = [';'];
        private static readonly char[] trimChars = [';'];
        /// <summary>
        /// Removes Application Name and Pooling entries by prefix, ignoring case.
        /// "Server=a;Pooling=false;Database=b;" yields parts Server=a, Database=b and an empty one,
        /// which are rebuilt as "Server=a;Database=b;;" and trimmed to "Server=a;Database=b". A
        /// part with leading spaces before its key does not match.
        /// </summary>
        private static string CleanConnectionString(string connectionString)
        {
            var sb = new StringBuilder();

            var parts = connectionString.Split(separator);

            foreach (var part in parts)
            {
                if (part.StartsWith("application name=", StringComparison.CurrentCultureIgnoreCase) == true ||
                    part.StartsWith("pooling=", StringComparison.CurrentCultureIgnoreCase) == true)
                    continue;

                sb.Append(part + ";");
            }

            return sb.ToString().TrimEnd(trimChars);
        }

        private static string ImproveConnectionString(string connectionString)
        {
            // Null or empty input is returned unchanged, so no Application Name is added when
            // there is no connection string.
            if (string.IsNullOrEmpty(connectionString)) return connectionString;

            // Ensure that Application Name is set

            var assembly = System.Reflection.Assembly.GetEntryAssembly();
            // Used only when no entry assembly is available; otherwise the entry assembly's name
            // replaces it.
            string applicationName = "Cyritia";

            connectionString = CleanConnectionString(connectionString);
            
            if (assembly != null)
            {
                applicationName = assembly.GetName().Name;
            }
            // Appended after cleaning, so the result holds exactly one Application Name entry.
            connectionString += ";Application Name=" + applicationName;

            return connectionString;
        }

        /// <summary>
        /// Returns the current-directory path when the file exists in neither place, so callers
        /// must still check existence.
        /// </summary>
        private static string GetSettingsFilePathFromCurrentFolderOrCodeBaseDirectory(string fileName, bool logInformation)
        {
            string defaultPath = System.IO.Path.Combine(Util.GetCurrentDirectory(), fileName);

            if (System.IO.File.Exists(defaultPath) == false)
            {
                var codeBasePath = System.IO.Path.Combine(Util.GetCodeBaseDirectory(), fileName);
                if (System.IO.File.Exists(codeBasePath) == true) return codeBasePath;
                else
                {
                    if (logInformation)
                    {
                        string notFoundMessage = $"Settings file {fileName} not found in {defaultPath} or {codeBasePath}";
                        System.Console.WriteLine(notFoundMessage);
                    }
                }
            }

            return defaultPath;
        }

        private static string? GetConnectionStringFromFile()
        {
            var connectionStringPath = GetSettingsFilePathFromCurrentFolderOrCodeBaseDirectory("connectionstring.txt", logInformation: true);
            if (System.IO.File.Exists(connectionStringPath) == false) return null;

            // Returned untrimmed, so a trailing line break in the file stays in the text passed to
            // ImproveConnectionString.
            var text = System.IO.File.ReadAllText(connectionStringPath);

            return text;
        }
    }
}
