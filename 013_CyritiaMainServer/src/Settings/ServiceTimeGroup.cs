/*
 * Serves one office's service time groups to editors by turning each call into a stored procedure
 * run through the injected database access. Every public method is gated by a MethodAccess
 * attribute on the same access object, at view, edit or delete level. Parameters go as a flat
 * array of alternating names and values. Reads come back as a DataSet whose first table is turned
 * into model objects, either as light search results or as fully loaded records. Save writes a
 * model and stores the returned id back on it.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings
{
  public class ServiceTimeGroup : Model.IEditorDataAccess, Interfaces.Settings.IServiceTimeGroup, IDatabaseAccesssProperty
  {
    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess
    {
      get { return _databaseAccess; }
    }

    public ServiceTimeGroup(IDatabaseAccess databaseAccess)
    {
      _databaseAccess = databaseAccess;
    }

    [MethodAccess(AOB_AccessObject._2570_ServiceTimeGroupRule, ACL_AccessLevel.View)]
    public Model.ServiceTimeGroup GetNew(int OFF_Id)
    {
      return new Model.ServiceTimeGroup() { OFF_Id = OFF_Id };
    }

    [MethodAccess(AOB_AccessObject._2570_ServiceTimeGroupRule, ACL_AccessLevel.Edit)]
    public bool SetActive(int OFF_Id, int STG_Id, bool STG_Active)
    {
      return _databaseAccess.ExecuteNonQuery("k2_stg_set_active", new object[] {
            "OFF_Id", OFF_Id,
            "STG_Id", STG_Id,
            "STG_Active", STG_Active
        });
    }

    #region Delete
    [MethodAccess(AOB_AccessObject._2570_ServiceTimeGroupRule, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int STG_Id)
    {
      // The scalar is converted to an integer, and deletion is allowed only when it is zero; any
      // nonzero value blocks it.
      return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_stg_check_delete", new object[] { "OFF_Id", OFF_Id, "STG_Id", STG_Id })) == 0;
    }

    [MethodAccess(AOB_AccessObject._2570_ServiceTimeGroupRule, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int STG_Id)
    {
      return _databaseAccess.ExecuteNonQuery("k2_stg_delete", new object[] { "OFF_Id", OFF_Id, "STG_Id", STG_Id });
    }
    #endregion

    #region Volgorde wijzigen
    [MethodAccess(AOB_AccessObject._2570_ServiceTimeGroupRule, ACL_AccessLevel.Edit)]
    public bool ChangeOrder(int OFF_Id, int STG_Id, bool Up)
    {
      // Both ordering methods return false without any database call.
      return false;
    }

    [MethodAccess(AOB_AccessObject._2570_ServiceTimeGroupRule, ACL_AccessLevel.Edit)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
      return false;
    }
    #endregion

    #region Zoeken
    [MethodAccess(AOB_AccessObject._2570_ServiceTimeGroupRule, ACL_AccessLevel.View)]
    public List<Model.ServiceTimeGroup> Search(int OFF_Id, bool activeOnly)
    {
      var ds = _databaseAccess.ExecuteDataSet("k2_stg_get_all", new object[] { "OFF_Id", OFF_Id, "ActiveOnly", activeOnly });
      return FillModelList(ds);
    }

    private static List<Model.ServiceTimeGroup> FillModelList(DataSet ds)
    {
      var list = new List<Model.ServiceTimeGroup>();
      foreach (DataRow dr in ds.Tables[0].Rows)
      {
        var mod = new Model.ServiceTimeGroup();
        mod.LoadAsSearchResult(dr);
        list.Add(mod);
      }
      return list;
    }

    [MethodAccess(AOB_AccessObject._2570_ServiceTimeGroupRule, ACL_AccessLevel.View)]
    public Model.ServiceTimeGroup GetSingle(int OFF_Id, int STG_Id)
    {
      var ds = _databaseAccess.ExecuteDataSet("k2_stg_get_single", new object[] { "OFF_Id", OFF_Id, "STG_Id", STG_Id });

      // LoadDataSet always yields at least one model, so rv[0] exists. When no row matches, the
      // caller gets a blank model for OFF_Id with no id, and any rows after the first are dropped.
      var rv = LoadDataSet(OFF_Id, ds);

      return rv[0];
    }

    private static List<Model.ServiceTimeGroup> LoadDataSet(int OFF_Id, DataSet ds)
    {
      var list = new List<Model.ServiceTimeGroup>();
      var dict = new Dictionary<int, Model.ServiceTimeGroup>();

      if (ds.Tables[0].Rows.Count == 0)
      {
        list.Add(new Model.ServiceTimeGroup() { OFF_Id = OFF_Id });
        dict.Add(0, list[0]);
      }
      else
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
          var mod = new Model.ServiceTimeGroup();
          mod.Load(dr);

          list.Add(mod);
          // Rows are keyed by STG_Id, so two rows with the same id make Dictionary.Add throw
          // ArgumentException.
          dict.Add(mod.STG_Id, mod);

        }
      return list;
    }
    #endregion

    [MethodAccess(AOB_AccessObject._2570_ServiceTimeGroupRule, ACL_AccessLevel.Edit)]
    [ReferenceIdValue]
    public void Save(Model.ServiceTimeGroup mod)
    {
      // The procedure's scalar is unboxed straight to int and becomes the model's id, so a null
      // result throws here instead of leaving the old id in place.
      mod.STG_Id = (int)_databaseAccess.ExecuteScalar("k2_stg_save", new object[]
        {
          "OFF_Id", mod.OFF_Id,
          "STG_Id", mod.STG_Id,
          "STG_Name", mod.STG_Name
        });
    }
  }
}
