/*
 * Maps an invoice item row onto a cache item with a tax id, two further ids, an order and a
 * description. Construction from a row and Load both run LoadAsSearchResult.
 */
namespace Cyritia.Main.Model.Cache;

using System.Data;

using Cyritia.Main.Utility;

public class InvoiceItem : CacheItemModelBase
{
    #region Properties
    public int INI_TAX_Id { get; set; }
    public int INI_ACC_Id { get; set; }
    public int INI_CCP_Id { get; set; }
    public string INI_Descr { get; set; }
    #endregion

    #region Methods
    public InvoiceItem() { }
    public InvoiceItem(DataRow dr)
    {
        this.Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["INI_Id"];
        // INI_TAX_Id is cast directly and must be present, while INI_ACC_Id and INI_CCP_Id are
        // read through Util.CheckForNullInteger and may be null.
        this.INI_TAX_Id = (int)dr["INI_TAX_Id"];
        this.INI_ACC_Id = Util.CheckForNullInteger(dr["INI_ACC_Id"]);
        this.INI_CCP_Id = Util.CheckForNullInteger(dr["INI_CCP_Id"]);
        this.Order = (int)dr["INI_Order"];
        this.Name = (string)dr["INI_Name"];
        this.INI_Descr = (string)dr["INI_Descr"];        
        this.IsActive = (bool)dr["INI_Active"];
    }

    public void Load(DataRow dr)
    {
        this.LoadAsSearchResult(dr);
    }
    #endregion
}
