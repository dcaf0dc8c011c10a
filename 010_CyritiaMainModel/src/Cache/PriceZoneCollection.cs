/*
 * Caches one price zone collection row, whose PZC_Id is the value that PriceZone rows carry as
 * PZO_PZC_Id. The DataRow constructor calls Load, which forwards to LoadAsSearchResult.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    public class PriceZoneCollection : CacheItemModelBase
    {
        #region Properties
        /// <summary>
        /// Kept as its own property rather than mapped into the inherited ParentId, which this
        /// class never assigns.
        /// </summary>
        public int PZC_SEL_Id { get; set; }
        public int PZC_GZC_Id { get; set; }
        public int PZC_TCO_Id { get; set; }
        #endregion

        #region Constructors
        public PriceZoneCollection()
        {
        }

        public PriceZoneCollection(DataRow dr)
        {
            Load(dr);
        }
        #endregion

        #region Methods
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["PZC_Id"];
            PZC_SEL_Id = (int)dr["PZC_SEL_Id"];
            // Only these two ids go through Util.CheckForNullInteger. Every other column is cast
            // directly and must be non-null, and no Code column is read.
            PZC_GZC_Id = Util.CheckForNullInteger(dr["PZC_GZC_Id"]);
            PZC_TCO_Id = Util.CheckForNullInteger(dr["PZC_TCO_Id"]);
            Order = (int)dr["PZC_Order"];
            Name = (string)dr["PZC_Name"];
            IsDefault = (bool)dr["PZC_Default"];
            IsActive = (bool)dr["PZC_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
        #endregion
    }
}
