/*
 * Reads and writes invoice period types within one OFF_Id scope, each with a child list of region
 * number-series entries. GetSingle fills that list from the second result table. Save writes the
 * parent first, then stamps its id on every child and stores only the children flagged for saving.
 * Search and FillModelList load search-result rows from the first table. All database work goes
 * through the injected IDatabaseAccess.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using System.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;
using InvoicePeriodTypeModel = Cyritia.Main.Model.InvoicePeriodType;

namespace Cyritia.Main.Server.Economy.Invoices
{
    public class InvoicePeriodType : IInvoicePeriodType, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess
        {
            get
            {
                return _databaseAccess;
            }
        }
        public InvoicePeriodType(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.InvoicePeriodType, ACL_AccessLevel.Full)]
        public InvoicePeriodTypeModel GetNew(int OFF_Id)
        {
            // No database call: the model carries only OFF_Id.
            return new() { OFF_Id = OFF_Id };
        }
        [MethodAccess(AOB_AccessObject.InvoicePeriodType, ACL_AccessLevel.Full)]
        public InvoicePeriodTypeModel GetSingle(int OFF_Id, int IPT_Id)
        {
            // Runs even for IPT_Id 0, but its tables are read only for a nonzero id.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_ipt_get_single", [
                "OFF_Id", OFF_Id,
                "IPT_Id", IPT_Id]);
            InvoicePeriodTypeModel InvoicePeriodType = new();

            // A new type gets no region entries. For an existing id, Rows[0] of the first table
            // must exist.
            if (IPT_Id == 0)
            {
                InvoicePeriodType.OFF_Id = OFF_Id;
            }
            else
            {
                InvoicePeriodType.Load(ds.Tables[0].Rows[0]);

                // Each row of the second table becomes one InvoiceTypeRegionNumberSeries entry, so
                // the procedure must return that table for any nonzero id.
                foreach (DataRow dr in ds.Tables[1].Rows)
                {
                    InvoiceTypeRegionNumberSeries inv = new();
                    inv.Load(dr);
                    InvoicePeriodType.InvoiceTypeRegionNumberSeries.Add(inv);
                }
            }
            return InvoicePeriodType;
        }
        [MethodAccess(AOB_AccessObject.InvoicePeriodType, ACL_AccessLevel.Full)]
        public List<InvoicePeriodTypeModel> Search(int OFF_Id, bool activeOnly)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_ipt_get_all", [
                 "OFF_Id", OFF_Id,
                 "activeOnly", activeOnly]);
            return FillModelList(ds);
        }

        private static List<InvoicePeriodTypeModel> FillModelList(DataSet ds)
        {
            List<InvoicePeriodTypeModel> result = [];

            // One search-result model per row. No rows give an empty list.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                InvoicePeriodTypeModel mod = new();
                mod.LoadAsSearchResult(dr);
                result.Add(mod);
            }
            return result;
        }

        [MethodAccess(AOB_AccessObject.InvoicePeriodType, ACL_AccessLevel.Modify)]
        [ReferenceIdValue]
        public void Save(InvoicePeriodTypeModel mod)
        {
            // The parent is saved first and its unboxed id is written back, so every child below
            // can reference a newly created type.
            mod.IPT_Id = (int)_databaseAccess.ExecuteScalar("k2_ipt_save", [
               "OFF_Id", mod.OFF_Id,
               "IPT_Id", mod.IPT_Id,
               "IPD_INS_Id",mod.IPD_INS_Id,
               "IPD_ArchivePrefix", mod.IPD_ArchivePrefix,
               "IPD_InvoiceText", mod.IPD_InvoiceText]);

            // Every entry receives RIS_IPT_Id. Only entries whose SaveAction is Save are written;
            // all others are left unchanged in the database by this method.
            foreach (InvoiceTypeRegionNumberSeries item in mod.InvoiceTypeRegionNumberSeries)
            {
                item.RIS_IPT_Id = mod.IPT_Id;
                if (item.SaveAction == ModelBase.SaveActions.Save)
                {
                    SaveInvoiceTypeRegionNumberSeries(item);
                }
            }
        }
        [ReferenceIdValue]
        private void SaveInvoiceTypeRegionNumberSeries(InvoiceTypeRegionNumberSeries ris)
        {
            // Unboxes the returned scalar into RIS_Id, so a new entry keeps its assigned id in the
            // caller's list.
            ris.RIS_Id = (int)_databaseAccess.ExecuteScalar("k2_ipt_save_region_invoice_number_serie", [
              "OFF_Id", ris.OFF_Id,
              "RIS_Id", ris.RIS_Id,
              "RIS_IPT_Id", ris.RIS_IPT_Id,
              "RIS_REG_Id", ris.RIS_REG_Id,
              "RIS_INS_Id", ris.RIS_INS_Id]);
        }
    }
}
