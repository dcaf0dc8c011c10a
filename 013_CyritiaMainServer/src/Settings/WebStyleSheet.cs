/*
 * Stores and loads web style sheet records for one OFF_Id by calling one stored procedure per
 * operation on the injected IDatabaseAccess. Each parameter array is flat, with every parameter
 * name followed directly by its value. GetNew, and GetSingle with an id of 0, return an unsaved
 * model that holds only OFF_Id. Save writes a model and copies the id returned by the procedure
 * back into it. Search maps the rows of the first result table to models through FillModelList.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings;

public class WebStyleSheet(IDatabaseAccess databaseAccess) : IEditorDataAccess, Interfaces.Settings.IWebStyleSheet, IDatabaseAccesssProperty
{
    /// <summary>
    /// DatabaseAccess returns this same reference, so anything reading the property works on the
    /// instance given to the constructor.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;
    public IDatabaseAccess DatabaseAccess => _databaseAccess;
    [MethodAccess(Tables.AOB_AccessObject.WebStyleSheet, Tables.ACL_AccessLevel.System)]
    public Model.WebStyleSheet GetNew(int OFF_Id)
    {
        // Nothing reaches the database here; the model exists only in memory until it is passed to
        // Save.
        return new Model.WebStyleSheet() { OFF_Id = OFF_Id };
    }
    [MethodAccess(Tables.AOB_AccessObject.WebStyleSheet, Tables.ACL_AccessLevel.System)]
    public List<Model.WebStyleSheet> SetDefault(int OFF_Id, int WSS_Id)
    {
        var ds = _databaseAccess.ExecuteDataSet("k2_wss_set_default", new object[] { "OFF_Id", OFF_Id, "WSS_Id", WSS_Id });
        return [];
    }
    [MethodAccess(Tables.AOB_AccessObject.WebStyleSheet, Tables.ACL_AccessLevel.System)]
    public bool SetActive(int OFF_Id, int WSS_Id, bool WSS_Active)
    {
        return _databaseAccess.ExecuteNonQuery("k2_wss_set_active", new object[] { "OFF_Id", OFF_Id, "WSS_Id", WSS_Id, "WSS_Active", WSS_Active });
    }
    [MethodAccess(Tables.AOB_AccessObject.WebStyleSheet, Tables.ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int WSS_Id)
    {
        // The scalar from the procedure goes through Util.CheckForNullInteger and is compared with
        // 0, so the answer is true only for a value of 0; a result of 3, for example, gives false.
        return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_wss_check_delete", new object[] { "OFF_Id", OFF_Id, "WSS_Id", WSS_Id })) == 0;
    }
    [MethodAccess(Tables.AOB_AccessObject.WebStyleSheet, Tables.ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int WSS_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_wss_delete", new object[] { "OFF_Id", OFF_Id, "WSS_Id", WSS_Id });
    }
    [MethodAccess(Tables.AOB_AccessObject.WebStyleSheet, Tables.ACL_AccessLevel.Edit)]
    public bool ChangeOrder(int OFF_Id, int WSS_Id, bool Up)
    {
        return false;
    }
    [MethodAccess(Tables.AOB_AccessObject.WebStyleSheet, Tables.ACL_AccessLevel.Edit)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return false;
    }
    [MethodAccess(Tables.AOB_AccessObject.WebStyleSheet, Tables.ACL_AccessLevel.System)]
    public List<Model.WebStyleSheet> Search(int OFF_Id, bool activeOnly)
    {
        var ds = _databaseAccess.ExecuteDataSet("k2_wss_get_all", new object[] { "OFF_Id", OFF_Id, "activeOnly", activeOnly });
        // activeOnly is passed to the procedure as it is, and only the rows the procedure returns
        // are mapped.
        return FillModelList(ds);
    }
    private static List<Model.WebStyleSheet> FillModelList(DataSet ds)
    {
        List<Model.WebStyleSheet> list = [];
        // Only the first table of the data set is read, and each row becomes one model in row
        // order; an empty table gives an empty list, not null.
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            Model.WebStyleSheet mod = new();
            mod.LoadAsSearchResult(row);
            list.Add(mod);
        }
        return list;
    }
    [MethodAccess(Tables.AOB_AccessObject.WebStyleSheet, Tables.ACL_AccessLevel.System)]
    public Model.WebStyleSheet GetSingle(int OFF_Id, int WSS_Id)
    {
        // The procedure runs even when WSS_Id is 0, but its result is then ignored.
        var ds = _databaseAccess.ExecuteDataSet("k2_wss_get_single", new object[] { "OFF_Id", OFF_Id, "WSS_Id", WSS_Id });
        Model.WebStyleSheet mod = new();
        // An id of 0 takes the same path as GetNew: a blank model that carries only OFF_Id.
        if (WSS_Id == 0)
            mod.OFF_Id = OFF_Id;
        else
            mod.Load(ds.Tables[0].Rows[0]);
        return mod;
    }
    [MethodAccess(Tables.AOB_AccessObject.WebStyleSheet, Tables.ACL_AccessLevel.Edit)]
    [ReferenceIdValue()]
    public void Save(Model.WebStyleSheet mod)
    {
        // The scalar is unboxed straight to int and written into WSS_Id, so after the call the
        // caller's model holds the id the procedure returned; a null or non-int result throws
        // instead.
        mod.WSS_Id = (int)_databaseAccess.ExecuteScalar("k2_wss_save", new object[] { "OFF_Id", mod.OFF_Id, "WSS_Id", mod.WSS_Id
            , "WSS_Name", mod.WSS_Name
            , "WSS_PrimaryColor", mod.WSS_PrimaryColor
            , "WSS_SecondaryColor", mod.WSS_SecondaryColor
            , "WSS_Data", mod.WSS_Data
            , "WSS_Data_New", mod.WSS_Data_New
            , "WSS_DontIncludeOriginal", mod.WSS_DontIncludeOriginal
        }
            );
    }
}
