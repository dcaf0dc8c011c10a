/*
 * Carries OFF_Id, the PEX_ integer keys, a description, two decimal amounts and a
 * PEX_ChargeCustomer flag.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSaveExpenseParameter
    {
        public int OFF_Id { get; set; }
        public int PEX_Id { get; set; }
        public int PEX_PET_Id { get; set; }
        public int PEX_DEL_Id { get; set; }
        public int PEX_USR_Id { get; set; }
        public int PEX_CUR_Id { get; set; }
        public int PEX_DIS_Id { get; set; }
        public string PEX_Descr { get; set; }
        /// <summary>
        /// PEX_Expense and PEX_ExpenseTax are separate decimals; nothing here derives one from the
        /// other or checks their sign.
        /// </summary>
        public decimal PEX_Expense { get; set; }
        public decimal PEX_ExpenseTax { get; set; }
        public bool PEX_ChargeCustomer { get; set; }
    }
}
