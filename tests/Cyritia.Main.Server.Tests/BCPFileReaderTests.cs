/*
 * Tests BCPFileReader, which reads a tab-separated file into rows typed by the destination table's
 * columns and keeps a count of the rows it has read.
 */
using System.Data;

namespace Cyritia.Main.Server.Tests;

public class BCPFileReaderTests
{
    [Fact]
    public void ReadData_TwoTabSeparatedRows_GivesTypedRows()
    {
        var path = Path.GetTempFileName();
        // The second row has empty Name and Amount fields. The empty Amount becomes DBNull, and
        // the last field reads "1" as true and "0" as false.
        File.WriteAllText(path, "7\tfirst\t12.5\t1\n8\t\t\t0\n");
        var dest = new DataTable();
        dest.Columns.Add("Id", typeof(int));
        dest.Columns.Add("Name", typeof(string));
        dest.Columns.Add("Amount", typeof(decimal));
        dest.Columns.Add("Active", typeof(bool));

        var reader = new BCPFileReader(path, dest);
        DataTable table = reader.ReadData(10);

        Assert.Equal(2, table.Rows.Count);
        Assert.Equal(7, table.Rows[0]["Id"]);
        Assert.Equal("first", table.Rows[0]["Name"]);
        Assert.Equal(12.5m, table.Rows[0]["Amount"]);
        Assert.Equal(true, table.Rows[0]["Active"]);
        Assert.Equal(DBNull.Value, table.Rows[1]["Amount"]);
        Assert.Equal(false, table.Rows[1]["Active"]);
        Assert.Equal(2, reader.TotalRowsRead);
        // Once the file is used up, another read gives no rows.
        Assert.Empty(reader.ReadData(10).Rows);
    }
}
