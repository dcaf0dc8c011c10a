/*
 * Manages an office's invoice interest rate entries: listing, reading one, saving, activating,
 * choosing the default, reordering and deleting all go through stored procedures on the injected
 * database access object. The list-returning calls share FillModelList, which loads rows with
 * LoadAsSearchResult, while GetSingle uses the full Load. GetNew builds a blank model without
 * touching the database. No method catches exceptions, so database errors reach the caller.
 */
using System.Collections.Generic;
using System.Data;

using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.Invoices
{

    public class InvoiceInterestRate : IEditorDataAccess, IInvoiceInterestRate, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;
        public InvoiceInterestRate(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_interest_rate, ACL_AccessLevel.kAccessLevelUse)]
        public Model.InvoiceInterestRate GetNew(int OFF_Id)
        {
            var retVal = new Model.InvoiceInterestRate
            {
                OFF_Id = OFF_Id,
            };
            return retVal;
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_interest_rate, ACL_AccessLevel.Edit)]
        public List<Model.InvoiceInterestRate> SetDefault(int OFF_Id, int IIR_Id)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_iir_set_default",
                "OFF_Id", OFF_Id,
                "IIR_Id", IIR_Id);
            // The list built from the procedure's first result table is returned, so the caller
            // gets rows back instead of a success flag.
            return FillModelList(ds);
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_interest_rate, ACL_AccessLevel.Edit)]
        public bool SetActive(int OFF_Id, int IIR_Id, bool IIR_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_iir_set_active",
                "OFF_Id", OFF_Id,
                "IIR_Id", IIR_Id,
                "IIR_Active", IIR_Active);
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_interest_rate, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int IIR_Id)
        {
            // Returns true only when the scalar, converted by Util.CheckForNullInteger, equals 0.
            // Delete does not call this check, so callers must run it first if they want it.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_iir_check_delete",
                "OFF_Id", OFF_Id,
                "IIR_Id", IIR_Id)) == 0;
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_interest_rate, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int IIR_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_iir_delete",
                "OFF_Id", OFF_Id,
                "IIR_Id", IIR_Id);
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_interest_rate, ACL_AccessLevel.Edit)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _databaseAccess.ExecuteNonQuery("k2_iir_change_order_alpha",
                "OFF_Id", OFF_Id,
                "Falling", falling);
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_interest_rate, ACL_AccessLevel.Edit)]
        public bool ChangeOrder(int OFF_Id, int IIR_Id, bool Up)
        {
            return _databaseAccess.ExecuteNonQuery("k2_iir_change_order",
                "OFF_Id", OFF_Id,
                "IIR_Id", IIR_Id,
                "Up", Up);
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_interest_rate, ACL_AccessLevel.kAccessLevelUse)]
        public List<Model.InvoiceInterestRate> Search(int OFF_Id, bool activeOnly)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_iir_get_all",
                "OFF_Id", OFF_Id,
                "ShowInactive", !activeOnly);
            return FillModelList(ds);
        }

        private static List<Model.InvoiceInterestRate> FillModelList(DataSet ds)
        {
            List<Model.InvoiceInterestRate> lst = new();

            // Reads only the first result table; an empty table yields an empty list, while a
            // DataSet with no tables makes the indexer throw to the caller.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                Model.InvoiceInterestRate p = new();
                p.LoadAsSearchResult(dr);
                lst.Add(p);
            }

            return lst;
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_interest_rate, ACL_AccessLevel.kAccessLevelUse)]
        public Model.InvoiceInterestRate GetSingle(int OFF_Id, int IIR_Id)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_iir_get_single",
                "OFF_Id", OFF_Id,
                "IIR_Id", IIR_Id);
            var iir = new Model.InvoiceInterestRate();

            // For IIR_Id 0 the query result is ignored, and a blank model carrying only OFF_Id is
            // returned. For any other id the first row must exist, or indexing throws.
            if (IIR_Id == 0)
            {
                iir.OFF_Id = OFF_Id;
            }
            else
            {
                iir.Load(ds.Tables[0].Rows[0]);
            }
            return iir;
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_interest_rate, ACL_AccessLevel.Edit)]
        [ReferenceIdValueAttribute]
        public void Save(Model.InvoiceInterestRate mod)
        {
            // The scalar is unboxed straight to int and written back into mod.IIR_Id, so the
            // caller's model holds the stored id afterwards. A null result throws
            // NullReferenceException, and a non-int result throws InvalidCastException.
            mod.IIR_Id = (int)_databaseAccess.ExecuteScalar("k2_iir_save",
                "OFF_Id", mod.OFF_Id,
                "IIR_Id", mod.IIR_Id,
                "IIR_TAX_Id_ReminderFee", _databaseAccess.NullIfZeroOrEmpty(mod.IIR_TAX_Id_ReminderFee),
                "IIR_Name", mod.IIR_Name,
                "IIR_Descr", mod.IIR_Descr,
                "IIR_Interest", mod.IIR_Interest,
                "IIR_ReminderFee", mod.IIR_ReminderFee);
        }
    }
}
