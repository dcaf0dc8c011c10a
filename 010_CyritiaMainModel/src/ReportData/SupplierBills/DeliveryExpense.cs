/*
 * Copies one expense row, with its PET, TAX and CUR columns, into properties through the row
 * constructor or the public Load. All reads are plain casts, so every column must be present and
 * non-null. A (string) cast on DBNull throws rather than giving an empty string.
 */
using Cyritia.Main.Utility;
using System.Data;
using Cyritia.Main.AdjustedTime;
using NodaTime;

namespace Cyritia.Main.Model.ReportData.SupplierBills
{
    public class DeliveryExpense
    {
        #region Db-fields
        public int OFF_Id { get; set; }
        public int PEX_Id { get; set; }
        public int INR_Id { get; set; }
        public int PEX_DEL_Id { get; set; }
        public int PEX_CUR_Id { get; set; }
        public string PEX_Descr { get; set; }
        public decimal PEX_Expense { get; set; }
        public decimal PEX_ExpenseTax { get; set; }
        public string PET_Name { get; set; }
        public string PET_Descr { get; set; }
        public string TAX_Name { get; set; }
        public string TAX_Code { get; set; }
        public decimal TAX_TaxRate { get; set; }
        public string CUR_Name { get; set; }
        public string CUR_Symbol { get; set; }
        #endregion

        #region Constructors
        public DeliveryExpense()
        {

        }

        public DeliveryExpense(DataRow dr)
        {
            Load(dr);
        }
        #endregion

        #region public methods
        /// <summary>
        /// Public, so an instance can be refilled. Fields are overwritten in order, and if a cast
        /// fails midway the earlier ones already hold the new row's values.
        /// </summary>
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            PEX_Id = (int)dr["PEX_Id"];
            INR_Id = (int)dr["INR_Id"];
            PEX_DEL_Id = (int)dr["PEX_DEL_Id"];
            PEX_CUR_Id = (int)dr["PEX_CUR_Id"];
            PEX_Descr = (string)dr["PEX_Descr"];
            // The expense, its tax and the rate are stored as read; none is derived from the
            // others.
            PEX_Expense = (decimal)dr["PEX_Expense"];
            PEX_ExpenseTax = (decimal)dr["PEX_ExpenseTax"];
            PET_Name = (string)dr["PET_Name"];
            PET_Descr = (string)dr["PET_Descr"];
            TAX_Name = (string)dr["TAX_Name"];
            TAX_Code = (string)dr["TAX_Code"];
            TAX_TaxRate = (decimal)dr["TAX_TaxRate"];
            CUR_Name = (string)dr["CUR_Name"];
            CUR_Symbol = (string)dr["CUR_Symbol"];
        }
        #endregion
    }
}
