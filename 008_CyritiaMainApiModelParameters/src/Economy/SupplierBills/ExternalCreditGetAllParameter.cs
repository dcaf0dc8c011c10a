/*
 * Lists external credits between DateFrom and DateTo, filtered by the two switches Matched and
 * Unmatched.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class ExternalCreditGetAllParameter
    {
        public int OFF_Id { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public bool Matched { get; set; }
        public bool Unmatched { get; set; }
    }
}
