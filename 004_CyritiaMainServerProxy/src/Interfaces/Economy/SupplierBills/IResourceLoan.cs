/*
 * Declares resource loans keyed by RLO_Id in two styles: DataSet reads with a loose-argument Save
 * returning an int, and ResourceLoan model calls (GetNew, Search, GetSingle2, SaveResourceLoan).
 * It also covers history, dependency and export reads, delete checks and deletion, down payment
 * creation, ordering and active flags.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.SupplierBills
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    using NodaTime;

    using Cyritia.Main.Model;

    public interface IResourceLoan
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        bool CheckDelete(int OFF_Id, int RLO_Id);

        /// <summary>
        /// RLO_DownPaymentAmount is nullable while RLO_DownPaymentCount is a required int; both
        /// Save and SaveResourceLoan take a USR_Id.
        /// </summary>
        int Save(
            int OFF_Id,
            int RLO_Id,
            int USR_Id,
            int RLO_SCO_Id,
            int RLO_SUP_Id,
            int RLO_EMP_Id,
            int RLO_VHC_Id,
            int RLO_BAT_Id_DownPayment,
            int RLO_BAT_Id_Interest,
            string RLO_Descr,
            decimal RLO_Value,
            decimal RLO_InterestRate,
            int RLO_DownPaymentCount,
            decimal? RLO_DownPaymentAmount,
            LocalDate RLO_StartDate);

        DataSet GetSingle(int OFF_Id, int RLO_Id);

        DataSet GetHistory(int OFF_Id, int RLO_Id);

        DataSet GetDependent(int OFF_Id);

        /// <summary>
        /// Both date bounds are nullable DateTime values, and mode is a ResourceLoan.SearchMode
        /// from the model.
        /// </summary>
        DataSet GetAll(int OFF_Id, DateTime? fromDate, DateTime? untilDate, Cyritia.Main.Model.Economy.SupplierBills.ResourceLoan.SearchMode mode);

        DataSet GetAllForExport(int OFF_Id, DateTime? fromDate, DateTime? untilDate);

        DataSet GetAllSingle(int OFF_Id, int RLO_Id);

        bool Delete(int OFF_Id, int RLO_Id);

        /// <summary>
        /// Takes two LocalDate values, an UntilDate and a BillDate, plus a USR_Id.
        /// </summary>
        bool CreateResourceLoanDownPayments(int OFF_Id, int USR_Id, LocalDate UntilDate, LocalDate BillDate);

        ResourceLoan GetNew(int OFF_Id);

        List<ResourceLoan> Search(int OFF_Id, bool activeOnly);

        ResourceLoan GetSingle2(int OFF_Id, int RLO_Id);

        void SaveResourceLoan(ResourceLoan mod, int USR_Id);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        bool ChangeOrder(int OFF_Id, int itemId, bool up);

        bool SetActive(int OFF_Id, int itemId, bool active);
    }
}
