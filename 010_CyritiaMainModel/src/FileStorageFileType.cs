/*
 * Maps a file-type row onto an object; Load only delegates to LoadAsSearchResult, so both read the
 * same five columns.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

public class FileStorageFileType : ModelBase
{
    public int FFT_Id { get; set; }
    /// <summary>
    /// These properties are read from FFD_ columns, although the id uses FFT_, so the query's
    /// column names must match these exactly.
    /// </summary>
    public int FFD_POT_Id { get; set; }
    public bool FFD_ShowOnWeb { get; set; }
    public bool FFD_IncludeWithInvoice { get; set; }
    public FileStorageFileType()
    {
    }
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        FFT_Id = (int)dr["FFT_Id"];
        FFD_POT_Id = Util.CheckForNullInteger(dr["FFD_POT_Id"]);
        FFD_ShowOnWeb = (bool)dr["FFD_ShowOnWeb"];
        FFD_IncludeWithInvoice = (bool)dr["FFD_IncludeWithInvoice"];
    }
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
