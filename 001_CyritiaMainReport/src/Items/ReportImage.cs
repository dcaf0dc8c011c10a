namespace Cyritia.Main.Report.Items
{
    /// <summary>
    /// Summary description for ReportImage.
    /// </summary>
    public class ReportImage : ReportItem
    {
        public string Name { get; set; }

        public string ImageKey { get; set; }

        /// <summary>
        /// Holds the resolution the image is meant to be rendered at.
        /// </summary>
        public int TargetDPI { get; set; }

    }
}
