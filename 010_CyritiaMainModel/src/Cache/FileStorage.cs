/*
 * Describes a cached file storage source: its folder, a file type link, a matching flag, and
 * poller and reader class names with their settings text. LoadAsSearchResult copies all of these
 * from one data row, and the row constructor and Load both go through it.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache;

public class FileStorage : CacheItemModelBase
{
    public int FST_FFT_Id { get; set; }
    public string FST_SourceFolder { get; set; }
    public bool FST_MatchByFreightBillNumber { get; set; }
    public string FST_PollerClass { get; set; }
    public string FST_PollerSettings { get; set; }
    public string FST_ReaderClass { get; set; }
    public string FST_ReaderSettings { get; set; }


    public FileStorage() { }

    public FileStorage(System.Data.DataRow dr) { Load(dr); }

    #region Load methods...

    public void LoadAsSearchResult(System.Data.DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        Id = (int)dr["FST_Id"];

        FST_FFT_Id = Util.CheckForNullInteger(dr["FST_FFT_Id"]);
        Name = (string)dr["FST_Name"];
        FST_SourceFolder = (string)dr["FST_SourceFolder"];
        FST_MatchByFreightBillNumber = (bool)dr["FST_MatchByFreightBillNumber"];
        // The class name columns are cast directly, so a DBNull there throws InvalidCastException.
        // The two settings columns are read through CheckForNullableString instead.
        FST_PollerClass = (string)dr["FST_PollerClass"];
        FST_PollerSettings = Util.CheckForNullableString(dr["FST_PollerSettings"]);
        FST_ReaderClass = (string)dr["FST_ReaderClass"];
        FST_ReaderSettings = Util.CheckForNullableString(dr["FST_ReaderSettings"]);
        IsActive = (bool)dr["FST_Active"];
    }

    public void Load(System.Data.DataRow dr) { LoadAsSearchResult(dr); }

    #endregion

}
