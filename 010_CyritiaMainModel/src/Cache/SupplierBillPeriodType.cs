/*
 * Caches one supplier bill period type row, copying its name, description, archive prefix, start
 * number and end number from a DataRow through Load and LoadAsSearchResult.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class SupplierBillPeriodType : CacheItemModelBase
    {
        #region Properties
        public string SPT_Descr { get; set; }
        public string SPT_ArchivePrefix { get; set; }
        /// <summary>
        /// These are plain ints read with direct casts, and the loader enforces no ordering between
        /// SPT_StartNo and SPT_EndNo.
        /// </summary>
        public int SPT_StartNo { get; set; }
        public int SPT_EndNo { get; set; }
        #endregion

        #region Constructors
        public SupplierBillPeriodType()
        { }

        public SupplierBillPeriodType(DataRow dr)
        {
            this.Load(dr);
        }
        #endregion

        #region Implemented Interface Members
        #endregion

        #region Methods
        /// <summary>
        /// Sets no IsActive, Order or Code, so those inherited members keep their defaults.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.Id = (int)dr["SPT_Id"];
            this.Name = (string)dr["SPT_Name"];
            this.SPT_Descr = (string)dr["SPT_Descr"];
            this.SPT_ArchivePrefix = (string)dr["SPT_ArchivePrefix"];
            this.SPT_StartNo = (int)dr["SPT_StartNo"];
            this.SPT_EndNo = (int)dr["SPT_EndNo"];
        }

        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
        }
        #endregion
    }
}
