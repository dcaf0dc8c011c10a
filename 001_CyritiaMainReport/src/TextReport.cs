/*
 * Produces the subject and body text of messages, such as internet order approval or denial
 * emails, from report definitions in the cache. Script reports are rendered through RazorEngine
 * with a data object as the model. Other reports hold an XML fragment whose text, query and item
 * nodes are expanded either from a DataSet or from an object read by reflection. Reports for a
 * customer are chosen by the server report service and loaded through the cache. Item and query
 * errors shrink to empty text, while whole-report failures are logged.
 */
using Cyritia.Main.Server;
using Cyritia.Main.Utility;
using System.Data;
using System.Xml;
using Cyritia.Main.Common;
using System.Text;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Tables;
using RazorEngine;
using RazorEngine.Templating;
using System.Collections;
using System.Net;
using System.IO.Hashing;

namespace Cyritia.Main.Report;

public class TextReport
{
    protected readonly ITextReportDataItemFactory _textReportDataItemFactory;
    protected readonly ICyritiaLogger _cyritiaLogger;
    protected readonly ICache _cache;
    protected readonly Cyritia.Main.Server.Interfaces.Reports.ITextReport _serverReport;

    #region GetInternetOrderApprove
    /// <summary>
    /// Approve and deny differ only in the message type used to pick the report.
    /// </summary>
    public TextReportReport? GetInternetOrderApproveEmail(int
        OFF_Id, int CUS_Id, int CRE_Id, int PST_Id, object del)
    {
        return GetTextReportForCustomer(OFF_Id, CUS_Id,
            CRE_Id, PST_Id, MET_MessageType.InternetReportApproved, del);
    }
    #endregion

    #region GetInternetOrderDeny
    public TextReportReport? GetInternetOrderDenyEmail(int
        OFF_Id, int CUS_Id, int CRE_Id, int PST_Id, object del)
    {
        return GetTextReportForCustomer(OFF_Id, CUS_Id,
            CRE_Id, PST_Id, MET_MessageType.InternetReportDenied, del);
    }
    #endregion

    #region GetTextReports
    /// <summary>
    /// Only DoParse runs inside the try, so a failure in picking or loading the report propagates.
    /// A parse failure is logged and returned as an error report carrying the message and the
    /// exception text.
    /// </summary>
    private TextReportReport? GetTextReportForCustomer(
        int OFF_Id, int CUS_Id, int CRE_Id,
        int PST_Id, MET_MessageType messageType, object del)
    {
        Cyritia.Main.Common.CacheItems.SelectableItems.Report report = GetReportForCustomer(messageType, OFF_Id, CUS_Id, CRE_Id, PST_Id);

        try
        {
            return DoParse(report, del);
        }
        catch (Exception ex)
        {
            var msg = $"Failed to compile report \"{report.REP_Name}\"(REP_Id:"
                + $"{report.REP_Id}, type: {(RET_ReportType)report.REP_RET_Id})";
            _cyritiaLogger.LogError(ex, msg);
            return new TextReportReport("Error", msg + "\n" + ex.ToString(), false);
        }
    }

    public TextReportReport? GetReport(int OFF_Id, int REP_Id, object obj)
    {
        Cyritia.Main.Common.CacheItems.SelectableItems.Report report =
            _cache.Reports.GetSingle(OFF_Id, REP_Id, true);

        return DoParse(report, obj);
    }

    /// <summary>
    /// The server report service chooses the report id from the given ids and message type; the
    /// definition itself then comes from the cache.
    /// </summary>
    public Cyritia.Main.Common.CacheItems.SelectableItems.Report GetReportForCustomer(MET_MessageType MessageType,
        int OFF_Id, int CUS_Id, int CRE_Id, int PST_Id)
    {
        int reportId = _serverReport.GetReportForCustomer(OFF_Id, CUS_Id,
        CRE_Id, PST_Id, MessageType);

        return _cache.Reports.GetSingle(OFF_Id, reportId, true);
    }
        #endregion

        #region Parsing the xml

