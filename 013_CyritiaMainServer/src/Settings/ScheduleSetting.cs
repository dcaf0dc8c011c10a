/*
 * Manages schedule settings for one OFF_Id through stored procedures on the injected
 * IDatabaseAccess; each setting is a header record with a list of column entries. GetSingle always
 * runs the single-record procedure and reads the column rows from its second table, even for a new
 * setting. Save writes the header first and then saves or deletes each column under the returned
 * SHS_Id. No state is kept besides the database reference.
 */
#region namespaces

using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using System.Data;

#endregion

namespace Cyritia.Main.Server.Settings;

public class ScheduleSetting(IDatabaseAccess databaseAccess) : IEditorDataAccess, IScheduleSetting, IDatabaseAccesssProperty
{
    /// <summary>
    /// Set once from the constructor; no method reassigns it.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;


    [MethodAccess(AOB_AccessObject.Planning_Schedule_Settings, ACL_AccessLevel.Read)]
    public Model.ScheduleSetting GetNew(int OFF_Id) =>
        new() { OFF_Id = OFF_Id };


    // Set default ScheduleSetting
    [MethodAccess(AOB_AccessObject.Planning_Schedule_Settings, ACL_AccessLevel.Write)]
    public List<Model.ScheduleSetting> SetDefault(int OFF_Id, int SHS_Id)
    {
        var ds = _databaseAccess.ExecuteDataSet("k2_shs_set_default", "OFF_Id", OFF_Id, "SHS_Id", SHS_Id);
        return [];
    }

    [MethodAccess(AOB_AccessObject.Planning_Schedule_Settings, ACL_AccessLevel.Write)]
    public bool SetActive(int OFF_Id, int SHS_Id, bool SHS_Active) =>
        _databaseAccess.ExecuteNonQuery("k2_shs_set_active", "OFF_Id", OFF_Id, "SHS_Id", SHS_Id, "SHS_Active", SHS_Active);


    // Check if possible to delete ScheduleSetting
    [MethodAccess(AOB_AccessObject.Planning_Schedule_Settings, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int SHS_Id) =>
        Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_shs_check_delete", "OFF_Id", OFF_Id, "SHS_Id", SHS_Id)) == 0;

    // Delete ScheduleSetting
    [MethodAccess(AOB_AccessObject.Planning_Schedule_Settings, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int SHS_Id) =>
        _databaseAccess.ExecuteNonQuery("k2_shs_delete", "OFF_Id", OFF_Id, "SHS_Id", SHS_Id);

    [MethodAccess(AOB_AccessObject.Planning_Schedule_Settings, ACL_AccessLevel.Write)]
    public bool ChangeOrder(int OFF_Id, int SHS_Id, bool Up) => false;

    [MethodAccess(AOB_AccessObject.Planning_Schedule_Settings, ACL_AccessLevel.Write)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling) => false;

    [MethodAccess(AOB_AccessObject.Planning_Schedule_Settings, ACL_AccessLevel.Read)]
    public List<Model.ScheduleSetting> Search(int OFF_Id, bool activeOnly)
    {
        // activeOnly goes to the procedure; no filtering happens in this class.
        var ds = _databaseAccess.ExecuteDataSet("k2_shs_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);
        return FillModelList(ds);
    }

    private static List<Model.ScheduleSetting> FillModelList(DataSet ds)
    {
        List<Model.ScheduleSetting> res = [];
        // Only Tables[0] is mapped, one model per row, and no rows gives an empty list.
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            Model.ScheduleSetting mod = new();
            mod.LoadAsSearchResult(dr);
            res.Add(mod);
        }

        return res;
    }

    [MethodAccess(AOB_AccessObject.Planning_Schedule_Settings, ACL_AccessLevel.Read)]
    public Model.ScheduleSetting GetSingle(int OFF_Id, int SHS_Id)
    {
        // The procedure runs even for SHS_Id 0, because its second table supplies the column rows
        // for a new setting too; both Tables[0] and Tables[1] must exist.
        var ds = _databaseAccess.ExecuteDataSet("k2_shs_get_single", "OFF_Id", OFF_Id, "SHS_Id", SHS_Id);

        Model.ScheduleSetting res = new Model.ScheduleSetting();

        // For id 0 the header row is not read and only OFF_Id is set; otherwise Rows[0] throws if
        // the header row is missing.
        if (SHS_Id == 0)
        {
            res.OFF_Id = OFF_Id;
        }
        else
        {
            res.Load(ds.Tables[0].Rows[0]);
        }

        // Every column row is added as returned, with no filtering.
        foreach (DataRow dc in ds.Tables[1].Rows)
        {
            ScheduleColumnControlSetting colCtr = new ScheduleColumnControlSetting();
            colCtr.Load(dc);
            res.ScheduleColumnControlSettings.Add(colCtr);
        }

        return res;
    }

    // Save ScheduleSetting
    [MethodAccess(AOB_AccessObject.Planning_Schedule_Settings, ACL_AccessLevel.Write)]
    [ReferenceIdValue]
    public void Save(Model.ScheduleSetting mod)
    {
        // The header is saved first, and its returned id, which must be an int for the unboxing
        // cast, replaces SHS_Id so that a new setting and its columns share the stored id.
        mod.SHS_Id = (int)_databaseAccess.ExecuteScalar("k2_shs_save",
        "OFF_Id", mod.OFF_Id,
        "SHS_Id", mod.SHS_Id,
        "SHS_Descr", mod.SHS_Descr,
        "SHS_Name", mod.SHS_Name);

        foreach (ScheduleColumnControlSetting colCtr in mod.ScheduleColumnControlSettings)
        {
            // Each column gets the header id before its SaveAction is checked, so the columns of a
            // new setting attach to the header just saved.
            colCtr.SHO_SHS_Id = mod.SHS_Id;
            switch (colCtr.SaveAction)
            {
                case ModelBase.SaveActions.Save:
                    // Columns are saved with the header's OFF_Id, and the returned id replaces
                    // SHO_Id.
                    colCtr.SHO_Id = (int)_databaseAccess.ExecuteScalar("k2_shs_save_column",
                        "OFF_Id", mod.OFF_Id,
                        "SHO_Id", colCtr.SHO_Id,
                        "SHO_SHC_Id", colCtr.SHO_SHC_Id,
                        "SHO_SHS_Id", colCtr.SHO_SHS_Id,
                        "SHO_Order", colCtr.SHO_Order,
                        "SHO_Width", colCtr.SHO_Width);
                    break;
                // Deleting a column clears SHO_Id to 0 so the object no longer points at a removed
                // row; other SaveActions make no database call.
                case ModelBase.SaveActions.Delete:
                    _databaseAccess.ExecuteNonQuery("k2_shs_delete_column",
                        "OFF_Id", colCtr.OFF_Id,
                        "SHO_Id", colCtr.SHO_Id);
                    colCtr.SHO_Id = 0;
                    break;
            }
        }
    }
}
