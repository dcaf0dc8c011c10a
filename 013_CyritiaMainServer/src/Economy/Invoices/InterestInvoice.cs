/*
 * Forwards interest and reminder-fee work on invoices to stored procedures through the injected
 * IDatabaseAccess, and each procedure call passes OFF_Id. Listing calls return the raw DataSet for
 * the caller to read, and state changes return the bool from ExecuteNonQuery. Interest entries are
 * addressed by IIN_Id and reminder fees by IRF_Id, mostly through paired methods, one for each
 * kind. The class holds no state beyond the database access object.
 */
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Economy.Invoices
{
    public class InterestInvoice : IEditorDataAccess, IInterestInvoice, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        #region DatabaseAccesssProperty
        public IDatabaseAccess DatabaseAccess { get => _databaseAccess; }
        #endregion

        public InterestInvoice(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// ShowInactive is forwarded as is, so the procedure decides which rows appear, and the
        /// DataSet is returned untouched.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.Read)]
        public DataSet GetPendingInterest(int OFF_Id, bool ShowInactive)
        {
            return _databaseAccess.ExecuteDataSet("k2_iin_get_pending_interest",
                new object[] { "OFF_Id", OFF_Id, "ShowInactive", ShowInactive });
        }

        /// <summary>
        /// Reminder-fee counterpart of GetPendingInterest, with the same ShowInactive forwarding.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.Read)]
        public DataSet GetPendingReminderFees(int OFF_Id, bool ShowInactive)
        {
            return _databaseAccess.ExecuteDataSet("k2_iin_get_pending_reminder_fees",
                new object[] { "OFF_Id", OFF_Id, "ShowInactive", ShowInactive });
        }

        /// <summary>
        /// Runs in one call for the whole OFF_Id with no per-invoice id; onlyPaidInvoices is
        /// forwarded as OnlyPaidInvoices.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.Read)]
        public bool CreateReminderFees(int OFF_Id, bool onlyPaidInvoices)
        {
            return _databaseAccess.ExecuteNonQuery("k2_iin_create_reminder_fees",
                new object[] { "OFF_Id", OFF_Id, "OnlyPaidInvoices", onlyPaidInvoices });
        }

        /// <summary>
        /// No IIN_Id is passed, so this acts on the whole OFF_Id at once; RemoveOpenReminderFees is
        /// the matching call for fees.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.Read)]
        public bool RemoveOpenInterest(int OFF_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_iin_remove_open_interest",
                new object[] { "OFF_Id", OFF_Id });
        }

        [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.Read)]
        public bool RemoveOpenReminderFees(int OFF_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_iin_remove_open_reminder_fees",
                new object[] { "OFF_Id", OFF_Id });
        }

        /// <summary>
        /// OnlyPaidInvoices is forwarded unchanged, the same flag CreateReminderFees takes, and the
        /// raw DataSet is returned.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.Edit)]
        public DataSet GetInterestCandidates(int OFF_Id, bool OnlyPaidInvoices)
        {
            return _databaseAccess.ExecuteDataSet("k2_iin_get_interest_candidates",
                new object[] { "OFF_Id", OFF_Id, "OnlyPaidInvoices", OnlyPaidInvoices });
        }

        /// <summary>
        /// UntilDate, a NodaTime LocalDate, and MinimumTotalInterestValue, a decimal, are passed as
        /// they are. Only REG_Id goes through NullIfZeroOrEmpty rather than being sent as a plain
        /// int.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.Read)]
        public DataSet GetCustomersForInterestInvoicing(int OFF_Id, LocalDate UntilDate, decimal MinimumTotalInterestValue, int REG_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_iin_get_customers_for_interest_invoicing",
                new object[] {"OFF_Id", OFF_Id, "UntilDate", UntilDate, "MinimumTotalInterestValue", MinimumTotalInterestValue,
                    "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id)});
        }

        /// <summary>
        /// Calls a k2_inv procedure with a fixed IPT_Id of 3 together with the caller's user,
        /// REG_Id and period dates. It returns the INP_Id from the first row of the first table.
        /// When Util.DataSetEmpty reports the result empty, it returns 0, which callers must treat
        /// as having no period.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.Read)]
        public int GetOpenOrCreateInvoicePeriod(int OFF_Id, int USR_Id, int REG_Id, LocalDate INP_InvoiceFromDate, LocalDate INP_InvoiceUntilDate)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_inv_get_open_or_create_invoice_period",
                new object[] { "OFF_Id", OFF_Id, "USR_Id", USR_Id, "IPT_Id", 3,
                    "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id), "INP_InvoiceFromDate", INP_InvoiceFromDate,
                    "INP_InvoiceUntilDate", INP_InvoiceUntilDate});
            if (Util.DataSetEmpty(ds))
                return 0;
            return Util.CheckForNullInteger(ds.Tables[0].Rows[0]["INP_Id"]);
        }

        /// <summary>
        /// Deleting, marking as no interest or no fee, inactivating and restoring are separate
        /// procedures, each taking a single IIN_Id or IRF_Id.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.ReadOnly)]
        public bool DeleteInterest(int OFF_Id, int IIN_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_iin_delete_interest",
                new object[] { "OFF_Id", OFF_Id, "IIN_Id", IIN_Id });
        }

        [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.ReadOnly)]
        public bool MarkInvoiceAsNoInterest(int OFF_Id, int IIN_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_iin_mark_invoice_no_interest",
                new object[] { "OFF_Id", OFF_Id, "IIN_Id", IIN_Id });
        }

        [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.ReadOnly)]
        public bool MarkInvoiceAsNoReminderFee(int OFF_Id, int IRF_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_iin_mark_invoice_no_reminderfee",
                new object[] { "OFF_Id", OFF_Id, "IRF_Id", IRF_Id });
        }

        [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.ReadOnly)]
        public bool DeleteReminderFee(int OFF_Id, int IRF_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_iin_delete_reminder_fee",
                new object[] { "OFF_Id", OFF_Id, "IRF_Id", IRF_Id });
        }

        /// <summary>
        /// Inactivate and Restore come in pairs for each entry type, and the matching Restore call
        /// takes exactly the id used here.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.Read)]
        public bool InactivateInterest(int OFF_Id, int IIN_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_iin_inactivate_interest",
                new object[] { "OFF_Id", OFF_Id, "IIN_Id", IIN_Id });
        }

        [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.Read)]
        public bool InactivateReminderFee(int OFF_Id, int IRF_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_iin_inactivate_reminder_fee",
                new object[] { "OFF_Id", OFF_Id, "IRF_Id", IRF_Id });
        }

        [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.Read)]
        public bool RestoreInterest(int OFF_Id, int IIN_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_iin_restore_interest",
                new object[] { "OFF_Id", OFF_Id, "IIN_Id", IIN_Id });
        }

        [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.Read)]
        public bool RestoreReminderFee(int OFF_Id, int IRF_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_iin_restore_reminder_fee",
                new object[] { "OFF_Id", OFF_Id, "IRF_Id", IRF_Id });
        }

        /// <summary>
        /// The caller computes all nine values, and they are stored as given. IIN_Days,
        /// IIN_RemainingAmount and IIN_InterestRate are not checked against the dates here, and
        /// both IIN_Amount_Standard and IIN_Amount_Customer are sent.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.Edit)]
        public bool SaveNewInvoiceInterest(int OFF_Id, int IIN_INH_Id_Referer, LocalDate IIN_FromDate,
            LocalDate IIN_UntilDate, int IIN_Days, decimal IIN_RemainingAmount, decimal IIN_InterestRate,
            decimal IIN_Amount_Standard, decimal IIN_Amount_Customer)
        {
            return _databaseAccess.ExecuteNonQuery("k2_iin_save_new_invoice_interest",
                new object[] { "OFF_Id", OFF_Id, "IIN_INH_Id_Referer", IIN_INH_Id_Referer,
                    "IIN_FromDate", IIN_FromDate, "IIN_UntilDate", IIN_UntilDate, "IIN_Days", IIN_Days,
                    "IIN_RemainingAmount", IIN_RemainingAmount, "IIN_InterestRate", IIN_InterestRate,
                    "IIN_Amount_Standard", IIN_Amount_Standard, "IIN_Amount_Customer", IIN_Amount_Customer
                });

        }

        /// <summary>
        /// Unlike the methods above, this one and the next two pass SES_Id to k2_ses procedures.
        /// This one returns true only when the integer derived from the scalar is 0.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.ReadOnly)]
        public bool CheckDelete(int OFF_Id, int SES_Id)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(
                "k2_ses_check_delete",
                new object[] { "OFF_Id", OFF_Id, "SES_Id", SES_Id })) == 0;
        }

        [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.ReadOnly)]
        public bool Delete(int OFF_Id, int SES_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_ses_delete",
                new object[] { "OFF_Id", OFF_Id, "SES_Id", SES_Id });
        }

        [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.Edit)]
        public bool SetActive(int OFF_Id, int SES_Id, bool SES_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_ses_set_active",
                new object[] { "OFF_Id", OFF_Id, "SES_Id", SES_Id, "SES_Active", SES_Active });
        }

        [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.Edit)]
        public bool ChangeOrder(int OFF_Id, int SES_Id, bool Up)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.Edit)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }
    }
}
