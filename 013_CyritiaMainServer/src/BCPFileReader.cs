/*
 * Reads tab-separated lines from a file in batches into new tables that share a template
 * DataTable's columns, converting each field by that column's type. Each ReadData call continues
 * from where the previous one stopped, and a batch shorter than requested means the end of the
 * file was reached. Dispose closes the file.
 */
using System.Data;
using System.Globalization;

namespace Cyritia.Main.Server;

public class BCPFileReader : IDisposable
{
    private StreamReader sr;
    private DataTable dest;
    private static readonly char[] separator = ['\t'];
    /// <summary>
    /// Lines read by the latest ReadData call; reset to zero on each call.
    /// </summary>
    public int RowsRead;
    /// <summary>
    /// Lines read across all calls since construction.
    /// </summary>
    public int TotalRowsRead;

    public BCPFileReader(string path, DataTable dest)
    {
        this.sr = new StreamReader(path);
        this.dest = dest;
    }

    public void Dispose()
    {
        sr.Dispose();
    }

    public DataTable ReadData(int rows)
    {
        // Clone copies only the schema, so each batch is a fresh empty table and dest itself stays
        // empty.
        var table = this.dest.Clone();
        RowsRead = 0;
        while (RowsRead < rows)
        {
            string s = sr.ReadLine()!;
            // At end of file the partial batch is returned; any later call returns an empty table.
            if (s == null)
                return table;
            RowsRead++;
            TotalRowsRead++;
            // Empty fields are kept, so "a\t\tb" gives three columns with "" in the middle.
            string[] cols = s.Split(separator);
            var rowdata = new object[table.Columns.Count];
            for (int i = 0; i < table.Columns.Count; i++)
            {
                if (table.Columns[i].DataType == typeof(string))
                {
                    if (i < cols.Length)
                        rowdata[i] = cols[i];
                }
                else if (table.Columns[i].DataType == typeof(decimal))
                {
                    // Parsed with the invariant culture, so "1.5" reads as 1.5 whatever the server
                    // culture.
                    if (i >= cols.Length || (cols[i] == ""))
                        rowdata[i] = DBNull.Value;
                    else
                        rowdata[i] = Convert.ToDecimal(cols[i], CultureInfo.InvariantCulture);
                }
                else if (table.Columns[i].DataType == typeof(int))
                {
                    if (i >= cols.Length || (cols[i] == ""))
                        rowdata[i] = DBNull.Value;
                    else
                        rowdata[i] = Convert.ToInt32(cols[i]);
                }
                else if (table.Columns[i].DataType == typeof(bool))
                {
                    if (i >= cols.Length || (cols[i] == ""))
                        rowdata[i] = DBNull.Value;
                    else if (cols[i] == "1")
                        rowdata[i] = true;
                    else if (cols[i] == "0")
                        rowdata[i] = false;
                    else
                        rowdata[i] = Convert.ToBoolean(cols[i]);
                }
                else
                    rowdata[i] = DBNull.Value;
            }
            table.Rows.Add(rowdata);
        }
        return table;
    }
}
