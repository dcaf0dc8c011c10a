/*
 * Pairs OFF_Id with INH_Id in one settable parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class PaymentGetPaymentsForInvoiceParameter
    {
        public int OFF_Id { get; set; }
        public int INH_Id { get; set; }
    }
}
