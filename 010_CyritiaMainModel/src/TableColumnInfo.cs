/*
 * Plain data holder naming one table column and its data type.
 */
namespace Cyritia.Main.Model
{
    public class TableColumnInfo
    {
        public string TableName { get; set; }

        public string ColumnName { get; set; }

        public string DataType { get; set; }
    }
}
