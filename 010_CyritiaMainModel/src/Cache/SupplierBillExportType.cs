/*
 * Caches one export type row, filling only the inherited Id, Name and Order from a DataRow.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class SupplierBillExportType : CacheItemModelBase
    {
        #region Properties
        #endregion

        #region Constructors
        public SupplierBillExportType()
        { }

        public SupplierBillExportType(DataRow dr)
        {
            this.Load(dr);
        }
        #endregion

        #region Implemented Interface Members
        #endregion

        #region Methods
        /// <summary>
        /// OFF_Id and IsActive are not read, so they keep their defaults for this type.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            this.Id = (int)dr["SET_Id"];
            this.Name = (string)dr["SET_Name"];
            this.Order = (int)dr["SET_Order"];
        }

        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
        }
        #endregion
    }
}
