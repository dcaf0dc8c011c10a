/*
 * Reads a delimited text file from PathToFile using Codepage, splits each non-empty line into
 * fields and removes every double quote from each field. ParseUserOut and Parse group rows by
 * their first field; ParseUserOut then turns each group into a DataTable whose first row is the
 * header, while Parse returns the raw grouping. ParseWLIError builds a single "ERROR" table whose
 * header is the file's first kept line plus 100 extra columns. Each method catches every
 * exception, writes it to the console and logger, and returns null, so callers set PathToFile,
 * SplitChars and Codepage first and must check for null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Linq;
using System.Data;

namespace Cyritia.Main.Utility
{
    public class CSVParser
    {
        /// <summary>
        /// Default split set used when SplitChars is null: a line is split on both semicolons and
        /// commas.
        /// </summary>
        private static readonly char[] separator = [';', ','];
        /// <summary>
        /// ParseWLIError splits only on semicolons and ignores SplitChars.
        /// </summary>
        private static readonly char[] separatorArray = [';'];
        protected readonly ICyritiaLogger _cyritiaLogger;
        public string PathToFile { get; set; }
        /// <summary>
        /// Null means the default semicolon-and-comma split.
        /// </summary>
        public char[] SplitChars { get; set; }
        public Encoding Codepage { get; set; }

        public CSVParser(ICyritiaLogger cyritiaLogger)
        {
            _cyritiaLogger = cyritiaLogger;
            Codepage = Encoding.Default;
            // This fixed path is read unless a caller assigns PathToFile before parsing.
            PathToFile = @"C:\Carp\Workarea\Test 090813 1\UserOut.CSV";
        }

        public DataSet ParseUserOut()
        {
            DataSet ds = new DataSet();

            // Keyed by each row's first field; each key's list keeps its rows in file order, with
            // the key still at index 0.
            var dictionary = new Dictionary<string, List<string[]>>();
            try
            {
                using (StreamReader sr = new(PathToFile, Codepage))
                {
                    string line;

                    // Read lines from the file until the end of
                    // the file is reached.
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Only truly empty lines are skipped; a whitespace-only line has a
                        // non-empty first field and is grouped like data.
                        if (line == string.Empty) continue;
                        string[] splittedLine;
                        if (SplitChars == null)
                            splittedLine = line.Split(separator);
                        else
                            splittedLine = line.Split(SplitChars);
                        for (int i = 0; i < splittedLine.Length; i++)
                        {
                            // Quotes are removed after splitting, so a separator inside a quoted
                            // field still splits it.
                            splittedLine[i] = splittedLine[i].Replace("\"", "");
                        }
                        // Rows with an empty first field, such as ";a;b", are dropped.
                        if (splittedLine[0] != string.Empty)
                        {
                            if (!dictionary.TryGetValue(splittedLine[0], out var listOfSameCode))
                            {
                                listOfSameCode = [];
                                dictionary.Add(splittedLine[0], listOfSameCode);
                            }
                            listOfSameCode.Add(splittedLine.ToArray());
                        }
                    }

                    

                    //For each one, create a table
                    foreach (var tableTagList in dictionary.Values)
                    {

                        // The first row of each group is its header, and its second field names
                        // the table. A header with a single field makes this index throw. Two
                        // groups with the same second field collide on Tables.Add. In both cases
                        // the method returns null.
                        DataTable dt = new DataTable(tableTagList[0][1]);
                        ds.Tables.Add(dt);

                        //Create the columns for the tables
                        for (int i = 1; i < tableTagList[0].Length; i++)
                        {
                            // Columns start at index 1, so the table name is also the first
                            // column: header "H;Users;Id;Name" gives table "Users" with columns
                            // Users, Id and Name.
                            dt.Columns.Add(tableTagList[0][i]);
                        }

                        //Add datarows
                        for (var rowIndex = 1; rowIndex < tableTagList.Count; rowIndex++)
                        {
                            var tableString = tableTagList[rowIndex].ToList();
                            // Drops the key field so the values line up with the columns:
                            // "D;x;1;Ann" becomes x, 1, Ann. A row with more values than columns
                            // makes Rows.Add throw.
                            var params1 = tableString.GetRange(1, tableTagList[rowIndex].Length - 1);
                            dt.Rows.Add(params1.ToArray());
                        }

                    }

                }// End of StreamReader

                return ds;
            }
            catch (Exception e)
            {
                // Let the user know what went wrong.
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
                _cyritiaLogger.LogError(e, "");
                // Null signals any failure, including a missing file.
                return null;
            }
        }

        /// <summary>
        /// Same reading and grouping as ParseUserOut, but returns the dictionary itself; each array
        /// still holds the key at index 0.
        /// </summary>
        public Dictionary<string, List<string[]>> Parse()
        {
            var ds = new DataSet();

            var dictionary = new Dictionary<string, List<string[]>>();
            try
            {
                using (StreamReader sr = new(PathToFile, Codepage))
                {
                    string line;

                    // Read lines from the file until the end of
                    // the file is reached.
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line == string.Empty) continue;
                        string[] splittedLine;
                        if (SplitChars == null)
                            splittedLine = line.Split(separator);
                        else
                            splittedLine = line.Split(SplitChars);

                        for (int i = 0; i < splittedLine.Length; i++)
                        {
                            splittedLine[i] = splittedLine[i].Replace("\"", "");
                        }
                        if (splittedLine[0] != string.Empty)
                        {
                            if (!dictionary.TryGetValue(splittedLine[0], out var listOfSameCode))
                            {
                                listOfSameCode = [];
                                dictionary.Add(splittedLine[0], listOfSameCode);
                            }
                            listOfSameCode.Add(splittedLine.ToArray());
                        }
                    }
                }// End of StreamReader
                return dictionary;
            }
            catch (Exception e)
            {
                // Let the user know what went wrong.
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
                _cyritiaLogger.LogError(e, "");
                return null;
            }
        }


        public DataSet ParseWLIError()
        {
            DataSet ds = new DataSet();

            List<string[]> listOfLines = [];
            try
            {
                using (StreamReader sr = new(PathToFile, Codepage))
                {
                    string line;

                    // Read lines from the file until the end of
                    // the file is reached.
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line == string.Empty) continue;
                        var splittedLine = line.Split(separatorArray);
                        for (int i = 0; i < splittedLine.Length; i++)
                        {
                            splittedLine[i] = splittedLine[i].Replace("\"", "");
                        }
                        // Lines with an empty first field are dropped, so the header is the first
                        // line whose first field is non-empty.
                        if (splittedLine[0] != string.Empty)
                        {
                            listOfLines.Add(splittedLine.ToArray());
                        }
                    }

                    DataTable dt = new DataTable("ERROR");

                    //Create the columns for the tables
                    for (int i = 0; i < listOfLines[0].Length; i++)
                    {
                        // Unlike ParseUserOut, every header field, including index 0, becomes a
                        // column. If no line was kept, listOfLines[0] throws and the method
                        // returns null.
                        dt.Columns.Add(listOfLines[0][i]);
                    }
                    // Adds EXTENDEDERRMSG1 through EXTENDEDERRMSG100, so a data row may carry up
                    // to 100 more fields than the header has.
                    for (int i = 1; i <= 100; i++)
                    {
                        dt.Columns.Add("EXTENDEDERRMSG" + i);
                    }

                    ds.Tables.Add(dt);

                    //Add datarows
                    for (int rowIndex = 1; rowIndex < listOfLines.Count; rowIndex++)
                    {
                        // Rows are added whole, including their first field, and row 0 is skipped
                        // because it is the header.
                        dt.Rows.Add(listOfLines[rowIndex].ToArray());
                    }

                }// End of StreamReader

                return ds;
            }
            catch (Exception e)
            {
                // Let the user know what went wrong.
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
                _cyritiaLogger.LogError(e, "");
                return null;
            }

        }
    }
}
