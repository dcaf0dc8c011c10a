/*
 * Maintains per-user correction limits within an office. Rows are read into
 * CorrectionLimitRowModel objects and are written or removed one at a time through stored
 * procedures on the injected database access object. Reading is tagged with the Use level, while
 * saving and deleting are tagged Edit.
 */
using System.Collections.Generic;
using System.Data;

using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;

namespace Cyritia.Main.Server.Economy.Invoices
{
    public class InvoiceCorrectionLimit : IInvoiceCorrectionLimit, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public InvoiceCorrectionLimit(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_correction_limit_program, ACL_AccessLevel.kAccessLevelUse)]
        public IEnumerable<CorrectionLimitRowModel> GetAllRows(int OFF_Id)
        {
            // Because the method is an iterator, this query runs only when the caller first
            // enumerates the result, and each new enumeration runs it again.
            var execResult = _databaseAccess.ExecuteDataSet(
                "k2_icl_get_all",
                "OFF_Id", OFF_Id);

            foreach (DataRow dr in execResult.Tables[0].Rows)
            {
                yield return new CorrectionLimitRowModel(dr);
            }
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_correction_limit_program, ACL_AccessLevel.Edit)]
        public bool Save(int OFF_Id, CorrectionLimitRowModel row)
        {
            return _databaseAccess.ExecuteNonQuery("k2_icl_save",
                "OFF_Id", OFF_Id,
                "ICL_USR_Id", row.USR_Id,
                "ICL_CorrectionMax", row.CorrectionMax,
                "ICL_PeriodMax", row.PeriodMax);
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_correction_limit_program, ACL_AccessLevel.Edit)]
        public bool Delete(int OFF_Id, CorrectionLimitRowModel row)
        {
            // Only the row's USR_Id is sent along with OFF_Id, so the limit values on the row play
            // no part in choosing what is deleted.
            return _databaseAccess.ExecuteNonQuery("k2_icl_delete",
                "OFF_Id", OFF_Id,
                "ICL_USR_Id", row.USR_Id);
        }
    }
}
