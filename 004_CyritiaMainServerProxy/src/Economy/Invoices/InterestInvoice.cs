/*
 * Stands in on the client for the server's interest and reminder-fee invoicing operations. Each
 * public method copies its arguments into a matching parameter object and passes it to the
 * injected ICallerBase together with a literal route under /EconomyInvoicesInterestInvoice/. It
 * then returns the call's result unchanged. The only state is that caller, which the constructor
 * sets once and every method shares. Nothing is validated, computed or cached here, so this class
 * does not enforce any required order of calls.
 */
using System.Data;
using NodaTime;
using Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;

namespace Cyritia.Main.ServerProxy.Economy.Invoices
{
    /// <summary>
    /// One set of forwarding methods serves both IEditorDataAccess and IInterestInvoice. Which
    /// interface a method belongs to is set by those interfaces, not by anything in this class.
    /// </summary>
    public class InterestInvoice : IEditorDataAccess, IInterestInvoice
    {
        /// <summary>
        /// This is the class's only dependency. Because it is readonly, it cannot be replaced after
        /// construction. The constructor does not reject null, so a null caller shows up as a
        /// NullReferenceException on the first method call.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public InterestInvoice(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }
        
        /// <summary>
        /// Each route joins the namespace segments Economy and Invoices, the class name
        /// InterestInvoice and the method name, with a trailing slash. For example, this method
        /// calls /EconomyInvoicesInterestInvoice/GetPendingInterest/. The string is literal, so
        /// renaming the method leaves the route unchanged.
        /// </summary>
        public DataSet GetPendingInterest(int OFF_Id, bool ShowInactive)
        {
            // RestCall is generic in the expected result type, so the DataSet comes straight from
            // the call. There is no try/catch, so any exception from RestCall reaches the caller.
            var restResult = _callerBase.RestCall<DataSet>("/EconomyInvoicesInterestInvoice/GetPendingInterest/",
                new InterestInvoiceGetPendingInterestParameter
                {
OFF_Id = OFF_Id, ShowInactive = ShowInactive
                });
            return restResult;
        }

        public DataSet GetPendingReminderFees(int OFF_Id, bool ShowInactive)
        {
            var restResult = _callerBase.RestCall<DataSet>("/EconomyInvoicesInterestInvoice/GetPendingReminderFees/",
                new InterestInvoiceGetPendingReminderFeesParameter
                {
OFF_Id = OFF_Id, ShowInactive = ShowInactive
                });
            return restResult;
        }

        /// <summary>
        /// The property set here is lowercase onlyPaidInvoices, while GetInterestCandidates sets
        /// OnlyPaidInvoices on a different parameter type. Each initializer must match the property
        /// name of its own parameter class exactly, or it will not compile.
        /// </summary>
        public bool CreateReminderFees(int OFF_Id, bool onlyPaidInvoices)
        {
            var restResult = _callerBase.RestCall<bool>("/EconomyInvoicesInterestInvoice/CreateReminderFees/",
                new InterestInvoiceCreateReminderFeesParameter
                {
OFF_Id = OFF_Id, onlyPaidInvoices = onlyPaidInvoices
                });
            return restResult;
        }

        /// <summary>
        /// RemoveOpenInterest and RemoveOpenReminderFees send only OFF_Id. No id list narrows which
        /// entries the call covers.
        /// </summary>
        public bool RemoveOpenInterest(int OFF_Id)
        {
            var restResult = _callerBase.RestCall<bool>("/EconomyInvoicesInterestInvoice/RemoveOpenInterest/",
                new InterestInvoiceRemoveOpenInterestParameter
                {
OFF_Id = OFF_Id
                });
            return restResult;
        }

        public bool RemoveOpenReminderFees(int OFF_Id)
        {
            var restResult = _callerBase.RestCall<bool>("/EconomyInvoicesInterestInvoice/RemoveOpenReminderFees/",
                new InterestInvoiceRemoveOpenReminderFeesParameter
                {
OFF_Id = OFF_Id
                });
            return restResult;
        }

        public DataSet GetInterestCandidates(int OFF_Id, bool OnlyPaidInvoices)
        {
            var restResult = _callerBase.RestCall<DataSet>("/EconomyInvoicesInterestInvoice/GetInterestCandidates/",
                new InterestInvoiceGetInterestCandidatesParameter
                {
OFF_Id = OFF_Id, OnlyPaidInvoices = OnlyPaidInvoices
                });
            return restResult;
        }

