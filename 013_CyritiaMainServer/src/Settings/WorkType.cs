/*
 * Reads and writes work type records for one OFF_Id by calling one stored procedure per operation
 * on the injected IDatabaseAccess. Each parameter array is flat, with every name followed by its
 * value. Unlike some sibling classes, the ordering calls here go to procedures of their own.
 * GetSingle with an id of 0 and GetNew both return an unsaved model holding only OFF_Id, and Save
 * copies the id returned by the procedure back into the model.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings;

public class WorkType(IDatabaseAccess databaseAccess) : IEditorDataAccess, Interfaces.Settings.IWorkType, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;
    public IDatabaseAccess DatabaseAccess => _databaseAccess;
    [MethodAccess(Tables.AOB_AccessObject.WorkType, Tables.ACL_AccessLevel.System)]
    public Model.WorkType GetNew(int OFF_Id)
    {
        return new Model.WorkType() { OFF_Id = OFF_Id };
    }
    [MethodAccess(Tables.AOB_AccessObject.WorkType, Tables.ACL_AccessLevel.System)]
    public List<Model.WorkType> SetDefault(int OFF_Id, int WOT_Id)
    {
        var ds = _databaseAccess.ExecuteDataSet("k2_wot_set_default", new object[] { "OFF_Id", OFF_Id, "WOT_Id", WOT_Id });
        return [];
    }
    [MethodAccess(Tables.AOB_AccessObject.WorkType, Tables.ACL_AccessLevel.System)]
    public bool SetActive(int OFF_Id, int WOT_Id, bool WOT_Active)
    {
        return _databaseAccess.ExecuteNonQuery("k2_wot_set_active", new object[] { "OFF_Id", OFF_Id, "WOT_Id", WOT_Id, "WOT_Active", WOT_Active });
    }
    [MethodAccess(Tables.AOB_AccessObject.WorkType, Tables.ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int WOT_Id)
    {
        // Util.CheckForNullInteger turns the scalar into an int, and deletion is allowed only when
        // that value is 0.
        return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_wot_check_delete", new object[] { "OFF_Id", OFF_Id, "WOT_Id", WOT_Id })) == 0;
    }
    [MethodAccess(Tables.AOB_AccessObject.WorkType, Tables.ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int WOT_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_wot_delete", new object[] { "OFF_Id", OFF_Id, "WOT_Id", WOT_Id });
    }
    [MethodAccess(Tables.AOB_AccessObject.WorkType, Tables.ACL_AccessLevel.Edit)]
    public bool ChangeOrder(int OFF_Id, int WOT_Id, bool Up)
    {
        // Only the id and the Up flag are sent; how far the row moves and what happens at either
        // end is decided by the procedure.
        return _databaseAccess.ExecuteNonQuery("k2_wot_change_order", new object[] { "OFF_Id", OFF_Id, "WOT_Id", WOT_Id, "Up", Up });
    }
    [MethodAccess(Tables.AOB_AccessObject.WorkType, Tables.ACL_AccessLevel.Edit)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        // The falling flag is passed under the name Falling and applies to every work type of
        // OFF_Id, not to a single row.
        return _databaseAccess.ExecuteNonQuery("k2_wot_change_order_alpha", new object[] { "OFF_Id", OFF_Id, "Falling", falling });
    }
    [MethodAccess(Tables.AOB_AccessObject.WorkType, Tables.ACL_AccessLevel.System)]
    public List<Model.WorkType> Search(int OFF_Id, bool activeOnly)
    {
        var ds = _databaseAccess.ExecuteDataSet("k2_wot_get_all", new object[] { "OFF_Id", OFF_Id, "activeOnly", activeOnly });
        return FillModelList(ds);
    }
    private static List<Model.WorkType> FillModelList(DataSet ds)
    {
        List<Model.WorkType> list = [];
        // Only the first result table is mapped, one model per row; no rows give an empty list.
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            Model.WorkType mod = new();
            mod.LoadAsSearchResult(row);
            list.Add(mod);
        }
        return list;
    }
    [MethodAccess(Tables.AOB_AccessObject.WorkType, Tables.ACL_AccessLevel.System)]
    public Model.WorkType GetSingle(int OFF_Id, int WOT_Id)
    {
        // The query also runs for WOT_Id 0, but then its result is not read.
        var ds = _databaseAccess.ExecuteDataSet("k2_wot_get_single", new object[] { "OFF_Id", OFF_Id, "WOT_Id", WOT_Id });
        Model.WorkType mod = new();
        if (WOT_Id == 0)
            mod.OFF_Id = OFF_Id;
        else
            mod.Load(ds.Tables[0].Rows[0]);
        return mod;
    }
    [MethodAccess(Tables.AOB_AccessObject.WorkType, Tables.ACL_AccessLevel.Edit)]
    [ReferenceIdValue()]
    public void Save(Model.WorkType mod)
    {
        // The scalar from k2_wot_save is unboxed to int and stored in WOT_Id, so the caller's
        // model holds the saved id afterwards; a null result throws.
        mod.WOT_Id = (int)_databaseAccess.ExecuteScalar("k2_wot_save", new object[] { "OFF_Id", mod.OFF_Id, "WOT_Id", mod.WOT_Id
            , "WOT_Name", mod.WOT_Name
            , "WOT_Descr", mod.WOT_Descr
            , "WOT_InWork", mod.WOT_InWork
        }
            );
    }
}
