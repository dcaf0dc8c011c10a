/*
 * Reads and saves supplier bill period types through named k2_spt_* routines on the injected
 * IDatabaseAccess, each keyed by OFF_Id. Search and GetSingle copy rows of the first returned
 * table into Model.SupplierBillPeriodType objects through Load. GetNew builds a model in memory.
 * Save writes the id returned by k2_spt_save back into the model, so the caller's object carries
 * the stored id afterwards.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.SupplierBills;

public class SupplierBillPeriodType : IEditorDataAccess, ISupplierBillPeriodType, IDatabaseAccesssProperty
{
    /// <summary>
    /// Assigned once in the constructor and shared by every call; DatabaseAccess exposes the same
    /// instance.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess
    {
        get { return _databaseAccess; }
    }

    public SupplierBillPeriodType(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    /// <summary>
    /// Takes no active-only flag; every row k2_spt_get_all returns for the OFF_Id is turned into a
    /// model.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SupplierInvoiceType, ACL_AccessLevel.View)]
    public List<Model.SupplierBillPeriodType> Search(int OFF_Id)
    {
        var ds = _databaseAccess.ExecuteDataSet("k2_spt_get_all",
            "OFF_Id", OFF_Id);

        return FillModelList(ds);
    }

    /// <summary>
    /// No database access: the returned model has only OFF_Id assigned, and the rest keep their
    /// defaults.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SupplierInvoiceType, ACL_AccessLevel.View)]
    public Model.SupplierBillPeriodType GetNew(int OFF_Id)
    {
        Model.SupplierBillPeriodType retSupplierInvoice = new()
        {
            OFF_Id = OFF_Id
        };
        return retSupplierInvoice;
    }

    /// <summary>
    /// One model per row of the first table, in row order; an empty table yields an empty list.
    /// </summary>
    private static List<Model.SupplierBillPeriodType> FillModelList(DataSet ds)
    {
        var retSupplierBillPeriodTypeList = new List<Model.SupplierBillPeriodType>();
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            Model.SupplierBillPeriodType retSupplierBillPeriodType = new();
            retSupplierBillPeriodType.Load(row);
            retSupplierBillPeriodTypeList.Add(retSupplierBillPeriodType);
        }

        return retSupplierBillPeriodTypeList;
    }

    [MethodAccess(AOB_AccessObject.SupplierInvoiceType, ACL_AccessLevel.View)]
    public Model.SupplierBillPeriodType GetSingle(int OFF_Id, int SPT_Id)
    {
        // This runs even when SPT_Id is 0, and that result is not used.
        var ds = _databaseAccess.ExecuteDataSet("k2_spt_get_single",
            "OFF_Id", OFF_Id, "SPT_Id", SPT_Id);

        Model.SupplierBillPeriodType retSupplierBillPeriodType = new();
        // Example: GetSingle(3, 0) returns a fresh model with only OFF_Id = 3 set, and no row is
        // read.
        if (SPT_Id == 0)
        {
            retSupplierBillPeriodType.OFF_Id = OFF_Id;
        }
        else
        {
            // A nonzero SPT_Id with no matching row makes Rows[0] throw.
            retSupplierBillPeriodType.Load(ds.Tables[0].Rows[0]);
        }

        return retSupplierBillPeriodType;
    }

    /// <summary>
    /// Sends name, description, archive prefix, SPT_StartNo and SPT_EndNo as given, then stores the
    /// returned scalar in mod.SPT_Id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SupplierInvoiceType, ACL_AccessLevel.ViewUpdateCreate)]
    [ReferenceIdValue]
    public void Save(Model.SupplierBillPeriodType mod)
    {
        // The unboxing cast needs a boxed int from the routine; null or another type throws, and
        // mod.SPT_Id then keeps its old value.
        mod.SPT_Id = (int)_databaseAccess.ExecuteScalar("k2_spt_save",
            "OFF_Id", mod.OFF_Id,
            "SPT_Id", mod.SPT_Id, "SPT_Name", mod.SPT_Name, "SPT_Descr", mod.SPT_Descr,
            "SPT_ArchivePrefix", mod.SPT_ArchivePrefix, "SPT_StartNo", mod.SPT_StartNo,
            "SPT_EndNo", mod.SPT_EndNo);
    }

    [MethodAccess(AOB_AccessObject.SupplierInvoiceType, ACL_AccessLevel.Admninistrate)]
    public bool CheckDelete(int OFF_Id, int SPT_Id)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.SupplierInvoiceType, ACL_AccessLevel.Admninistrate)]
    public bool Delete(int OFF_Id, int SPT_Id)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.SupplierInvoiceType, ACL_AccessLevel.ViewUpdateCreate)]
    public bool SetActive(int OFF_Id, int SPT_Id, bool SPT_Active)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.SupplierInvoiceType, ACL_AccessLevel.ViewUpdateCreate)]
    public bool ChangeOrder(int OFF_Id, int SPT_Id, bool Up)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.SupplierInvoiceType, ACL_AccessLevel.ViewUpdateCreate)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return false;
    }
}
