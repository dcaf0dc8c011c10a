/*
 * Caches one link row pairing PSD_DEO_Id with PSD_PST_Id. The DataRow constructor calls Load,
 * which forwards to LoadAsSearchResult. All four columns are cast directly, so none may be DBNull,
 * and ParentId, Code and Name are not assigned.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class PriceServiceTypeDeliveryOption : CacheItemModelBase
    {
        #region Properties
        public int PSD_DEO_Id { get; set; }
        public int PSD_PST_Id { get; set; }
        #endregion

        public PriceServiceTypeDeliveryOption()
        {
        }

        public PriceServiceTypeDeliveryOption(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["PSD_Id"];

            PSD_DEO_Id = (int)dr["PSD_DEO_Id"];
            PSD_PST_Id = (int)dr["PSD_PST_Id"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
