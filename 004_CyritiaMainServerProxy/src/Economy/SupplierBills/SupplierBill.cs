/*
 * Passes each supplier-bill and bill-period operation to a remote endpoint through the injected
 * ICallerBase. Each method appends its own name and a slash to EndPointUrl, wraps its arguments in
 * a same-named parameter object, passes null as the third argument and returns RestCall's result
 * as an int, bool, DataSet or model list. The static using brings SearchModes into scope for the
 * two search methods, and NodaTime supplies LocalDate for period and bill dates, while the search
 * range uses DateTime. Nothing is computed or checked locally and the only state is the read-only
 * caller, so no order between opening, closing, archiving or deleting is enforced here.
 */
using NodaTime;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Model;
using System;
using System.Collections.Generic;
using System.Data;
using static Cyritia.Main.Model.Economy.SupplierBills.SupplierBill;

namespace Cyritia.Main.ServerProxy.Economy.SupplierBills
{
    /// <summary>
    /// Unlike the other proxies in this folder, this one implements only ISupplierBill and not
    /// IEditorDataAccess.
    /// </summary>
    public class SupplierBill : Server.Interfaces.Economy.SupplierBills.ISupplierBill
    {
        /// <summary>
        /// Base of every request path; CreateBillPeriod, for example, targets
        /// "/EconomySupplierBillsSupplierBill/CreateBillPeriod/".
        /// </summary>
        private const string EndPointUrl = "/EconomySupplierBillsSupplierBill/";

        private readonly ICallerBase _callerBase;

        /// <summary>
        /// There is no null check, so a null caller only surfaces as a NullReferenceException when
        /// the first method runs.
        /// </summary>
        public SupplierBill(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// SBP_EndDate is a NodaTime LocalDate, a calendar date with no time or zone, and is sent
        /// unchanged along with the five ids; the int returned is exactly what RestCall yields.
        /// </summary>
        public int CreateBillPeriod(int OFF_Id, int SPT_Id, int REG_Id, int USR_Id, int SII_Id, LocalDate SBP_EndDate)
        {
            return _callerBase.RestCall<int>(
                $"{EndPointUrl}CreateBillPeriod/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillCreateBillPeriodParameter() { OFF_Id = OFF_Id, SPT_Id = SPT_Id, REG_Id = REG_Id, USR_Id = USR_Id, SII_Id = SII_Id, SBP_EndDate = SBP_EndDate }, null);
        }

        /// <summary>
        /// ClosePeriod and ClosePeriodAfterAccounting call separate endpoints, and only this one
        /// carries ASC_Id. Neither calls CheckOpenPeriod or GetPeriodClosed first, so a caller that
        /// wants that guard must make those calls itself.
        /// </summary>
        public bool ClosePeriod(int OFF_Id, int SBP_Id, int ASC_Id, int USR_Id)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}ClosePeriod/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillClosePeriodParameter() { OFF_Id = OFF_Id, SBP_Id = SBP_Id, ASC_Id = ASC_Id, USR_Id = USR_Id }, null);
        }

