/*
 * Maps one CPA row holding CPA_PLI_Id, with CPA_CUS_Id filling the inherited ParentId. Both
 * construction paths run LoadAsSearchResult, whose direct int casts reject DBNull.
 */
namespace Cyritia.Main.Model.Cache;

public class CustomerPriceListAccess : CacheItemModelBase
{
    public int CPA_PLI_Id { get; set; }

    public CustomerPriceListAccess()
    {
    }
    public CustomerPriceListAccess(System.Data.DataRow dr)
    {
        Load(dr);
    }

    public void LoadAsSearchResult(System.Data.DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["CPA_Id"];
        this.CPA_PLI_Id = (int)dr["CPA_PLI_Id"];
        this.ParentId = (int)dr["CPA_CUS_Id"];
    }

    public void Load(System.Data.DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