        /// <summary>
        /// UntilDate is a NodaTime LocalDate, a date with no time of day or zone.
        /// MinimumTotalInterestValue is a decimal. Both are forwarded as given, with no rounding or
        /// time-zone conversion in this class.
        /// </summary>
        public DataSet GetCustomersForInterestInvoicing(int OFF_Id, LocalDate UntilDate, decimal MinimumTotalInterestValue, int REG_Id)
        {
            var restResult = _callerBase.RestCall<DataSet>("/EconomyInvoicesInterestInvoice/GetCustomersForInterestInvoicing/",
                new InterestInvoiceGetCustomersForInterestInvoicingParameter
                {
OFF_Id = OFF_Id, UntilDate = UntilDate, MinimumTotalInterestValue = MinimumTotalInterestValue, REG_Id = REG_Id
                });
            return restResult;
        }

        /// <summary>
        /// The int result is returned exactly as RestCall yields it. This class does not interpret
        /// it, so its meaning is up to callers.
        /// </summary>
        public int GetOpenOrCreateInvoicePeriod(int OFF_Id, int USR_Id, int REG_Id, LocalDate INP_InvoiceFromDate, LocalDate INP_InvoiceUntilDate)
        {
            var restResult = _callerBase.RestCall<int>("/EconomyInvoicesInterestInvoice/GetOpenOrCreateInvoicePeriod/",
                new InterestInvoiceGetOpenOrCreateInvoicePeriodParameter
                {
OFF_Id = OFF_Id, USR_Id = USR_Id, REG_Id = REG_Id, INP_InvoiceFromDate = INP_InvoiceFromDate, INP_InvoiceUntilDate = INP_InvoiceUntilDate
                });
            return restResult;
        }

        /// <summary>
        /// Operations on interest entries take IIN_Id, and those on reminder-fee entries take
        /// IRF_Id. Both are plain ints that nothing here checks, so passing one kind of id where
        /// the other is expected still compiles and is sent.
        /// </summary>
        public bool DeleteInterest(int OFF_Id, int IIN_Id)
        {
            var restResult = _callerBase.RestCall<bool>("/EconomyInvoicesInterestInvoice/DeleteInterest/",
                new InterestInvoiceDeleteInterestParameter
                {
OFF_Id = OFF_Id, IIN_Id = IIN_Id
                });
            return restResult;
        }

        public bool MarkInvoiceAsNoInterest(int OFF_Id, int IIN_Id)
        {
            var restResult = _callerBase.RestCall<bool>("/EconomyInvoicesInterestInvoice/MarkInvoiceAsNoInterest/",
                new InterestInvoiceMarkInvoiceAsNoInterestParameter
                {
OFF_Id = OFF_Id, IIN_Id = IIN_Id
                });
            return restResult;
        }

        public bool MarkInvoiceAsNoReminderFee(int OFF_Id, int IRF_Id)
        {
            var restResult = _callerBase.RestCall<bool>("/EconomyInvoicesInterestInvoice/MarkInvoiceAsNoReminderFee/",
                new InterestInvoiceMarkInvoiceAsNoReminderFeeParameter
                {
OFF_Id = OFF_Id, IRF_Id = IRF_Id
                });
            return restResult;
        }

        public bool DeleteReminderFee(int OFF_Id, int IRF_Id)
        {
            var restResult = _callerBase.RestCall<bool>("/EconomyInvoicesInterestInvoice/DeleteReminderFee/",
                new InterestInvoiceDeleteReminderFeeParameter
                {
OFF_Id = OFF_Id, IRF_Id = IRF_Id
                });
            return restResult;
        }

        public bool InactivateInterest(int OFF_Id, int IIN_Id)
        {
            var restResult = _callerBase.RestCall<bool>("/EconomyInvoicesInterestInvoice/InactivateInterest/",
                new InterestInvoiceInactivateInterestParameter
                {
OFF_Id = OFF_Id, IIN_Id = IIN_Id
                });
            return restResult;
        }

        public bool InactivateReminderFee(int OFF_Id, int IRF_Id)
        {
            var restResult = _callerBase.RestCall<bool>("/EconomyInvoicesInterestInvoice/InactivateReminderFee/",
                new InterestInvoiceInactivateReminderFeeParameter
                {
OFF_Id = OFF_Id, IRF_Id = IRF_Id
                });
            return restResult;
        }

