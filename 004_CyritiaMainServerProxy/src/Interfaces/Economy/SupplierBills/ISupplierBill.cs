/*
 * Declares supplier bill periods (SBP_Id) and bills (SBI_Id): creating, opening, closing and
 * deleting periods, creating supplier or subcontractor bills in a period, searching and reading
 * bills and periods, export and recalculation reads, and archiving credit units and undoing it.
 * Several reads come in pairs keyed by SBP_Id or by SBI_Id, such as GetPeriodClosed and
 * GetBillPeriodClosed. Every method past the transaction calls takes OFF_Id first.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.SupplierBills
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    using NodaTime;

    using Cyritia.Main.Model;

    public interface ISupplierBill
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        /// <summary>
        /// Returns an int and takes an SPT_Id and an SII_Id, the key names of
        /// ISupplierBillPeriodType and ISupplierBillInterval.
        /// </summary>
        int CreateBillPeriod(int OFF_Id, int SPT_Id, int REG_Id, int USR_Id, int SII_Id, LocalDate SBP_EndDate);

        bool ClosePeriod(int OFF_Id, int SBP_Id, int ASC_Id, int USR_Id);

        bool CheckOpenPeriod(int OFF_Id, int SBP_Id);

        bool OpenPeriod(int OFF_Id, int SBP_Id, int USR_Id);

        bool DeleteBill(int OFF_Id, int SBI_Id);

        bool DeletePeriod(int OFF_Id, int SBP_Id);

        bool DeleteBillsFromPeriod(int OFF_Id, int SBP_Id);

        /// <summary>
        /// Returns a DataSet, while GetSupplierBills returns SupplierBill models for the same
        /// arguments.
        /// </summary>
        DataSet SearchBills(int OFF_Id, int REG_Id, Cyritia.Main.Model.Economy.SupplierBills.SupplierBill.SearchModes searchMode, string keyWord, DateTime dateFrom, DateTime dateTo);

        List<SupplierBill> GetSupplierBills(int OFF_Id, int REG_Id, Cyritia.Main.Model.Economy.SupplierBills.SupplierBill.SearchModes searchMode, string keyWord, DateTime dateFrom, DateTime dateTo);

        DataSet GetBillData(int OFF_Id, int SBI_Id);

        DataSet GetBills(int OFF_Id, int SBP_Id);

        DataSet GetPeriodData(int OFF_Id, int SBP_Id);

        bool GetLaterPeriodExists(int OFF_Id, int SBP_Id);

        bool GetLaterBillPeriodExists(int OFF_Id, int SBI_Id);

        DataSet GetPeriodSummary(int OFF_Id, int SBP_Id);

        bool GetPeriodClosed(int OFF_Id, int SBP_Id);

        bool GetBillPeriodClosed(int OFF_Id, int SBI_Id);

        /// <summary>
        /// Both billing lookups take a REG_Id, an SII_Id and a LocalDate end date, the same kinds
        /// of values CreateBillPeriod receives.
        /// </summary>
        DataSet GetSubcontractorsForBilling(int OFF_Id, int REG_Id, int SII_Id, LocalDate EndDate);

        DataSet GetSuppliersForBilling(int OFF_Id, int REG_Id, int SII_Id, LocalDate EndDate);

        /// <summary>
        /// The supplier and subcontractor variants differ only in taking SUP_Id or SCO_Id; both
        /// take an SBP_Id, an SBI_Id and a nullable maturity date, and return bool.
        /// </summary>
        bool CreateSupplierBill(int OFF_Id, int SBP_Id, int REG_Id, int USR_Id, int SUP_Id, int SBI_Id, LocalDate SBI_BillDate, LocalDate? SBI_MaturityDate);

        bool CreateSubcontractorBill(int OFF_Id, int SBP_Id, int REG_Id, int USR_Id, int SCO_Id, int SBI_Id, LocalDate SBI_BillDate, LocalDate? SBI_MaturityDate);

        DataSet PrepareForRecalculation(int OFF_Id, int SBI_Id);

        DataSet GetBillForExport(int OFF_Id, int SBI_Id);

        DataSet GetAllBills(int OFF_Id, int REG_Id);

        DataSet GetBillSpecific(int OFF_Id, int BillNumber);

        /// <summary>
        /// Perform resource crediting unit archiving for the supplier bill period
        /// </summary>
        /// <param name="OFF_Id">Office Id.</param>
        /// <param name="SBP_Id">Supplier Bill Period Id.</param>
        /// <param name="REG_Id">Region Id.</param>
        /// <returns>
        /// Was the operation successful?
        /// </returns>
        bool PerformCreditUnitArchiving(int OFF_Id, int SBP_Id, int REG_Id);

        DataSet GetPeriodArchivedCreditUnits(int OFF_Id, int SBP_Id);

        bool UndoCreditUnitArchiving(int OFF_Id, int SBP_Id);

        /// <summary>
        /// Narrows the undo by an SCO_Id, EMP_Id and VHC_Id.
        /// </summary>
        bool UndoCreditUnitArchivingExtended(int OFF_Id, int SBP_Id, int SCO_Id, int EMP_Id, int VHC_Id);

        int GetLatestBillArchivedUnitsCount(int OFF_Id);

        int GetRegionForPeriod(int OFF_Id, int SBP_Id);

        int GetRegionForSupplierBill(int OFF_Id, int SBI_Id);

        /// <summary>
        /// Unlike CreateSupplierBill, takes no SBP_Id, REG_Id or supplier, but an RCU_Id and a
        /// given bill number, total and tax, and returns an int.
        /// </summary>
        int CreateFakeSupplierBill(int OFF_Id, int USR_Id, LocalDate SBI_BillDate, LocalDate SBI_MaturityDate, int SBI_BillNo, decimal SBI_Total, decimal SBI_Tax, int RCU_Id);

        List<SupplierBillPeriod> GetSupplierBillPeriods(int OFF_Id, bool LatestOnly, int REG_Id);

        /// <summary>
        /// Both take an SII_Id and return pairs of an int and a string.
        /// </summary>
        List<Tuple<int, string>> GetSuppliers2(int OFF_Id, int SII_Id);

        List<Tuple<int, string>> GetSubcontractors2(int OFF_Id, int SII_Id);
    }
}
