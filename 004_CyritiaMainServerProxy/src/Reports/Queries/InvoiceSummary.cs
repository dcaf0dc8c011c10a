/*
 * Fetches invoice summary report data from /ReportsQueriesInvoiceSummary/GetInvoiceSummaryData/
 * through the injected ICallerBase. Its single method copies sixteen filter arguments into one
 * parameter object and returns the reply deserialized as the InvoiceSummary report model.
 */
using Cyritia.Main.Api.Model.Parameters.Reports.Queries;
using Cyritia.Main.Server.Interfaces.Reports.Queries;
using Cyritia.Main.Model.ReportData.InvoiceSummaries;

namespace Cyritia.Main.ServerProxy.Reports.Queries
{
    public class InvoiceSummary : IInvoiceSummary
    {
        /// <summary>
        /// Set once in the constructor and used by the only method.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public InvoiceSummary(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Every argument is copied by the same name into
        /// InvoiceSummaryGetInvoiceSummaryDataParameter with no validation here. For example, a
        /// DateFrom later than DateTo or a negative ExpiredDays reaches the server as given, and
        /// the six IPT_ flags travel as independent booleans.
        /// </summary>
        public Main.Model.ReportData.InvoiceSummaries.InvoiceSummary GetInvoiceSummaryData(int OFF_Id, int CUS_Id, DateTime DateFrom, DateTime DateTo, bool ExpiredOnly, int ExpiredDays, bool IncludeOpen, bool IncludePayed, bool IncludeReminders, bool IPT_1_Invoice, bool IPT_2_Correction, bool IPT_3_Interest, bool IPT_4_Manual, bool IPT_5_ManualCorrection, bool IPT_6_Kickback, int REG_Id) => _callerBase.RestCall<Main.Model.ReportData.InvoiceSummaries.InvoiceSummary>(@"/ReportsQueriesInvoiceSummary/GetInvoiceSummaryData/", new InvoiceSummaryGetInvoiceSummaryDataParameter { OFF_Id = OFF_Id, CUS_Id = CUS_Id, DateFrom = DateFrom, DateTo = DateTo, ExpiredOnly = ExpiredOnly, ExpiredDays = ExpiredDays, IncludeOpen = IncludeOpen, IncludePayed = IncludePayed, IncludeReminders = IncludeReminders, IPT_1_Invoice = IPT_1_Invoice, IPT_2_Correction = IPT_2_Correction, IPT_3_Interest = IPT_3_Interest, IPT_4_Manual = IPT_4_Manual, IPT_5_ManualCorrection = IPT_5_ManualCorrection, IPT_6_Kickback = IPT_6_Kickback, REG_Id = REG_Id });
    }
}
