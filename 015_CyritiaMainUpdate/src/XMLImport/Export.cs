/*
 * Writes a DataSet as an XML document of database, table, row, column and value elements, one
 * table element per non-empty DataTable. Each row is keyed by the table's id column.
 * Office-specific columns are left out, marked for office defaults or nulled. String values are
 * replaced by terminology keys, with the original text kept only as an XML comment. ExportSQL
 * feeds it the result of a query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using Cyritia.Main.Utility;
using Cyritia.Main.ServerProxy;

namespace Cyritia.Main.Update.XMLImport
{
    public class Export
    {
        /// <summary>
        /// Any exception is logged and turns the whole result into null. A null tableName takes
        /// each table's name from its first row's TableName column.
        /// </summary>
        public string PerformExport(DataSet ds, string tableName)
        {

            try
            {

                StringWriter stringWriter = new System.IO.StringWriter();
                XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);

                //This is a list of tables/columns that is related to the office - there is no point to export them.
                List<string> ignoreOfficeRelated = new List<string>();


                //Breaks the restore
                List<string> useOfficeDefault = new List<string>() { "CUR_Id", "TAX_Id", "DLC_Id", "COU_Id" };


                // Columns whose names end with one of these entries are written with the value
                // NULL.
                ignoreOfficeRelated.Add("PLI_PLI_Id_Parent");
                ignoreOfficeRelated.Add("PCO_PCO_Id_Parent");
                ignoreOfficeRelated.Add("PAG_Id");
                ignoreOfficeRelated.Add("EU1_Id");
                ignoreOfficeRelated.Add("EU2_Id");
                ignoreOfficeRelated.Add("EU3_Id");
                ignoreOfficeRelated.Add("EU4_Id");
                ignoreOfficeRelated.Add("EU5_Id");
                ignoreOfficeRelated.Add("CCP_Id");



                xmlWriter.Formatting = System.Xml.Formatting.Indented;

                xmlWriter.WriteStartDocument();

                xmlWriter.WriteStartElement("database");

                foreach (DataTable dt in ds.Tables)
                {

                    if (dt.Rows.Count > 0)
                    {

                        bool isOfficeTable = false;
                        string idName = "";
                        string name;

                        if ((tableName == null))
                        {
                            name = (string)dt.Rows[0]["TableName"];
                        }
                        else
                        {
                            name = tableName;
                        }


                        bool hasIdentityField = true;

                        foreach (DataColumn col in dt.Columns)
                        {

                            if (col.AutoIncrement)
                            {
                                hasIdentityField = true;
                            }

                            if (col.ColumnName == "OFF_Id")
                            {
                                isOfficeTable = true;
                            }

                            // The id column is named after the table name's first three characters
                            // plus _Id, e.g. PLI_Id for table PLI_PriceList. A table without it
                            // leaves idName empty, and row[idName] then throws.
                            if (col.ColumnName == name.Substring(0, 3) + "_Id")
                            {
                                idName = col.ColumnName;
                            }

                        }

                        bool identityInsert = !hasIdentityField;

                        xmlWriter.WriteStartElement("table");
                        xmlWriter.WriteAttributeString("name", name);
                        // officeId records whether the table has an OFF_Id column.
                        xmlWriter.WriteAttributeString("officeId", XmlConvert.ToString(isOfficeTable));
                        xmlWriter.WriteAttributeString("identityInsert", XmlConvert.ToString(identityInsert));
                        xmlWriter.WriteAttributeString("identityColumn", XmlConvert.ToString(hasIdentityField));

                        foreach (DataRow row in dt.Rows)
                        {

                            xmlWriter.WriteStartElement("row");
                            // The row's id is written as an attribute named after the id column.
                            xmlWriter.WriteAttributeString(idName, row[idName].ToString());



                            int ix = 0;
                            foreach (object o in row.ItemArray)
                            {
                                // OFF_Id, the id column and TableName are never written as
                                // columns.
                                if (dt.Columns[ix].ColumnName != "OFF_Id" && dt.Columns[ix].ColumnName != idName && dt.Columns[ix].ColumnName != "TableName")
                                {
                                    string type = "";

                                    // Only string and boolean columns get a type name; every other
                                    // type writes an empty valueType.
                                    if (dt.Columns[ix].DataType.Name == "String")
                                        type = "string";
                                    else if (dt.Columns[ix].DataType.Name == "Boolean")
                                        type = "boolean";

                                    xmlWriter.WriteStartElement("column");
                                    xmlWriter.WriteAttributeString("name", dt.Columns[ix].ColumnName);
                                    xmlWriter.WriteAttributeString("valueType", type);


                                    //Special handling for foreign key colums
                                    foreach (string cols in useOfficeDefault)
                                    {
                                        // Matched by suffix, so ART_CUR_Id is marked with
                                        // useOfficeDefault.
                                        if (dt.Columns[ix].ColumnName.EndsWith(cols))
                                        {
                                            xmlWriter.WriteAttributeString("useOfficeDefault", "true");
                                            break;
                                        }
                                    }

                                    object val;
                                    // Database nulls become the text NULL.
                                    if (o == DBNull.Value)
                                        val = "NULL";
                                    else
                                        val = o;

                                    //Special handling for foreign key colums
                                    foreach (string cols in ignoreOfficeRelated)
                                    {
                                        if (dt.Columns[ix].ColumnName.EndsWith(cols))
                                        {
                                            val = "NULL";
                                            break;
                                        }
                                    }



                                    if (type == "string")
                                    {
                                        xmlWriter.WriteStartElement("value");
                                        // The value element carries a key such as
                                        // XML.PLI_PriceList.12.PLI_Name and the text only as a
                                        // comment. XmlTextWriter rejects comment text that
                                        // contains -- or ends in -, which makes the whole export
                                        // return null.
                                        xmlWriter.WriteAttributeString("terminologyKey", "XML." + name + "." + row[idName].ToString() + "." + dt.Columns[ix].ColumnName);
                                        xmlWriter.WriteComment(val.ToString());
                                        xmlWriter.WriteEndElement();
                                    }
                                    else
                                    {
                                        xmlWriter.WriteStartElement("value");

                                        // DateTime values are wrapped in single quotes around the
                                        // writer's XML date text.
                                        if (val is DateTime)
                                            xmlWriter.WriteValue("'");


                                        // Other values go through WriteValue, e.g. booleans as
                                        // true or false.
                                        xmlWriter.WriteValue(val);

                                        if (val is DateTime)
                                            xmlWriter.WriteValue("'");

                                        xmlWriter.WriteEndElement();
                                    }
                                    xmlWriter.WriteEndElement();
                                }
                                ix++;
                            }
                            xmlWriter.WriteEndElement();
                        }
                        xmlWriter.WriteEndElement();
                    }
                }

                xmlWriter.WriteEndElement();
                
                xmlWriter.WriteEndDocument();


                // The writer targets a StringWriter, so the XML declaration names utf-16.
                return stringWriter.ToString();
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return null;
            }

        }


        /// <summary>
        /// Exports every table the query returns, each named by its own TableName column; when
        /// Util.DataSetNothing is true for the result, null is returned without exporting.
        /// </summary>
        public string ExportSQL( string sql)
        {
            XmlImport xmlImport = new XmlImport();
            DataSet ds = xmlImport.RunSqlDataset(sql);
            
            if (Util.DataSetNothing(ds))
                return null;
            
            return PerformExport(ds, null);
        }

    }
}