        #region xml
        /// <summary>
        /// Returns null for null data; REP_Subject is not read here.
        /// </summary>
        public TextReportReport? DoParse(string REP_Data, string REP_Subject, DataSet ds)
    {

        XmlDocument doc = new XmlDocument();
        XmlNode? node = null;

        if (REP_Data == null)
        {
            return null;
        }

        // Wrapping lets a fragment with several top-level nodes or bare text parse as one
        // document; FirstChild is the elem node, whose children are walked.
        doc.LoadXml("<root><elem>" + REP_Data + "</elem></root>");
        node = doc.DocumentElement!.FirstChild;

        return ParseNode(node, ds);
    }

    /// <summary>
    /// Text, query and item output go to one builder, and a nested header's parsed Body goes to the
    /// other; an empty builder is passed on as null. Items at this level read the first row of the
    /// first table, so ds needs at least one table with one row.
    /// </summary>
    private TextReportReport ParseNode(XmlNode? node, DataSet ds)
    {
        StringBuilder reportSubject = new StringBuilder();
        StringBuilder reportBody = new StringBuilder();
        DataRow dr = ds.Tables[0].Rows[0];

        foreach (XmlNode n in node!.ChildNodes)
        {
            if (n is XmlText)
            {
                reportSubject.Append(n.InnerText);
            }
            else
            {
                switch (n.Name.ToLower())
                {
                    case "query":
                        reportSubject.Append(ParseQuery(n, ds));
                        break;

                    case "item":
                        reportSubject.Append(ParseItem(n, dr));
                        break;

                    case "header":
                        reportBody.Append(ParseNode(n, ds).Body);
                        break;
                }
            }
        }

        return new TextReportReport(reportBody.Length > 0 ? reportBody.ToString() : null,
            reportSubject.Length > 0 ? reportSubject.ToString() : null, false);
    }

    /// <summary>
    /// TextReportQuery's Command names a table in ds. For each of its rows, the query's text and
    /// item children are output again, in order; a missing table gives empty text. Non-empty output
    /// gets a leading newline, and any exception gives empty text.
    /// </summary>
    private string ParseQuery(XmlNode node, DataSet ds)
    {
        StringBuilder repData = new StringBuilder();
        TextReportQuery? tr = null;

        try
        {
            tr = new TextReportQuery(node);

            if (ds.Tables.Contains(tr.Command))
            {
                foreach (DataRow dr in ds.Tables[tr.Command].Rows)
                {
                    foreach (XmlNode n in node.ChildNodes)
                    {
                        if (n is XmlText)
                        {
                            repData.Append(n.InnerText);
                        }
                        else if (string.Equals(n.Name, "item", StringComparison.OrdinalIgnoreCase))
                        {
                            repData.Append(ParseItem(n, dr));
                        }
                    }
                }
            }
            if (repData.Length > 0)
            {
                repData.Insert(0, Environment.NewLine);
            }

            return repData.ToString();
        }
        catch (Exception)
        {
            return "";
        }
    }

    /// <summary>
    /// A failing item gives empty text instead of stopping the report.
    /// </summary>
    private string ParseItem(XmlNode n, DataRow dr)
    {
        TextReportDataItem? dataItem = null;

        try
        {
            dataItem = _textReportDataItemFactory.Create(n, dr);
            return dataItem.ToString()!;
        }
        catch (Exception)
        {
            return "";
        }
    }
    #endregion

    #region new object/razor
    /// <summary>
    /// A null report gives null. For Script reports the subject and body are rendered separately:
    /// the subject is HTML-decoded and the body is not, and a failed part is replaced by a fixed
    /// error text. Other reports parse REP_Data as an XML fragment, as the DataSet overload does,
    /// with data as the source.
    /// </summary>
    public TextReportReport? DoParse(Common.CacheItems.SelectableItems.Report report, object data)
    {
        if (report?.REP_RET_Id == (int)RET_ReportType.Script)
        {
            // Keys combine the report id and a content hash, so changed template text compiles
            // under a new key while unchanged text reuses what RazorEngine compiled under that
            // key.
            string subjKey = $"subj_{report.REP_Id}_{ContentHash(report.REP_Subject)}";
            string bodyKey = $"body_{report.REP_Id}_{ContentHash(report.REP_Data)}";

            string? subject = RunOrCompile(report.REP_Subject, subjKey, data);
            string? body = RunOrCompile(report.REP_Data, bodyKey, data);

            return new TextReportReport(
                WebUtility.HtmlDecode(subject ?? "Error compiling subject"),
                body ?? "Error compiling body",
                true);
        }

        if (string.IsNullOrEmpty(report?.REP_Data))
        {
            return null;
        }

        XmlDocument doc = new XmlDocument();
        doc.LoadXml("<root><elem>" + report.REP_Data + "</elem></root>");
        return ParseNode(doc.DocumentElement!.FirstChild, data);
    }

