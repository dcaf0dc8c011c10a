/*
 * Builds a paginated report from XML templates held in the cache and can render its pages as plain
 * text. Each CreateReport call records a ReportData entry, loads the template XML, lets the
 * template parse it and adds pages through AddPage, which numbers pages both overall and as
 * displayed; SetTotalPageNumberValues then fills in each page's total. Images are stored once per
 * content hash, and Refresh replays the recorded entries after Clear. For text output, the fill
 * and text items of each page are laid into a character grid.
 */
using System.Security.Cryptography;
using Microsoft.Maui.Graphics;
using Cyritia.Main.Common;
using Cyritia.Main.Report.Parsers;
using Cyritia.Main.Utility;
using System.Xml;
using Telerik.Windows.Documents.Media;
using Cyritia.Main.Report.Items;
using System.Text;

namespace Cyritia.Main.Report;

public class Report
{
    /// <summary>
    /// Every ReportData passed to CreateReport, in order; Refresh replays this list.
    /// </summary>
    private readonly List<ReportData> _reports = new List<ReportData>();
    /// <summary>
    /// Pages are keyed by their 1-based overall index across all included reports, not by displayed
    /// page number; Clear replaces the dictionary.
    /// </summary>
    private Dictionary<int, ReportPage> _pages = [];

    /// <summary>
    /// The same dictionary that ImagesData returns; its keys are the ones AddImageData hands back.
    /// </summary>
    public Dictionary<string, byte[]> _imagesData = [];

    // Maps content hash → key, so identical images share one entry
    private readonly Dictionary<string, string> _imageHashToKey = [];

    protected readonly ITemplateFactory _templateFactory;
    protected readonly ICyritiaLogger _cyritiaLogger;
    protected readonly ICache _cache;
    public Cyritia.Main.Model.Tables.IAM_InvoiceAttachmentMethod? IAM_Id { get; set; }

    public int Iteration { get; set; }

    public Dictionary<string, byte[]> ImagesData
    {
        get { return _imagesData; }
    }

    /// <summary>
    /// Returns the key under which the bytes are stored, which may differ from the key passed. A
    /// key already present is returned unchanged without hashing, and content already stored under
    /// another key returns that key. An empty key gets the next counter value ("1", "2", ...). Null
    /// or empty data stores nothing and returns null, so callers must use the returned key.
    /// </summary>
    public string? AddImageData(string key, byte[] data)
    {
        if (data == null || data.Length == 0) return null;
        if (!string.IsNullOrEmpty(key) && _imagesData.ContainsKey(key)) return key;

        string hash = Convert.ToHexString(SHA256.HashData(data));
        if (_imageHashToKey.TryGetValue(hash, out string? existingKey))
            return existingKey;

        // _imageDataIndex is not reset by Clear, so generated keys keep rising across refreshes.
        if (string.IsNullOrEmpty(key))
            key = (++_imageDataIndex).ToString();

        _imagesData[key] = data;
        _imageHashToKey[hash] = key;
        return key;
    }

    public byte[]? GetImageData(string name)
    {
        if (name == null) return null;
        return _imagesData.TryGetValue(name, out byte[]? data) ? data : null;
    }

    public List<ReportData> Reports
    {
        get => _reports;
    }

    /// <summary>
    /// Count of all pages added since the last Clear; also the highest key in _pages.
    /// </summary>
    private int _totalPagesInAllIncludedReports;
    /// <summary>
    /// Displayed page number of the last page added.
    /// </summary>
    private int _currentPageNumberAsDisplayedInReport;
    private int _imageDataIndex = 0;
    private ReportPage? mActivePage;
    private int mOFF_Id;
    private object? mObject;
    public string Text;

    /// <summary>
    /// Enough to rebuild one report: the ids passed to the cache lookup, the data object made
    /// current while it is built, and whether its page numbering restarts.
    /// </summary>
    public class ReportData
    {
        public int OFF_Id;
        public int REP_Id;
        public object? ObjectData;
        public bool ResetPageNumbers { get; set; }
    }

