/*
 * Plain bag of per-system setting strings, ports included, covering the time zone, the identifier,
 * the file retriever, the message server, the message proxy and the file storage access key.
 */
namespace Cyritia.Main.Common
{
    public class SystemData
    {
        public string SYS_TimeZoneId { get; set; }

        public string SYS_Guid { get; set; }

        public string SYS_FileRetriever { get; set; }
        public string SYS_FileRetrieverPort { get; set; }

        public string SYS_MessageServer { get; set; }
        public string SYS_MessageServerPort { get; set; }

        public string SYS_MessageProxy { get; set; }
        public string SYS_FileStorageWebAccessKey { get; set; }
    }
}
