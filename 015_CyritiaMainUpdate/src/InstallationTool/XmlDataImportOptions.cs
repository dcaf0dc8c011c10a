namespace Cyritia.Main.Update.InstallationTool
{
    /// <summary>
    /// One data set the installation tool can import: an entry of Options.xml (or of the options
    /// text) or an .xml file of the data folder, named by its path below that folder.
    /// </summary>
    public class XmlDataImportOptions
    {
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Offered when a new database is created.
        /// </summary>
        public bool CreateDatabase { get; set; }
        public string DatabasePrefix { get; set; }
    }
}
