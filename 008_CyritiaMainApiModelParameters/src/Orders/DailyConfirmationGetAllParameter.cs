/*
 * Holds the filters of a search: OFF_Id, REG_Id, a keyword with a
 * DailyConfirmation.CustomerSearchModes value, a date range and three flags.
 */
using Cyritia.Main.Model.Orders;
using System;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class DailyConfirmationGetAllParameter
    {
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
        public string KeyWord { get; set; }
        public DailyConfirmation.CustomerSearchModes SearchType { get; set; }

        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }

        /// <summary>
        /// The three bool flags below each default to false when unset.
        /// </summary>
        public bool Email { get; set; }

        public bool FinishedOnly { get; set; }

        public bool ReadyForInvoicingOnly { get; set; }
    }
}