        public bool RestoreInterest(int OFF_Id, int IIN_Id)
        {
            var restResult = _callerBase.RestCall<bool>("/EconomyInvoicesInterestInvoice/RestoreInterest/",
                new InterestInvoiceRestoreInterestParameter
                {
OFF_Id = OFF_Id, IIN_Id = IIN_Id
                });
            return restResult;
        }

        public bool RestoreReminderFee(int OFF_Id, int IRF_Id)
        {
            var restResult = _callerBase.RestCall<bool>("/EconomyInvoicesInterestInvoice/RestoreReminderFee/",
                new InterestInvoiceRestoreReminderFeeParameter
                {
OFF_Id = OFF_Id, IRF_Id = IRF_Id
                });
            return restResult;
        }

        /// <summary>
        /// The caller supplies every figure of the new interest entry, including IIN_Days, the rate
        /// and both amounts. Nothing here recomputes IIN_Days from IIN_FromDate and IIN_UntilDate,
        /// or derives an amount from IIN_RemainingAmount and IIN_InterestRate. Inconsistent values
        /// are therefore forwarded unchanged.
        /// </summary>
        public bool SaveNewInvoiceInterest(int OFF_Id, int IIN_INH_Id_Referer, LocalDate IIN_FromDate, LocalDate IIN_UntilDate, int IIN_Days, decimal IIN_RemainingAmount, decimal IIN_InterestRate, decimal IIN_Amount_Standard, decimal IIN_Amount_Customer)
        {
            var restResult = _callerBase.RestCall<bool>("/EconomyInvoicesInterestInvoice/SaveNewInvoiceInterest/",
                new InterestInvoiceSaveNewInvoiceInterestParameter
                {
OFF_Id = OFF_Id, IIN_INH_Id_Referer = IIN_INH_Id_Referer, IIN_FromDate = IIN_FromDate, IIN_UntilDate = IIN_UntilDate, IIN_Days = IIN_Days, IIN_RemainingAmount = IIN_RemainingAmount, IIN_InterestRate = IIN_InterestRate, IIN_Amount_Standard = IIN_Amount_Standard, IIN_Amount_Customer = IIN_Amount_Customer
                });
            return restResult;
        }

        /// <summary>
        /// From here on the methods take SES_Id instead of IIN_Id or IRF_Id, yet they still call
        /// routes under the same /EconomyInvoicesInterestInvoice/ prefix.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int SES_Id)
        {
            var restResult = _callerBase.RestCall<bool>("/EconomyInvoicesInterestInvoice/CheckDelete/",
                new InterestInvoiceCheckDeleteParameter
                {
OFF_Id = OFF_Id, SES_Id = SES_Id
                });
            return restResult;
        }

        public bool Delete(int OFF_Id, int SES_Id)
        {
            var restResult = _callerBase.RestCall<bool>("/EconomyInvoicesInterestInvoice/Delete/",
                new InterestInvoiceDeleteParameter
                {
OFF_Id = OFF_Id, SES_Id = SES_Id
                });
            return restResult;
        }

        public bool SetActive(int OFF_Id, int SES_Id, bool SES_Active)
        {
            var restResult = _callerBase.RestCall<bool>("/EconomyInvoicesInterestInvoice/SetActive/",
                new InterestInvoiceSetActiveParameter
                {
OFF_Id = OFF_Id, SES_Id = SES_Id, SES_Active = SES_Active
                });
            return restResult;
        }

        /// <summary>
        /// ChangeOrder sends one SES_Id with the Up flag. ChangeOrderAlpha sends no entry id at
        /// all, only OFF_Id and the falling flag.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int SES_Id, bool Up)
        {
            var restResult = _callerBase.RestCall<bool>("/EconomyInvoicesInterestInvoice/ChangeOrder/",
                new InterestInvoiceChangeOrderParameter
                {
OFF_Id = OFF_Id, SES_Id = SES_Id, Up = Up
                });
            return restResult;
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            var restResult = _callerBase.RestCall<bool>("/EconomyInvoicesInterestInvoice/ChangeOrderAlpha/",
                new InterestInvoiceChangeOrderAlphaParameter
                {
OFF_Id = OFF_Id, falling = falling
                });
            return restResult;
        }
    }
}
