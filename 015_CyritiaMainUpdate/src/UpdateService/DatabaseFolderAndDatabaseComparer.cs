using Cyritia.Main.Model;
using Cyritia.Main.ServerProxy;

using System;
using System.Collections.Generic;
using System.IO;


namespace Cyritia.Main.Update.UpdateService
{
    /// <summary>
    /// Performs a comparing between Database and Database folder structure
    /// </summary>
    public class DatabaseFolderAndDatabaseComparer
    {
        public class DatabaseCompareResultMessage
        {
            public bool Warning { get; set; }
            public string Messsage { get; set; }
        }

        /// <summary>
        /// Gets the columns from database.
        /// </summary>
        /// <returns>Dictionary with unique Table.Column, with all columns in database</returns>
        public Dictionary<string, TableColumnInfo> GetColumnsFromDatabase()
        {
            Dictionary<string, TableColumnInfo> result = new Dictionary<string, TableColumnInfo>();

            foreach (var col in ServerProxyFactory.CreateDatabaseToolsObject().GetTablesAndColumns())
            {
                // Keys are lowercase "table-column", so the match with the folder ignores case.
                result[col.TableName.ToLower() + "-" + col.ColumnName.ToLower()] = col;
            }

            return result;
        }

        /// <summary>
        /// Gets the columns from database folder.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>Dictionary with unique Table.Column from database folder Tables collection</returns>
        public Dictionary<string, TableColumnInfo> GetColumnsFromDatabaseFolder(string path)
        {
            Dictionary<string, TableColumnInfo> result = new Dictionary<string, TableColumnInfo>();

            // Throws if the Tables subfolder does not exist.
            string[] tableFiles = Directory.GetFiles(Path.Combine(path, "Tables"));
            foreach (string file in tableFiles)
            {
                string tableName = Path.GetFileNameWithoutExtension(file);
                string[] lines = File.ReadAllLines(file);

                bool start = false;

                foreach (string line in lines)
                {
                    // Only lines after a line that is exactly "(" are read, up to the first line
                    // starting with ")"; the check must come before the column parse so the
                    // bracket line itself is not taken as a column.
                    if (line == "(")
                    {
                        start = true;
                        continue;
                    }
                    if (line.StartsWith(")"))
                        break;

                    if (start)
                    {

                        // The split limit of 3 leaves everything after the type in the third part,
                        // so the name and the type are the first two words; a line without a space
                        // makes columns[1] throw.
                        string[] columns = line.Split(new char[] { ' ' }, 3);

                        TableColumnInfo col = new TableColumnInfo
                        {
                            TableName = tableName.Replace("dbo.", ""),
                            ColumnName = columns[0].Trim(new char[] { '[', ']' }),
                            DataType = columns[1].Trim(new char[] { '[', ']' })
                        };

                        result[col.TableName.ToLower() + "-" + col.ColumnName.ToLower()] = col;
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Compares the specified database schema folders with Database.
        /// </summary>
        /// <param name="path">The path to database schema.</param>
        /// <returns>A list with any warnings or errors</returns>
        public List<DatabaseCompareResultMessage> GetChanges(string path)
        {
            List<DatabaseCompareResultMessage> result = new List<DatabaseCompareResultMessage>();

            Dictionary<string, TableColumnInfo> fromDatabase = GetColumnsFromDatabase();
            Dictionary<string, TableColumnInfo> fromFolder = GetColumnsFromDatabaseFolder(path);

            // Extra columns in the database are only warnings, while columns missing from the
            // database and data type differences are errors.
            foreach (var key in fromDatabase.Keys)
            {
                var aDb = fromDatabase[key];

                if (!fromFolder.ContainsKey(key))
                {
                    //if column does not exist in DatabaseFolder it is only a warning, might be that it is defined somewhere else
                    result.Add(new DatabaseCompareResultMessage { Warning = true, Messsage = "WARNING: Undefined column " + aDb.TableName + "." + aDb.ColumnName + " found in database" });
                    continue;
                }
            }

            foreach (var key in fromFolder.Keys)
            {
                var aFolder = fromFolder[key];

                if (!fromDatabase.ContainsKey(key))
                {
                    //if column does not exist in Database the database is somehow not set corrently
                    result.Add(new DatabaseCompareResultMessage { Warning = false, Messsage = "ERROR: Column " + aFolder.TableName + "." + aFolder.ColumnName + " missing in database" });
                    continue;
                }

                var aDb = fromDatabase[key];

                // Types are compared as whole lowercased strings, so "nvarchar" and "nvarchar(50)"
                // count as different.
                if (aFolder.DataType.ToLower() != aDb.DataType.ToLower())
                {
                    result.Add(new DatabaseCompareResultMessage { Warning = false, Messsage = "ERROR: Different data type " + aFolder.TableName + "." + aFolder.ColumnName + "." + aFolder.DataType + " vs " + aDb.DataType });
                }
            }


            return result;

        }
    }
}
