/*
 * Marks the daily confirmations of customer CUS_Id from FromDate to ToDate as sent, with the
 * switches Email, FinishedOnly and ReadyForInvoicingOnly.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class DailyConfirmationSetAsSentParameter
    {
        public int OFF_Id { get; set; }
        public int CUS_Id { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public bool Email { get; set; }
        public bool FinishedOnly { get; set; }
        public bool ReadyForInvoicingOnly { get; set; }
    }
}
