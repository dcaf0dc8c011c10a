/*
 * Declares predefined bill additions keyed by PBA_Id, with two ways to save: Save with loose
 * arguments returning an int, and model calls SavePredefinedBillAddition, returning an int, and
 * SaveWithUSRId, returning void. It also covers active flags, a delete check, deletion, new and
 * single reads and search.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.SupplierBills
{
    using System.Collections.Generic;

    using NodaTime;

    using Cyritia.Main.Model;

    public interface IPredefinedBillAddition
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        bool SetActive(int OFF_Id, int PBA_Id, bool PBA_Active);

        /// <summary>
        /// PBA_ScheduleDate is a nullable LocalDate, so a record can be saved without a schedule
        /// date.
        /// </summary>
        int Save(
            int OFF_Id,
            int PBA_Id,
            int PBA_SCO_Id,
            int PBA_SUP_Id,
            int PBA_EMP_Id,
            int PBA_VHC_Id,
            int PBA_BAT_Id,
            int PBA_REG_Id,
            int PBA_OSC_Id,
            int PBA_SLT_Id,
            LocalDate? PBA_ScheduleDate,
            string PBA_Name,
            decimal PBA_Value,
            bool PBA_ScheduledTemplate);

        int SavePredefinedBillAddition(PredefinedBillAddition model);

        /// <summary>
        /// Returns a DeleteResult from the PredefinedBillAddition model in place of a bool, and
        /// takes a USR_Id.
        /// </summary>
        Cyritia.Main.Model.Economy.SupplierBills.PredefinedBillAddition.DeleteResult Delete(int OFF_Id, int PBA_Id, int USR_Id);

        PredefinedBillAddition GetNew(int OFF_Id);

        bool CheckDelete2(int OFF_Id, int PBA_Id);

        /// <summary>
        /// SearchMode is a string here, not an enum.
        /// </summary>
        List<PredefinedBillAddition> Search(int OFF_Id, bool activeOnly, string SearchMode, string SearchKey);

        PredefinedBillAddition GetSingle(int OFF_Id, int PBA_Id);

        void SaveWithUSRId(PredefinedBillAddition mod, int USR_Id);
    }
}
