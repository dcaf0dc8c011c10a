/*
 * Holds one DEX row, and the DataRow constructor, or a later call to the public Load, overwrites
 * every property from the column of the same name.
 */
using Cyritia.Main.Utility;
using System.Data;
using Cyritia.Main.AdjustedTime;
using NodaTime;

namespace Cyritia.Main.Model.ReportData.SupplierBills
{
    public class DeliveryDirectExpense
    {
        #region Db-fields
        public int OFF_Id { get; set; }
        public int DEX_Id { get; set; }
        public int INR_Id { get; set; }
        public int DEX_DEL_Id { get; set; }
        public int DEX_CUR_Id { get; set; }
        public string DEX_Descr { get; set; }
        public decimal DEX_Amount { get; set; }
        public string CUR_Name { get; set; }
        public string CUR_Symbol { get; set; }
        #endregion

        #region Constructors
        public DeliveryDirectExpense()
        {

        }

        public DeliveryDirectExpense(DataRow dr)
        {
            Load(dr);
        }
        #endregion

        #region public methods
        /// <summary>
        /// Each read is a plain cast, so every column must exist, be non-null and be boxed as
        /// exactly int, string or decimal. A failing cast leaves the properties set before it
        /// already changed.
        /// </summary>
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            DEX_Id = (int)dr["DEX_Id"];
            INR_Id = (int)dr["INR_Id"];
            DEX_DEL_Id = (int)dr["DEX_DEL_Id"];
            DEX_CUR_Id = (int)dr["DEX_CUR_Id"];
            DEX_Descr = (string)dr["DEX_Descr"];
            DEX_Amount = (decimal)dr["DEX_Amount"];
            CUR_Name = (string)dr["CUR_Name"];
            CUR_Symbol = (string)dr["CUR_Symbol"];
        }
        #endregion
    }
}
