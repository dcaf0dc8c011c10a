/*
 * Caches one collection setting row, copying its OFF_Id, Id, Name, description and active flag
 * from a DataRow through Load and LoadAsSearchResult.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class SupplierBillExportCollectionSetting : CacheItemModelBase
    {
        #region Properties
        public string SCS_Descr { get; set; }
        #endregion

        #region Constructors
        public SupplierBillExportCollectionSetting()
        { }

        public SupplierBillExportCollectionSetting(DataRow dr)
        {
            this.Load(dr);
        }
        #endregion

        #region Implemented Interface Members
        #endregion

        #region Methods
        /// <summary>
        /// All five columns are cast directly, so each must be present and non-null. Order and Code
        /// are not set and keep their defaults.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.Id = (int)dr["SCS_Id"];
            this.Name = (string)dr["SCS_Name"];
            this.SCS_Descr = (string)dr["SCS_Descr"];
            this.IsActive = (bool)dr["SCS_Active"];
        }

        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
        }
        #endregion
    }
}
