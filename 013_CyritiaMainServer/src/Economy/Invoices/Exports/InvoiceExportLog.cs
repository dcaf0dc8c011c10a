/*
 * Reads invoice export log data for an office: the log rows for one invoice, and the latest export
 * occasions for a list of CUS_Ids under one IES_Id. Both methods make a single k2_iel_ database
 * call through the injected IDatabaseAccess and turn each row of the first table into a model
 * through its Load method.
 */
using Cyritia.Main.Server.Interfaces.Economy.Invoices.Exports;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using System.Data;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Economy.Invoices.Exports
{
    public class InvoiceExportLog : IInvoiceExportLog, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess
        {
            get { return _databaseAccess;}
        }
        public InvoiceExportLog(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }
        [MethodAccess(AOB_AccessObject.MOD_IEL, ACL_AccessLevel.ACL_List)]
        public List<Model.InvoiceExportLog> Search(int OFF_Id, int INH_Id, bool includeLocal)
        {
            // includeLocal is forwarded unchanged. When Util.DataSetNothing(ds) is true the method
            // returns null rather than an empty list, so callers must test for null.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_iel_get_single", "OFF_Id", OFF_Id, "INH_Id", INH_Id, "includeLocal", includeLocal);
            if (Util.DataSetNothing(ds)) return null;
            List<Model.InvoiceExportLog> list = new List<Model.InvoiceExportLog>();
            foreach (DataRow dRow in ds.Tables[0].Rows)
            {
                Model.InvoiceExportLog mod = new Model.InvoiceExportLog();
                mod.Load(dRow);
                list.Add(mod);
            }
            return list;
        }

        [MethodAccess(AOB_AccessObject.MOD_IEL, ACL_AccessLevel.ACL_List)]
        public List<InvoiceExportLogOccation> GetLatestExportOccation(int OFF_Id, int IES_Id, List<int> CUS_Ids)
        {
            // GetIdDataTable turns the CUS_Ids list into one table value sent as a single
            // parameter, here under the plain name CUS_Ids. The same null return as Search applies
            // below.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_iel_get_last_export_occation", "OFF_Id", OFF_Id, "IES_Id", IES_Id, "CUS_Ids", _databaseAccess.GetIdDataTable(CUS_Ids));
            if (Util.DataSetNothing(ds))return null;
            List<InvoiceExportLogOccation> list = new List<InvoiceExportLogOccation>();
            foreach (DataRow dRow in ds.Tables[0].Rows)
            {
                InvoiceExportLogOccation mod = new InvoiceExportLogOccation();
                mod.Load(dRow);
                list.Add(mod);
            }
            return list;
        }
    }
}