    /// <summary>
    /// Passes null as the model type; any compile or run error is logged with its key and turns
    /// into null.
    /// </summary>
    private string? RunOrCompile(string template, string key, object data)
    {
        try
        {
            return Engine.Razor.RunCompile(template, key, null, data);
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex, "Failed to compile/run template key=" + key);
            return null;
        }
    }

    /// <summary>
    /// Null or empty content maps to "empty"; otherwise the 32-bit XxHash of the UTF-8 bytes is
    /// written as 8 lowercase hex digits, zero-padded.
    /// </summary>
    private static string ContentHash(string? content)
    {
        if (string.IsNullOrEmpty(content)) return "empty";
        return XxHash32.HashToUInt32(Encoding.UTF8.GetBytes(content)).ToString("x8");
    }

    /// <summary>
    /// Same walk as the DataSet overload, but items and queries read from the object instead of a
    /// table row, so there is no first-row requirement.
    /// </summary>
    private TextReportReport ParseNode(XmlNode? node, object data)
    {
        StringBuilder reportSubject = new StringBuilder();
        StringBuilder reportBody = new StringBuilder();

        foreach (XmlNode n in node!.ChildNodes)
        {
            if (n is XmlText)
            {
                reportSubject.Append(n.InnerText);
            }
            else
            {
                switch (n.Name.ToLower())
                {
                    case "query":
                        reportSubject.Append(ParseQuery(n, data));
                        break;

                    case "item":
                        reportSubject.Append(ParseItem(n, data));
                        break;

                    case "header":
                        reportBody.Append(ParseNode(n, data).Body);
                        break;
                }
            }
        }

        return new TextReportReport(reportBody.Length > 0 ? reportBody.ToString() : null,
            reportSubject.Length > 0 ? reportSubject.ToString() : null, false);
    }

    /// <summary>
    /// ReflectionUtil resolves Command on data. Only an enumerable result is expanded, once per
    /// element, with items and nested queries read from that element, so queries can nest to any
    /// depth. A null or non-enumerable result gives empty text.
    /// </summary>
    private string ParseQuery(XmlNode node, object data)
    {
        StringBuilder repData = new StringBuilder();

        try
        {

            TextReportQuery tr = new TextReportQuery(node);

            var itemData = ReflectionUtil.GetObjectData(data, tr.Command, false);

            if (itemData != null)
            {

                if (itemData is IEnumerable enumerable)
                {
                    foreach (object item in enumerable)
                    {
                        foreach (XmlNode n in node.ChildNodes)
                        {
                            if (n is XmlText)
                            {
                                repData.Append(n.InnerText);
                            }
                            else if (string.Equals(n.Name, "item", StringComparison.OrdinalIgnoreCase))
                            {
                                repData.Append(ParseItem(n, item));
                            }
                            else if (string.Equals(n.Name, "query", StringComparison.OrdinalIgnoreCase))
                            {
                                repData.Append(ParseQuery(n, item));
                            }
                        }
                    }
                }
            }
            if (repData.Length > 0)
            {
                repData.Insert(0, Environment.NewLine);
            }
            return repData.ToString();
        }
        catch (Exception)
        {
            return "";
        }
    }

    /// <summary>
    /// Unlike the DataSet version, the result may be null if the item's ToString returns null.
    /// </summary>
    private string? ParseItem(XmlNode n, object data)
    {
        try
        {
            var dataItem = _textReportDataItemFactory.Create(n, data);
            return dataItem.ToString();
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }
    #endregion

    #endregion

    public TextReport(ITextReportDataItemFactory textReportDataItemFactory,
		Cyritia.Main.Server.Interfaces.Reports.ITextReport serverReport,
		ICyritiaLogger cyritiaLogger, ICache cache)
	{
		_textReportDataItemFactory = textReportDataItemFactory;
		_serverReport = serverReport;
		_cyritiaLogger = cyritiaLogger;
		_cache = cache;
	}
}
