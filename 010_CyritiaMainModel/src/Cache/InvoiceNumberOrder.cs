/*
 * Maps a row holding just INU_Id and INU_Name onto the inherited Id and Name. The row constructor
 * and Load both delegate to LoadAsSearchResult.
 */
namespace Cyritia.Main.Model.Cache;

using System.Data;

using Cyritia.Main.Utility;

public class InvoiceNumberOrder : CacheItemModelBase
{

    #region Methods
    public InvoiceNumberOrder() { }
    public InvoiceNumberOrder(DataRow dr)
    {
        this.Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.Id = (int)dr["INU_Id"];
        this.Name = (string)dr["INU_Name"];
    }

    public void Load(DataRow dr)
    {
        this.LoadAsSearchResult(dr);
    }
    #endregion
}
