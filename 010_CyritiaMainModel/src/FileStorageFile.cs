/*
 * Holds a stored file's metadata and content bytes and fills them from a DataRow. Load reads every
 * column itself: the foreign keys and the data pass through Util null helpers, while the id, name
 * and path columns are cast directly.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

public class FileStorageFile : ModelBase
{
    public int FSF_Id { get; set; }
    public int FSF_FST_Id { get; set; }
    public int FSF_FFT_Id { get; set; }
    public int FSF_FTT_Id { get; set; }
    public byte[] FSF_Data { get; set; }
    public string FSF_OriginalFileName { get; set; }
    public string FSF_StoragePath { get; set; }
    public FileStorageFile()
    {
        FSF_OriginalFileName = string.Empty;
        FSF_StoragePath = string.Empty;
    }
    public static void LoadAsSearchResult(DataRow dr)
    {
    }
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        OFF_Id = (int)dr["OFF_Id"];
        FSF_Id = (int)dr["FSF_Id"];
        FSF_FST_Id = Util.CheckForNullInteger(dr["FSF_FST_Id"]);
        FSF_FFT_Id = Util.CheckForNullInteger(dr["FSF_FFT_Id"]);
        FSF_FTT_Id = Util.CheckForNullInteger(dr["FSF_FTT_Id"]);
        // The byte content is read from the same row as the metadata, so the query feeding Load
        // must select the data column even when only metadata is needed.
        FSF_Data = Util.CheckForNullableByteArray(dr["FSF_Data"]);
        FSF_OriginalFileName = (string)dr["FSF_OriginalFileName"];
        FSF_StoragePath = (string)dr["FSF_StoragePath"];
    }
}
