/*
 * Reads and writes invoice number series within one OFF_Id scope, with each method mapped to one
 * stored procedure on the injected IDatabaseAccess. No state is held beyond that access object.
 * GetSingle and Save form the edit cycle: GetSingle returns a blank model for id 0 or loads the
 * stored row, and Save writes the model back and stores the returned id in it. Search lists series
 * through the private FillModelList. The order, active and delete methods act directly in the
 * database.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using System.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;
using InvoiceNumberSeriesModel = Cyritia.Main.Model.InvoiceNumberSeries;

namespace Cyritia.Main.Server.Economy.Invoices
{
    public class InvoiceNumberSeries : IEditorDataAccess, IInvoiceNumberSeries, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess
        {
            get
            {
                return _databaseAccess;
            }
        }
        public InvoiceNumberSeries(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.InvoiceNumberSeries, ACL_AccessLevel.Full)]
        public InvoiceNumberSeriesModel GetNew(int OFF_Id)
        {
            // Makes no database call: only OFF_Id is set on the new model.
            return new() { OFF_Id = OFF_Id };
        }
        [MethodAccess(AOB_AccessObject.InvoiceNumberSeries, ACL_AccessLevel.Modify)]
        public bool SetActive(int OFF_Id, int INS_Id, bool INS_Active)
        {
            // Passes the flag straight to the procedure and returns its bool result as reported.
            return _databaseAccess.ExecuteNonQuery("k2_ins_set_active", [
                "OFF_Id", OFF_Id,
                "INS_Id", INS_Id,
                "INS_Active", INS_Active]);
        }
        [MethodAccess(AOB_AccessObject.InvoiceNumberSeries, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int INS_Id)
        {
            // A value of zero after Util.CheckForNullInteger means the series may be deleted. Any
            // other value blocks it.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ins_check_delete", [
               "OFF_Id", OFF_Id,
               "INS_Id", INS_Id])) == 0;
        }
        [MethodAccess(AOB_AccessObject.InvoiceNumberSeries, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int INS_Id)
        {
            // Runs without CheckDelete, so callers that need the check make it separately.
            return _databaseAccess.ExecuteNonQuery("k2_ins_delete", [
                "OFF_Id", OFF_Id,
                "INS_Id", INS_Id]);
        }
        [MethodAccess(AOB_AccessObject.InvoiceNumberSeries, ACL_AccessLevel.Modify)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // Reorders the whole scope by name in one call, unlike ChangeOrder, which moves a
            // single series.
            return _databaseAccess.ExecuteNonQuery("k2_ins_change_order_alpha", [
              "OFF_Id", OFF_Id,
              "Falling", falling]);
        }
        [MethodAccess(AOB_AccessObject.InvoiceNumberSeries, ACL_AccessLevel.Modify)]
        public bool ChangeOrder(int OFF_Id, int INS_Id, bool Up)
        {
            // Up selects the direction in which the one series INS_Id is moved.
            return _databaseAccess.ExecuteNonQuery("k2_ins_change_order", [
              "OFF_Id", OFF_Id,
              "INS_Id", INS_Id,
              "Up", Up]);
        }
        [MethodAccess(AOB_AccessObject.InvoiceNumberSeries, ACL_AccessLevel.Full)]
        public List<InvoiceNumberSeriesModel> Search(int OFF_Id, bool activeOnly)
        {
            // activeOnly is forwarded unchanged, unlike InvoicePaymentCondition.Search, which
            // negates it.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_ins_get_all", [
                 "OFF_Id", OFF_Id,
                 "activeOnly", activeOnly]);
            return FillModelList(ds);
        }

        private static List<InvoiceNumberSeriesModel> FillModelList(DataSet ds)
        {
            List<InvoiceNumberSeriesModel> result = [];

            // One model per row of the first table. An empty result gives an empty list.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                InvoiceNumberSeriesModel mod = new();
                mod.LoadAsSearchResult(dr);
                result.Add(mod);
            }
            return result;
        }
        [MethodAccess(AOB_AccessObject.InvoiceNumberSeries, ACL_AccessLevel.Full)]
        public InvoiceNumberSeriesModel GetSingle(int OFF_Id, int INS_Id)
        {
            // The procedure runs even for INS_Id 0, but its result is then ignored.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_ins_get_single", [
                "OFF_Id", OFF_Id,
                "INS_Id", INS_Id]);
            InvoiceNumberSeriesModel InvoiceNumberSeries = new();

            // Id 0 yields a model with only OFF_Id. A nonzero id must return a row, because
            // Rows[0] is read unchecked.
            if (INS_Id == 0)
            {
                InvoiceNumberSeries.OFF_Id = OFF_Id;
            }
            else
            {
                InvoiceNumberSeries.Load(ds.Tables[0].Rows[0]);
            }
            return InvoiceNumberSeries;
        }
        [MethodAccess(AOB_AccessObject.InvoiceNumberSeries, ACL_AccessLevel.Modify)]
        [ReferenceIdValue]
        public void Save(InvoiceNumberSeriesModel mod)
        {
            // The scalar is unboxed to int and stored as INS_Id, so a new series comes back with
            // its assigned id. INS_StartNo and INS_EndNo are passed as given, with no range check
            // here.
            mod.INS_Id = (int)_databaseAccess.ExecuteScalar("k2_ins_save", [
               "OFF_Id", mod.OFF_Id,
               "INS_Id", mod.INS_Id,
               "INS_Name", mod.INS_Name,
               "INS_Descr", mod.INS_Descr,
               "INS_StartNo", mod.INS_StartNo,
               "INS_EndNo", mod.INS_EndNo]);
        }
    }
}
