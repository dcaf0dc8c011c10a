/*
 * Maps one customer cost pool row onto the inherited members, with IsDefault taken from
 * CCP_Default, plus the CCP_Descr text. The DataRow constructor and Load both route to
 * LoadAsSearchResult, where every column is a direct cast that rejects DBNull.
 */
namespace Cyritia.Main.Model.Cache;

public class CustomerCostPool : CacheItemModelBase
{
    public string? CCP_Descr { get; set; }

    public CustomerCostPool()
    {
    }
    public CustomerCostPool(System.Data.DataRow dr)
    {
        Load(dr);
    }

    public void LoadAsSearchResult(System.Data.DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["CCP_Id"];
        this.Name = (string)dr["CCP_Name"];
        this.CCP_Descr = (string)dr["CCP_Descr"];
        this.Order = (int)dr["CCP_Order"];
        this.IsActive = (bool)dr["CCP_Active"];
        this.IsDefault = (bool)dr["CCP_Default"];
    }

    public void Load(System.Data.DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
