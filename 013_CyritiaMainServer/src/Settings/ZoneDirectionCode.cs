/*
 * Reads and writes zone direction codes for one OFF_Id by calling one stored procedure per
 * operation on the injected IDatabaseAccess. Each parameter array is flat, with every name
 * followed by its value. Search and SetDefault both hand their data set to FillModelList, so each
 * returns models built from the first result table. GetSingle with an id of 0 gives an unsaved
 * model like GetNew, and Save copies the procedure's returned id back into the model.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings;

public class ZoneDirectionCode(IDatabaseAccess databaseAccess) : IEditorDataAccess, Interfaces.Settings.IZoneDirectionCode, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;
    public IDatabaseAccess DatabaseAccess => _databaseAccess;
    [MethodAccess(Tables.AOB_AccessObject.ZoneDirectionCode, Tables.ACL_AccessLevel.System)]
    public Model.ZoneDirectionCode GetNew(int OFF_Id)
    {
        return new Model.ZoneDirectionCode() { OFF_Id = OFF_Id };
    }
    [MethodAccess(Tables.AOB_AccessObject.ZoneDirectionCode, Tables.ACL_AccessLevel.System)]
    public List<Model.ZoneDirectionCode> SetDefault(int OFF_Id, int ZDC_Id)
    {
        // The data set returned by the procedure is loaded into the list that is returned.
        var ds = _databaseAccess.ExecuteDataSet("k2_zdc_set_default", new object[] { "OFF_Id", OFF_Id, "ZDC_Id", ZDC_Id });
        return FillModelList(ds);
    }
    [MethodAccess(Tables.AOB_AccessObject.ZoneDirectionCode, Tables.ACL_AccessLevel.System)]
    public bool SetActive(int OFF_Id, int ZDC_Id, bool ZDC_Active)
    {
        return _databaseAccess.ExecuteNonQuery("k2_zdc_set_active", new object[] { "OFF_Id", OFF_Id, "ZDC_Id", ZDC_Id, "ZDC_Active", ZDC_Active });
    }
    [MethodAccess(Tables.AOB_AccessObject.ZoneDirectionCode, Tables.ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int ZDC_Id)
    {
        // The scalar goes through Util.CheckForNullInteger, and the result is true only when it
        // equals 0; any other number blocks deletion.
        return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_zdc_check_delete", new object[] { "OFF_Id", OFF_Id, "ZDC_Id", ZDC_Id })) == 0;
    }
    [MethodAccess(Tables.AOB_AccessObject.ZoneDirectionCode, Tables.ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int ZDC_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_zdc_delete", new object[] { "OFF_Id", OFF_Id, "ZDC_Id", ZDC_Id });
    }
    [MethodAccess(Tables.AOB_AccessObject.ZoneDirectionCode, Tables.ACL_AccessLevel.Edit)]
    public bool ChangeOrder(int OFF_Id, int ZDC_Id, bool Up)
    {
        // The Up flag is passed as it is, and the resulting move is carried out entirely by
        // k2_zdc_change_order.
        return _databaseAccess.ExecuteNonQuery("k2_zdc_change_order", new object[] { "OFF_Id", OFF_Id, "ZDC_Id", ZDC_Id, "Up", Up });
    }
    [MethodAccess(Tables.AOB_AccessObject.ZoneDirectionCode, Tables.ACL_AccessLevel.Edit)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        // Reorders all codes of OFF_Id at once, with falling sent to the procedure as Falling.
        return _databaseAccess.ExecuteNonQuery("k2_zdc_change_order_alpha", new object[] { "OFF_Id", OFF_Id, "Falling", falling });
    }
    [MethodAccess(Tables.AOB_AccessObject.ZoneDirectionCode, Tables.ACL_AccessLevel.System)]
    public List<Model.ZoneDirectionCode> Search(int OFF_Id, bool activeOnly)
    {
        var ds = _databaseAccess.ExecuteDataSet("k2_zdc_get_all", new object[] { "OFF_Id", OFF_Id, "activeOnly", activeOnly });
        // Search shares FillModelList with SetDefault, so both return lists of the same shape.
        return FillModelList(ds);
    }
    private static List<Model.ZoneDirectionCode> FillModelList(DataSet ds)
    {
        List<Model.ZoneDirectionCode> list = [];
        // Only table 0 is read, and the models keep its row order; an empty table returns an empty
        // list.
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            Model.ZoneDirectionCode mod = new();
            mod.LoadAsSearchResult(row);
            list.Add(mod);
        }
        return list;
    }
    [MethodAccess(Tables.AOB_AccessObject.ZoneDirectionCode, Tables.ACL_AccessLevel.System)]
    public Model.ZoneDirectionCode GetSingle(int OFF_Id, int ZDC_Id)
    {
        // This call is made even for ZDC_Id 0, where the returned data set is then left unused.
        var ds = _databaseAccess.ExecuteDataSet("k2_zdc_get_single", new object[] { "OFF_Id", OFF_Id, "ZDC_Id", ZDC_Id });
        Model.ZoneDirectionCode mod = new();
        // An id of 0 yields a blank model with only OFF_Id set, the same result as GetNew.
        if (ZDC_Id == 0)
            mod.OFF_Id = OFF_Id;
        else
            mod.Load(ds.Tables[0].Rows[0]);
        return mod;
    }
    [MethodAccess(Tables.AOB_AccessObject.ZoneDirectionCode, Tables.ACL_AccessLevel.Edit)]
    [ReferenceIdValue()]
    public void Save(Model.ZoneDirectionCode mod)
    {
        // ZDC_Code and ZDC_Name are the only fields sent besides the keys. The returned scalar is
        // unboxed to int and written into ZDC_Id, and a null or non-int result throws.
        mod.ZDC_Id = (int)_databaseAccess.ExecuteScalar("k2_zdc_save", new object[] { "OFF_Id", mod.OFF_Id, "ZDC_Id", mod.ZDC_Id
            , "ZDC_Code", mod.ZDC_Code
            , "ZDC_Name", mod.ZDC_Name
        }
            );
    }
}
