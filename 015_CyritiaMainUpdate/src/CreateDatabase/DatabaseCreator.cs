using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Cyritia.Main.Update.Installation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Update.CreateDatabase
{
    /// <summary>
    /// Builds the database from the downloaded Database folder: the .sql files of each step's
    /// subfolder, run batch by batch (GO lines) on the current connection. Files that fail are
    /// tried again after the rest of their step, since a view or function may need one that comes
    /// later in the folder.
    /// </summary>
    public class DatabaseCreator
    {
        private readonly ILog _log;

        public List<string> AllSteps { get; } = new List<string> { "Tables", "Functions", "Views", "Stored Procedures", "Triggers" };

        public DatabaseCreator(ILog log)
        {
            _log = log;
        }

        /// <summary>
        /// Returns the errors of the files that still failed; empty when all ran.
        /// </summary>
        public List<string> CreateDatabaseFromSqlFiles(string folder, List<string> steps)
        {
            var tool = new InstallTool();
            var errors = new List<string>();
            foreach (var step in steps)
            {
                var stepFolder = Path.Combine(folder, step);
                if (!Directory.Exists(stepFolder))
                    continue;

                _log?.AddLog("Creating " + step);
                var files = Directory.GetFiles(stepFolder, "*.sql", SearchOption.AllDirectories).OrderBy(f => f).ToList();
                var failed = new Dictionary<string, string>();
                while (files.Count > 0)
                {
                    failed.Clear();
                    foreach (var file in files)
                    {
                        var batches = Regex.Split(File.ReadAllText(file), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
                        foreach (var batch in batches.Where(b => !string.IsNullOrWhiteSpace(b)))
                        {
                            if (!tool.RunSql(batch))
                            {
                                failed[file] = "Failed: " + file;
                                break;
                            }
                        }
                    }

                    // Stops when a pass runs no further file.
                    if (failed.Count == files.Count)
                        break;
                    files = failed.Keys.ToList();
                }

                errors.AddRange(failed.Values);
            }

            return errors;
        }
    }
}
