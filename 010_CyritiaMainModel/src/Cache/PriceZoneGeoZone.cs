/*
 * Caches one link row between a price zone and a geo zone id. PZG_PZO_Id matches a PriceZone Id,
 * and PZG_GZO_Id becomes the inherited ParentId. Every column is cast directly, so none may be
 * DBNull.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class PriceZoneGeoZone : CacheItemModelBase
    {
        #region Properties
        public int PZG_PZO_Id { get; set; }
        #endregion

        public PriceZoneGeoZone()
        {
        }

        public PriceZoneGeoZone(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["PZG_Id"];
            PZG_PZO_Id = (int)dr["PZG_PZO_Id"];
            ParentId = (int)dr["PZG_GZO_Id"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
