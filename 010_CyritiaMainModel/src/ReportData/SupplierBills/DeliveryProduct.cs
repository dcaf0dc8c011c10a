/*
 * Copies one row, the DPR ids and quantity plus the PRO texts, into properties. Only the DataRow
 * constructor can fill it, since Load is private, and every column is read with a plain cast.
 */
using Cyritia.Main.Utility;
using System.Data;
using Cyritia.Main.AdjustedTime;
using NodaTime;

namespace Cyritia.Main.Model.ReportData.SupplierBills
{
    public class DeliveryProduct
    {
        #region Db-fields
        public int OFF_Id { get; set; }
        public int DPR_Id { get; set; }
        public int DPR_DEL_Id { get; set; }
        public int DPR_Quantity { get; set; }
        public string PRO_Name { get; set; }
        public string PRO_Code { get; set; }
        public string PRO_Descr { get; set; }
        #endregion

        #region Constructors
        public DeliveryProduct()
        {

        }

        public DeliveryProduct(DataRow dr)
        {
            Load(dr);
        }
        #endregion

        #region Private methods
        private void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            DPR_Id = (int)dr["DPR_Id"];
            DPR_DEL_Id = (int)dr["DPR_DEL_Id"];
            // The quantity is an int, so the column must be boxed as Int32; a DBNull or a decimal
            // value throws InvalidCastException.
            DPR_Quantity = (int)dr["DPR_Quantity"];
            PRO_Name = (string)dr["PRO_Name"];
            PRO_Code = (string)dr["PRO_Code"];
            PRO_Descr = (string)dr["PRO_Descr"];
        }
        #endregion
    }
}
