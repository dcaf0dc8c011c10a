/*
 * Reads and writes supplier bill export collection settings through named k2_scs_* routines on the
 * injected IDatabaseAccess, passing OFF_Id and the remaining arguments as name/value pairs. Lists
 * and single records are copied from the first table of the returned DataSet through Load. GetAll,
 * GetAllSingle and GetExports return the raw DataSet instead. Save writes the returned SCS_Id into
 * the model, and SaveExportDs sends a SEC_SCS_Id and SEC_SES_Id pair with a Checked flag. The
 * database handle is the only state kept, so calls are independent, and Delete does not consult
 * CheckDelete.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills.Exports;

namespace Cyritia.Main.Server.Economy.SupplierBills.Exports;

public class SupplierBillExportCollectionSetting : IEditorDataAccess, ISupplierBillExportCollectionSetting,
    IDatabaseAccesssProperty
{
    /// <summary>
    /// Assigned once in the constructor and shared by all calls; DatabaseAccess exposes this same
    /// instance.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess
    {
        get { return _databaseAccess; }
    }

    public SupplierBillExportCollectionSetting(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    [MethodAccess(AOB_AccessObject.SupplierExportCollectionSetting, ACL_AccessLevel.View)]
    public Model.SupplierBillExportCollectionSetting GetNew(int OFF_Id)
    {
        Model.SupplierBillExportCollectionSetting retSupplierExportCollectionSetting = new()
        {
            OFF_Id = OFF_Id
        };
        return retSupplierExportCollectionSetting;
    }

    /// <summary>
    /// Runs the same routine with the same arguments as GetAll, but turns each row into a model.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SupplierExportCollectionSetting, ACL_AccessLevel.View)]
    public List<Model.SupplierBillExportCollectionSetting> Search(int OFF_Id, bool ShowInactive)
    {
        var ds = _databaseAccess.ExecuteDataSet("k2_scs_get_all", "OFF_Id", OFF_Id, "ShowInactive", ShowInactive);

        return FillModelList(ds);
    }

    /// <summary>
    /// Builds one model per row of the first table, in row order. No rows gives an empty list,
    /// never null.
    /// </summary>
    private static List<Model.SupplierBillExportCollectionSetting> FillModelList(DataSet ds)
    {
        var retSupplierExportCollectionSettingList = new List<Model.SupplierBillExportCollectionSetting>();
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            Model.SupplierBillExportCollectionSetting retSupplierExportCollectionSetting = new();
            retSupplierExportCollectionSetting.Load(row);
            retSupplierExportCollectionSettingList.Add(retSupplierExportCollectionSetting);
        }

        return retSupplierExportCollectionSettingList;
    }

    [MethodAccess(AOB_AccessObject.SupplierExportCollectionSetting, ACL_AccessLevel.View)]
    public Model.SupplierBillExportCollectionSetting GetSingle(int OFF_Id, int SCS_Id)
    {
        // The routine is run even for SCS_Id 0, although that result is then discarded.
        var ds = _databaseAccess.ExecuteDataSet("k2_scs_get_single", "OFF_Id", OFF_Id, "SCS_Id", SCS_Id);

        Model.SupplierBillExportCollectionSetting retSupplierExportCollectionSetting = new();
        // Example: GetSingle(7, 0) yields a new model with only OFF_Id = 7 assigned, which a later
        // Save can store.
        if (SCS_Id == 0)
        {
            retSupplierExportCollectionSetting.OFF_Id = OFF_Id;
        }
        else
        {
            // Loads the first row of the first table; a nonzero SCS_Id with no row makes Rows[0]
            // throw.
            retSupplierExportCollectionSetting.Load(ds.Tables[0].Rows[0]);
        }

        return retSupplierExportCollectionSetting;
    }

    /// <summary>
    /// Only name and description are sent besides the ids. The returned scalar replaces mod.SCS_Id,
    /// so repeated saves of the same object send the stored id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SupplierExportCollectionSetting, ACL_AccessLevel.ViewUpdateCreate)]
    [ReferenceIdValue]
    public void Save(Model.SupplierBillExportCollectionSetting mod)
    {
        // The unboxing cast throws if the routine returns null or a non-int value, and mod.SCS_Id
        // then stays unchanged.
        mod.SCS_Id = (int)_databaseAccess.ExecuteScalar("k2_scs_save",
            "OFF_Id", mod.OFF_Id,
            "SCS_Id", mod.SCS_Id, "SCS_Name", mod.SCS_Name, "SCS_Descr", mod.SCS_Descr);
    }

    [MethodAccess(AOB_AccessObject.SupplierExportCollectionSetting, ACL_AccessLevel.View)]
    public bool SetActive(int OFF_Id, int SCS_Id, bool SCS_Active)
    {
        return _databaseAccess.ExecuteNonQuery("k2_scs_set_active",
            "OFF_Id", OFF_Id, "SCS_Id", SCS_Id, "SCS_Active", SCS_Active);
    }

    /// <summary>
    /// Uses &lt;= 0, so any zero or negative scalar permits deletion. A result of 2 gives false,
    /// while 0 or -1 gives true.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SupplierExportCollectionSetting, ACL_AccessLevel.Admninistrate)]
    public bool CheckDelete(int OFF_Id, int SCS_Id)
    {
        return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_scs_check_delete",
            "OFF_Id", OFF_Id, "SCS_Id", SCS_Id)) <= 0;
    }

    [MethodAccess(AOB_AccessObject.SupplierExportCollectionSetting, ACL_AccessLevel.Admninistrate)]
    public bool Delete(int OFF_Id, int SCS_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_scs_delete", "OFF_Id", OFF_Id, "SCS_Id", SCS_Id);
    }

    /// <summary>
    /// The Up flag goes to k2_scs_change_order unchanged; the routine decides how the position
    /// moves and reports success as the bool.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SupplierExportCollectionSetting, ACL_AccessLevel.ViewUpdateCreate)]
    public bool ChangeOrder(int OFF_Id, int SCS_Id, bool Up)
    {
        return _databaseAccess.ExecuteNonQuery("k2_scs_change_order",
            "OFF_Id", OFF_Id, "SCS_Id", SCS_Id, "Up", Up);
    }

    /// <summary>
    /// The falling argument is sent under the parameter name "Falling".
    /// </summary>
    [MethodAccess(AOB_AccessObject.SupplierExportCollectionSetting, ACL_AccessLevel.ViewUpdateCreate)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return _databaseAccess.ExecuteNonQuery("k2_scs_change_order_alpha",
            "OFF_Id", OFF_Id, "Falling", falling);
    }

    [MethodAccess(AOB_AccessObject.None, ACL_AccessLevel.View)]
    public DataSet GetAll(int OFF_Id, bool ShowInactive)
    {
        return _databaseAccess.ExecuteDataSet("k2_scs_get_all", "OFF_Id", OFF_Id, "ShowInactive", ShowInactive);
    }

    [MethodAccess(AOB_AccessObject.None, ACL_AccessLevel.View)]
    public DataSet GetAllSingle(int OFF_Id, int SCS_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_scs_get_all_single", "OFF_Id", OFF_Id, "SCS_Id", SCS_Id);
    }

    /// <summary>
    /// Returns the raw DataSet for one SCS_Id without copying rows into any model.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SupplierExportCollectionSetting, ACL_AccessLevel.View)]
    public DataSet GetExports(int OFF_Id, int SCS_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_scs_get_exports", "OFF_Id", OFF_Id, "SCS_Id", SCS_Id);
    }

    /// <summary>
    /// Sends the SEC_SCS_Id and SEC_SES_Id pair with Checked to k2_scs_save_export and returns its
    /// scalar through Util.CheckForNullInteger; no model is updated.
    /// </summary>
    [MethodAccess(AOB_AccessObject.SupplierExportCollectionSetting, ACL_AccessLevel.ViewUpdateCreate)]
    public int SaveExportDs(int OFF_Id, int SEC_SCS_Id, int SEC_SES_Id, bool Checked)
    {
        return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_scs_save_export",
            "OFF_Id", OFF_Id,
            "SEC_SCS_Id", SEC_SCS_Id, "SEC_SES_Id", SEC_SES_Id, "Checked", Checked));
    }
}
