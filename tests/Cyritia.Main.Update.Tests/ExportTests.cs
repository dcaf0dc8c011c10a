/*
 * Builds a data set whose first table holds one price-list row and whose second table has no rows.
 * The test exports it and compares the whole XML text with the expected document. It runs once
 * with the table name passed and once with the name read from the row, and both runs must give
 * identical output.
 */
using System.Data;
using Cyritia.Main.Update.XMLImport;

namespace Cyritia.Main.Update.Tests;

public class ExportTests
{
    // Table name given, or (as ExportSQL does) taken from the "TableName" column. OFF_Id, the id
    // and TableName are not written; PLI_PLI_Id_Parent (office related) is written as NULL.
    [Theory]
    [InlineData("PLI_PriceList")]
    [InlineData(null)]
    public void PerformExport_NestsRows_SkipsEmptyTablesAndOffId_NullsOfficeRelatedColumns(string? tableName)
    {
        var ds = new DataSet();
        var dt = ds.Tables.Add("t");
        dt.Columns.Add("PLI_Id", typeof(int));
        dt.Columns.Add("OFF_Id", typeof(int));
        dt.Columns.Add("PLI_Name", typeof(string));
        dt.Columns.Add("PLI_Active", typeof(bool));
        dt.Columns.Add("PLI_CUR_Id", typeof(int));
        dt.Columns.Add("PLI_PLI_Id_Parent", typeof(int));
        // The TableName column is added only when no name is passed, so the exporter has to read
        // the name from the row.
        if (tableName == null)
            dt.Columns.Add("TableName", typeof(string));
        // Row values: id 5, office 1, name Base, active, no currency (DBNull) and parent 4; the
        // parent 4 must still come out as NULL.
        var row = dt.Rows.Add(5, 1, "Base", true, DBNull.Value, 4);
        if (tableName == null)
            row["TableName"] = "PLI_PriceList";
        // A table with a column but no rows, which must leave no table element in the output.
        ds.Tables.Add("empty").Columns.Add("EMP_Id", typeof(int));

        var xml = new Export().PerformExport(ds, tableName);

        // Trace: the string column becomes an XML comment under the key
        // XML.PLI_PriceList.5.PLI_Name, made of table, row id and column. The DBNull currency is
        // written as NULL with useOfficeDefault. Line endings are normalised so the comparison
        // holds whatever newline the writer uses.
        Assert.Equal("""
            <?xml version="1.0" encoding="utf-16"?>
            <database>
              <table name="PLI_PriceList" officeId="true" identityInsert="false" identityColumn="true">
                <row PLI_Id="5">
                  <column name="PLI_Name" valueType="string">
                    <value terminologyKey="XML.PLI_PriceList.5.PLI_Name">
                      <!--Base-->
                    </value>
                  </column>
                  <column name="PLI_Active" valueType="boolean">
                    <value>true</value>
                  </column>
                  <column name="PLI_CUR_Id" valueType="" useOfficeDefault="true">
                    <value>NULL</value>
                  </column>
                  <column name="PLI_PLI_Id_Parent" valueType="">
                    <value>NULL</value>
                  </column>
                </row>
              </table>
            </database>
            """, xml.Replace("\r\n", "\n"));
    }
}
