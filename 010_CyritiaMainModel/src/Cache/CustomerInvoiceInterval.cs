/*
 * Maps one customer invoice interval row onto the inherited OFF_Id, Id, Order, Name and IsActive,
 * plus the CII_Descr text. Load and the DataRow constructor both end in LoadAsSearchResult, whose
 * direct casts throw on DBNull.
 */
namespace Cyritia.Main.Model.Cache;

public class CustomerInvoiceInterval : CacheItemModelBase
{
    public string? CII_Descr { get; set; }

    public CustomerInvoiceInterval()
    {
    }
    public CustomerInvoiceInterval(System.Data.DataRow dr)
    {
        Load(dr);
    }

    public void LoadAsSearchResult(System.Data.DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["CII_Id"];
        this.Order = (int)dr["CII_Order"];
        this.Name = (string)dr["CII_Name"];
        this.CII_Descr = (string)dr["CII_Descr"];
        this.IsActive = (bool)dr["CII_Active"];
    }

    public void Load(System.Data.DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
