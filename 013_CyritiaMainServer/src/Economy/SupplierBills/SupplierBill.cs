/*
 * Reads and changes supplier bill periods and bills by calling stored procedures through the
 * injected IDatabaseAccess. Most public methods pass the office id and one or more other ids to a
 * single named procedure. Each hands back a DataSet, ExecuteNonQuery's bool, or a scalar turned
 * into an int or bool by the Util helpers. GetSupplierBills and GetSupplierBillPeriods also map
 * rows of the first result table onto model objects. ClosePeriod is the one place where calls
 * chain: it reads the bills of a period with GetBills, creates accounting for each through
 * AccountingCreator, and only then calls ClosePeriodAfterAccounting. Apart from the database
 * handle, no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Model.Economy.SupplierBills;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using Cyritia.Main.Utility;

using Microsoft.Extensions.DependencyInjection;
using NodaTime;
using Cyritia.Main.Server.Accounting;

using SearchModes = Cyritia.Main.Model.Economy.SupplierBills.SupplierBill.SearchModes;


namespace Cyritia.Main.Server.Economy.SupplierBills
{
    public class SupplierBill : ISupplierBill, IDatabaseAccesssProperty
    {
        /// <summary>
        /// The only field; it is set once in the constructor, shared by every method and exposed
        /// unchanged through DatabaseAccess for IDatabaseAccesssProperty.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        /// <summary>
        /// The handle is stored without a null check, so a null argument only shows up as a
        /// NullReferenceException when the first method runs a query.
        /// </summary>
        public SupplierBill(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }


        #region SupplierBill Methods

        /// <summary>
        /// Returns the scalar from k2_sbi_create_bill_period converted by Util.CheckForNullInteger,
        /// run with TimeoutSeconds 1200. Only REG_Id goes through NullIfZeroOrEmpty; the other ids
        /// and SBP_EndDate are passed exactly as given.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Read)]
        public int CreateBillPeriod(int OFF_Id, int SPT_Id, int REG_Id, int USR_Id, int SII_Id, LocalDate SBP_EndDate)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(new ExecuteSettings { TimeoutSeconds = 1200 }, "k2_sbi_create_bill_period",
                                                                        "OFF_Id", OFF_Id,
                                                                        "SPT_Id", SPT_Id,
                                                                        "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                                                                        "USR_Id", USR_Id,
                                                                        "SII_Id", SII_Id,
                                                                        "SBP_EndDate", SBP_EndDate));
        }

        /// <summary>
        /// Creates accounting for every bill of the period, then closes it. The order matters:
        /// ClosePeriodAfterAccounting itself creates no accounting, so it runs only after each bill
        /// has been handled.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Update)]
        [Obsolete("For use from tests until cleanup. Use AccountingCreator + ClosePeriodAfterAccounting instead for prod.")]
        public bool ClosePeriod(int OFF_Id, int SBP_Id, int ASC_Id, int USR_Id)
        {
            // The accounting helper shares this instance's database handle; its second constructor
            // argument is null.
            var accountingCreator = new AccountingCreator(_databaseAccess, null);
            var data = GetBills(OFF_Id, SBP_Id);
            // Each row of the first table from GetBills supplies one SBI_Id. With no rows the loop
            // is skipped and the period goes straight to closing.
            foreach (DataRow dr in data.Tables[0].Rows)
            {
                // This is a direct unboxing cast, so the column must hold a non-null int. Any
                // other value throws before accounting is created for that row.
                var SBI_Id = (int)dr["SBI_Id"];
                var res = accountingCreator.CreateSupplierBillAccounting(OFF_Id, SBI_Id, ASC_Id, USR_Id);
                // The first failing bill stops the loop with an exception. Bills handled before it
                // are not undone here, and the period is not closed because the last step is never
                // reached.
                if (!res)
                {
                    throw new Exception("Failed to create supplier bill accounting");
                }
            }

            // This step is reached only after accounting succeeded for every row. Its bool is
            // returned unchanged as the result of ClosePeriod.
            return ClosePeriodAfterAccounting(OFF_Id, SBP_Id, USR_Id);
        }

        /// <summary>
        /// Runs only the closing procedure, with the default timeout, and returns ExecuteNonQuery's
        /// bool. ClosePeriod calls it after its own accounting loop.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Update)]
        public bool ClosePeriodAfterAccounting(int OFF_Id, int SBP_Id, int USR_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_sbp_close_period_after_accounting",
                                                                "OFF_Id", OFF_Id,
                                                                "SBP_Id", SBP_Id,
                                                                "USR_Id", USR_Id);
        }

        /// <summary>
        /// This only reads: the scalar from k2_sbp_check_open_period becomes a bool through
        /// Util.CheckForNullBool. OpenPeriod below is the call that changes the period.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Admin)]
        public bool CheckOpenPeriod(int OFF_Id, int SBP_Id)
        {
            return Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_sbp_check_open_period",
                                                               "OFF_Id", OFF_Id,
                                                               "SBP_Id", SBP_Id));
        }

        /// <summary>
        /// Passes the acting USR_Id along with the period, with TimeoutSeconds 600, and returns
        /// ExecuteNonQuery's bool.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Admin)]
        public bool OpenPeriod(int OFF_Id, int SBP_Id, int USR_Id)
        {
            return _databaseAccess.ExecuteNonQuery(new ExecuteSettings { TimeoutSeconds = 600 }, "k2_sbp_open_period",
                                                                "OFF_Id", OFF_Id,
                                                                "SBP_Id", SBP_Id,
                                                                "USR_Id", USR_Id);
        }

        /// <summary>
        /// DeleteBill, DeletePeriod and DeleteBillsFromPeriod each use TimeoutSeconds 600 and
        /// return ExecuteNonQuery's bool. None of them calls GetPeriodClosed or CheckOpenPeriod
        /// first.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Admin)]
        public bool DeleteBill(int OFF_Id, int SBI_Id)
        {
            return _databaseAccess.ExecuteNonQuery(new ExecuteSettings { TimeoutSeconds = 600 }, "k2_sbi_delete_bill",
                                                                "OFF_Id", OFF_Id,
                                                                "SBI_Id", SBI_Id);
        }

        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Admin)]
        public bool DeletePeriod(int OFF_Id, int SBP_Id)
        {
            return _databaseAccess.ExecuteNonQuery(new ExecuteSettings { TimeoutSeconds = 600 }, "k2_sbi_delete_period",
                                                                "OFF_Id", OFF_Id,
                                                                "SBP_Id", SBP_Id);
        }

        /// <summary>
        /// This delete is keyed by the period id, not a bill id, so it reaches every bill the
        /// procedure ties to SBP_Id in one call.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Admin)]
        public bool DeleteBillsFromPeriod(int OFF_Id, int SBP_Id)
        {
            return _databaseAccess.ExecuteNonQuery(new ExecuteSettings { TimeoutSeconds = 600 }, "k2_sbi_delete_bills_from_period",
                                                                "OFF_Id", OFF_Id,
                                                                "SBP_Id", SBP_Id);
        }

        /// <summary>
        /// Turns the enum into the text that k2_sbi_search_bills expects; for example,
        /// SearchModes.BillNumber becomes "BILLNUMBER". Any value without an arm, including an
        /// out-of-range cast, maps to string.Empty, and that value is still sent to the procedure.
        /// </summary>
        private static string SupplierBillSearchModeAsString(SearchModes searchMode) => searchMode switch
        {
            SearchModes.PeriodId => "PERIODID",
            SearchModes.BillNumber => "BILLNUMBER",
            SearchModes.SupplierName => "SUPPLIERNAME",
            SearchModes.SubcontractorName => "SUBCONTRACTORNAME",
            _ => string.Empty,
        };

        /// <summary>
        /// Both attributes are present, so the method is tagged for DebitCredit reads as well as
        /// SupplierBill reads.
        /// </summary>
        [MethodAccess(AOB_AccessObject.DebitCredit, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Read)]
        public DataSet SearchBills(int OFF_Id, int REG_Id, SearchModes searchMode, string keyWord, DateTime dateFrom, DateTime dateTo)
        {
            var SearchModeString = SupplierBillSearchModeAsString(searchMode);

            // REG_Id goes through NullIfZeroOrEmpty. The keyword and the two dates are passed raw,
            // with no trimming or range check here.
            return _databaseAccess.ExecuteDataSet("k2_sbi_search_bills",
                                                                "OFF_Id", OFF_Id,
                                                                "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                                                                "SearchMode", SearchModeString,
                                                                "keyWord", keyWord,
                                                                "dateFrom", dateFrom,
                                                                "dateTo", dateTo);
        }

        /// <summary>
        /// Runs the same search as SearchBills and loads one Model.SupplierBill per row of the
        /// first table.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Read)]
        public List<Model.SupplierBill> GetSupplierBills(int OFF_Id, int REG_Id, SearchModes searchMode, string keyWord, DateTime dateFrom, DateTime dateTo)
        {
            var list = new List<Model.SupplierBill>();
            var ds = SearchBills(OFF_Id, REG_Id, searchMode, keyWord, dateFrom, dateTo);
            // Callers must handle a null list: it is returned whenever Util.DataSetNothing reports
            // the result, instead of an empty list.
            if (Util.DataSetNothing(ds))
                return null;

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                var model = new Model.SupplierBill();
                model.Load(row);
                list.Add(model);
            }

            return list;
        }

        /// <summary>
        /// Reads one bill, identified by SBI_Id, with the default timeout.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Read)]
        public DataSet GetBillData(int OFF_Id, int SBI_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_sbi_get_bill_data",
                                                                "OFF_Id", OFF_Id,
                                                                "SBI_Id", SBI_Id);
        }

        /// <summary>
        /// Besides serving callers, this is the source of bill ids for ClosePeriod. That loop reads
        /// the SBI_Id column of the first table, so the column name and its int type must stay as
        /// they are.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Update)]
        [MethodAccess(AOB_AccessObject.DebitCredit, ACL_AccessLevel.Read)]
        public DataSet GetBills(int OFF_Id, int SBP_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_sbi_get_bills",
                                                                "OFF_Id", OFF_Id,
                                                                "SBP_Id", SBP_Id);
        }

        /// <summary>
        /// This period read is tagged Admin, unlike the Read-level period queries further down.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Admin)]
        public DataSet GetPeriodData(int OFF_Id, int SBP_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_sbi_get_period_data",
                                                                "OFF_Id", OFF_Id,
                                                                "SBP_Id", SBP_Id);
        }

        /// <summary>
        /// GetLaterPeriodExists and GetLaterBillPeriodExists return the same kind of bool through
        /// Util.CheckForNullBool. The first starts from a period id, the second from a bill id.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Read)]
        public bool GetLaterPeriodExists(int OFF_Id, int SBP_Id)
        {
            return Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_sbi_get_later_period_exists",
                                                                "OFF_Id", OFF_Id,
                                                                "SBP_Id", SBP_Id));
        }

        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Read)]
        public bool GetLaterBillPeriodExists(int OFF_Id, int SBI_Id)
        {
            return Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_sbi_get_later_bill_period_exists",
                                                                "OFF_Id", OFF_Id,
                                                                "SBI_Id", SBI_Id));
        }

        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Read)]
        public DataSet GetPeriodSummary(int OFF_Id, int SBP_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_sbi_get_period_summary",
                                                                "OFF_Id", OFF_Id,
                                                                "SBP_Id", SBP_Id);
        }

        /// <summary>
        /// GetPeriodClosed starts from a period id, GetBillPeriodClosed from a bill id. Both return
        /// a bool through Util.CheckForNullBool.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Update)]
        public bool GetPeriodClosed(int OFF_Id, int SBP_Id)
        {
            return Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_sbi_get_period_closed",
                                                                "OFF_Id", OFF_Id,
                                                                "SBP_Id", SBP_Id));
        }

        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Read)]
        public bool GetBillPeriodClosed(int OFF_Id, int SBI_Id)
        {
            return Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_sbi_get_bill_period_closed",
                                                                "OFF_Id", OFF_Id,
                                                                "SBI_Id", SBI_Id));
        }


        /// <summary>
        /// GetSubcontractorsForBilling and GetSuppliersForBilling take the same arguments and
        /// TimeoutSeconds 1200, differing only in the procedure they call.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Read)]
        public DataSet GetSubcontractorsForBilling(int OFF_Id, int REG_Id, int SII_Id, LocalDate EndDate)
        {
            return _databaseAccess.ExecuteDataSet(new ExecuteSettings { TimeoutSeconds = 1200 }, "k2_sbi_get_subcontractors_for_billing",
                                                                "OFF_Id", OFF_Id,
                                                                "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                                                                "SII_Id", SII_Id,
                                                                "EndDate", EndDate);
        }

        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Read)]
        public DataSet GetSuppliersForBilling(int OFF_Id, int REG_Id, int SII_Id, LocalDate EndDate)
        {
            return _databaseAccess.ExecuteDataSet(new ExecuteSettings { TimeoutSeconds = 1200 }, "k2_sbi_get_suppliers_for_billing",
                                                                "OFF_Id", OFF_Id,
                                                                "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                                                                "SII_Id", SII_Id,
                                                                "EndDate", EndDate);
        }

        /// <summary>
        /// Both SBI_Id and REG_Id go through NullIfZeroOrEmpty, while SUP_Id is passed as given. A
        /// null SBI_MaturityDate is passed on as a null LocalDate?.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Read)]
        public bool CreateSupplierBill(int OFF_Id, int SBP_Id, int REG_Id, int USR_Id, int SUP_Id, int SBI_Id, LocalDate SBI_BillDate, LocalDate? SBI_MaturityDate)
        {
            return _databaseAccess.ExecuteNonQuery(new ExecuteSettings { TimeoutSeconds = 1200 }, "k2_sbi_create_supplier_bill",
                                                                "OFF_Id", OFF_Id,
                                                                "SBP_Id", SBP_Id,
                                                                "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                                                                "USR_Id", USR_Id,
                                                                "SUP_Id", SUP_Id,
                                                                "SBI_Id", _databaseAccess.NullIfZeroOrEmpty(SBI_Id),
                                                                "SBI_BillDate", SBI_BillDate,
                                                                "SBI_MaturityDate", SBI_MaturityDate);
        }

        /// <summary>
        /// This mirrors CreateSupplierBill parameter for parameter. The only differences are SCO_Id
        /// in place of SUP_Id and a different procedure.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Read)]
        public bool CreateSubcontractorBill(int OFF_Id, int SBP_Id, int REG_Id, int USR_Id, int SCO_Id, int SBI_Id, LocalDate SBI_BillDate, LocalDate? SBI_MaturityDate)
        {
            return _databaseAccess.ExecuteNonQuery(new ExecuteSettings { TimeoutSeconds = 1200 }, "k2_sbi_create_subcontractor_bill",
                                                                "OFF_Id", OFF_Id,
                                                                "SBP_Id", SBP_Id,
                                                                "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                                                                "USR_Id", USR_Id,
                                                                "SCO_Id", SCO_Id,
                                                                "SBI_Id", _databaseAccess.NullIfZeroOrEmpty(SBI_Id),
                                                                "SBI_BillDate", SBI_BillDate,
                                                                "SBI_MaturityDate", SBI_MaturityDate);
        }

        /// <summary>
        /// Although the name suggests a change, this returns the DataSet produced by
        /// k2_sbi_prepare_for_recalculation rather than a bool.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Read)]
        public DataSet PrepareForRecalculation(int OFF_Id, int SBI_Id)
        {
            return _databaseAccess.ExecuteDataSet(new ExecuteSettings { TimeoutSeconds = 1200 }, "k2_sbi_prepare_for_recalculation",
                                                                "OFF_Id", OFF_Id,
                                                                "SBI_Id", SBI_Id);
        }

        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Read)]
        public DataSet GetBillForExport(int OFF_Id, int SBI_Id)
        {
            return _databaseAccess.ExecuteDataSet(new ExecuteSettings { TimeoutSeconds = 1200 }, "k2_sbi_get_bill_for_export",
                                                                "OFF_Id", OFF_Id,
                                                                "SBI_Id", SBI_Id);
        }

        /// <summary>
        /// REG_Id goes through NullIfZeroOrEmpty like the other region filters here, and the
        /// default timeout applies.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Read)]
        public DataSet GetAllBills(int OFF_Id, int REG_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_sbi_get_all_bills",
                                                                "OFF_Id", OFF_Id,
                                                                "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id));
        }

        /// <summary>
        /// The bill number is an int passed as BillNumber; it is not an SBI_Id.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Read)]
        public DataSet GetBillSpecific(int OFF_Id, int BillNumber)
        {
            return _databaseAccess.ExecuteDataSet("k2_sbi_get_bill_specific",
                                                                "OFF_Id", OFF_Id,
                                                                "BillNumber", BillNumber);
        }

        /// <summary>
        /// This call has TimeoutSeconds 3600, the largest in the class. It returns
        /// ExecuteNonQuery's bool.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Read)]
        public bool PerformCreditUnitArchiving(int OFF_Id, int SBP_Id, int REG_Id)
        {
            return _databaseAccess.ExecuteNonQuery(new ExecuteSettings { TimeoutSeconds = 3600 }, "k2_sbi_perform_credit_unit_archiving",
                                                                "OFF_Id", OFF_Id,
                                                                "SBP_Id", SBP_Id,
                                                                "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id));
        }

        /// <summary>
        /// GetPeriodArchivedCreditUnits and UndoCreditUnitArchiving both use TimeoutSeconds 300 and
        /// work on a whole period by SBP_Id.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Read)]
        public DataSet GetPeriodArchivedCreditUnits(int OFF_Id, int SBP_Id)
        {
            return _databaseAccess.ExecuteDataSet(new ExecuteSettings { TimeoutSeconds = 300 }, "k2_sbi_get_period_archived_credit_units",
                                                                "OFF_Id", OFF_Id,
                                                                "SBP_Id", SBP_Id);
        }

        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Read)]
        public bool UndoCreditUnitArchiving(int OFF_Id, int SBP_Id)
        {
            return _databaseAccess.ExecuteNonQuery(new ExecuteSettings { TimeoutSeconds = 300 }, "k2_sbi_undo_credit_unit_archiving",
                                                                "OFF_Id", OFF_Id,
                                                                "SBP_Id", SBP_Id);
        }

        /// <summary>
        /// Calls the same k2_sbi_undo_credit_unit_archiving procedure as UndoCreditUnitArchiving,
        /// adding SCO_Id, EMP_Id and VHC_Id unchanged. Unlike that method, it runs with the default
        /// timeout.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Read)]
        public bool UndoCreditUnitArchivingExtended(int OFF_Id, int SBP_Id, int SCO_Id, int EMP_Id, int VHC_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_sbi_undo_credit_unit_archiving",
                                                       "OFF_Id", OFF_Id,
                                                       "SBP_Id", SBP_Id,
                                                       "SCO_Id", SCO_Id,
                                                       "EMP_Id", EMP_Id,
                                                       "VHC_Id", VHC_Id);
        }

        /// <summary>
        /// Takes only the office id; the scalar becomes an int through Util.CheckForNullInteger.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Read)]
        public int GetLatestBillArchivedUnitsCount(int OFF_Id)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_sbi_get_latest_bill_archived_units_count",
                                                                "OFF_Id", OFF_Id));
        }

        /// <summary>
        /// GetRegionForPeriod and GetRegionForSupplierBill both return an int region through
        /// Util.CheckForNullInteger with TimeoutSeconds 1200. The first starts from a period, the
        /// second from a bill.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Read)]
        public int GetRegionForPeriod(int OFF_Id, int SBP_Id)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(new ExecuteSettings { TimeoutSeconds = 1200 }, "k2_sbi_get_region_for_period",
                                                                "OFF_Id", OFF_Id,
                                                                "SBP_Id", SBP_Id));
        }

        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Read)]
        public int GetRegionForSupplierBill(int OFF_Id, int SBI_Id)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(new ExecuteSettings { TimeoutSeconds = 1200 }, "k2_sbi_get_region_for_supplier_bill",
                                                                        "OFF_Id", OFF_Id,
                                                                        "SBI_Id", SBI_Id));
        }

        /// <summary>
        /// Unlike the other region filters in this class, REG_Id is passed here as given, without
        /// NullIfZeroOrEmpty.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Read)]
        public List<SupplierBillPeriod> GetSupplierBillPeriods(int OFF_Id, bool LatestOnly, int REG_Id)
        {
            var list = new List<SupplierBillPeriod>();
            var ds = _databaseAccess.ExecuteDataSet("k2_sbi_get_supplier_bill_periods",
                                                                "OFF_Id", OFF_Id,
                                                                "LatestOnly", LatestOnly,
                                                                "REG_Id", REG_Id);
            // As in GetSupplierBills, the result is null rather than an empty list when
            // Util.DataSetNothing holds. Otherwise there is one SupplierBillPeriod per row of the
            // first table.
            if (Util.DataSetNothing(ds))
                return null;

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                var model = new SupplierBillPeriod();
                model.Load(row);
                list.Add(model);
            }

            return list;
        }

        #endregion

    }
}
