/*
 * Imports database content described by XML files: a root file lists table elements, nested XML
 * files, .sql scripts and .bcp bulk files, and ParseFile walks them recursively in document order.
 * Each table element becomes one T-SQL batch built from RowInformation objects, and the batch
 * returns the database id assigned to each XML id. Those ids go into _primaryKeys so that later
 * rows can translate their foreign key values. Column values are resolved through terminology,
 * office defaults, key translation or referenced files before quoting. Snippets and cached
 * terminology survive between imports, while the key map is reset by each PeformImport call.
 */
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Utility;
using Cyritia.Main.Utility.Terminology;
using DynamicTerminology = Cyritia.Main.Utility.Terminology.DynamicTerminology;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace Cyritia.Main.Update.XMLImport;


public class Import
{

    /// <summary>
    /// Maps table prefix, office and XML id to the database id; filled after each table batch and
    /// read when later columns are foreign key references.
    /// </summary>
    private PrimaryKeyCollection _primaryKeys = new();

    private readonly List<XmlNode> _orphans = [];

    private readonly Dictionary<string, string> _fixedIdValues = [];

    private readonly XmlImport _xmlImport = new();

    /// <summary>
    /// Snippet bodies by name, gathered from every parsed file and kept across imports; a file is
    /// expanded before its own snippets are read, so it can only use snippets registered by files
    /// loaded before it.
    /// </summary>
    private readonly Dictionary<string, string> _snippets = [];

    /// <summary>
    /// Terminology objects per DTT_Id, loaded lazily and kept until ClearTerminology.
    /// </summary>
    private readonly Dictionary<int, DynamicTerminology> _terminology = [];

    private int? _DTT_Id;

    public event EventHandler<NewStatusEventArgs> NewStatus;

    protected void OnNewStatus(string text, bool error)
    {
        // A handler that throws is logged and ignored, so status reporting cannot stop an import.
        try
        {
            if (this.NewStatus != null)
            {
                this.NewStatus(this, new NewStatusEventArgs(text, error));
            }
        }
        catch (Exception exc)
        {
            Util.LogError(exc);
        }
    }

    public bool BeginTransaction()
    {
        return _xmlImport.BeginTransaction();
    }

    public bool CommitTransaction()
    {
        return _xmlImport.CommitTransaction();
    }

    public void RollbackTransaction()
    {
        _xmlImport.RollbackTransaction();
    }

    public void AddFixedIdValue(string columnName, string value)
    {
        _fixedIdValues[columnName] = value;
    }

    private string ExpandSnippets(string xml)
    {
        // Replaces each "<!-- usesnippet:name ... -->" comment with the stored snippet body, or
        // with nothing when the name is unknown, then recurses until no token remains; a body that
        // contains its own token is expanded by the same recursion.
        string token = "<!-- usesnippet:";
        int startpos = xml.IndexOf(token);
        if (startpos == -1)
        {
            return xml;
        }
        // The name runs from the end of the token to the next space, so "<!-- usesnippet:header
        // -->" gives "header"; the whole comment runs to the first "-->" after it.
        int snippetnameSize = xml.IndexOf(" ", startpos + token.Length) - startpos - token.Length;
        int tokenlen = xml.IndexOf("-->", startpos) - startpos + "-->".Length;

        string snippetname = xml.Substring(startpos + token.Length, snippetnameSize);

        string replacetext = "";
        if (_snippets.ContainsKey(snippetname))
        {
            replacetext = _snippets[snippetname];
        }
        xml = xml.Replace(xml.Substring(startpos, tokenlen), replacetext);
        return this.ExpandSnippets(xml);
    }

    private XmlDocument GetXMLDocument(string path, ref string errormessage)
    {
        XmlDocument doc = new();
        try
        {
            var xmlfilecontents = System.IO.File.ReadAllText(path);
            xmlfilecontents = this.ExpandSnippets(xmlfilecontents);
            doc.LoadXml(xmlfilecontents);
            return doc;
        }
        catch (Exception ex)
        {
            errormessage = errormessage + "ERROR: " + ex.ToString() + Environment.NewLine;
            return null;
        }

    }

