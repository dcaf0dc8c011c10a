/*
 * Captures one DacFx table as plain data: its name without schema, its columns, its primary key
 * name and columns, and each column's default expression. Columns are collected first because the
 * primary key and default passes look them up by name, so PrimaryKeyColumns holds the same
 * ColumnData instances as Columns. GetSql emits a guarded CREATE TABLE script only for tables
 * marked Add. GetSummaryText describes added, changed or removed tables for the summary file.
 */
using Microsoft.SqlServer.Dac.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Cyritia.Main.Update.Compare
{
    /// <summary>
    /// Class used to compare objects
    /// </summary>
    public class TableData : DatabaseObjectBase
    {
        /// <summary>
        /// Table name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Table columns.
        /// </summary>
        public List<ColumnData> Columns { get; set; }

        /// <summary>
        /// Table primary key columns.
        /// </summary>
        public List<ColumnData> PrimaryKeyColumns { get; set; }

        /// <summary>
        /// Primary key name.
        /// </summary>
        public string PrimaryKeyName { get; set; }



        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="table">Table source object from DacFX.model</param>
        public TableData(TSqlObject table)
        {
            Name = GetNameString(table.Name);
            Columns = new List<ColumnData>();
            PrimaryKeyColumns = new List<ColumnData>();

            foreach (var child in table.GetChildren())
            {
                if (child.ObjectType == Column.TypeClass)
                {
                    Columns.Add(new ColumnData(this, child));
                }

            }

            foreach (var child in table.GetChildren())
            {
                if (child.ObjectType == PrimaryKeyConstraint.TypeClass)
                {
                    PrimaryKeyName = GetNameString(child.Name);
                    // Primary key columns whose names match no collected column are not added.
                    var pkColumn = child.GetReferenced(PrimaryKeyConstraint.Columns, DacQueryScopes.UserDefined);

                    foreach (var subChild in pkColumn)
                    {
                        var cName = GetNameString(subChild.Name);
                        foreach (var cSourceColumn in Columns)
                        {
                            if (cName == cSourceColumn.Name)
                            {
                                PrimaryKeyColumns.Add(cSourceColumn);
                                break;
                            }
                        }
                    }


                }
            }

            foreach (var child in table.GetChildren())
            {
                if (child.ObjectType == DefaultConstraint.TypeClass)
                {
                    

                    // Only the first referenced column of a default constraint is used, and its
                    // expression text is stored on the matching column.
                    var cName = GetNameString(child.GetReferenced(DefaultConstraint.TargetColumn).First().Name);
                    var cDefault = child.GetProperty<string>(DefaultConstraint.Expression).ToString();

                    foreach (var cSourceColumn in Columns)
                    {
                        if (cSourceColumn.Name == cName)
                        {
                            cSourceColumn.Default = cDefault;
                            break;
                        }

                    }

                }
            }



        }


        /// <summary>
        /// Any action other than Add produces an empty string. The existence check matches the bare
        /// table name in sys.sysobjects, so an object of that name in any schema skips the whole
        /// block.
        /// </summary>
        public string GetSql()
        {
            StringBuilder table = new StringBuilder();

            if (Action == Actions.Add)
            {
                table.AppendLine("if not exists (select * from sys.sysobjects where name = '" + Name + "') begin");
                table.AppendLine("");
                table.AppendLine("CREATE TABLE " + Name);
                table.AppendLine("(");

                StringBuilder part2 = new StringBuilder();

                foreach (var column in Columns)
                {
                    part2.Append(column.GetSql());
                }
                // Trailing commas and line breaks are stripped from the concatenated column
                // definitions so the last column ends the list cleanly.
                table.AppendLine(part2.ToString().TrimEnd(new char[] { ',', '\r', '\n' }));


                table.AppendLine(")");

                table.AppendLine("");

                if (PrimaryKeyColumns.Count > 0)
                {
                    table.AppendLine("alter table " + Name);
                    table.AppendLine("add CONSTRAINT [" + PrimaryKeyName + "] PRIMARY KEY CLUSTERED ");
                    table.AppendLine("(");
                    var x = 0;
                    foreach (var column in PrimaryKeyColumns)
                    {
                        table.Append("[" + column.Name + "] ASC");
                        // A comma follows every key column but the last; with three columns, x
                        // values 0 and 1 add one and 2 does not.
                        if (x < PrimaryKeyColumns.Count - 1)
                            table.Append(",");
                        table.AppendLine("");
                        x++;
                    }
                    table.AppendLine(")");
                    table.AppendLine("");
                }

                table.AppendLine("end");
            }



            return table.ToString();
        }


        /// <summary>
        /// Changed tables get no header line, only their column summaries; removed tables get a
        /// header and a blank line but no columns.
        /// </summary>
        public string GetSummaryText()
        {
            StringBuilder table = new StringBuilder();

            if (Action == Actions.Add)
                table.AppendLine("CREATE TABLE " + Name);
            else if (Action == Actions.Remove)
            {
                table.AppendLine("REMOVED TABLE " + Name);
                table.AppendLine("");
            }


            if ((Action == Actions.Add) || (Action == Actions.Change))
            {
                foreach (var column in Columns)
                {
                    table.Append(column.GetSummaryText());
                }
            }

            if (Action == Actions.Add)
                table.AppendLine("");

            return table.ToString();
        }
    }
}
