/*
 * Loads and saves supplier bill summary export records, each holding an encoding and a transform
 * template, through named database procedures and maps result rows into
 * SupplierBillSummaryExportModel objects. GetSingle builds a blank model for id 0 and otherwise
 * loads the first returned row. GetAll turns every row into a model through LoadModels. Save sends
 * the model's fields with the caller's office id and returns the resulting id.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills.Exports;
using Cyritia.Main.Utility;
using SupplierBillSummaryExportModel = Cyritia.Main.Model.SupplierBillSummaryExport;

namespace Cyritia.Main.Server.Economy.SupplierBills.Exports;

public class SupplierBillSummaryExport : ISupplierBillSummaryExport, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess;
    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    public SupplierBillSummaryExport(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    [MethodAccess(Tables.AOB_AccessObject.SUPPLIERBILLSUMMARY, Tables.ACL_AccessLevel.Read)]
    [MethodAccess(Tables.AOB_AccessObject.SUPPLIERBILLSUMMARY, Tables.ACL_AccessLevel.Update)]
    public SupplierBillSummaryExportModel GetSingle(int OFF_Id, int SSU_Id)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_ssu_get_single",
            new object[] { "OFF_Id", OFF_Id, "SSU_Id", SSU_Id });

        SupplierBillSummaryExportModel mod = new SupplierBillSummaryExportModel();
        // Id 0 stands for a new record: the fetched set is not read, and only the office id is set
        // on an empty model. Any other id expects at least one row in the first table, or Rows[0]
        // throws.
        if (SSU_Id == 0)
        {
            mod.OFF_Id = OFF_Id;
        }
        else
        {
            mod.Load(ds.Tables[0].Rows[0]);
        }
        return mod;
    }

    [MethodAccess(Tables.AOB_AccessObject.SUPPLIERBILLSUMMARY, Tables.ACL_AccessLevel.Update)]
    public int Save(int OFF_Id, SupplierBillSummaryExportModel mod)
    {
        // The office is taken from the OFF_Id argument, not from the model. A null result from the
        // procedure is passed through CheckForNullInteger before the id is returned.
        return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ssu_save",
            new object[]
            {
                "OFF_Id", OFF_Id,
                "SSU_Id", mod.SSU_Id,
                "SSU_Encoding", mod.SSU_Encoding,
                "SSU_TransformTemplate", mod.SSU_TransformTemplate
            }));
    }

    [MethodAccess(Tables.AOB_AccessObject.SUPPLIERBILLSUMMARY, Tables.ACL_AccessLevel.Read)]
    public List<SupplierBillSummaryExportModel> GetAll(int OFF_Id)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_ssu_get_all",
            new object[]
            {
                "OFF_Id", OFF_Id
            });

        if (Util.DataSetNothing(ds))
        {
            // Null comes back here, not an empty list, so callers must check for null before
            // iterating.
            return null;
        }
        return LoadModels(ds.Tables[0]);
    }

    /// <summary>
    /// Builds one model per row in table order; an empty table yields an empty list.
    /// </summary>
    private static List<SupplierBillSummaryExportModel> LoadModels(DataTable dt)
    {
        List<SupplierBillSummaryExportModel> modList = new List<SupplierBillSummaryExportModel>();
        foreach (DataRow dr in dt.Rows)
        {
            SupplierBillSummaryExportModel mod = new SupplierBillSummaryExportModel();
            mod.Load(dr);
            modList.Add(mod);
        }
        return modList;
    }
}
