/*
 * Turns the difference between two DacFx schema snapshots into per-table SQL scripts, an index.xml
 * listing them, and a summary.txt. Each .dacpac is first reduced to a fresh model holding only its
 * user-defined tables, default constraints and primary keys. That model is written to a temporary
 * package and wrapped as a comparison endpoint; a live database can instead serve as one side
 * through a connection string. The schema comparison's differences are collapsed into TableData
 * objects marked Add, Change or Remove, with their columns marked as well. The script writer then
 * emits CREATE scripts for added tables and ALTER scripts for added columns only.
 */
using Microsoft.SqlServer.Dac;
using Microsoft.SqlServer.Dac.Compare;
using Microsoft.SqlServer.Dac.Model;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System;
using System.Text;

namespace Cyritia.Main.Update.Compare
{
    public class CompareDatabases
    {
        /// <summary>
        /// Copies the scripts of every user-defined table, default constraint and primary key into
        /// a new empty model, so the comparison never sees procedures, views or other objects from
        /// the package. The new model is saved through Path.GetTempFileName, which creates an empty
        /// file that BuildPackage then fills, and the returned endpoint reads that file.
        /// </summary>
        private SchemaCompareDacpacEndpoint GetSchemaComparePackageWithOnlyTables(string dacpacPath)
        {
            ModelLoadOptions ds = new ModelLoadOptions();
            TSqlModel t = TSqlModel.LoadFromDacpac(dacpacPath, ds);

            TSqlModelOptions Opts = new TSqlModelOptions();
            // The copy model targets SQL Server 2019 (Sql150) regardless of the version recorded
            // in the loaded package.
            TSqlModel m = new TSqlModel(Microsoft.SqlServer.Dac.Model.SqlServerVersion.Sql150, Opts);

            var objects = t.GetObjects(Microsoft.SqlServer.Dac.Model.DacQueryScopes.UserDefined,
                 Table.TypeClass, DefaultConstraint.TypeClass, PrimaryKeyConstraint.TypeClass);
            var objectCount = objects.Count();
            foreach (var v in objects)
            {
                if (v.ObjectType != Procedure.TypeClass)
                    if (v.Name.Parts.Count > 0)
                    {
                        m.AddObjects(v.GetScript());
                    }
            }

            string packagePath = Path.GetTempFileName();
            DacPackageExtensions.BuildPackage(packagePath, m, new PackageMetadata());

            return new SchemaCompareDacpacEndpoint(packagePath);
        }


        private SchemaCompareDatabaseEndpoint GetDatabaseEndpoint(string connectionString)
        {
            return new SchemaCompareDatabaseEndpoint(connectionString);
        }


        /// <summary>
        /// Builds table-only endpoints for both package versions and hands them to the endpoint
        /// overload, which writes all output files into targetPath.
        /// </summary>
        public bool CreateSimplifiedChangeScripts(string dacPacPreviousVersion, string dacPacNewVersion, string targetPath)
        {
            Console.WriteLine("Loading snapshot for previous version");

            var dacpacSource = GetSchemaComparePackageWithOnlyTables(dacPacPreviousVersion);

            Console.WriteLine("Loading snapshot for next version");
            var dacpacTarget = GetSchemaComparePackageWithOnlyTables(dacPacNewVersion);

            return CreateSimplifiedChangeScripts(dacpacSource, dacpacTarget, targetPath);
        }


        /// <summary>
        /// Writes &lt;table&gt;.CREATE.sql for each added table and
        /// &lt;table&gt;.&lt;column&gt;.ALTER.sql for each added column of a changed table. Removed
        /// tables and removed columns get no script and appear only in the console output and
        /// summary. Exceptions from file writes propagate; when the method finishes it returns
        /// true.
        /// </summary>
        public bool CreateSimplifiedChangeScripts(SchemaCompareEndpoint source, SchemaCompareEndpoint target, string targetPath)
        {
            // The arguments are swapped on purpose so that the new version is the comparison
            // source: an object present only in the new version then shows up as Add, and one
            // present only in the previous version as Delete.
            var df = CompareDatabasesAndDacPacs(target, source);

            var fileNames = new List<string>();
            var summaryText = new StringBuilder();

            if (!Directory.Exists(targetPath))
            {
                Directory.CreateDirectory(targetPath);
            }
            foreach (var d in df)
            {
                if (d.Action == DatabaseObjectBase.Actions.Add)
                {
                    var sql = d.GetSql();
                    // TableData.GetSql returns an empty string unless the table is marked Add, so
                    // this check also keeps blank files from being written.
                    if (!string.IsNullOrWhiteSpace(sql))
                    {
                        var shortFileName = d.Name + ".CREATE.sql";
                        Console.WriteLine(shortFileName);

                        fileNames.Add(shortFileName);
                        File.WriteAllText(Path.Combine(targetPath, shortFileName), sql);
                    }
                    summaryText.Append(d.GetSummaryText());

                }
                else if (d.Action == DatabaseObjectBase.Actions.Change)
                {
                    // Only columns marked Add produce files; columns marked Remove by the
                    // comparison are skipped here.
                    foreach (var c in d.Columns)
                    {
                        if (c.Action == DatabaseObjectBase.Actions.Add)
                        {
                            var sql = c.GetSql();
                            if (!string.IsNullOrWhiteSpace(sql))
                            {
                                var shortFileName = d.Name + "." + c.Name + ".ALTER.sql";
                                Console.WriteLine(shortFileName);

                                fileNames.Add(shortFileName);
                                File.WriteAllText(Path.Combine(targetPath, shortFileName), sql);
                            }
                            summaryText.Append(d.GetSummaryText());
                        }
                    }
                }
                else if (d.Action == DatabaseObjectBase.Actions.Remove)
                {
                    Console.WriteLine("DIFF: Removed table: " + d.Name);
                    summaryText.Append(d.GetSummaryText());
                }
            }

            // The index lists script names in the order they were written, which is the order the
            // comparison returned its differences.
            StringBuilder xmlText = new StringBuilder();
            xmlText.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
            xmlText.AppendLine("<database>");
            xmlText.AppendLine("<files>");
            foreach (var fileName in fileNames)
            {
                xmlText.AppendLine("<file>" + fileName + "</file>");
            }
            xmlText.AppendLine("</files>");
            xmlText.AppendLine("</database>");
            File.WriteAllText(Path.Combine(targetPath, "index.xml"), xmlText.ToString(), Encoding.UTF8);

            File.WriteAllText(Path.Combine(targetPath, "summary.txt"), summaryText.ToString());

            return true;
        }