        public bool ClosePeriodAfterAccounting(int OFF_Id, int SBP_Id, int USR_Id)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}ClosePeriodAfterAccounting/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillClosePeriodAfterAccountingParameter() { OFF_Id = OFF_Id, SBP_Id = SBP_Id, USR_Id = USR_Id }, null);
        }

        public bool CheckOpenPeriod(int OFF_Id, int SBP_Id)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}CheckOpenPeriod/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillCheckOpenPeriodParameter() { OFF_Id = OFF_Id, SBP_Id = SBP_Id }, null);
        }

        public bool OpenPeriod(int OFF_Id, int SBP_Id, int USR_Id)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}OpenPeriod/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillOpenPeriodParameter() { OFF_Id = OFF_Id, SBP_Id = SBP_Id, USR_Id = USR_Id }, null);
        }

        /// <summary>
        /// DeleteBill acts on one bill by SBI_Id, while DeletePeriod and DeleteBillsFromPeriod
        /// below take SBP_Id; all three are independent calls with no ordering between them in this
        /// class.
        /// </summary>
        public bool DeleteBill(int OFF_Id, int SBI_Id)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}DeleteBill/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillDeleteBillParameter() { OFF_Id = OFF_Id, SBI_Id = SBI_Id }, null);
        }

        public bool DeletePeriod(int OFF_Id, int SBP_Id)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}DeletePeriod/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillDeletePeriodParameter() { OFF_Id = OFF_Id, SBP_Id = SBP_Id }, null);
        }

        public bool DeleteBillsFromPeriod(int OFF_Id, int SBP_Id)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}DeleteBillsFromPeriod/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillDeleteBillsFromPeriodParameter() { OFF_Id = OFF_Id, SBP_Id = SBP_Id }, null);
        }

        /// <summary>
        /// SearchBills and GetSupplierBills send identical arguments to different endpoints, the
        /// first returning a DataSet and the second a typed list. Dates here are System.DateTime
        /// rather than LocalDate, and keyWord is passed on exactly as given, null included, with no
        /// trimming or empty check.
        /// </summary>
        public DataSet SearchBills(int OFF_Id, int REG_Id, SearchModes searchMode, string keyWord, DateTime dateFrom, DateTime dateTo)
        {
            return _callerBase.RestCall<DataSet>(
                $"{EndPointUrl}SearchBills/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillSearchBillsParameter() { OFF_Id = OFF_Id, REG_Id = REG_Id, searchMode = searchMode, keyWord = keyWord, dateFrom = dateFrom, dateTo = dateTo }, null);
        }

        public List<Model.SupplierBill> GetSupplierBills(int OFF_Id, int REG_Id, SearchModes searchMode, string keyWord, DateTime dateFrom, DateTime dateTo)
        {
            return _callerBase.RestCall<List<Model.SupplierBill>>(
                $"{EndPointUrl}GetSupplierBills/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillGetSupplierBillsParameter() { OFF_Id = OFF_Id, REG_Id = REG_Id, searchMode = searchMode, keyWord = keyWord, dateFrom = dateFrom, dateTo = dateTo }, null);
        }

        public DataSet GetBillData(int OFF_Id, int SBI_Id)
        {
            return _callerBase.RestCall<DataSet>(
                $"{EndPointUrl}GetBillData/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillGetBillDataParameter() { OFF_Id = OFF_Id, SBI_Id = SBI_Id }, null);
        }

        public DataSet GetBills(int OFF_Id, int SBP_Id)
        {
            return _callerBase.RestCall<DataSet>(
                $"{EndPointUrl}GetBills/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillGetBillsParameter() { OFF_Id = OFF_Id, SBP_Id = SBP_Id }, null);
        }

        public DataSet GetPeriodData(int OFF_Id, int SBP_Id)
        {
            return _callerBase.RestCall<DataSet>(
                $"{EndPointUrl}GetPeriodData/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillGetPeriodDataParameter() { OFF_Id = OFF_Id, SBP_Id = SBP_Id }, null);
        }

        /// <summary>
        /// The lookups come in pairs. GetLaterPeriodExists, GetPeriodClosed and GetRegionForPeriod
        /// take a period SBP_Id, while their Bill-named counterparts take a bill SBI_Id instead.
        /// </summary>
        public bool GetLaterPeriodExists(int OFF_Id, int SBP_Id)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}GetLaterPeriodExists/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillGetLaterPeriodExistsParameter() { OFF_Id = OFF_Id, SBP_Id = SBP_Id }, null);
        }

        public bool GetLaterBillPeriodExists(int OFF_Id, int SBI_Id)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}GetLaterBillPeriodExists/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillGetLaterBillPeriodExistsParameter() { OFF_Id = OFF_Id, SBI_Id = SBI_Id }, null);
        }

        public DataSet GetPeriodSummary(int OFF_Id, int SBP_Id)
        {
            return _callerBase.RestCall<DataSet>(
                $"{EndPointUrl}GetPeriodSummary/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillGetPeriodSummaryParameter() { OFF_Id = OFF_Id, SBP_Id = SBP_Id }, null);
        }

        public bool GetPeriodClosed(int OFF_Id, int SBP_Id)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}GetPeriodClosed/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillGetPeriodClosedParameter() { OFF_Id = OFF_Id, SBP_Id = SBP_Id }, null);
        }

        public bool GetBillPeriodClosed(int OFF_Id, int SBI_Id)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}GetBillPeriodClosed/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillGetBillPeriodClosedParameter() { OFF_Id = OFF_Id, SBI_Id = SBI_Id }, null);
        }

        /// <summary>
        /// The subcontractor and supplier lookups take the same four arguments, EndDate being a
        /// LocalDate, and differ only in the endpoint they call.
        /// </summary>
        public DataSet GetSubcontractorsForBilling(int OFF_Id, int REG_Id, int SII_Id, LocalDate EndDate)
        {
            return _callerBase.RestCall<DataSet>(
                $"{EndPointUrl}GetSubcontractorsForBilling/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillGetSubcontractorsForBillingParameter() { OFF_Id = OFF_Id, REG_Id = REG_Id, SII_Id = SII_Id, EndDate = EndDate }, null);
        }

        public DataSet GetSuppliersForBilling(int OFF_Id, int REG_Id, int SII_Id, LocalDate EndDate)
        {
            return _callerBase.RestCall<DataSet>(
                $"{EndPointUrl}GetSuppliersForBilling/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillGetSuppliersForBillingParameter() { OFF_Id = OFF_Id, REG_Id = REG_Id, SII_Id = SII_Id, EndDate = EndDate }, null);
        }

        /// <summary>
        /// SBI_BillDate is required, but SBI_MaturityDate is nullable and a null is copied into the
        /// parameter as is. SBI_Id comes from the caller. CreateSubcontractorBill below matches
        /// this method except that SUP_Id becomes SCO_Id.
        /// </summary>
        public bool CreateSupplierBill(int OFF_Id, int SBP_Id, int REG_Id, int USR_Id, int SUP_Id, int SBI_Id, LocalDate SBI_BillDate, LocalDate? SBI_MaturityDate)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}CreateSupplierBill/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillCreateSupplierBillParameter() { OFF_Id = OFF_Id, SBP_Id = SBP_Id, REG_Id = REG_Id, USR_Id = USR_Id, SUP_Id = SUP_Id, SBI_Id = SBI_Id, SBI_BillDate = SBI_BillDate, SBI_MaturityDate = SBI_MaturityDate }, null);
        }

        public bool CreateSubcontractorBill(int OFF_Id, int SBP_Id, int REG_Id, int USR_Id, int SCO_Id, int SBI_Id, LocalDate SBI_BillDate, LocalDate? SBI_MaturityDate)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}CreateSubcontractorBill/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillCreateSubcontractorBillParameter() { OFF_Id = OFF_Id, SBP_Id = SBP_Id, REG_Id = REG_Id, USR_Id = USR_Id, SCO_Id = SCO_Id, SBI_Id = SBI_Id, SBI_BillDate = SBI_BillDate, SBI_MaturityDate = SBI_MaturityDate }, null);
        }

        /// <summary>
        /// Only the DataSet returned by RestCall comes back; no recalculation happens in this
        /// class.
        /// </summary>
        public DataSet PrepareForRecalculation(int OFF_Id, int SBI_Id)
        {
            return _callerBase.RestCall<DataSet>(
                $"{EndPointUrl}PrepareForRecalculation/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillPrepareForRecalculationParameter() { OFF_Id = OFF_Id, SBI_Id = SBI_Id }, null);
        }

        public DataSet GetBillForExport(int OFF_Id, int SBI_Id)
        {
            return _callerBase.RestCall<DataSet>(
                $"{EndPointUrl}GetBillForExport/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillGetBillForExportParameter() { OFF_Id = OFF_Id, SBI_Id = SBI_Id }, null);
        }

        public DataSet GetAllBills(int OFF_Id, int REG_Id)
        {
            return _callerBase.RestCall<DataSet>(
                $"{EndPointUrl}GetAllBills/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillGetAllBillsParameter() { OFF_Id = OFF_Id, REG_Id = REG_Id }, null);
        }

        /// <summary>
        /// BillNumber is a separate int from SBI_Id and is sent as given; this is the only lookup
        /// here keyed by it.
        /// </summary>
        public DataSet GetBillSpecific(int OFF_Id, int BillNumber)
        {
            return _callerBase.RestCall<DataSet>(
                $"{EndPointUrl}GetBillSpecific/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillGetBillSpecificParameter() { OFF_Id = OFF_Id, BillNumber = BillNumber }, null);
        }

        /// <summary>
        /// Archiving and its two undo calls are separate endpoints. The Extended undo adds SCO_Id,
        /// EMP_Id and VHC_Id to the plain undo's SBP_Id, and neither undo needs REG_Id, which
        /// archiving takes.
        /// </summary>
        public bool PerformCreditUnitArchiving(int OFF_Id, int SBP_Id, int REG_Id)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}PerformCreditUnitArchiving/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillPerformCreditUnitArchivingParameter() { OFF_Id = OFF_Id, SBP_Id = SBP_Id, REG_Id = REG_Id }, null);
        }

        public DataSet GetPeriodArchivedCreditUnits(int OFF_Id, int SBP_Id)
        {
            return _callerBase.RestCall<DataSet>(
                $"{EndPointUrl}GetPeriodArchivedCreditUnits/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillGetPeriodArchivedCreditUnitsParameter() { OFF_Id = OFF_Id, SBP_Id = SBP_Id }, null);
        }

        public bool UndoCreditUnitArchiving(int OFF_Id, int SBP_Id)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}UndoCreditUnitArchiving/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillUndoCreditUnitArchivingParameter() { OFF_Id = OFF_Id, SBP_Id = SBP_Id }, null);
        }

        public bool UndoCreditUnitArchivingExtended(int OFF_Id, int SBP_Id, int SCO_Id, int EMP_Id, int VHC_Id)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}UndoCreditUnitArchivingExtended/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillUndoCreditUnitArchivingExtendedParameter() { OFF_Id = OFF_Id, SBP_Id = SBP_Id, SCO_Id = SCO_Id, EMP_Id = EMP_Id, VHC_Id = VHC_Id }, null);
        }

        /// <summary>
        /// Takes only OFF_Id, so the count is not tied to any period or bill the caller passes.
        /// </summary>
        public int GetLatestBillArchivedUnitsCount(int OFF_Id)
        {
            return _callerBase.RestCall<int>(
                $"{EndPointUrl}GetLatestBillArchivedUnitsCount/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillGetLatestBillArchivedUnitsCountParameter() { OFF_Id = OFF_Id }, null);
        }

        public int GetRegionForPeriod(int OFF_Id, int SBP_Id)
        {
            return _callerBase.RestCall<int>(
                $"{EndPointUrl}GetRegionForPeriod/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillGetRegionForPeriodParameter() { OFF_Id = OFF_Id, SBP_Id = SBP_Id }, null);
        }

        public int GetRegionForSupplierBill(int OFF_Id, int SBI_Id)
        {
            return _callerBase.RestCall<int>(
                $"{EndPointUrl}GetRegionForSupplierBill/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillGetRegionForSupplierBillParameter() { OFF_Id = OFF_Id, SBI_Id = SBI_Id }, null);
        }

        /// <summary>
        /// LatestOnly and REG_Id are forwarded unchanged; any filtering they cause happens behind
        /// RestCall, not here.
        /// </summary>
        public List<Model.SupplierBillPeriod> GetSupplierBillPeriods(int OFF_Id, bool LatestOnly, int REG_Id)
        {
            return _callerBase.RestCall<List<Model.SupplierBillPeriod>>(
                $"{EndPointUrl}GetSupplierBillPeriods/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillGetSupplierBillPeriodsParameter() { OFF_Id = OFF_Id, LatestOnly = LatestOnly, REG_Id = REG_Id }, null);
        }
    }
}
