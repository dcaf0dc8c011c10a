using Cyritia.Main.Utility.ExcelExporter.Data;

namespace Cyritia.Main.Utility.ExcelExporter.Exporters;

/// <summary>
/// Saves workbooks through the Telerik conversion and logs failures instead of throwing them.
/// </summary>
public class AutomationExporter : Exporter
{
    protected readonly ICyritiaLogger _cyritiaLogger;

    public AutomationExporter(ICyritiaLogger cyritiaLogger)
    {
        _cyritiaLogger = cyritiaLogger;
    }

    /// <summary>
    /// Generates an Excel and opens it.
    /// </summary>
    /// <param name="wb">The workbook</param>
    /// <returns>True if no errors occured</returns>
    public override bool OpenInExcel(Workbook wb)
    {
        // Passes false for suppressOpen, so the file is saved and also opened.
        return OpenInExcel(wb, out _, false);
    }

    /// <summary>
    /// Generates an Excel file without opening it and copies it into a stream.
    /// </summary>
    /// <param name="wb">The workbook</param>
    /// <returns>The file contents, or null if an error occured</returns>
    public MemoryStream? GetMemoryStream(Workbook wb)
    {
        // Saves without opening and copies the file into memory.
        if (!OpenInExcel(wb, out var filepath, true))
        {
            return null;
        }

        MemoryStream memeoryStream = new MemoryStream();

        using (FileStream file = new FileStream(filepath, FileMode.Open, FileAccess.Read))
            file.CopyTo(memeoryStream);

        // The stream's position is at its end after the copy; set it to zero before reading.
        memeoryStream.Position = 0;
        return memeoryStream;
    }

    /// <summary>
    /// Generates an Excel and opens it.
    /// </summary>
    /// <param name="wb">The workbook</param>
    /// <param name="fileName">Used to return the created file</param>
    /// <returns>True if no errors occured</returns>
    public override bool OpenInExcel(Workbook wb, out string? fileName, bool suppressOpen)
    {
        // Left empty when saving throws, so callers must check the return value before using the
        // name.
        fileName = "";

        try
        {
            // The name given here is used by the conversion call; the saved path it returns is
            // what comes back through the out parameter.
            fileName = wb.ConvertToTelerikAndSaveFile("K2_EXCEL_EXPORT", suppressOpen);
        }
        catch (Exception exc)
        {
            _cyritiaLogger.LogError(exc, "");
            return false;
        }

        return true;
    }


    /// <summary>
    /// Generates an Excel and opens it.
    /// </summary>
    /// <param name="wb">The workbook</param>
    /// <param name="filePath">Full path of the file to save</param>
    /// <returns>True if no errors occured</returns>
    public override bool OpenInExcel(Workbook wb, string filePath, bool suppressOpen)
    {
        try
        {
            var fileInfo = new FileInfo(filePath);
            // The returned path is assigned to the parameter only and is not passed back to the
            // caller.
            filePath = wb.ConvertToTelerikAndSaveFile(fileInfo, suppressOpen);
        }
        catch (Exception exc)
        {
            _cyritiaLogger.LogError(exc, "");
            return false;
        }

        return true;
    }
}
