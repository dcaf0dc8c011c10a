/*
 * Per-system storage settings: storage type ids for general, EDI log and poller files, plus the
 * file storage path and blob connection string.
 */
namespace Cyritia.Main.FileStorage.Retriever.Core
{
    public class SystemInfo
    {        
        public int SYS_FTT_Id { get; set; }
        
        public int SYS_FTT_Id_EDILogData { get; set; }
        
        public int SYS_FTT_Id_Poller { get; set; }        
        
        public string SYS_FileStoragePath { get; set; }
        
        public string SYS_BlobStorageConnectionString { get; set; }
    }
}
