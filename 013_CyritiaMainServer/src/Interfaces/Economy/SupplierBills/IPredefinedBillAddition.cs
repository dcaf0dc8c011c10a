/*
 * Declares the operations on PredefinedBillAddition records identified by PBA_Id. These cover
 * activation, two save forms, deletion that returns a DeleteResult, creation, a deletion check,
 * search, fetch and an Excel export read. Save can take separate arguments or a model.
 * SaveWithUSRId saves a model with a USR_Id and returns nothing.
 */
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy.SupplierBills
{
    public interface IPredefinedBillAddition
    {
        bool SetActive(int OFF_Id, int PBA_Id, bool PBA_Active);
        /// <summary>
        /// PBA_ScheduleDate is a nullable LocalDate, and PBA_ScheduledTemplate is a separate flag.
        /// The method returns an int.
        /// </summary>
        int Save(int OFF_Id, int PBA_Id, int PBA_SCO_Id, int PBA_SUP_Id, int PBA_EMP_Id, int PBA_VHC_Id, int PBA_BAT_Id, int PBA_REG_Id, int PBA_CUR_Id, int PBA_OSC_Id, int PBA_SLT_Id, LocalDate? PBA_ScheduleDate, string PBA_Name, decimal PBA_Value, bool PBA_ScheduledTemplate);
        int SavePredefinedBillAddition(PredefinedBillAddition model);
        /// <summary>
        /// Unlike the bool deletes elsewhere, this one takes a USR_Id and returns a
        /// PredefinedBillAddition.DeleteResult.
        /// </summary>
        Cyritia.Main.Model.Economy.SupplierBills.PredefinedBillAddition.DeleteResult Delete(int OFF_Id, int PBA_Id, int USR_Id);
        PredefinedBillAddition GetNew(int OFF_Id);
        bool CheckDelete2(int OFF_Id, int PBA_Id);
        List<PredefinedBillAddition> Search(int OFF_Id, bool activeOnly, string SearchMode, string SearchKey);
        PredefinedBillAddition GetSingle(int OFF_Id, int PBA_Id);
        DataSet GetAllForExcelExport(int OFF_Id);
        void SaveWithUSRId(PredefinedBillAddition mod, int USR_Id);
    }
}
