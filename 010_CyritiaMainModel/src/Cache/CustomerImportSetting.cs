/*
 * Holds one key/value text pair from a CIS row, with OFF_Id and the row key in inherited members.
 * Both construction paths run LoadAsSearchResult, whose direct string casts reject DBNull in
 * CIS_Key or CIS_Value.
 */
namespace Cyritia.Main.Model.Cache;

public class CustomerImportSetting : CacheItemModelBase
{
    public string? CIS_Key { get; set; }
    public string? CIS_Value { get; set; }

    public CustomerImportSetting()
    {
    }
    public CustomerImportSetting(System.Data.DataRow dr)
    {
        Load(dr);
    }

    public void LoadAsSearchResult(System.Data.DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["CIS_Id"];
        this.CIS_Key = (string)dr["CIS_Key"];
        this.CIS_Value = (string)dr["CIS_Value"];
    }

    public void Load(System.Data.DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
