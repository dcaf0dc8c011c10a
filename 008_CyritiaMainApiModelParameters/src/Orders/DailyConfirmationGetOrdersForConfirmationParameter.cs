/*
 * Holds OFF_Id, a CUS_Id, a DateFrom to DateTo range and four bool flags, all false by default; it
 * shares the Email, FinishedOnly and ReadyForInvoicingOnly flags with the get-all parameter.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class DailyConfirmationGetOrdersForConfirmationParameter
    {
        public int OFF_Id { get; set; }
        public int CUS_Id { get; set; }

        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }

        public bool Email { get; set; }

        public bool Resend { get; set; }

        public bool FinishedOnly { get; set; }

        public bool ReadyForInvoicingOnly { get; set; }
    }
}
