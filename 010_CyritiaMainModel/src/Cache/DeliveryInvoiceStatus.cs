/*
 * Loads only the inherited Id and Name from the DIS_Id and DIS_Name columns, through Load
 * forwarding to LoadAsSearchResult; OFF_Id is not set.
 */
using Cyritia.Main.Utility;

using System.Data;

namespace Cyritia.Main.Model.Cache;


public class DeliveryInvoiceStatus : CacheItemModelBase
{

    public DeliveryInvoiceStatus() : base() { }

    public DeliveryInvoiceStatus(DataRow dr) : base()
    {
        Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.Id = (int)dr["DIS_Id"];
        this.Name = (string)dr["DIS_Name"];
    }

    public new void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }


}
