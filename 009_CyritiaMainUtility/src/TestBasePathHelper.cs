/*
 * Finds a base directory once, on first use of the class, by walking up from
 * Util.GetCurrentDirectory, and keeps the subdirectories of its Database/ChangeScripts folder for
 * tests.
 */
using System.IO;

namespace Cyritia.Main.Utility
{
    public class TestBasePathHelper
    {
        private static readonly string _path;
        private static readonly string _scriptsFolder;
        private static readonly string[] _scriptDirectories;

        static TestBasePathHelper()
        {
            var path = Util.GetCurrentDirectory();
            // Stops at the first ancestor whose path ends, ignoring case, in "main" or in a
            // directory named "s"; the test is on the path text, so a folder such as "domain" also
            // matches.
            while (!path.ToLower().EndsWith("main") && !path.ToLower().EndsWith("/s")
                   && !path.ToLower().EndsWith("\\s") && path != null)
            {
                path = Directory.GetParent(path).FullName;
            }
            _path = path;
            _scriptsFolder = Path.Combine(path, "Database/ChangeScripts/");
            _scriptDirectories = Directory.GetDirectories(_scriptsFolder);
        }

        public static string GetTestBasePath()
        {
            return _path;
        }

        public static string[] GetScriptDirectories()
        {
            return _scriptDirectories;
        }
    }
}
