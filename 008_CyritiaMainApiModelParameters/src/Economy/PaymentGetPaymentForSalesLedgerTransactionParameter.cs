/*
 * Pairs OFF_Id with SLT_Id in one settable parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class PaymentGetPaymentForSalesLedgerTransactionParameter
    {
        public int OFF_Id { get; set; }
        public int SLT_Id { get; set; }
    }
}