    public object? DataObject
    {
        get { return mObject; }
        set { mObject = value; }
    }

    public int OFF_Id
    {
        get { return mOFF_Id; }
        set { mOFF_Id = value; }
    }

    public ReportPage? ActivePage
    {
        get { return mActivePage; }
        set { mActivePage = value; }
    }

    public int TotalPagesInAllIncludedReports
    {
        get { return _totalPagesInAllIncludedReports; }
    }

    public int CurrentPageNumberAsDisplayedInReport
    {
        get { return _currentPageNumberAsDisplayedInReport; }
    }

    public bool? Landscape { get; set; }

    public Report(ITemplateFactory templateFactory, ICyritiaLogger cyritiaLogger, ICache cache)
    {
        _templateFactory = templateFactory;
        _cyritiaLogger = cyritiaLogger;
        _cache = cache;
    }

    /// <summary>
    /// pageNumber is the overall 1-based index. A number above the page count yields a new page
    /// that is neither stored nor made active; otherwise the stored page becomes ActivePage.
    /// </summary>
    public ReportPage GetPage(int pageNumber)
    {
        if (_pages.Count < pageNumber)
        {
            return new ReportPage(this);
        }

        mActivePage = _pages[ pageNumber ];
        return mActivePage;
    }

    private readonly List<ReportFileAttachment> _attachments = [];
    public List<ReportFileAttachment> Attachments
    {
        get
        {
            return _attachments;
        }
    }

    public bool Refresh()
    {
        // Copy first: Clear empties _reports and each CreateReport call adds its entry back, so
        // enumerating _reports itself would fail.
        List<ReportData> reports = new List<ReportData>(_reports);
        Clear();

        foreach (ReportData rd in reports)
        {
            CreateReport(rd);
        }

        return true;
    }

    /// <summary>
    /// Makes obj the current data object before delegating, so it is captured in the new
    /// ReportData.
    /// </summary>
    public bool CreateReport(int OFF_Id, int REP_Id, object? obj,
        bool resetPageNumbers)
    {
        mObject = obj;
        return CreateReport(OFF_Id, REP_Id, resetPageNumbers);
    }

    /// <summary>
    /// Uses whatever DataObject is current at call time.
    /// </summary>
    public bool CreateReport(int OFF_Id, int REP_Id, 
        bool resetPageNumbers)
    {
        ReportData rd = new ReportData
        {
            OFF_Id = OFF_Id,
            REP_Id = REP_Id,
            ObjectData = mObject,
            ResetPageNumbers = resetPageNumbers
        };
        mOFF_Id = OFF_Id;

        return CreateReport(rd);
    }

    private bool CreateReport(ReportData rd)
    {
        XmlDocument doc = new XmlDocument();
        Template? template = null;
        XmlNode? reportNode = null;

        // Recorded before the template is loaded, so an entry whose XML fails to parse stays in
        // the list and is tried again by Refresh.
        _reports.Add(rd);

        // Restores the entry's own id and data object, which matters when Refresh replays several
        // entries.
        mOFF_Id = rd.OFF_Id;
        mObject = rd.ObjectData;

        Common.CacheItems.SelectableItems.Report
            report = _cache.Reports.GetSingle(rd.OFF_Id, rd.REP_Id, true);

        // Invalid XML is logged and reported as false; no page is added and page totals are left
        // as they were.
        try
        {
            doc.LoadXml(report.REP_Data);
        }
        catch (XmlException e)
        {
            _cyritiaLogger.LogError(e, "");
            return false;
        }

        // Displayed numbering restarts before the first page is added, so that page shows 1.
        if (rd.ResetPageNumbers)
        {
            _currentPageNumberAsDisplayedInReport = 0;
        }

        template = _templateFactory.Create(this);

        reportNode = doc.DocumentElement.SelectSingleNode("/template");    // for now, we expect one template

        // Without a template root element no page is created, yet the method still returns true.
        if (reportNode != null)
        {
            template.ParseXML(null, reportNode);
            Landscape = template.Landscape;

            ReportPage page = AddPage(template.PaperWidth, template.PaperHeight);

            if (rd.ResetPageNumbers)
            {
                // Marks where a numbering run starts; SetTotalPageNumberValues uses it to split
                // the totals.
                page.NewPageNumbersFromThisPage = true;
            }

            // One pass per template iteration, with Iteration exposing the 1-based pass. A page is
            // added between passes but not after the last, so Iterations = 3 gives the first page
            // plus two more; Iterations below 1 leaves only the first page.
            for (int i = 1; i <= template.Iterations; i++)
            {
                Iteration = i;

                Base.CreateReport(template, new PointF(0, 0));

                if (i < template.Iterations)
                {
                    AddPage(template.PaperWidth, page.PaperHeight);
                }
            }
        }

        SetTotalPageNumberValues();

        return true;
    }

