/*
 * Carries OFF_Id, SLT_Id and USR_Id as three plain settable ints.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class PaymentDeleteSalesLedgerTransactionParameter
    {
        public int OFF_Id { get; set; }
        public int SLT_Id { get; set; }
        public int USR_Id { get; set; }
    }
}
