using Microsoft.SqlServer.Dac.Model;
using System.Linq;

namespace Cyritia.Main.Update.Compare
{
    /// <summary>
    /// One column of a compared table. Its SQL is a line of the table's CREATE TABLE when the
    /// table is new, and an ALTER TABLE ... ADD script when only the column is new.
    /// </summary>
    public class ColumnData : DatabaseObjectBase
    {
        private readonly TableData _table;

        public string Name { get; set; }
        public string DataType { get; set; }
        public bool Nullable { get; set; }
        public bool Identity { get; set; }

        /// <summary>
        /// Default expression as DacFx gives it, e.g. ((0)); null when the column has none.
        /// </summary>
        public string Default { get; set; }

        public ColumnData(TableData table, TSqlObject column)
        {
            _table = table;
            Name = GetNameString(column.Name);

            // Computed columns have no type and are written with their name only.
            var type = column.GetReferenced(Column.DataType).FirstOrDefault();
            DataType = type == null ? "" : GetNameString(type.Name);
            if (column.GetProperty<bool>(Column.IsMax))
            {
                DataType += "(max)";
            }
            else if (column.GetProperty<int>(Column.Length) > 0)
            {
                DataType += "(" + column.GetProperty<int>(Column.Length) + ")";
            }
            else if (DataType == "decimal" || DataType == "numeric")
            {
                DataType += "(" + column.GetProperty<int>(Column.Precision) + "," + column.GetProperty<int>(Column.Scale) + ")";
            }

            Nullable = column.GetProperty<bool>(Column.Nullable);
            Identity = column.GetProperty<bool>(Column.IsIdentity);
        }

        private string Definition
        {
            get
            {
                return "[" + Name + "] " + DataType + (Identity ? " IDENTITY(1,1)" : "") + (Nullable ? " NULL" : " NOT NULL") +
                       (Default != null ? " DEFAULT " + Default : "");
            }
        }

        public string GetSql()
        {
            if (_table.Action == Actions.Add)
            {
                return Definition + ",\r\n";
            }

            if (Action != Actions.Add)
            {
                return "";
            }

            return "if not exists (select * from sys.columns where object_id = object_id('" + _table.Name + "') and name = '" + Name + "') begin\r\n" +
                   "alter table " + _table.Name + " add " + Definition + "\r\n" +
                   "end\r\n";
        }

        public string GetSummaryText()
        {
            switch (Action)
            {
                case Actions.Add:
                    return (_table.Action == Actions.Add ? "    " : "ADDED COLUMN " + _table.Name + ".") + Definition + "\r\n";
                case Actions.Remove:
                    return "REMOVED COLUMN " + _table.Name + "." + Name + "\r\n";
                default:
                    return "";
            }
        }
    }
}
