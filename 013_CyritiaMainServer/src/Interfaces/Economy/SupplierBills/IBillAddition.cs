/*
 * Declares the operations on SupplierBillAddition rows identified by SBA_Id under one SBI_Id bill.
 * These cover search, fetch, save with separate arguments, checked deletion and creating a new
 * model.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy.SupplierBills
{
    public interface IBillAddition
    {
        List<SupplierBillAddition> Search(int OFF_Id, int SBI_Id);
        SupplierBillAddition GetSingle(int OFF_Id, int SBA_Id);
        int Save(int OFF_Id, int SBA_Id, int SBI_Id, int BAT_Id, int REG_Id, int CUR_Id, int EMP_Id, int VHC_Id, decimal SBA_Value, string SBA_Descr);
        bool CheckDelete(int OFF_Id, int SBA_Id);
        bool Delete(int OFF_Id, int SBA_Id);
        /// <summary>
        /// GetNew needs both the SBI_Id bill and an SUP_Id to build the new model.
        /// </summary>
        SupplierBillAddition GetNew(int OFF_Id, int SBI_Id, int SUP_Id);
    }
}
