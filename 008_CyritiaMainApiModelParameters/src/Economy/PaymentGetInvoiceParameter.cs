/*
 * Carries OFF_Id, REG_Id, a non-nullable int INH_InvoiceNo and an INH_OCRNumber string.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class PaymentGetInvoiceParameter
    {
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
        public int INH_InvoiceNo { get; set; }
        public string INH_OCRNumber { get; set; }
    }
}
