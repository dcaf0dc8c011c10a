using Cyritia.Main.Utility.ExcelExporter.Data;

namespace Cyritia.Main.Utility.ExcelExporter.Exporters;

/// <summary>
/// Abstract base-class for an exporter. Includes events about Exporter progress.
/// </summary>
public abstract class Exporter
{
    #region Fields

    /// <summary>
    /// Stores all Styles that can be used during genration of the worksheet
    /// </summary>
    public StylesContainer Styles = new StylesContainer();

    /// <summary>
    /// Can be set to True to cancel the operation
    /// </summary>
    public bool Cancel = false;

    #endregion

    #region Methods

    #region Event

    /// <summary>
    /// Exporter event arguments. Contains information about the progress.
    /// </summary>
    public class ExporterEventArgs : EventArgs
    {
        #region Properties

        private readonly int _done;

        /// <summary>
        /// Number of steps completed, compared with Total for progress reporting.
        /// </summary>
        public int Done
        {
            get { return _done; }
        }

        private readonly int _total;

        public int Total
        {
            get { return _total; }
        }

        #endregion
        #region Constructors

        /// <summary>
        /// Leaves Done and Total at zero.
        /// </summary>
        public ExporterEventArgs()
        {
        }

        public ExporterEventArgs(int done, int total)
        {
            _done = done;
            _total = total;
        }

        #endregion
    }

    public delegate void StepDoneEventHandler(object sender, ExporterEventArgs e);

    public event StepDoneEventHandler? StepDone;

    /// <summary>
    /// Raises StepDone on the calling thread; with no subscribers nothing happens.
    /// </summary>
    protected void OnStepDone(ExporterEventArgs e)
    {
        StepDone?.Invoke(this, e);
    }

    #endregion

    #region Open in Excel

    /// <summary>
    /// Opens the data in Excel.
    /// </summary>
    /// <param name="wb">The Workbook containing the data.</param>
    /// <returns>True if the file was successfully opened in Excel</returns>
    public abstract bool OpenInExcel(Workbook wb);

    /// <summary>
    /// Opens the data in Excel.
    /// </summary>
    /// <param name="wb">The Workbook containing the data.</param>
    /// <param name="fileName">The name of the saved excel file</param>
    /// <returns>True if the file was successfully opened in Excel</returns>
    public abstract bool OpenInExcel(Workbook wb, out string? fileName, bool suppressOpen);

    /// <summary>
    /// Opens the data in Excel.
    /// </summary>
    /// <param name="wb">The Workbook containing the data.</param>
    /// <param name="fileName">Save full name path</param>
    /// <returns>True if the file was successfully saved to path given</returns>
    public abstract bool OpenInExcel(Workbook wb, string fileName, bool suppressOpen);

    #endregion

    #endregion
}
