/*
 * Supplies the data an invoice export needs. It finds the exports that invoices, periods or
 * reminder periods can go into, lists the invoices or reminders to include, returns invoice detail
 * in several named variants, and stores export counters and log rows. Each method makes one
 * database call through the injected IDatabaseAccess, with the arguments as name/value pairs. Most
 * reads return the raw DataSet for the caller to read, while the two invoice-list methods build
 * InvoicePeriodExportInvoice models. Writes return the ExecuteNonQuery flag or a scalar, and the
 * database access object set at construction is the only state.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.Invoices.Exports;
using System;
using System.Data;
using System.Collections.Generic;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.Invoices.Exports
{
    public class InvoicePeriodExport : IInvoicePeriodExport, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess
        {
            get { return _databaseAccess;}
        }
        public InvoicePeriodExport(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }
        #region IInvoicePeriodExport

		/// <summary>
		/// Get all the invoice exports the invoices can be exported into.
		/// </summary>
		/// <param name="OFF_Id">The office</param>
		/// <param name="INH_Ids">The invoices</param>
		[MethodAccess(AOB_AccessObject.MOD_STD, ACL_AccessLevel.ACL_List)]
		[MethodAccess(AOB_AccessObject.MOD_IEL, ACL_AccessLevel.ACL_List)]
		public DataSet GetInvoiceExports(int OFF_Id, List<int> INH_Ids)
        {
            // GetIdDataTable sends the invoice ids as one table value, under a parameter name that
            // carries a =tabletype:Id suffix. GetInvoiceExportPeriodInvoices sends its ids in the
            // same form, while InvoiceExportLog.GetLatestExportOccation uses a plain name.
            return _databaseAccess.ExecuteDataSet("k2_ies_exp_get_all_invoice_exports", "OFF_Id", OFF_Id, "INH_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(INH_Ids));
        }
        [MethodAccess(AOB_AccessObject.MOD_STD, ACL_AccessLevel.ACL_List)]
        [MethodAccess(AOB_AccessObject.MOD_IEL, ACL_AccessLevel.ACL_List)]
        public DataSet GetInvoicePeriodExports(int OFF_Id, int INP_Id)
        {
            // Returns the raw DataSet for one invoice period, so any change to the procedure's
            // result shape reaches callers without any mapping here.
            return _databaseAccess.ExecuteDataSet("k2_ies_exp_get_all_invoice_period_exports", "OFF_Id", OFF_Id, "INP_Id", INP_Id);
        }
        [MethodAccess(AOB_AccessObject.MOD_IEL, ACL_AccessLevel.ACL_List)]
        public DataSet GetInvoiceReminderPeriodExports(int OFF_Id, int IRO_Id)
        {
            // Reminder counterpart of GetInvoicePeriodExports, keyed by IRO_Id instead of INP_Id
            // and tagged for MOD_IEL only.
            return _databaseAccess.ExecuteDataSet("k2_ies_exp_get_all_invoice_reminder_period_exports", "OFF_Id", OFF_Id, "IRO_Id", IRO_Id);
        }
        [MethodAccess(AOB_AccessObject.MOD_STD, ACL_AccessLevel.ACL_List)]
        [MethodAccess(AOB_AccessObject.MOD_IEL, ACL_AccessLevel.ACL_List)]
        [MethodAccess(AOB_AccessObject.MOD_ICS, ACL_AccessLevel.ACL_List)]
        public DataSet GetInvoiceExportData(int OFF_Id, int IES_Id)
        {
            // Returns the DataSet for one IES_Id exactly as the procedure delivers it.
            return _databaseAccess.ExecuteDataSet("k2_ies_exp_get_invoice_export_data", "OFF_Id", OFF_Id, "IES_Id", IES_Id);
        }

        [MethodAccess(AOB_AccessObject.MOD_IEL, ACL_AccessLevel.ACL_List)]
        [MethodAccess(AOB_AccessObject.MOD_STD, ACL_AccessLevel.ACL_List)]
        [MethodAccess(AOB_AccessObject.MOD_ICS, ACL_AccessLevel.ACL_List)]
        public List<InvoicePeriodExportInvoice> GetInvoiceExportPeriodInvoices(int OFF_Id, List<int> INH_Ids, int INP_Id, int IES_Id, bool exportAlreadyExported)
        {
            List<InvoicePeriodExportInvoice> list = new List<InvoicePeriodExportInvoice>();
            // An id list and INP_Id go in the same call, and exportAlreadyExported is forwarded as
            // ExportAlreadyExported. No filtering happens in this method.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_ies_exp_get_invoice_export_period_invoices", "OFF_Id", OFF_Id,"INH_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(INH_Ids), "INP_Id", INP_Id, "IES_Id", IES_Id, "ExportAlreadyExported", exportAlreadyExported);
            // When Util.DataSetNothing(ds) is true the method returns null instead of the empty
            // list created above, so callers must handle both null and empty.
            if (Util.DataSetNothing(ds)) return null;
            // Only the first table is read, and each row becomes one InvoicePeriodExportInvoice
            // through its Load method.
            foreach (DataRow dRow in ds.Tables[0].Rows)
            {
                InvoicePeriodExportInvoice mod = new InvoicePeriodExportInvoice();
                mod.Load(dRow);
                list.Add(mod);
            }
            return list;
        }
        /// <summary>
        /// Get all invoice reminders to be reported for export for this invoice reminder period export
        /// </summary>
        [MethodAccess(AOB_AccessObject.MOD_IEL, ACL_AccessLevel.ACL_List)]
        public List<InvoicePeriodExportInvoice> GetInvoiceReminderExportPeriodInvoices(int OFF_Id, int IRE_Id, int IRO_Id, int IES_Id, bool exportAlreadyExported)
        {
            List<InvoicePeriodExportInvoice> list = new List<InvoicePeriodExportInvoice>();
            // Works like GetInvoiceExportPeriodInvoices, but takes a single IRE_Id and an IRO_Id
            // instead of an id list and INP_Id. It fills the same model type and returns null in
            // the same case.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_ies_exp_get_invoice_reminder_export_period_invoices", "OFF_Id", OFF_Id, "IRE_Id", IRE_Id, "IRO_Id", IRO_Id, "IES_Id", IES_Id, "ExportAlreadyExported", exportAlreadyExported);
            if (Util.DataSetNothing(ds)) return null;
            foreach (DataRow dRow in ds.Tables[0].Rows)
            {
                InvoicePeriodExportInvoice mod = new InvoicePeriodExportInvoice();
                mod.Load(dRow);
                list.Add(mod);
            }
            return list;
        }

		[MethodAccess(AOB_AccessObject.MOD_IEL, ACL_AccessLevel.Update)]
		[MethodAccess(AOB_AccessObject.MOD_STD, ACL_AccessLevel.ACL_List)]
		public bool SaveInvoiceExportCounter(int OFF_Id, int IET_Id, int IED_Counter)
        {
            // Stores IED_Counter for IET_Id and returns the ExecuteNonQuery flag as is.
            return _databaseAccess.ExecuteNonQuery("k2_ies_exp_save_invoice_export_counter", "OFF_Id", OFF_Id, "IET_Id", IET_Id, "IED_Counter", IED_Counter);
        }

        [MethodAccess(AOB_AccessObject.MOD_IEL, ACL_AccessLevel.Update)]
        [MethodAccess(AOB_AccessObject.MOD_STD, ACL_AccessLevel.ACL_List)]
        public int SaveInvoiceExportLog(int OFF_Id, int IEL_Id, int IEL_INP_Id, int IEL_INH_Id, int IEL_IES_Id, int IEL_USR_Id, int IEL_MPL_Id, DateTime IEL_LogTime)
        {
            // Every id goes through unchanged except IEL_MPL_Id, which is wrapped in
            // NullIfZeroOrEmpty. The returned scalar passes through Util.CheckForNullInteger
            // before it reaches the caller.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ies_exp_save_invoice_export_log", "OFF_Id", OFF_Id, "IEL_Id", IEL_Id, "IEL_INP_Id", IEL_INP_Id, "IEL_INH_Id", IEL_INH_Id, "IEL_IES_Id", IEL_IES_Id, "IEL_USR_Id", IEL_USR_Id, "IEL_MPL_Id", _databaseAccess.NullIfZeroOrEmpty(IEL_MPL_Id), "IEL_LogTime", IEL_LogTime));
        }
		[MethodAccess(AOB_AccessObject.MOD_IEL, ACL_AccessLevel.Update)]
		public int SaveInvoiceReminderExportLog(int OFF_Id, int IRL_Id, int IRL_IRO_Id, int IRL_IRE_Id, int IRL_IES_Id, int IRL_USR_Id, int IRL_MPL_Id, DateTime IRL_LogTime)
		{
			// Same shape as SaveInvoiceExportLog, using IRL_ names, with IRO_Id and IRE_Id in the
			// places of the period and invoice ids.
			return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ies_exp_save_invoice_reminder_export_log", "OFF_Id", OFF_Id, "IRL_Id", IRL_Id, "IRL_IRO_Id", IRL_IRO_Id, "IRL_IRE_Id", IRL_IRE_Id, "IRL_IES_Id", IRL_IES_Id, "IRL_USR_Id", IRL_USR_Id, "IRL_MPL_Id", _databaseAccess.NullIfZeroOrEmpty(IRL_MPL_Id), "IRL_LogTime", IRL_LogTime));
		}
		[MethodAccess(AOB_AccessObject.MOD_IEL, ACL_AccessLevel.ACL_List)]
		public DataSet GetPeriodInformation(int OFF_Id, int INP_Id)
        {
            // Period information and the period account below come from two separate calls keyed
            // by the same OFF_Id and INP_Id, and each returns the raw DataSet.
            return _databaseAccess.ExecuteDataSet("k2_ies_exp_get_period_info", "OFF_Id", OFF_Id, "INP_Id", INP_Id);
        }

		[MethodAccess(AOB_AccessObject.MOD_STD, ACL_AccessLevel.ACL_List)]
		[MethodAccess(AOB_AccessObject.MOD_IEL, ACL_AccessLevel.ACL_List)]
		[MethodAccess(AOB_AccessObject.MOD_ICS, ACL_AccessLevel.ACL_List)]
		public DataSet GetPeriodAccount(int OFF_Id, int INP_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_ies_exp_get_period_account", "OFF_Id", OFF_Id, "INP_Id", INP_Id);
        }

		[MethodAccess(AOB_AccessObject.MOD_IEL, ACL_AccessLevel.ACL_List)]
		public DataSet GetInvoiceInfo(int OFF_Id, int INH_Id)
        {
            // Each GetInvoiceInfo method below returns one invoice's data as shaped by its own
            // k2_ies_exp_get_invoice_info procedure, and the caller picks the variant it needs.
            return _databaseAccess.ExecuteDataSet("k2_ies_exp_get_invoice_info", "OFF_Id", OFF_Id, "INH_Id", INH_Id);
        }
		[MethodAccess(AOB_AccessObject.MOD_IEL, ACL_AccessLevel.ACL_List)]
		public DataSet GetInvoiceInfoCSV(int OFF_Id, int INH_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_ies_exp_get_invoice_info_csv", "OFF_Id", OFF_Id, "INH_Id", INH_Id);
        }
		[MethodAccess(AOB_AccessObject.MOD_IEL, ACL_AccessLevel.ACL_List)]
		public DataSet GetInvoiceInfoTalenom(int OFF_Id, int INH_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_ies_exp_get_invoice_info_talenom", "OFF_Id", OFF_Id, "INH_Id", INH_Id);
        }
		[MethodAccess(AOB_AccessObject.MOD_IEL, ACL_AccessLevel.ACL_List)]
		public DataSet GetInvoiceInfoVismaBusiness(int OFF_Id, int INH_Id, int IES_Id)
        {
            // This variant and the last one below also send IES_Id, so their result can depend on
            // the export setting as well as on the invoice.
            return _databaseAccess.ExecuteDataSet("k2_ies_exp_get_invoice_info_vismabusiness", "OFF_Id", OFF_Id, "INH_Id", INH_Id, "IES_Id", IES_Id);
        }
		[MethodAccess(AOB_AccessObject.MOD_IEL, ACL_AccessLevel.ACL_List)]
		public DataSet GetInvoiceInfoRaindance(int OFF_Id, int INH_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_ies_exp_get_invoice_info_raindance", "OFF_Id", OFF_Id, "INH_Id", INH_Id);
        }
        [MethodAccess(AOB_AccessObject.MOD_IEL, ACL_AccessLevel.ACL_List)]
        public DataSet GetInvoiceInfoSvea(int OFF_Id, int INH_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_ies_exp_get_invoice_info_svea", "OFF_Id", OFF_Id, "INH_Id", INH_Id);
        }
        [MethodAccess(AOB_AccessObject.MOD_IEL, ACL_AccessLevel.ACL_List)]
        public DataSet GetInvoiceInfoProjectSummary(int OFF_Id, int INH_Id)
        {
            // Like most variants here, this one is keyed only by OFF_Id and INH_Id and returns the
            // DataSet unmapped.
            return _databaseAccess.ExecuteDataSet("k2_ies_exp_get_invoice_info_project_summary", "OFF_Id", OFF_Id, "INH_Id", INH_Id);
        }
        [MethodAccess(AOB_AccessObject.MOD_IEL, ACL_AccessLevel.ACL_List)]
        public DataSet GetInvoiceInfoSAP(int OFF_Id, int INH_Id, int IES_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_ies_exp_get_invoice_info_sap", "OFF_Id", OFF_Id, "INH_Id", INH_Id, "IES_Id", IES_Id);
        }
        #endregion
        [MethodAccess(AOB_AccessObject.MOD_IEL, ACL_AccessLevel.ACL_List)]
        public DataSet GetEu1All(int OFF_Id, bool ActiveOnly)
        {
            // Calls the same k2_eu1_get_all procedure as EconomicUnit1.Search, but returns the raw
            // DataSet and names the flag ActiveOnly rather than activeOnly. It sits outside the
            // interface region.
            return _databaseAccess.ExecuteDataSet("k2_eu1_get_all", "OFF_Id", OFF_Id, "ActiveOnly", ActiveOnly);
        }

    }
}
