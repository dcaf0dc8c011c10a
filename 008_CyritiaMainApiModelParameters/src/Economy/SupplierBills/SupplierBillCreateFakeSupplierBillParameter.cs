/*
 * Holds the fields for a supplier bill: int ids, two NodaTime LocalDate values, an int bill
 * number, decimal total and tax, and RCU_Id.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class SupplierBillCreateFakeSupplierBillParameter
    {
        public int OFF_Id { get; set; }
        public int USR_Id { get; set; }
        public LocalDate SBI_BillDate { get; set; }
        public LocalDate SBI_MaturityDate { get; set; }
        public int SBI_BillNo { get; set; }
        public decimal SBI_Total { get; set; }
        /// <summary>
        /// SBI_Tax is stored independently of SBI_Total; nothing here ties one to the other.
        /// </summary>
        public decimal SBI_Tax { get; set; }
        public int RCU_Id { get; set; }
    }
}
