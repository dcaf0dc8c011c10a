/*
 * Models one row element of an XML table and writes the T-SQL that stores it. The constructor
 * reads the table settings from the parent table element and may add an office column; Import then
 * fills Columns with resolved, already quoted values, and GetInsertOrUpdateSQL turns them into an
 * insert or an update-or-insert. Every generated statement also adds a line to the @ids table
 * variable, which the calling batch must declare, pairing the XML id with the database id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using Cyritia.Main.Utility;
using Cyritia.Main.ServerProxy;

namespace Cyritia.Main.Update.XMLImport
{
    public class RowInformation
    {
        /// <summary>
        /// Non-null only when the constructor added an office column; it then scopes the existence
        /// check and update to that office.
        /// </summary>
        public int? OFF_Id { get; set; }
        /// <summary>
        /// The row's XML id, read from the prefix_Id attribute, except for OFF tables, where the
        /// office id passed in is used.
        /// </summary>
        public int Id { get; set; }
        public List<ColumnInformation> Columns { get; set; }
        public string TableName { get; set; }

        public string TablePrefix
        {
            get
            {
                // Throws for table names shorter than three characters; "OFF_Office" yields "OFF",
                // so TableIdKey is "OFF_Id".
                return this.TableName.Substring(0, 3);
            }
        }

        public string TableIdKey
        {
            get
            {
                return this.TablePrefix + "_Id";
            }
        }

        public bool IdentityInsert { get; set; }
        public bool IdentityColumn { get; set; }
        public bool UseOfficeId { get; set; }

        /// <summary>
        /// Shared by all rows: filled on the first GetTableColumnSizes call and never reset here,
        /// keyed by lowercase table name and then column name.
        /// </summary>
        private static Dictionary<string, Dictionary<string, int>> _tableColumnSizes;

        private static Dictionary<string, int> GetTableColumnSizes(string tableName)
        {
            if (_tableColumnSizes == null)
            {
                _tableColumnSizes = ServerProxyFactory.CreateDatabaseToolsObject().GetTableColumnSizes(null);
            }
            // A table missing from the fetched map throws KeyNotFoundException.
            return _tableColumnSizes[tableName.ToLower()];
        }

        public bool IsSelfReference
        {
            get
            {
                // A self-reference column holding the NULL literal does not count, so such a row
                // is treated as having no parent.
                return this.Columns.Exists(a => a.IsSelfReference && a.Value != "NULL");
            }
        }

        public ColumnInformation SelfReferenceColumn
        {
            get
            {
                return this.Columns.FirstOrDefault(a => a.IsSelfReference);
            }
        }

        public ColumnInformation IdColumn
        {
            get
            {
                return this.Columns.FirstOrDefault(a => a.ColumnName == a.Row.TableIdKey);
            }
        }

        public RowInformation(XmlNode rowNode, int OFF_Id)
        {
            this.TableName = rowNode.ParentNode.Attributes["name"].Value;
            this.IdentityInsert = bool.Parse(rowNode.ParentNode.Attributes["identityInsert"].Value);
            this.IdentityColumn = bool.Parse(rowNode.ParentNode.Attributes["identityColumn"].Value);
            // All four attributes must exist on the parent table element; a missing one throws,
            // since Value is read from a null attribute.
            this.UseOfficeId = bool.Parse(rowNode.ParentNode.Attributes["officeId"].Value);

            this.Columns = new List<ColumnInformation>();
            if (this.TablePrefix == "OFF")
            {
                this.Id = OFF_Id;
            }
            else
            {
                this.Id = System.Convert.ToInt32(rowNode.Attributes[this.TablePrefix + "_Id"].Value);
            }


            // The generated office column comes first in Columns, ahead of every column taken from
            // the XML, so it also leads the name and value lists.
            if (this.UseOfficeId && this.TableName != "OFF_Office" && OFF_Id != 0)
            {
                ColumnInformation ci = new ColumnInformation(this);
                ci.ColumnName = "OFF_Id";
                ci.Value = OFF_Id.ToString();
                this.Columns.Add(ci);
                this.OFF_Id = OFF_Id;
            }
            else
            {
                this.OFF_Id = null;
            }
        }

        public string ColumnNamesAsString()
        {
            // Names and values are joined in the same Columns order, which keeps each insert value
            // aligned with its column.
            string s = "";
            foreach (ColumnInformation ci in this.Columns)
            {
                s = s + ci.ColumnName + ",";
            }
            return s.TrimEnd(',');
        }

        public string ColumnValuesAsString()
        {
            string s = "";
            foreach (ColumnInformation ci in this.Columns)
            {
                s = s + ci.Value + ",";
            }
            return s.TrimEnd(',');
        }

        // Values longer than the column size are truncated
        public string CombinedAsString(Dictionary<string, int> tableColumnSizes)
        {
            // Columns flagged ExcludeOnUpdate are left out, and sizes are looked up by exact
            // column name. A quoted value keeps its quotes while cut: with size 5, 'abcdefg' (9
            // characters) exceeds 7, so it becomes 'abcde'.
            string s = "";
            foreach (ColumnInformation ci in this.Columns)
            {
                if (!ci.ExcludeOnUpdate)
                {
                    string strValue = ci.Value;
                    if (tableColumnSizes.ContainsKey(ci.ColumnName))
                    {
                        if (strValue.StartsWith("'") && strValue.EndsWith("'"))
                        {
                            if (strValue.Length > tableColumnSizes[ci.ColumnName] + 2)
                            {
                                strValue = strValue.Substring(0, tableColumnSizes[ci.ColumnName] + 1) + "'";
                            }
                        }
                        else if (strValue.Length > tableColumnSizes[ci.ColumnName])
                        {
                            strValue = strValue.Substring(0, tableColumnSizes[ci.ColumnName]);
                        }
                    }
                    s = s + ci.ColumnName + "=" + strValue + ",";
                }
            }
            return s.TrimEnd(',');
        }

        public string GetInsertOrUpdateSQL()
        {
            StringBuilder sb = new();
            // With IdentityInsert the row keeps its XML id: an existing row with that id is
            // updated, otherwise it is inserted with the id given explicitly, and @ids records the
            // same number as both XML and database id. Only the update path truncates values to
            // column sizes.
            if (this.IdentityInsert)
            {
                var tableColumnSizes = GetTableColumnSizes(this.TableName);
                StringBuilder miss = new();
                // identity_insert is switched on around the insert only when the id column is an
                // identity column.
                if (this.IdentityColumn)
                {
                    miss.AppendLine("set identity_insert " + this.TableName + " on");
                }
                miss.AppendLine(string.Format("insert into {0} ({1},{2}) values({3},{4})",
                            this.TableName,
                            this.TableIdKey,
                            this.ColumnNamesAsString(),
                            this.Id,
                            this.ColumnValuesAsString()));
                if (this.IdentityColumn)
                {
                    miss.AppendLine("set identity_insert " + this.TableName + " off");
                }
                // Without an office the existence check and update match on the id alone; with one
                // they also require OFF_Id to match.
                if (this.OFF_Id is null)
                {
                    sb.AppendLine(string.Format("if exists(select {0} from {1} where {2}={3}) begin",
                                this.TableIdKey, this.TableName, this.TableIdKey, this.Id));
                    sb.AppendLine(string.Format("update {0} set {1} where {2}={3}",
                        this.TableName, this.CombinedAsString(tableColumnSizes), this.TableIdKey, this.Id));
                    sb.AppendLine("end");
                    sb.AppendLine("else begin");
                    sb.Append(miss.ToString());
                    sb.AppendLine("end");
                    sb.AppendLine(string.Format("insert into @ids (tablePrefix,off_id,xmlId,dbId) values('{0}',null,{1},{2})",
                        this.TablePrefix, this.Id, this.Id));
                }
                else
                {
                    sb.AppendLine(string.Format("if exists(select {0} from {1} where {2}={3} and OFF_Id={4}) begin",
                                this.TableIdKey, this.TableName, this.TableIdKey, this.Id, this.OFF_Id.Value));
                    sb.AppendLine(string.Format("update {0} set {1} where {2}={3} and OFF_Id={4}",
                        this.TableName, this.CombinedAsString(tableColumnSizes), this.TableIdKey, this.Id, this.OFF_Id.Value));
                    sb.AppendLine("end");
                    sb.AppendLine("else begin");
                    sb.Append(miss.ToString());
                    sb.AppendLine("end");
                    sb.AppendLine(string.Format("insert into @ids (tablePrefix,off_id,xmlId,dbId) values('{0}',{1},{2},{3})",
                        this.TablePrefix, this.OFF_Id.Value, this.Id, this.Id));
                }
            }
            else
            {
                // Without IdentityInsert the database assigns the id, and @@identity captures it
                // right after this insert for the @ids row.
                sb.AppendLine("insert into " + this.TableName + " (" + this.ColumnNamesAsString() + ") values(" + this.ColumnValuesAsString() + ")");
                if (this.OFF_Id is null)
                {
                    sb.AppendLine(string.Format("insert into @ids (tablePrefix,off_id,xmlId,dbId) values('{0}',null,{1},@@identity)",
                        this.TablePrefix, this.Id));
                }
                else
                {
                    sb.AppendLine(string.Format("insert into @ids (tablePrefix,off_id,xmlId,dbId) values('{0}',{1},{2},@@identity)",
                        this.TablePrefix, this.OFF_Id.Value, this.Id));
                }
            }
            return sb.ToString();
        }
    }
}
