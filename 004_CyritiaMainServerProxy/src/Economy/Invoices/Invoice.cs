/*
 * Forwards the server's invoice and invoice-period operations. Each method copies its arguments
 * into a dedicated parameter object, passes it to the injected ICallerBase with a literal route
 * under /EconomyInvoicesInvoice/, and returns the typed result as received. Results come back in
 * several shapes: DataSet for tabular queries, List<InvoiceHeader> or InvoiceHeader for model
 * objects, int or bool for status-like answers, and nullable DateTime or bool where a value may be
 * absent. The class keeps no state beyond the caller and validates nothing. The order of period
 * steps such as checking, closing and reopening is left to its callers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Economy.Invoices;
using Cyritia.Main.Model.Specialized;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;

namespace Cyritia.Main.ServerProxy.Economy.Invoices
{
    /// <summary>
    /// Inside this class the simple name Invoice refers to this proxy, even though
    /// Cyritia.Main.Model.Economy.Invoices is imported. That is why the SearchModes enum below is
    /// written with its full namespace and type path.
    /// </summary>
    public class Invoice : IInvoice
    {
        /// <summary>
        /// The constructor sets this once and every method reads it. Null is not rejected, so a
        /// null caller fails with a NullReferenceException on first use.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public Invoice(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }
        
        /// <summary>
        /// DateFrom and DateTo are DateTime values, unlike the NodaTime LocalDate used elsewhere,
        /// and any time component is forwarded with them. SearchKey is copied as given, including
        /// null or empty.
        /// </summary>
        public DataSet SearchInvoices(int OFF_Id, int REG_Id, Cyritia.Main.Model.Economy.Invoices.Invoice.SearchModes SearchMode, string SearchKey, DateTime DateFrom, DateTime DateTo, bool OpenOnly, bool UnpaidOnly)
        {
            var restResult = _callerBase.RestCall<DataSet>("/EconomyInvoicesInvoice/SearchInvoices/",
                new InvoiceSearchInvoicesParameter
                {
OFF_Id = OFF_Id, REG_Id = REG_Id, SearchMode = SearchMode, SearchKey = SearchKey, DateFrom = DateFrom, DateTo = DateTo, OpenOnly = OpenOnly, UnpaidOnly = UnpaidOnly
                });
            return restResult;
        }

        /// <summary>
        /// Takes exactly the same arguments as SearchInvoices but calls the SearchInvoicesNew route
        /// and asks RestCall for List&lt;InvoiceHeader&gt; instead of a DataSet. Callers choose the
        /// result shape by choosing the method.
        /// </summary>
        public List<InvoiceHeader> SearchInvoicesNew(int OFF_Id, int REG_Id, Cyritia.Main.Model.Economy.Invoices.Invoice.SearchModes SearchMode, string SearchKey, DateTime DateFrom, DateTime DateTo, bool OpenOnly, bool UnpaidOnly)
        {
            var restResult = _callerBase.RestCall<List<InvoiceHeader>>("/EconomyInvoicesInvoice/SearchInvoicesNew/",
                new InvoiceSearchInvoicesNewParameter
                {
OFF_Id = OFF_Id, REG_Id = REG_Id, SearchMode = SearchMode, SearchKey = SearchKey, DateFrom = DateFrom, DateTo = DateTo, OpenOnly = OpenOnly, UnpaidOnly = UnpaidOnly
                });
            return restResult;
        }

        public InvoiceReport GetReportForInvoice(int OFF_Id, int INH_Id, int IRT_Id)
        {
            var restResult = _callerBase.RestCall<InvoiceReport>("/EconomyInvoicesInvoice/GetReportForInvoice/",
                new InvoiceGetReportForInvoiceParameter
                {
OFF_Id = OFF_Id, INH_Id = INH_Id, IRT_Id = IRT_Id
                });
            return restResult;
        }

        /// <summary>
        /// DEL_Ids goes into the parameter object as the same list reference, so an empty or null
        /// list is passed on as it is. The result is a list of unnamed int pairs, whose elements
        /// can only be read as Item1 and Item2.
        /// </summary>
        public List<(int, int)> GetReportForFreightBill(int OFF_Id, int INH_Id, List<int> DEL_Ids)
        {
            var restResult = _callerBase.RestCall<List<(int, int)>>("/EconomyInvoicesInvoice/GetReportForFreightBill/",
                new InvoiceGetReportForFreightBillParameter
                {
OFF_Id = OFF_Id, INH_Id = INH_Id, DEL_Ids = DEL_Ids
                });
            return restResult;
        }

        public List<InvoiceHeader> GetPeriodInvoices(int OFF_Id, int INP_Id)
        {
            var restResult = _callerBase.RestCall<List<InvoiceHeader>>("/EconomyInvoicesInvoice/GetPeriodInvoices/",
                new InvoiceGetPeriodInvoicesParameter
                {
OFF_Id = OFF_Id, INP_Id = INP_Id
                });
            return restResult;
        }

        public DataSet GetInvoicePeriods(int OFF_Id, int REG_Id, int IPT_Id, bool LatestOnly)
        {
            var restResult = _callerBase.RestCall<DataSet>("/EconomyInvoicesInvoice/GetInvoicePeriods/",
                new InvoiceGetInvoicePeriodsParameter
                {
OFF_Id = OFF_Id, REG_Id = REG_Id, IPT_Id = IPT_Id, LatestOnly = LatestOnly
                });
            return restResult;
        }

        /// <summary>
        /// Unlike CheckOpenPeriod and CheckPrinted, this check returns a DataSet rather than a
        /// bool, as does CheckClosePeriod. Any pass-or-fail decision has to be read from the
        /// returned tables.
        /// </summary>
        public DataSet CheckPeriodCorrectionLimit(int OFF_Id, int INP_Id, int USR_Id)
        {
            var restResult = _callerBase.RestCall<DataSet>("/EconomyInvoicesInvoice/CheckPeriodCorrectionLimit/",
                new InvoiceCheckPeriodCorrectionLimitParameter
                {
OFF_Id = OFF_Id, INP_Id = INP_Id, USR_Id = USR_Id
                });
            return restResult;
        }

        public DataSet CheckClosePeriod(int OFF_Id, int INP_Id)
        {
            var restResult = _callerBase.RestCall<DataSet>("/EconomyInvoicesInvoice/CheckClosePeriod/",
                new InvoiceCheckClosePeriodParameter
                {
OFF_Id = OFF_Id, INP_Id = INP_Id
                });
            return restResult;
        }

        /// <summary>
        /// Both close methods return an int. CloseInvoicePeriod also sends ASC_Id and the IPT_Name
        /// string, which is forwarded as given, including null or empty.
        /// </summary>
        public int CloseInvoicePeriodAfterAccounting(int OFF_Id, int INP_Id, int USR_Id)
        {
            var restResult = _callerBase.RestCall<int>("/EconomyInvoicesInvoice/CloseInvoicePeriodAfterAccounting/",
                new InvoiceCloseInvoicePeriodAfterAccountingParameter
                {
OFF_Id = OFF_Id, INP_Id = INP_Id, USR_Id = USR_Id
                });
            return restResult;
        }

        public int CloseInvoicePeriod(int OFF_Id, int INP_Id, int ASC_Id, int USR_Id, string IPT_Name)
        {
            var restResult = _callerBase.RestCall<int>("/EconomyInvoicesInvoice/CloseInvoicePeriod/",
                new InvoiceCloseInvoicePeriodParameter
                {
OFF_Id = OFF_Id, INP_Id = INP_Id, ASC_Id = ASC_Id, USR_Id = USR_Id, IPT_Name = IPT_Name
                });
            return restResult;
        }

        public bool CheckOpenPeriod(int OFF_Id, int INP_Id)
        {
            var restResult = _callerBase.RestCall<bool>("/EconomyInvoicesInvoice/CheckOpenPeriod/",
                new InvoiceCheckOpenPeriodParameter
                {
OFF_Id = OFF_Id, INP_Id = INP_Id
                });
            return restResult;
        }

        public bool CheckPrinted(int OFF_Id, int INP_Id, int INH_Id)
        {
            var restResult = _callerBase.RestCall<bool>("/EconomyInvoicesInvoice/CheckPrinted/",
                new InvoiceCheckPrintedParameter
                {
OFF_Id = OFF_Id, INP_Id = INP_Id, INH_Id = INH_Id
                });
            return restResult;
        }

        /// <summary>
        /// Takes the same three ids as CloseInvoicePeriodAfterAccounting and likewise returns an
        /// int.
        /// </summary>
        public int OpenInvoicePeriod(int OFF_Id, int INP_Id, int USR_Id)
        {
            var restResult = _callerBase.RestCall<int>("/EconomyInvoicesInvoice/OpenInvoicePeriod/",
                new InvoiceOpenInvoicePeriodParameter
                {
OFF_Id = OFF_Id, INP_Id = INP_Id, USR_Id = USR_Id
                });
            return restResult;
        }

        public DataSet GetInvoiceRelatedHeaders(int OFF_Id, int INH_Id)
        {
            var restResult = _callerBase.RestCall<DataSet>("/EconomyInvoicesInvoice/GetInvoiceRelatedHeaders/",
                new InvoiceGetInvoiceRelatedHeadersParameter
                {
OFF_Id = OFF_Id, INH_Id = INH_Id
                });
            return restResult;
        }

        public DataSet GetInvoiceRelatedInterestRows(int OFF_Id, int INH_Id)
        {
            var restResult = _callerBase.RestCall<DataSet>("/EconomyInvoicesInvoice/GetInvoiceRelatedInterestRows/",
                new InvoiceGetInvoiceRelatedInterestRowsParameter
                {
OFF_Id = OFF_Id, INH_Id = INH_Id
                });
            return restResult;
        }

        public DataSet GetInvoiceRelatedReminders(int OFF_Id, int INH_Id)
        {
            var restResult = _callerBase.RestCall<DataSet>("/EconomyInvoicesInvoice/GetInvoiceRelatedReminders/",
                new InvoiceGetInvoiceRelatedRemindersParameter
                {
OFF_Id = OFF_Id, INH_Id = INH_Id
                });
            return restResult;
        }

        public bool CheckInvoiceSent(int OFF_Id, int INH_Id)
        {
            var restResult = _callerBase.RestCall<bool>("/EconomyInvoicesInvoice/CheckInvoiceSent/",
                new InvoiceCheckInvoiceSentParameter
                {
OFF_Id = OFF_Id, INH_Id = INH_Id
                });
            return restResult;
        }

        public bool CheckExistsLaterPeriods(int OFF_Id, int INP_Id)
        {
            var restResult = _callerBase.RestCall<bool>("/EconomyInvoicesInvoice/CheckExistsLaterPeriods/",
                new InvoiceCheckExistsLaterPeriodsParameter
                {
OFF_Id = OFF_Id, INP_Id = INP_Id
                });
            return restResult;
        }

        /// <summary>
        /// Sends INH_Id, INP_Id and the IncludeOpen flag in one parameter object and returns the
        /// bool produced by RestCall.
        /// </summary>
        public bool GetLaterInvoices(int OFF_Id, int INH_Id, int INP_Id, bool IncludeOpen)
        {
            var restResult = _callerBase.RestCall<bool>("/EconomyInvoicesInvoice/GetLaterInvoices/",
                new InvoiceGetLaterInvoicesParameter
                {
OFF_Id = OFF_Id, INH_Id = INH_Id, INP_Id = INP_Id, IncludeOpen = IncludeOpen
                });
            return restResult;
        }

        public bool CheckPeriodSent(int OFF_Id, int INP_Id)
        {
            var restResult = _callerBase.RestCall<bool>("/EconomyInvoicesInvoice/CheckPeriodSent/",
                new InvoiceCheckPeriodSentParameter
                {
OFF_Id = OFF_Id, INP_Id = INP_Id
                });
            return restResult;
        }

        public DataSet GetPeriodRelatedPeriods(int OFF_Id, int INP_Id)
        {
            var restResult = _callerBase.RestCall<DataSet>("/EconomyInvoicesInvoice/GetPeriodRelatedPeriods/",
                new InvoiceGetPeriodRelatedPeriodsParameter
                {
OFF_Id = OFF_Id, INP_Id = INP_Id
                });
            return restResult;
        }

        public DataSet GetPeriodRelatedReminderOccasions(int OFF_Id, int INP_Id)
        {
            var restResult = _callerBase.RestCall<DataSet>("/EconomyInvoicesInvoice/GetPeriodRelatedReminderOccasions/",
                new InvoiceGetPeriodRelatedReminderOccasionsParameter
                {
OFF_Id = OFF_Id, INP_Id = INP_Id
                });
            return restResult;
        }

        /// <summary>
        /// DeleteInvoice and DeleteInvoicePeriod return int, not bool. Neither calls CheckPrinted,
        /// CheckInvoiceSent or CheckPeriodSent first, so if those checks are wanted before
        /// deleting, the caller must make them.
        /// </summary>
        public int DeleteInvoice(int OFF_Id, int INH_Id)
        {
            var restResult = _callerBase.RestCall<int>("/EconomyInvoicesInvoice/DeleteInvoice/",
                new InvoiceDeleteInvoiceParameter
                {
OFF_Id = OFF_Id, INH_Id = INH_Id
                });
            return restResult;
        }

        public int DeleteInvoicePeriod(int OFF_Id, int INP_Id)
        {
            var restResult = _callerBase.RestCall<int>("/EconomyInvoicesInvoice/DeleteInvoicePeriod/",
                new InvoiceDeleteInvoicePeriodParameter
                {
OFF_Id = OFF_Id, INP_Id = INP_Id
                });
            return restResult;
        }

        public DataSet GetInvoiceHeaderData(int OFF_Id, int INH_Id)
        {
            var restResult = _callerBase.RestCall<DataSet>("/EconomyInvoicesInvoice/GetInvoiceHeaderData/",
                new InvoiceGetInvoiceHeaderDataParameter
                {
OFF_Id = OFF_Id, INH_Id = INH_Id
                });
            return restResult;
        }

        public DataSet GetInvoiceBasicData(int OFF_Id, int INH_Id)
        {
            var restResult = _callerBase.RestCall<DataSet>("/EconomyInvoicesInvoice/GetInvoiceBasicData/",
                new InvoiceGetInvoiceBasicDataParameter
                {
OFF_Id = OFF_Id, INH_Id = INH_Id
                });
            return restResult;
        }

        public DataSet GetInvoiceListWithAccounts(int OFF_Id, int INP_Id)
        {
            var restResult = _callerBase.RestCall<DataSet>("/EconomyInvoicesInvoice/GetInvoiceListWithAccounts/",
                new InvoiceGetInvoiceListWithAccountsParameter
                {
OFF_Id = OFF_Id, INP_Id = INP_Id
                });
            return restResult;
        }

        /// <summary>
        /// A null result comes back as a null DateTime?, so callers must handle a missing maturity
        /// date.
        /// </summary>
        public DateTime? GetInvoiceMaturityDate(int OFF_Id, int INH_Id)
        {
            var restResult = _callerBase.RestCall<DateTime?>("/EconomyInvoicesInvoice/GetInvoiceMaturityDate/",
                new InvoiceGetInvoiceMaturityDateParameter
                {
OFF_Id = OFF_Id, INH_Id = INH_Id
                });
            return restResult;
        }

        /// <summary>
        /// The new date is sent as a NodaTime LocalDate, written with its namespace because this
        /// file has no using for NodaTime. The answer returns as a DateTime?, and no conversion
        /// between the two types happens here.
        /// </summary>
        public DateTime? SetInvoiceMaturityDate(int OFF_Id, int INH_Id, NodaTime.LocalDate INH_MaturityDate)
        {
            var restResult = _callerBase.RestCall<DateTime?>("/EconomyInvoicesInvoice/SetInvoiceMaturityDate/",
                new InvoiceSetInvoiceMaturityDateParameter
                {
OFF_Id = OFF_Id, INH_Id = INH_Id, INH_MaturityDate = INH_MaturityDate
                });
            return restResult;
        }

        /// <summary>
        /// SetNoInterest and SetNoReminder return bool?. A null from RestCall is handed back as
        /// null, not read as false.
        /// </summary>
        public bool? SetNoInterest(int OFF_Id, int INH_Id, bool INH_NoInterest)
        {
            var restResult = _callerBase.RestCall<bool?>("/EconomyInvoicesInvoice/SetNoInterest/",
                new InvoiceSetNoInterestParameter
                {
OFF_Id = OFF_Id, INH_Id = INH_Id, INH_NoInterest = INH_NoInterest
                });
            return restResult;
        }

        public bool? SetNoReminder(int OFF_Id, int INH_Id, bool INH_NoReminder)
        {
            var restResult = _callerBase.RestCall<bool?>("/EconomyInvoicesInvoice/SetNoReminder/",
                new InvoiceSetNoReminderParameter
                {
OFF_Id = OFF_Id, INH_Id = INH_Id, INH_NoReminder = INH_NoReminder
                });
            return restResult;
        }

        /// <summary>
        /// IEL_Id is sent together with the log fields. IEL_LogTime is a DateTime passed unchanged,
        /// so its Kind is whatever the caller supplied.
        /// </summary>
        public int SaveInvoicePrintLog(int OFF_Id, int IEL_Id, int IEL_INH_Id, int IEL_USR_Id, DateTime IEL_LogTime)
        {
            var restResult = _callerBase.RestCall<int>("/EconomyInvoicesInvoice/SaveInvoicePrintLog/",
                new InvoiceSaveInvoicePrintLogParameter
                {
OFF_Id = OFF_Id, IEL_Id = IEL_Id, IEL_INH_Id = IEL_INH_Id, IEL_USR_Id = IEL_USR_Id, IEL_LogTime = IEL_LogTime
                });
            return restResult;
        }

        /// <summary>
        /// The id list is passed as the same reference, together with USR_Id. The whole batch goes
        /// in one call and yields one bool, not a result for each invoice.
        /// </summary>
        public bool RecalculateInvoices(int OFF_Id, List<int> invoiceIds, int USR_Id)
        {
            var restResult = _callerBase.RestCall<bool>("/EconomyInvoicesInvoice/RecalculateInvoices/",
                new InvoiceRecalculateInvoicesParameter
                {
OFF_Id = OFF_Id, invoiceIds = invoiceIds, USR_Id = USR_Id
                });
            return restResult;
        }

        /// <summary>
        /// Returns a single InvoiceHeader, the same model type that SearchInvoicesNew and
        /// GetPeriodInvoices return in lists.
        /// </summary>
        public InvoiceHeader GetSingle(int OFF_Id, int INH_Id)
        {
            var restResult = _callerBase.RestCall<InvoiceHeader>("/EconomyInvoicesInvoice/GetSingle/",
                new InvoiceGetSingleParameter
                {
OFF_Id = OFF_Id, INH_Id = INH_Id
                });
            return restResult;
        }

        public int GetRegionForInvoice(int OFF_Id, int INH_Id)
        {
            var restResult = _callerBase.RestCall<int>("/EconomyInvoicesInvoice/GetRegionForInvoice/",
                new InvoiceGetRegionForInvoiceParameter
                {
OFF_Id = OFF_Id, INH_Id = INH_Id
                });
            return restResult;
        }

        /// <summary>
        /// The int result is returned without being compared to CUS_Id or any other value here.
        /// </summary>
        public int CheckInvoiceOwnership(int OFF_Id, int CUS_Id, int INH_Id)
        {
            var restResult = _callerBase.RestCall<int>("/EconomyInvoicesInvoice/CheckInvoiceOwnership/",
                new InvoiceCheckInvoiceOwnershipParameter
                {
OFF_Id = OFF_Id, CUS_Id = CUS_Id, INH_Id = INH_Id
                });
            return restResult;
        }
    }
}