    /// <summary>
    /// Walks the pages from last to first so each run of displayed numbers gets its own total; a
    /// run ends where the next page starts new numbering. Example: displayed numbers 1,2,3,1,2 with
    /// the reset on page 4 give totals 3,3,3,2,2. All pages are recomputed after each report.
    /// </summary>
    private void SetTotalPageNumberValues()
    {
        int lastPageNumber = 0;

        for (int i = _totalPagesInAllIncludedReports; i >= 1; i--)
        {
            if (i == _totalPagesInAllIncludedReports
            || _pages[i + 1].NewPageNumbersFromThisPage)
            {
                lastPageNumber = _pages[i].PageNumber;
            }
            else
            {
                lastPageNumber = Math.Max(lastPageNumber, _pages[i].PageNumber);
            }

            _pages[i].TotalPages = lastPageNumber;
        }
    }

    /// <summary>
    /// Drops pages, recorded reports and stored images; the generated image key counter is kept.
    /// </summary>
    public void Clear()
    {
        _pages = new Dictionary<int, ReportPage>();

        _totalPagesInAllIncludedReports = 0;
        _currentPageNumberAsDisplayedInReport = 0;

        _reports.Clear();

        _imagesData.Clear();
        _imageHashToKey.Clear();
    }

    /// <summary>
    /// Both counters advance: the overall one keys the page in _pages and the displayed one becomes
    /// PageNumber. The new page becomes ActivePage.
    /// </summary>
    public ReportPage AddPage(int paperWidth, int paperHeight)
    {
        ReportPage page = new ReportPage(this);

        _totalPagesInAllIncludedReports++;
        _currentPageNumberAsDisplayedInReport++;

        page.PageNumber = _currentPageNumberAsDisplayedInReport;
        page.PaperWidth = paperWidth;
        page.PaperHeight = paperHeight;

        _pages[_totalPagesInAllIncludedReports] = page;

        mActivePage = page;

        return page;
    }

    /// <summary>
    /// Adds this page's row count to TextDataLines without resetting it; the parameterless overload
    /// resets it first.
    /// </summary>
    public string GetTextDataReport(int pageNumber)
    {
        char[,] matrix = GetPageMatrix(pageNumber);

        _textDataLines += matrix.GetLength(0);

        return GetMatrixString(matrix);
    }

    private int _textDataLines = 0;
    public int TextDataLines => _textDataLines;

    /// <summary>
    /// Concatenates every page's text in overall order; afterwards TextDataLines equals the rows
    /// summed over all pages.
    /// </summary>
    public string GetTextDataReport()
    {
        int page = 0;
        StringBuilder report = new StringBuilder();

        _textDataLines = 0;

        for (page = 1; page <= TotalPagesInAllIncludedReports; page++)
        {
            report.Append(GetTextDataReport(page));
        }

        return report.ToString();
    }

