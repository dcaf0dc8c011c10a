/*
 * Reads and writes invoice payment conditions within one OFF_Id scope, each method calling one
 * stored procedure on the injected IDatabaseAccess. Unlike the other invoice editors, it can mark
 * one condition as default through SetDefault. GetSingle and Save make up the edit cycle, with
 * Save writing the returned IPC_Id back into the model. Search reads rows as search results
 * through FillModelList. ChangeOrder and ChangeOrderAlpha pass their parameters as a flat argument
 * list rather than a collection expression.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using System.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;
using InvoicePaymentConditionModel = Cyritia.Main.Model.InvoicePaymentCondition;

namespace Cyritia.Main.Server.Economy.Invoices
{
    public class InvoicePaymentCondition : IEditorDataAccess, IInvoicePaymentCondition, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess
        {
            get
            {
                return _databaseAccess;
            }
        }

        public InvoicePaymentCondition(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.InvoicePaymentCondition, ACL_AccessLevel.Full)]
        public InvoicePaymentConditionModel GetNew(int OFF_Id)
        {
            // No database access: the new model holds only OFF_Id.
            return new() { OFF_Id = OFF_Id };
        }
        [MethodAccess(AOB_AccessObject.InvoicePaymentCondition, ACL_AccessLevel.Full)]
        public bool SetDefault(int OFF_Id, int IPC_Id)
        {
            // Only the chosen IPC_Id is sent. Any effect on other conditions in the scope is up to
            // the procedure.
            return _databaseAccess.ExecuteNonQuery("k2_ipc_set_default", [
                "OFF_Id", OFF_Id,
                "IPC_Id", IPC_Id]);
        }
        [MethodAccess(AOB_AccessObject.InvoicePaymentCondition, ACL_AccessLevel.Full)]
        public bool SetActive(int OFF_Id, int IPC_Id, bool IPC_Active)
        {
            // Requires Full access here, where InvoiceNumberSeries.SetActive asks for Modify.
            return _databaseAccess.ExecuteNonQuery("k2_ipc_set_active", [
                "OFF_Id", OFF_Id,
                "IPC_Id", IPC_Id,
                "IPC_Active", IPC_Active]);
        }
        [MethodAccess(AOB_AccessObject.InvoicePaymentCondition, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int IPC_Id)
        {
            // Zero after Util.CheckForNullInteger means deletable. Any other value means the
            // condition must stay.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ipc_check_delete", [
                 "OFF_Id", OFF_Id,
                 "IPC_Id", IPC_Id])) == 0;
        }
        [MethodAccess(AOB_AccessObject.InvoicePaymentCondition, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int IPC_Id)
        {
            // Does not run CheckDelete first, so the check is a separate call.
            return _databaseAccess.ExecuteNonQuery("k2_ipc_delete", [
                "OFF_Id", OFF_Id,
                "IPC_Id", IPC_Id]);
        }
        [MethodAccess(AOB_AccessObject.InvoicePaymentCondition, ACL_AccessLevel.Full)]
        public List<InvoicePaymentConditionModel> Search(int OFF_Id, bool activeOnly)
        {
            // activeOnly is passed under the name ShowInactive, so the procedure receives the
            // negated flag under that parameter name.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_ipc_get_all", [
                 "OFF_Id", OFF_Id,
                 "ShowInactive", !activeOnly]);
            return FillModelList(ds);
        }
        private static List<InvoicePaymentConditionModel> FillModelList(DataSet ds)
        {
            List<InvoicePaymentConditionModel> result = [];

            // Each row of the first table becomes one model via LoadAsSearchResult. No rows give
            // an empty list.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                InvoicePaymentConditionModel mod = new();
                mod.LoadAsSearchResult(dr);
                result.Add(mod);
            }
            return result;
        }
        [MethodAccess(AOB_AccessObject.InvoicePaymentCondition, ACL_AccessLevel.Full)]
        public InvoicePaymentConditionModel GetSingle(int OFF_Id, int IPC_Id)
        {
            // Executes even for IPC_Id 0, though its rows are then unused.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_ipc_get_single", [
                "OFF_Id", OFF_Id,
                "IPC_Id", IPC_Id]);
            InvoicePaymentConditionModel InvoicePaymentCondition = new();

            // Id 0 gives a blank model with OFF_Id. A nonzero id needs a returned row, since
            // Rows[0] is read directly.
            if (IPC_Id == 0)
            {
                InvoicePaymentCondition.OFF_Id = OFF_Id;
            }
            else
            {
                InvoicePaymentCondition.Load(ds.Tables[0].Rows[0]);
            }
            return InvoicePaymentCondition;
        }
        [MethodAccess(AOB_AccessObject.InvoicePaymentCondition, ACL_AccessLevel.Modify)]
        [ReferenceIdValue]
        public void Save(InvoicePaymentConditionModel mod)
        {
            // The returned scalar is unboxed to int and becomes IPC_Id. A new condition saved with
            // id 0 ends up carrying its stored id.
            mod.IPC_Id = (int)_databaseAccess.ExecuteScalar("k2_ipc_save", [
               "OFF_Id", mod.OFF_Id,
               "IPC_Id", mod.IPC_Id,
               "IPC_Name",mod.IPC_Name,
               "IPC_Days", mod.IPC_Days,
               "IPC_CountFromLastDayOfMonth", mod.IPC_CountFromLastDayOfMonth]);
        }

        [MethodAccess(AOB_AccessObject.InvoicePaymentCondition, ACL_AccessLevel.Full)]
        public bool ChangeOrder(int OFF_Id, int IPC_Id, bool Up)
        {
            // Moves one condition, with Up as the direction. The access level is Full, not the
            // Modify used by the other editors' ChangeOrder.
            return _databaseAccess.ExecuteNonQuery("k2_ipc_change_order", "OFF_Id", OFF_Id, "IPC_Id", IPC_Id, "Up", Up);
        }

        [MethodAccess(AOB_AccessObject.InvoicePaymentCondition, ACL_AccessLevel.Full)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // Reorders all conditions of OFF_Id by name in one call, with falling sent as Falling.
            return _databaseAccess.ExecuteNonQuery("k2_ipc_change_order_alpha", "OFF_Id", OFF_Id, "Falling", falling);
        }
    }
}
