/*
 * Maps one customer category row from a DataRow onto the inherited OFF_Id, Id, Order, Name and
 * IsActive, plus the CUC_Descr text. The DataRow constructor and Load both end in
 * LoadAsSearchResult, whose direct casts throw InvalidCastException on DBNull.
 */
namespace Cyritia.Main.Model.Cache;

public class CustomerCategory : CacheItemModelBase
{
    public string? CUC_Descr { get; set; }

    public CustomerCategory()
    {
    }
    public CustomerCategory(System.Data.DataRow dr)
    {
        Load(dr);
    }

    public void LoadAsSearchResult(System.Data.DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["CUC_Id"];
        this.Order = (int)dr["CUC_Order"];
        this.Name = (string)dr["CUC_Name"];
        this.CUC_Descr = (string)dr["CUC_Descr"];
        this.IsActive = (bool)dr["CUC_Active"];
    }

    public void Load(System.Data.DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
