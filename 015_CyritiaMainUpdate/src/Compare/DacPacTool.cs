/*
 * Publishes a .dacpac to a database by generating the DacFx deploy script and executing it batch
 * by batch through the update server proxy, instead of letting DacFx deploy directly. Progress,
 * DacFx messages and PRINT lines in the script are all forwarded as NewStatus events. Messages
 * naming dbo objects with k2_ or mdc_ prefixes are hidden unless VerboseMessages is set.
 */
using System;
using Microsoft.SqlServer.Dac;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Utility;
using Cyritia.Main.ServerProxy.Update;

namespace Cyritia.Main.Update.Compare
{
    public class DacPacTool
    {
        public event EventHandler<NewStatusEventArgs> NewStatus;
        /// <summary>
        /// Exceptions thrown by a status subscriber are logged and swallowed, so a failing handler
        /// cannot abort an update in progress.
        /// </summary>
        protected void OnNewStatus(string text, bool error)
        {
            try
            {
                NewStatus?.Invoke(this, new NewStatusEventArgs(text, error));
            }
            catch (Exception e)
            {
                Util.LogError(e);
            }
        }

        public void OnNewStatus(string text) => OnNewStatus(text, false);


        public bool UpdateDatabaseStructureResult { get; set; }

        /// <summary>
        /// The database name is taken from the Initial Catalog of the connection string.
        /// </summary>
        public bool UpdateDatabaseStructure(string connectionString, string dacPacPath)
        {
            System.Data.SqlClient.SqlConnectionStringBuilder builder = new System.Data.SqlClient.SqlConnectionStringBuilder(connectionString);
            return UpdateDatabaseStructure(connectionString, builder.InitialCatalog, dacPacPath);
        }

        /// <summary>
        /// Returns the result of PublishChangeScript and also stores it in
        /// UpdateDatabaseStructureResult. Any exception during loading, script generation or
        /// publishing is logged, reported as an error status, and yields false.
        /// </summary>
        public bool UpdateDatabaseStructure(string connectionString, string databaseName, string dacPacPath)
        {
            try
            {
                OnNewStatus("Loading snapshot " + dacPacPath, false);

                DacPackage dacpac = DacPackage.Load(dacPacPath);
                var publishOptions = Common.GetDeployOptionsGeneralObjects();
                var generateOptions = Common.GetPublishOptionsGeneralObjects();

                OnNewStatus("Starting update", false);

                DacServices ds = new DacServices(connectionString);
                ds.Message += Ds_Message;
                ds.ProgressChanged += Ds_ProgressChanged;

                var script = ds.GenerateDeployScript(dacpac, databaseName, publishOptions);

                UpdateDatabaseStructureResult = PublishChangeScript(connectionString, script);

                if (UpdateDatabaseStructureResult) 
                { 
                    OnNewStatus("Database updated successfully: " + databaseName);
                }
                else
                {
                    OnNewStatus("Database updated failed: " + databaseName, true);
                }

                return UpdateDatabaseStructureResult;


            }
            catch (Exception e)
            {
                Util.LogError(e);
                OnNewStatus("Error updating database: " + databaseName, true);
                UpdateDatabaseStructureResult = false;
                return false;
            }
        }


        /// <summary>
        /// Runs a SQLCMD-style deploy script through the server proxy, returning false at the first
        /// failing statement and true if all run. Line endings are normalised to LF first, because
        /// both the :setvar scan and the GO batch split depend on "\n". Each ":setvar Name
        /// \"Value\"" line is split into at most three parts, so a value containing spaces stays
        /// whole; its surrounding quotes are trimmed, and every $(Name) in the script is replaced
        /// with it.
        /// </summary>
        public bool PublishChangeScript(string connectionString, string script)
        {

            try
            {
                script = script.Replace("\r\n", "\n");

                var varNames = new System.Collections.Generic.Dictionary<string, string>();
                foreach (var currentLine in script.Split('\n'))
                {
                    if (currentLine.StartsWith(":setvar"))
                    {
                        var x = currentLine.Split(new[] {' '}, 3);

                        var varName = x[1];
                        var varValue = x[2].Trim('\"');

                        varNames[varName] = varValue;
                    }
                }

                foreach (var varName in varNames.Keys)
                {
                    script = script.Replace("$(" + varName + ")", varNames[varName]);
                }


                // Batches holding SQLCMD directives, the SQLCMD-mode check or sp_refreshsqlmodule
                // calls are skipped, not executed.
                var parts = script.Split(new[] {"\nGO\n"}, StringSplitOptions.None);
                var s = ServerProxyFactory.CreateUpdateMainServiceObject();

                var checkExecFurther = false;

                foreach (var part2 in parts)
                {
                    if (!part2.Contains(":setvar") && !part2.Contains(":on error exit") &&
                        !part2.Contains("SQLCMD mode") && !part2.Contains("sp_refreshsqlmodule"))
                    {
                        var part = part2.TrimEnd('\n');
                        if (part.StartsWith("PRINT N'"))
                        {
                            var printOut = part.Replace("PRINT N'", "").TrimEnd('\'', ';');
                            if (VerboseMessages || (!printOut.Contains("[dbo].[k2_") && !printOut.Contains("[dbo].[mdc_")))
                            {
                                OnNewStatus(printOut);
                            }

                            // The flag is recomputed at every PRINT, so only the batches following
                            // the constraint-check PRINT, up to the next PRINT, are run one line
                            // at a time; each non-empty line is sent as its own statement.
                            checkExecFurther = part.Contains("Checking existing data against newly created constraints");
                        }
                        else if (checkExecFurther)
                        {
                            foreach (var subPart in part.Split('\n'))
                                if (!string.IsNullOrEmpty(subPart) && !s.RunSql(subPart))
                                {
                                    // The failing SQL and the proxy's latest error message are
                                    // reported together before the whole publish stops.
                                    OnNewStatus(subPart + "\r\n" + s.LatestErrorMessage, true);
                                    return false;
                                }
                        }
                        else if (!s.RunSql(part))
                        {
                            OnNewStatus(part + "\r\n" + s.LatestErrorMessage, true);
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                Util.LogError(e);
                return false;
            }

        }


        /// <summary>
        /// Returns the deploy script that would bring the named database up to the package, or null
        /// after logging if loading or generation throws. OFF_Id does not affect the result.
        /// </summary>
        public string GetChangeScript(int OFF_Id, string connectionString, string databaseName, string dacPacPath)
        {
            try
            {
                DacPackage dacpac = DacPackage.Load(dacPacPath);
                var publishOptions = Common.GetDeployOptionsGeneralObjects();

                DacServices ds = new DacServices(connectionString);
                return ds.GenerateDeployScript(dacpac, databaseName, publishOptions);
            }
            catch (Exception e)
            {
                Util.LogError(e);
                return null;
            }
        }

        private void Ds_ProgressChanged(object sender, DacProgressEventArgs e)
        {
            OnNewStatus("(" + e.Status.ToString() + ") " + e.Message);
        }

        public bool VerboseMessages { get; set; }

        private void Ds_Message(object sender, DacMessageEventArgs e)
        {
            // Same prefix filter as the PRINT handling in PublishChangeScript, applied to DacFx's
            // own messages.
            if (VerboseMessages || (!e.Message.Message.Contains("[dbo].[k2_") && !e.Message.Message.Contains("[dbo].[mdc_")))
            {
                OnNewStatus(e.Message.Message);
            }
        }
    }
}
