/*
 * Declares the supplier bill workflow over periods identified by SBP_Id and bills identified by
 * SBI_Id. A period is created for an SPT_Id, REG_Id and SII_Id up to an end date. Candidate
 * suppliers and subcontractors are then read and a bill is created for each. After that the period
 * can be closed, reopened, deleted or emptied. Credit unit archiving can be done and undone per
 * period, and the later-period and closed checks are bool queries by SBP_Id or SBI_Id.
 */
using NodaTime;
using Cyritia.Main.Model;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy.SupplierBills
{
    public interface ISupplierBill
    {
        /// <summary>
        /// Returns an int. SBP_EndDate is a NodaTime LocalDate.
        /// </summary>
        int CreateBillPeriod(int OFF_Id, int SPT_Id, int REG_Id, int USR_Id, int SII_Id,
            LocalDate SBP_EndDate);
        /// <summary>
        /// ClosePeriod takes an ASC_Id, while ClosePeriodAfterAccounting takes only a USR_Id.
        /// </summary>
        bool ClosePeriod(int OFF_Id, int SBP_Id, int ASC_Id, int USR_Id);
        bool ClosePeriodAfterAccounting(int OFF_Id, int SBP_Id, int USR_Id);
        /// <summary>
        /// CheckOpenPeriod is a bool query that is separate from OpenPeriod.
        /// </summary>
        bool CheckOpenPeriod(int OFF_Id, int SBP_Id);
        bool OpenPeriod(int OFF_Id, int SBP_Id, int USR_Id);
        bool DeleteBill(int OFF_Id, int SBI_Id);
        bool DeletePeriod(int OFF_Id, int SBP_Id);
        bool DeleteBillsFromPeriod(int OFF_Id, int SBP_Id);
        DataSet SearchBills(int OFF_Id, int REG_Id, Cyritia.Main.Model.Economy.SupplierBills.SupplierBill.SearchModes searchMode, string keyWord, DateTime dateFrom, DateTime dateTo);
        List<SupplierBill> GetSupplierBills(int OFF_Id, int REG_Id, Cyritia.Main.Model.Economy.SupplierBills.SupplierBill.SearchModes searchMode, string keyWord, DateTime dateFrom, DateTime dateTo);
        DataSet GetBillData(int OFF_Id, int SBI_Id);
        DataSet GetBills(int OFF_Id, int SBP_Id);
        DataSet GetPeriodData(int OFF_Id, int SBP_Id);
        /// <summary>
        /// Each check has two forms: one keyed by the period's SBP_Id and one by a bill's SBI_Id.
        /// </summary>
        bool GetLaterPeriodExists(int OFF_Id, int SBP_Id);
        bool GetLaterBillPeriodExists(int OFF_Id, int SBI_Id);
        DataSet GetPeriodSummary(int OFF_Id, int SBP_Id);
        bool GetPeriodClosed(int OFF_Id, int SBP_Id);
        bool GetBillPeriodClosed(int OFF_Id, int SBI_Id);
        /// <summary>
        /// The candidate lists for CreateSupplierBill and CreateSubcontractorBill, keyed by REG_Id,
        /// SII_Id and the period end date.
        /// </summary>
        DataSet GetSubcontractorsForBilling(int OFF_Id, int REG_Id, int SII_Id, LocalDate EndDate);
        DataSet GetSuppliersForBilling(int OFF_Id, int REG_Id, int SII_Id, LocalDate EndDate);
        /// <summary>
        /// SBI_MaturityDate is nullable, while SBI_BillDate is required.
        /// </summary>
        bool CreateSupplierBill(int OFF_Id, int SBP_Id, int REG_Id, int USR_Id, int SUP_Id, int SBI_Id, LocalDate SBI_BillDate, LocalDate? SBI_MaturityDate);
        bool CreateSubcontractorBill(int OFF_Id, int SBP_Id, int REG_Id, int USR_Id, int SCO_Id, int SBI_Id, LocalDate SBI_BillDate, LocalDate? SBI_MaturityDate);
        DataSet PrepareForRecalculation(int OFF_Id, int SBI_Id);
        DataSet GetBillForExport(int OFF_Id, int SBI_Id);
        DataSet GetAllBills(int OFF_Id, int REG_Id);
        DataSet GetBillSpecific(int OFF_Id, int BillNumber);
        bool PerformCreditUnitArchiving(int OFF_Id, int SBP_Id, int REG_Id);
        DataSet GetPeriodArchivedCreditUnits(int OFF_Id, int SBP_Id);
        bool UndoCreditUnitArchiving(int OFF_Id, int SBP_Id);
        /// <summary>
        /// Narrows the undo to an SCO_Id, EMP_Id and VHC_Id within the period.
        /// </summary>
        bool UndoCreditUnitArchivingExtended(int OFF_Id, int SBP_Id, int SCO_Id, int EMP_Id, int VHC_Id);
        int GetLatestBillArchivedUnitsCount(int OFF_Id);
        int GetRegionForPeriod(int OFF_Id, int SBP_Id);
        int GetRegionForSupplierBill(int OFF_Id, int SBI_Id);

        /// <summary>
        /// LatestOnly chooses whether only the latest period is returned for REG_Id.
        /// </summary>
        List<SupplierBillPeriod> GetSupplierBillPeriods(int OFF_Id, bool LatestOnly, int REG_Id);
    }
}
