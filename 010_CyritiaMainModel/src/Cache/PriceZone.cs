/*
 * Caches one price zone row. ParentId takes PZO_PZC_Id, the value a PriceZoneCollection carries as
 * its Id, and PZO_TariffExtraZone is the class's only field of its own. Every column is cast
 * directly, so none may be DBNull. Load and the DataRow constructor both end in
 * LoadAsSearchResult.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class PriceZone : CacheItemModelBase
    {
        #region Properties
        public bool PZO_TariffExtraZone { get; set; }
        #endregion

        public PriceZone()
        {
        }

        public PriceZone(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["PZO_Id"];
            ParentId = (int)dr["PZO_PZC_Id"];

            Order = (int)dr["PZO_Order"];
            Code = (string)dr["PZO_Code"];
            Name = (string)dr["PZO_Name"];
            PZO_TariffExtraZone = (bool)dr["PZO_TariffExtraZone"];
            IsDefault = (bool)dr["PZO_Default"];
            IsActive = (bool)dr["PZO_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
