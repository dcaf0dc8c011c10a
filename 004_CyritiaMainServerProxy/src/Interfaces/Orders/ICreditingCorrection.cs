/*
 * Declares save and delete for a crediting correction. Save takes a take and a give RCU_Id with
 * matching take and give amounts, so each side is passed as a pair.
 */
using System;

namespace Cyritia.Main.ServerProxy.Interfaces.Orders
{
    public interface ICreditingCorrection
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        int Save(int OFF_Id, int CCO_Id, int CCO_CCT_Id, int CCO_DCS_Id, int CCO_USR_Id, int CCO_SHI_Id,
            int CCO_RCU_Id_Take,
            int CCO_RCU_Id_Give,
            DateTime CCO_Date, decimal CCO_Amount_Take, decimal CCO_Amount_Give, string CCO_Descr);
        bool Delete(int OFF_Id, int CCO_Id);
    }
}
