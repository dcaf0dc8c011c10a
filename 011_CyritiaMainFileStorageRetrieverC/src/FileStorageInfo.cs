/*
 * Settings for one file storage source: source folder, a freight-bill matching flag, and class
 * names with settings strings for its poller and reader.
 */
namespace Cyritia.Main.FileStorage.Retriever.Core
{
    public class FileStorageInfo
    {
        public string FST_SourceFolder { get; set; }
        
        public bool FST_MatchByFreightBillNumber { get; set; }
       
        public string FST_PollerClass { get; set; }
        
        public string FST_PollerSettings { get; set; }
        
        public string FST_ReaderClass { get; set; }

        public string FST_ReaderSettings { get; set; }
    }
}
