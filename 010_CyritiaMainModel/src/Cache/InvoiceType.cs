/*
 * Maps an invoice type row onto the inherited Id, Name, Order and IsActive. No OFF_Id is read, and
 * Load and the row constructor both run LoadAsSearchResult.
 */
namespace Cyritia.Main.Model.Cache;

using System.Data;

using Cyritia.Main.Utility;

public class InvoiceType : CacheItemModelBase
{

    #region Methods
    public InvoiceType() { }
    public InvoiceType(DataRow dr)
    {
        this.Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.Id = (int)dr["INT_Id"];
        this.Name = (string)dr["INT_Name"];
        this.Order = (int)dr["INT_Order"];
        this.IsActive = (bool)dr["INT_Active"];
    }

    public void Load(DataRow dr)
    {
        this.LoadAsSearchResult(dr);
    }
    #endregion
}
