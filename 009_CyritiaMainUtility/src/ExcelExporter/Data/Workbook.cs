/*
 * Holds the styles and worksheets of one export and writes them to an .xlsx file through Telerik's
 * spreadsheet model. Worksheets are converted into a fresh Telerik workbook in list order and
 * exported with XlsxFormatProvider, and the file can then be opened in the shell. When only a name
 * is given, a unique path in the temp folder is built from the name, a timestamp and a GUID.
 */
using System.Diagnostics;
using Cyritia.Main.AdjustedTime;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;

namespace Cyritia.Main.Utility.ExcelExporter.Data;

public class Workbook
{
    private List<Style> _styles = new();
    private List<Worksheet> _workSheets = new();

    public List<Style> Styles
    {
        get => _styles;
        // A null assignment is replaced with an empty list, so the getter never returns null.
        set => _styles = value ?? new List<Style>();
    }

    public List<Worksheet> WorkSheets
    {
        get => _workSheets;
        set => _workSheets = value ?? new List<Worksheet>();
    }

    /// <summary>
    /// These index-based accessors follow List indexing, so an index outside 0 to Count-1 throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public void SetStyle(int index, Style s)
    {
        _styles[index] = s;
    }

    public Style GetStyle(int index)
    {
        return _styles[index];
    }

    public void AddStyle(Style s)
    {
        Styles.Add(s);
    }

    public void SetWorksheet(int index, Worksheet ws)
    {
        _workSheets[index] = ws;
    }

    public Worksheet GetWorksheet(int index)
    {
        return _workSheets[index];
    }

    public void AddWorksheet(Worksheet ws)
    {
        // An unnamed sheet gets a number one past the current count; with two sheets already
        // added, the new one is called New Sheet 3.
        if (string.IsNullOrEmpty(ws.Name)) ws.Name = $"New Sheet {_workSheets.Count + 1}";
        _workSheets.Add(ws);
    }

    public string ConvertToTelerikAndSaveFile(string fileName, bool suppressOpen)
    {
        var fileInfo = GetANewTempFile(fileName);
        return ConvertToTelerikAndSaveFile(fileInfo, suppressOpen);
    }

    public string ConvertToTelerikAndSaveFile(FileInfo file, bool suppressOpen)
    {
        var workbook = new Telerik.Windows.Documents.Spreadsheet.Model.Workbook();
        foreach (var ws in WorkSheets)
            ws.ConvertToTelerikWorksheet(workbook);
        var provider = new XlsxFormatProvider();
        // Creates the target folder if it is missing; FileMode.Create then overwrites any existing
        // file at that path.
        if (file.DirectoryName != null) Directory.CreateDirectory(file.DirectoryName);
        using (var output = file.Open(FileMode.Create, FileAccess.ReadWrite, FileShare.None))
        {
            provider.Export(workbook, output, new TimeSpan(0, 10, 0));
        }

        if (!suppressOpen)
        {
            TryOpenFile(file);
        }

        return file.FullName;
    }

    /// <summary>
    /// Opens the file with its associated program through the shell; if that raises Win32Exception,
    /// Explorer is started with the file selected instead.
    /// </summary>
    private static void TryOpenFile(FileInfo file)
    {
        try
        {
            ProcessStartInfo startInfo = new() { FileName = file.FullName, UseShellExecute = true };
            Process.Start(startInfo);
        }
        catch (System.ComponentModel.Win32Exception)
        {
            Process.Start("explorer.exe", "/select, " + file.FullName);
        }
    }

    private static FileInfo GetANewTempFile(string fileName)
    {
        // A blank or whitespace name becomes Export, and the loop rebuilds the path with a new
        // timestamp and GUID until no file exists there.
        if (string.IsNullOrWhiteSpace(fileName)) fileName = "Export";

        var basePath = Path.GetTempPath();
        var fileNameToUse = BuildTempFilePath(basePath, fileName);
        while (File.Exists(fileNameToUse)) fileNameToUse = BuildTempFilePath(basePath, fileName);
        return new FileInfo(fileNameToUse);
    }

    private static string BuildTempFilePath(string basePath, string fileName)
    {
        var now = Time.Now.ToString("yyyy-MM-dd_HH-mm-ss", System.Globalization.CultureInfo.InvariantCulture);
        return Path.Combine(
            basePath,
            $"{fileName}_{now}_{Guid.NewGuid()}.xlsx"
        );
    }
}
