/*
 * Holds a file-storage record's settings: int ids, name and source folder, poller and reader class
 * names with their settings strings, and two flags, all plain settable properties.
 */
namespace Cyritia.Main.Api.Model.Parameters.FileStorage
{
    public class PollerServiceSaveFileStorageParameter
    {
        public int OFF_Id { get; set; }
        public int FST_Id { get; set; }
        public int FST_FFT_Id { get; set; }
        public string FST_Name { get; set; }
        public string FST_SourceFolder { get; set; }
        public bool FST_MatchByFreightBillNumber { get; set; }
        /// <summary>
        /// Class names and their settings are plain strings; nothing here checks that a name
        /// resolves to a type or that the settings parse.
        /// </summary>
        public string FST_PollerClass { get; set; }
        public string FST_PollerSettings { get; set; }
        public string FST_ReaderClass { get; set; }
        public string FST_ReaderSettings { get; set; }
        public bool FST_Active { get; set; }
    }
}
