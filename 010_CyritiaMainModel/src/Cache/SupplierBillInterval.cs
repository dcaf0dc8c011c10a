/*
 * Caches one supplier bill interval row, copying its OFF_Id, Id, Name, description and active flag
 * from a DataRow via Load and LoadAsSearchResult.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    public class SupplierBillInterval : CacheItemModelBase
    {
        #region Properties
        public string SII_Descr { get; set; }
        #endregion

        #region Constructors
        public SupplierBillInterval()
        { }

        public SupplierBillInterval(DataRow dr)
        {
            this.Load(dr);
        }
        #endregion

        #region Implemented Interface Members
        #endregion

        #region Methods
        /// <summary>
        /// Every column is cast directly and must be present and non-null; Order and Code are left
        /// unset.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.Id = (int)dr["SII_Id"];
            this.Name = (string)dr["SII_Name"];
            this.SII_Descr = (string)dr["SII_Descr"];
            this.IsActive = (bool)dr["SII_Active"];
        }

        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
        }
        #endregion
    }
}
