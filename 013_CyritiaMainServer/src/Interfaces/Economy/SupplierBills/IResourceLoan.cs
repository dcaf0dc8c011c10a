/*
 * Declares the operations on ResourceLoan records identified by RLO_Id. These cover save, checked
 * deletion, history, date-filtered search and export, creation of down payments up to a date, and
 * ordering and activation. Reads come both as DataSets and as ResourceLoan models.
 */
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy.SupplierBills
{
    public interface IResourceLoan
    {
        bool CheckDelete(int OFF_Id, int RLO_Id);
        /// <summary>
        /// Takes a USR_Id and the loan columns separately and returns an int. RLO_DownPaymentAmount
        /// is nullable, and RLO_StartDate is a NodaTime LocalDate.
        /// </summary>
        int Save(int OFF_Id, int RLO_Id, int USR_Id, int RLO_SCO_Id, int RLO_SUP_Id,
            int RLO_EMP_Id, int RLO_VHC_Id, int RLO_BAT_Id_DownPayment,
            int RLO_BAT_Id_Interest, string RLO_Descr, decimal RLO_Value, decimal RLO_InterestRate,
            int RLO_DownPaymentCount, decimal? RLO_DownPaymentAmount, LocalDate RLO_StartDate);
        DataSet GetSingle(int OFF_Id, int RLO_Id);
        DataSet GetHistory(int OFF_Id, int RLO_Id);
        DataSet GetDependent(int OFF_Id);
        /// <summary>
        /// fromDate and untilDate are nullable, and mode uses ResourceLoan.SearchMode.
        /// </summary>
        DataSet GetAll(int OFF_Id, DateTime? fromDate, DateTime? untilDate, Cyritia.Main.Model.Economy.SupplierBills.ResourceLoan.SearchMode mode);
        DataSet GetAllForExport(int OFF_Id, DateTime? fromDate, DateTime? untilDate);
        DataSet GetAllSingle(int OFF_Id, int RLO_Id);
        bool Delete(int OFF_Id, int RLO_Id);
        /// <summary>
        /// Creates down payments for loans up to UntilDate and dates them with BillDate, for a
        /// USR_Id.
        /// </summary>
        bool CreateResourceLoanDownPayments(int OFF_Id, int USR_Id, LocalDate UntilDate, LocalDate BillDate);
        ResourceLoan GetNew(int OFF_Id);
        List<ResourceLoan> Search(int OFF_Id, bool activeOnly);
        ResourceLoan GetSingle2(int OFF_Id, int RLO_Id);
        /// <summary>
        /// Model-based save with a USR_Id. GetSingle2 is the model-returning counterpart of the
        /// DataSet GetSingle.
        /// </summary>
        void SaveResourceLoan(ResourceLoan mod, int USR_Id);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool ChangeOrder(int OFF_Id, int itemId, bool up);
        bool SetActive(int OFF_Id, int itemId, bool active);
    }
}