    public Tuple<bool, string> PeformImport(string xmlSourcePath, string path, int? DTT_Id, int OFF_Id, bool stopIfError)
    {
        var errormessage = "";
        // Only the key map is reset; snippets and cached terminology carry over from earlier
        // imports on this instance.
        _primaryKeys = new PrimaryKeyCollection();
        // The target path is split into its directory, with a trailing slash, and its file name;
        // the tuple pairs the success flag with all gathered error text.
        return new Tuple<bool, string>(ParseFile(xmlSourcePath, System.IO.Path.GetDirectoryName(path) + "/",
            System.IO.Path.GetFileName(path), DTT_Id, OFF_Id, stopIfError, ref errormessage), errormessage);
    }

    private bool ParseFile(string xmlSourcePath, string basePath, string fileName, int? DTT_Id, int OFF_Id,
        bool stopIfErrror, ref string errorMessage)
    {
        xmlSourcePath = Util.AdjustedPathForOs(xmlSourcePath);
        basePath = Util.AdjustedPathForOs(basePath);
        fileName = Util.AdjustedPathForOs(fileName);

        XmlDocument doc = new();
        string currentTableMessage = "";
        // The ref message is cleared on entry, so each nested call reports only its own errors,
        // which the caller then appends.
        errorMessage = "";
        OnNewStatus(fileName, false);
        string path = System.IO.Path.Combine(basePath, fileName);

        doc = GetXMLDocument(path, ref errorMessage);
        if (doc == null)
        {
            return false;
        }

        // Terminology and row processing read _DTT_Id, so it must be set before the table elements
        // below are handled.
        _DTT_Id = DTT_Id.GetValueOrDefault(1);

        // Only snippet elements directly under the document node are read, and one without a name
        // attribute is ignored.
        foreach (XmlNode snippetNode in doc.SelectNodes("snippet"))
        {
            var name = snippetNode.Attributes.GetNamedItem("name")?.Value ?? "";
            if (!string.IsNullOrEmpty(name))
            {
                _snippets[name] = snippetNode.InnerXml;
            }
        }

        // Children of the database root are handled in document order; element names other than
        // table and file, such as files, are skipped here.
        foreach (XmlNode xnode in doc.DocumentElement.SelectNodes("/database/*"))
        {
            if (xnode.Name == "table")
            {
                if (!ProcessTableNode(xnode, basePath, OFF_Id, stopIfErrror,
                    ref currentTableMessage))
                {
                    errorMessage = errorMessage + currentTableMessage + Environment.NewLine;
                    if (stopIfErrror)
                    {
                        return false;
                    }
                }
            }
            else if (xnode.Name == "file")
            {
                // The extension picks the branch: .sql runs a script, .bcp bulk-loads into the
                // table named by the table attribute, and anything else is parsed as another XML
                // file in the same folder.
                if (xnode.InnerText.EndsWith(".sql"))
                {
                    if (!ParseSQLFile(OFF_Id, basePath, xnode.InnerText, stopIfErrror, 
                        ref currentTableMessage))
                    {
                        errorMessage = errorMessage + currentTableMessage + Environment.NewLine;
                        if (stopIfErrror)
                        {
                            return false;
                        }
                    }
                }
                else if (xnode.InnerText.EndsWith(".bcp"))
                {
                    string path1 = Util.AdjustedPathForOs(System.IO.Path.Combine(basePath, xnode.InnerText));
                    string tableName = xnode.Attributes["table"].InnerText;
                    if (!_xmlImport.BulkInsert(path1, tableName))
                    {
                        errorMessage = errorMessage + _xmlImport.LatestErrorMessage + Environment.NewLine;
                        if (stopIfErrror)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    if (!ParseFile(xmlSourcePath, basePath, xnode.InnerText, DTT_Id, OFF_Id, stopIfErrror, 
                        ref currentTableMessage))
                    {
                        errorMessage = errorMessage + currentTableMessage + Environment.NewLine;
                        if (stopIfErrror)
                        {
                            return false;
                        }
                    }
                }
            }
        }

        foreach (XmlNode xnode in doc.DocumentElement.SelectNodes("/database/files/file"))
        {
            if (xnode.InnerText.EndsWith(".sql"))
            {
                if (!ParseSQLFile(OFF_Id, basePath, xnode.InnerText, stopIfErrror, ref currentTableMessage))
                {
                    errorMessage = errorMessage + currentTableMessage + Environment.NewLine;
                    if (stopIfErrror)
                    {
                        return false;
                    }
                }
            }
            else if (xnode.InnerText.EndsWith(".bcp"))
            {
                string path1 = Util.AdjustedPathForOs(System.IO.Path.Combine(basePath, xnode.InnerText));
                string tableName = xnode.Attributes["table"].InnerText;
                if (!_xmlImport.BulkInsert(path1, tableName))
                {
                    errorMessage = errorMessage + _xmlImport.LatestErrorMessage + Environment.NewLine;
                    if (stopIfErrror)
                    {
                        return false;
                    }
                }
            }
            else
            {
                var newbasePath = basePath;
                // A leading ~ makes the path relative to xmlSourcePath instead of the current
                // folder: with xmlSourcePath C:\src\ and ~\sub\a.xml, the last backslash is at
                // index 5, so the folder becomes C:\src\\sub\, collapsed to C:\src\sub\, and the
                // file name a.xml.
                if (xnode.InnerText.StartsWith("~"))
                {
                    int last = xnode.InnerText.LastIndexOf("\\");
                    if (last > -1)
                    {
                        newbasePath = xmlSourcePath + xnode.InnerText.Substring(0, last + 1).Replace("~", "");
                        newbasePath = newbasePath.Replace("\\\\", "\\");
                        newbasePath = Util.AdjustedPathForOs(newbasePath);
                        xnode.InnerText = xnode.InnerText.Substring(last + 1);
                    }
                    else
                    {
                        newbasePath = xmlSourcePath;
                        xnode.InnerText = xnode.InnerText.Replace("~", "");
                    }
                }
                else
                {
                    int last = xnode.InnerText.LastIndexOf("\\");
                    if (last > -1)
                    {
                        newbasePath += xnode.InnerText.Substring(0, last + 1);
                        xnode.InnerText = xnode.InnerText.Substring(last + 1);
                    }
                }
                if (!ParseFile(xmlSourcePath, newbasePath, xnode.InnerText, DTT_Id, OFF_Id, stopIfErrror, 
                    ref currentTableMessage))
                {
                    errorMessage = errorMessage + currentTableMessage + Environment.NewLine;
                    if (stopIfErrror)
                    {
                        return false;
                    }
                }
            }
        }

        // With stopIfError off, failures are still collected, so the walk continues but the result
        // is false.
        return (errorMessage == "");
    }

    private bool ParseSQLFile(int OFF_Id, string basePath, string fileName, bool stopIfError, ref string errorMessage)
    {
        basePath = Util.AdjustedPathForOs(basePath);
        fileName = Util.AdjustedPathForOs(fileName);

        string filecontents = null;
        errorMessage = "";
        OnNewStatus(fileName, false);
        try
        {
            StreamReader sr = new(Util.AdjustedPathForOs(System.IO.Path.Combine(basePath, fileName)));

            filecontents = sr.ReadToEnd();
            sr.Close();
        }
        catch (Exception ex)
        {
            errorMessage = errorMessage + "ERROR: " + ex.ToString() + Environment.NewLine;
            return false;
        }
        // The script is split at every newline followed by GO, in any letter case, and each piece
        // runs as its own batch, so a failing piece does not stop later ones unless stopIfError is
        // set.
        foreach (string statement in Regex.Split(filecontents, "\nGO", RegexOptions.IgnoreCase))
        {
            _xmlImport.RunSqlDataset(statement);
            if (_xmlImport.LatestErrorMessage != null)
            {
                errorMessage = errorMessage + _xmlImport.LatestErrorMessage + Environment.NewLine;
                if (stopIfError)
                {
                    return false;
                }
            }
        }

        return (errorMessage == "");
    }

    private bool ProcessTableNode(XmlNode tableNode, string basePath, int OFF_Id, bool stopIfError, ref string errorMessage)
    {
        string tableName = tableNode.Attributes["name"].Value;
        string rowMsg = "";
        // identityInsert and identityColumn must be present; deleteCascades and deleteNotIncluded
        // default to empty and false.
        bool identityInsert = bool.Parse(tableNode.Attributes["identityInsert"].Value);
        bool identityColumn = bool.Parse(tableNode.Attributes["identityColumn"].Value);
        string deleteCascades = tableNode.Attributes["deleteCascades"] == null ?
            "" : tableNode.Attributes["deleteCascades"].Value;
        bool deleteNotIncluded = tableNode.Attributes["deleteNotIncluded"] == null ?
            false : bool.Parse(tableNode.Attributes["deleteNotIncluded"].Value);
        List<RowInformation> RowList = [];
        bool anySelfReferences = false;
        // All rows are built before any SQL of this table runs, so a row can only translate keys
        // stored by earlier batches.
        foreach (XmlNode rowNode in tableNode.SelectNodes("row"))
        {
            var ri = this.ProcessRowNode(rowNode, basePath, OFF_Id, _DTT_Id);
            RowList.Add(ri);
            anySelfReferences = anySelfReferences || ri.IsSelfReference;
        }

        // There is at least one of the records with a self reference column present
        if (anySelfReferences)
        {
            // Rows are reordered so that a parent precedes its children: each pass moves rows
            // whose self-reference is absent, null (0) or already placed. Rows A (id 1, no
            // parent), B (id 2, parent 3) and C (id 3, parent 1) yield A and C in the first pass
            // and B in the second.
            List<RowInformation> RearrangedRowList = [];
            HashSet<int> Ids = [];
            while (RowList.Count > 0)
            {
                int countBefore = RowList.Count;
                foreach (RowInformation ri in new List<RowInformation>(RowList)) // copying the list
                {
                    int v = ri.SelfReferenceColumn?.ForeighnKeyId ?? 0;
                    if (v == 0 || Ids.Contains(v))
                    {
                        RearrangedRowList.Add(ri);
                        Ids.Add(ri.Id);
                        RowList.Remove(ri);
                    }
                }
                // Rows whose parent is not in this table keep their original order at the end.
                if (RowList.Count == countBefore)
                {
                    RearrangedRowList.AddRange(RowList);
                    break;
                }
            }
            RowList = RearrangedRowList;
        }
        StringBuilder sb = new();
        // The table variable collects one XML-id to database-id pair per row and is read back at
        // the end of the batch.
        sb.AppendLine("declare @ids table (tablePrefix varchar(3), off_id int, xmlId int, dbId int)");
        foreach (var ri in RowList)
        {
            sb.Append(ri.GetInsertOrUpdateSQL());
        }

        // Rows left out of the XML are deleted only for tables whose ids come from the XML and are
        // not identity columns.
        if (identityInsert && !identityColumn && deleteNotIncluded)
        {
            sb.AppendLine("begin try");
            if (!string.IsNullOrEmpty(deleteCascades))
            {
                // deleteCascades reads like Child=ParentCol;Other=Col: each pair deletes rows of
                // the named table whose column value is not among this batch's database ids,
                // before the table itself is cleared; pairs without exactly one = are skipped.
                foreach (var cascade in deleteCascades.Split([';'],
                    StringSplitOptions.RemoveEmptyEntries))
                {
                    var kv = cascade.Split('=');
                    if (kv.Length == 2)
                    {
                        sb.AppendLine($"delete from {kv[0]} where not exists (select * from @ids where dbId={kv[1]})");
                    }
                }
            }
            // Rows of this table whose prefix_Id was not written in this batch are deleted; any
            // SQL error in the deletes is caught and only printed, so the batch still returns its
            // ids.
            sb.AppendLine($"delete from {tableName} where not exists (select * from @ids where dbId={tableName.Substring(0,3)}_Id)");
            sb.AppendLine("end try");
            sb.AppendLine("begin catch");
            sb.AppendLine($"print 'Error removing data from {tableName}'");
            sb.AppendLine("end catch");
        }

        sb.AppendLine("select tablePrefix, off_id, xmlId, dbId from @ids");
        var tsql = sb.ToString();

        var ds = _xmlImport.RunSqlDataset(tsql);
        // A failed batch returns false at once, whatever stopIfError says, and its nested tables
        // are not processed.
        if (_xmlImport.LatestErrorMessage != null || ds == null || ds.Tables.Count == 0)
        {
            errorMessage = errorMessage + _xmlImport.LatestErrorMessage + Environment.NewLine;
            return false;
        }
        var dt = ds.Tables[0];
        foreach (DataRow dr in dt.Rows)
        {
            string tablePrefix = (string)dr["tablePrefix"];
            int xmlid = (int)dr["xmlId"];
            int dbid = (int)dr["dbId"];
            int? off_id = Util.CheckForNullableInteger(dr["off_Id"]);
            // Stored ids let foreign key columns of later rows and nested tables translate XML ids
            // to database ids.
            _primaryKeys[tablePrefix, off_id, xmlid.ToString()] = dbid.ToString();
        }


        // Nested table elements run after the parent's batch, so their references to the parent's
        // rows can be resolved.
        foreach (XmlNode xnode in tableNode.SelectNodes("table"))
        {
            if (!ProcessTableNode(xnode, basePath, OFF_Id, stopIfError, ref rowMsg))
            {
                errorMessage = errorMessage + rowMsg + Environment.NewLine;
                if (stopIfError)
                {
                    return false;
                }
            }
        }
        return true;
    }

    public void ClearTerminology()
    {
        _terminology.Clear();
    }

    public void LoadTerminology(int OFF_Id, int DTT_Id)
    {
        // The office id is used only when a terminology set is first created; later calls for the
        // same DTT_Id reuse it whatever office they pass.
        if (!_terminology.ContainsKey(DTT_Id))
        {
            _terminology[DTT_Id] = new DynamicTerminology(new TerminologyLoader(ServerProxyFactory.CreateDynamicTerminologyObject()), OFF_Id, DTT_Id);
            _terminology[DTT_Id].LoadTerminology();
        }
    }

    private string GetTerminology(int OFF_Id, int DTT_Id, string tag)
    {
        if (!_terminology.ContainsKey(DTT_Id))
        {
            _terminology[DTT_Id] = new DynamicTerminology(new TerminologyLoader(ServerProxyFactory.CreateDynamicTerminologyObject()), OFF_Id, DTT_Id);
            _terminology[DTT_Id].LoadTerminology();
        }
        return _terminology[DTT_Id].GetValue(tag, null);
    }

    private string GetAppliedValueForColumnNode(int OFF_Id, string basePath, ColumnInformation ci)
    {
        // Sources are tried in a fixed order and the first that yields text wins: a literal
        // terminology value, a translated terminology key (ignored when equal to the key), the
        // office default, the NULL literal, a translated foreign key, referenced file contents,
        // and finally the raw source value or empty text.
        if (!string.IsNullOrEmpty(ci.TerminologyKeyAsValue))
        {
            return ci.TerminologyKeyAsValue;
        }

        if (!string.IsNullOrEmpty(ci.TerminologyKey))
        {
            string translatedvalue = this.GetTerminology(OFF_Id, _DTT_Id.GetValueOrDefault(0),
                ci.TerminologyKey);
            if (!string.IsNullOrEmpty(translatedvalue) && translatedvalue != ci.TerminologyKey)
            {
                return translatedvalue;
            }
        }

        if (ci.UseOfficeDefault)
        {
            string officevalue = _xmlImport.GetOfficeDefault(OFF_Id, ci.ColumnName);
            if (!string.IsNullOrEmpty(officevalue))
            {
                return officevalue;
            }
        }

        // NULL in any letter case is returned as the upper-case literal.
        if (ci.SourceValue?.ToUpper() == "NULL")
        {
            return "NULL";
        }

        if (ci.IsForeighKeyReference)
        {
            string id = null;
            // The office-specific key is tried first, then the office-less one (stored as office
            // 0); with no match the XML id is returned unchanged, as for rows of the same table
            // not yet inserted.
            id = this._primaryKeys[ci.ForeignKeyPrefix, OFF_Id, ci.SourceValue];
            if (id == null)
            {
                id = this._primaryKeys[ci.ForeignKeyPrefix, null, ci.SourceValue];
            }
            if (id != null)
            {
                return id;
            }
            return ci.SourceValue;
        }

        if (!string.IsNullOrEmpty(ci.FileName))
        {
            // File errors are not caught here or by any caller up to PeformImport.
            var file = this.ReadFileData(basePath, ci.FileName);
            if (!string.IsNullOrEmpty(file))
            {
                return file;
            }
        }

        if (!string.IsNullOrEmpty(ci.SourceValue))
        {
            return ci.SourceValue;
        }
        return "";
    }

    /**
     * This function is quite specific to converting XML to SQL
     * It converts the XML representation of a record to SQL
     *  - It deals with primary keys and is able to do a translation of primary keys if needed
     *  - It also deals with terminology translation if present
     *  - It also handles values not there being updates to what is already in the database, and therefor
     * may not be inserts 
    */
    private RowInformation ProcessRowNode(XmlNode rowNode, string basePath, int OFF_Id, int? DTT_Id)
    {
        RowInformation rowInfo = new(rowNode, OFF_Id);

        // Only the first column with a given name is kept; XML comments between columns are
        // skipped.
        HashSet<string> columnNames = new();
        foreach (XmlNode colNode in rowNode.ChildNodes)
        {
            if (colNode is not XmlComment)
            {
                var columnInfo = new ColumnInformation(rowInfo, colNode, DTT_Id);
                if (!columnNames.Contains(columnInfo.ColumnName))
                {
                    columnInfo.Value = this.GetAppliedValueForColumnNode(OFF_Id, basePath, columnInfo);

                    // The numeric key is taken from the unquoted value; NULL and values starting
                    // with (select get no key.
                    if (columnInfo.IsForeighKeyReference && columnInfo.Value != "NULL" && !columnInfo.Value.StartsWith("(select"))
                    {
                        columnInfo.ForeighnKeyId = Util.IntegerOrZero(columnInfo.Value);
                    }
                    else
                    {
                        columnInfo.ForeighnKeyId = null;
                    }

                    // Quoting by value type happens last, so Columns hold SQL-ready literals for
                    // RowInformation.
                    columnInfo.Value = StringUtils.SqlSafe(columnInfo.Value, columnInfo.ValueType);
                    rowInfo.Columns.Add(columnInfo);
                    columnNames.Add(columnInfo.ColumnName);
                }
            }
        }
        return rowInfo;
    }

    /**
     * This function reads the contents of a file that a column in the xml refers to
     */
    private string ReadFileData(string basePath, string fileName)
    {
        string filecontents = null;
        StreamReader sr = new(Util.AdjustedPathForOs(System.IO.Path.Combine(basePath, fileName)));

        filecontents = sr.ReadToEnd();
        sr.Close();
        return filecontents;
    }
}
