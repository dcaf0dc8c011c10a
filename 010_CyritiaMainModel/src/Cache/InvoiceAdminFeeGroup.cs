/*
 * Caches one invoice admin-fee group row. It fills the inherited OFF_Id, Id, Name, IsActive and
 * Order, plus currency and tax ids. Construct it from a DataRow or call Load, which just runs
 * LoadAsSearchResult, so both paths read the same columns.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class InvoiceAdminFeeGroup : CacheItemModelBase
    {
        public int IAG_CUR_Id { get; set; }
        public int IAG_TAX_Id { get; set; }

        public InvoiceAdminFeeGroup() { }
        public InvoiceAdminFeeGroup(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["IAG_Id"];
            IAG_CUR_Id = Util.CheckForNullInteger(dr["IAG_CUR_Id"]);
            IAG_TAX_Id = Util.CheckForNullInteger(dr["IAG_TAX_Id"]);
            Name = (string) dr["IAG_Name"];
            IsActive = (bool) dr["IAG_Active"];
            Order = (int) dr["IAG_Order"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
