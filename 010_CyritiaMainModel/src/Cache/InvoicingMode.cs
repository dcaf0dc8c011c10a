/*
 * Maps an invoicing mode row onto the inherited Id, Order and Name only. No active flag or OFF_Id
 * is read, and Load and the row constructor both run LoadAsSearchResult.
 */
namespace Cyritia.Main.Model.Cache;

using System.Data;

using Cyritia.Main.Utility;

public class InvoicingMode : CacheItemModelBase
{

    #region Methods
    public InvoicingMode() { }
    public InvoicingMode(DataRow dr)
    {
        this.Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.Id = (int)dr["IMO_Id"];
        this.Order = (int)dr["IMO_Order"];
        this.Name = (string)dr["IMO_Name"];
    }

    public void Load(DataRow dr)
    {
        this.LoadAsSearchResult(dr);
    }
    #endregion
}