        /// <summary>
        /// Compares a reduced package against a live database: the package is the source and the
        /// database the target, so tables only in the package come back as Add and tables only in
        /// the database as Remove.
        /// </summary>
        public List<TableData> CompareDatabasesAndDacPacs(string dacPacPath, string connectionString)
        {
            Console.WriteLine("Loading snapshot for previous version");

            var dacpacSource = GetSchemaComparePackageWithOnlyTables(dacPacPath);

            Console.WriteLine("Loading snapshot for database");

            var dacpacTarget = GetDatabaseEndpoint(connectionString);

            return CompareDatabasesAndDacPacs(dacpacSource, dacpacTarget);
        }


        /// <summary>
        /// Maps each table-level difference to a TableData. The object type is read from the source
        /// object, or from the target object when the source is null (deletions). Default and
        /// primary key differences are dropped because their content is already carried inside each
        /// TableData. Differences of any other non-table type fall through all checks and are
        /// ignored.
        /// </summary>
        protected List<TableData> CompareDatabasesAndDacPacs(SchemaCompareEndpoint source, SchemaCompareEndpoint target)
        {
            var results = new SchemaComparison(source, target).Compare();

            var output = new List<TableData>();

            foreach (var difference in results.Differences)
            {
                if ((difference.SourceObject?.ObjectType ?? difference.TargetObject?.ObjectType) == Default.TypeClass)
                    continue;

                if ((difference.SourceObject?.ObjectType ?? difference.TargetObject?.ObjectType) == PrimaryKeyConstraint.TypeClass)
                    continue;

                if ((difference.SourceObject?.ObjectType ?? difference.TargetObject?.ObjectType) == Table.TypeClass)
                {


                    if (difference.UpdateAction == SchemaUpdateAction.Add)
                    {


                        // For an added table every column is also marked Add, so the script writer
                        // can emit the full CREATE TABLE from Columns.
                        var tableData = new TableData(difference.SourceObject);
                        tableData.Action = DatabaseObjectBase.Actions.Add;
                        foreach (var t in tableData.Columns)
                        {
                            t.Action = DatabaseObjectBase.Actions.Add;
                        }
                        output.Add(tableData);
                    }
                    else if (difference.UpdateAction == SchemaUpdateAction.Change)
                    {
                        // Column lists are compared by exact, case-sensitive name only, so a type
                        // or default change on an existing column does not mark the table as
                        // changed. Example: target columns A,B and source columns A,C give C
                        // appended with Add and B marked Remove, and the table is reported as
                        // Change.
                        bool containsChangedAddedColumns = false;
                        var newTableSource = new TableData(difference.SourceObject);
                        var newTableTarget = new TableData(difference.TargetObject);
                        foreach (var y in newTableSource.Columns)
                        {
                            bool isNew = true;
                            foreach (var x in newTableTarget.Columns)
                            {
                                if (y.Name == x.Name)
                                {
                                    isNew = false;
                                    break;
                                }
                            }
                            if (isNew)
                            {
                                y.Action = DatabaseObjectBase.Actions.Add;
                                // Added columns are appended to the target's list, so the second
                                // loop finds them in the source and does not mark them removed.
                                newTableTarget.Columns.Add(y);
                                containsChangedAddedColumns = true;
                            }
                        }


                        foreach (var x in newTableTarget.Columns)
                        {
                            bool isRemoved = true;

                            foreach (var y in newTableSource.Columns)
                            {
                                if (y.Name == x.Name)
                                {
                                    isRemoved = false;
                                    break;
                                }
                            }
                            if (isRemoved)
                            {
                                x.Action = DatabaseObjectBase.Actions.Remove;
                                containsChangedAddedColumns = true;
                            }

                        }


                        // A table whose column names match on both sides is left out even though
                        // the comparison reported it as changed.
                        if (containsChangedAddedColumns)
                        {
                            newTableTarget.Action = DatabaseObjectBase.Actions.Change;
                            output.Add(newTableTarget);

                        }





                    }
                    else if (difference.UpdateAction == SchemaUpdateAction.Delete)
                    {
                        // Deleted tables exist only on the target side, so their data is read from
                        // TargetObject.
                        var newTableTarget = new TableData(difference.TargetObject);
                        newTableTarget.Action = DatabaseObjectBase.Actions.Remove;
                        output.Add(newTableTarget);
                    }
                }
            }

            return output;
        }

    }
}
