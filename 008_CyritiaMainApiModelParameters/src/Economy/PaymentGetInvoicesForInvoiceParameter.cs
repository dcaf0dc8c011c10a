/*
 * Carries OFF_Id and REG_Id plus a nullable INH_InvoiceNo, a CUS_CustomerCode string and a
 * nullable decimal Amount, so each can stay unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class PaymentGetInvoicesForInvoiceParameter
    {
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
        public int? INH_InvoiceNo { get; set; }
        public string CUS_CustomerCode { get; set; }
        public decimal? Amount { get; set; }
    }
}
