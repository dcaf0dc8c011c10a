/*
 * Maps one CES row onto the inherited OFF_Id, Id, Name and IsActive, plus an encoding name, an
 * integer export interval and a transform template held as text. Both construction paths run
 * LoadAsSearchResult, where every column is a direct cast, so DBNull even in a string? column
 * throws.
 */
namespace Cyritia.Main.Model.Cache;

public class CustomerExportSetting : CacheItemModelBase
{
    public string? CES_Encoding { get; set; }
    public int CES_ExportInterval { get; set; }
    public string? CES_TransformTemplate { get; set; }

    public CustomerExportSetting()
    {
    }
    public CustomerExportSetting(System.Data.DataRow dr)
    {
        Load(dr);
    }

    public void LoadAsSearchResult(System.Data.DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["CES_Id"];
        this.Name = (string)dr["CES_Name"];
        this.CES_Encoding = (string)dr["CES_Encoding"];
        this.CES_ExportInterval = (int)dr["CES_ExportInterval"];
        this.CES_TransformTemplate = (string)dr["CES_TransformTemplate"];
        this.IsActive = (bool)dr["CES_Active"];
    }

    public void Load(System.Data.DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
