/*
 * Loads a cached file type record from a data row through LoadAsSearchResult, which the row
 * constructor and Load both call.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache;

public class FileStorageFileType : CacheItemModelBase
{
    public int FFD_POT_Id { get; set; }
    public bool FFD_ShowOnWeb { get; set; }
    public bool FFD_IncludeWithInvoice { get; set; }

    public FileStorageFileType() { }

    public FileStorageFileType(System.Data.DataRow dr) { Load(dr); }

    #region Load methods...

    public void LoadAsSearchResult(System.Data.DataRow dr)
    {
        Id = (int)dr["FFT_Id"];
        // The id comes from an FFT_ column while these fields use FFD_ columns. The row must carry
        // both prefixes, or the DataRow indexer throws ArgumentException.
        FFD_POT_Id = Util.CheckForNullInteger(dr["FFD_POT_Id"]);
        FFD_ShowOnWeb = (bool)dr["FFD_ShowOnWeb"];
        FFD_IncludeWithInvoice = (bool)dr["FFD_IncludeWithInvoice"];
        Name = (string)dr["FFT_Name"];
    }

    public void Load(System.Data.DataRow dr) { LoadAsSearchResult(dr); }

    #endregion

}