    /// <summary>
    /// Each grid row becomes one line. Empty cells ('\0') turn into spaces only when a character
    /// follows them in the row, so trailing gaps vanish. Example: a row A,\0,\0,B,\0 gives "A  B"
    /// and a newline.
    /// </summary>
    private static string GetMatrixString(char[,] matrix)
    {
        int x = 0;
        int y = 0;
        int noCharCount = 0;
        var sb = new StringBuilder();

        for (y = 0; y < matrix.GetLength(0); y++)
        {
            noCharCount = 0;
            for (x = 0; x < matrix.GetLength(1); x++)
            {
                if (matrix[y, x] == Convert.ToChar(0))
                {
                    noCharCount += 1;
                }
                else
                {
                    if (noCharCount > 0)
                    {
                        sb.Append(' ', noCharCount);
                        noCharCount = 0;
                    }

                    sb.Append(matrix[y, x]);
                }
            }

            sb.Append(Environment.NewLine);
        }

        return sb.ToString();
    }

    /// <summary>
    /// Rows are y and columns x. Fill items are drawn first and text items second, so text
    /// overwrites fill where they overlap; other item types are ignored.
    /// </summary>
    private char[,] GetPageMatrix(int pageNumber)
    {
        Size matrixSize = GetPageMatrixSize(pageNumber);
        var matrix = (char[,])Array.CreateInstance(typeof(char),
            int.Parse(matrixSize.Height.ToString()),
            int.Parse(matrixSize.Width.ToString()));

        ReportPage page = GetPage(pageNumber);

        foreach (ReportItem ri in page.ReportItems)
        {
            if (ri is TextItemFill)
            {
                var fi = (TextItemFill)ri;
                AddToMatrix(ref matrix, fi);
            }
        }

        foreach (ReportItem ri in page.ReportItems)
        {
            if (ri is TextItemText)
            {
                var ti = (TextItemText)ri;
                AddToMatrix(ref matrix, ti);
            }
        }

        return matrix;
    }

    /// <summary>
    /// Fills every cell of the item's rectangle with its FillCharacter; Convert.ToInt32 rounds the
    /// float coordinates to the nearest integer.
    /// </summary>
    private static void AddToMatrix(ref char[,] matrix, TextItemFill fi)
    {
        int y = 0;
        int x = 0;

        for (x = Convert.ToInt32(fi.Location.X); x < Convert.ToInt32(fi.Location.X) + Convert.ToInt32(fi.Size.Width); x++)
        {
            for (y = Convert.ToInt32(fi.Location.Y); y < Convert.ToInt32(fi.Location.Y) + Convert.ToInt32(fi.Size.Height); y++)
            {
                matrix[y, x] = fi.FillCharacter;
            }
        }
    }

    /// <summary>
    /// Writes the item's Name on a single row starting at its location, cut to the item's width; a
    /// null Name writes nothing.
    /// </summary>
    private static void AddToMatrix(ref char[,] matrix, TextItemText ti)
    {
        int y = 0;
        int x = 0;
        int i = 0;

        if (ti.Name == null)
            return;

        char[] line = ti.Name.ToCharArray();

        y = Convert.ToInt32(ti.Location.Y);
        x = Convert.ToInt32(ti.Location.X);

        for (i = 0; i < Math.Min(line.Length, Convert.ToInt32(ti.Size.Width)); i++)
        {
            matrix[y, x + i] = line[i];
        }
    }

    /// <summary>
    /// The grid size is the furthest right and bottom edge of any item on the page; an empty page
    /// gives 0 by 0 and so no lines.
    /// </summary>
    private Size GetPageMatrixSize(int pageNumber)
    {
        int contentWidth = 0;
        int contentHeight = 0;
        ReportPage page = GetPage(pageNumber);

        foreach (ReportItem ri in page.ReportItems)
        {
            contentWidth = Math.Max(contentWidth, Convert.ToInt32(ri.Location.X + ri.Size.Width));
            contentHeight = Math.Max(contentHeight, Convert.ToInt32(ri.Location.Y + ri.Size.Height));
        }

        return new Size(contentWidth, contentHeight);
    }

    /// <summary>
    /// The three converters pass straight through to Unit.
    /// </summary>
    public static double MmToDip(double value)
    {
        return Unit.MmToDip(value);
    }

    public static double DipToMm(double value)
    {
        return Unit.DipToMm(value);
    }

    public static double PointToDip(double value)
    {
        return Unit.PointToDip(value);
    }
}
