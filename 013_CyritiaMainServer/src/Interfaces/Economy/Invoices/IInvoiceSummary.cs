/*
 * Builds per-customer invoice summaries: a filtered customer list, then a printed header and
 * detail rows for one customer.
 */
using Cyritia.Main.Model;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy.Invoices
{
    public interface IInvoiceSummary
    {
        /// <summary>
        /// The six IPT_ flags pick which invoice kinds are included, each as its own bool.
        /// </summary>
        List<InvoiceSummaryCustomerData> SearchCustomers2(int OFF_Id, DateTime DateFrom, DateTime DateTo, bool ExpiredOnly, bool IncludeOpen, bool IncludePayed, bool IPT_1_Invoice, bool IPT_2_Correction, bool IPT_3_Interest, bool IPT_4_Manual, bool IPT_5_ManualCorrection, bool IPT_6_Kickback, int REG_Id);
        DataSet PrintGetHeader(int OFF_Id, int CUS_Id);
        /// <summary>
        /// Adds DaysExpired and IncludeReminders to the filters of SearchCustomers2, and takes
        /// CUS_Id so the data covers one customer.
        /// </summary>
        DataSet PrintGetData(int OFF_Id, int CUS_Id, DateTime DateFrom, DateTime DateTo, bool ExpiredOnly, int DaysExpired, bool IncludeOpen, bool IncludePayed, bool IncludeReminders, bool IPT_1_Invoice, bool IPT_2_Correction, bool IPT_3_Interest, bool IPT_4_Manual, bool IPT_5_ManualCorrection, bool IPT_6_Kickback, int REG_Id);
    }
}
