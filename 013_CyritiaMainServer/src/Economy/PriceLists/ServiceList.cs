/*
 * Handles service lists per office as editor data, with each operation mapped onto one stored
 * procedure on the injected database access object. Search turns rows into list entries. GetSingle
 * loads one list, or prepares an empty one for id 0. Save writes the model back and stores the
 * returned id on it. Ordering, activation and deletion report the procedure's outcome as a
 * boolean, and CheckDelete turns a zero count into true.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.PriceLists;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Economy.PriceLists;

public class ServiceList : IEditorDataAccess, IServiceList, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess;
    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    public ServiceList(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    [MethodAccess(AOB_AccessObject.ServiceLists, ACL_AccessLevel.Read)]
    public Model.ServiceList GetNew(int OFF_Id)
    {
        // Builds an unsaved service list for the office in memory only, with no database call.
        Model.ServiceList mod = new() { OFF_Id = OFF_Id };
        return mod;
    }

    [MethodAccess(AOB_AccessObject.ServiceLists, ACL_AccessLevel.Read)]
    public List<Model.ServiceList> SetDefault(int OFF_Id, int SEL_Id)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_sel_set_default",
            "OFF_Id", OFF_Id,
            "SEL_Id", SEL_Id);

        List<Model.ServiceList> theList = [];
        return theList;
    }

    [MethodAccess(AOB_AccessObject.ServiceLists, ACL_AccessLevel.Write)]
    public bool SetActive(int OFF_Id, int SEL_Id, bool SEL_Active)
    {
        return _databaseAccess.ExecuteNonQuery("k2_sel_set_active",
            "OFF_Id", OFF_Id,
            "SEL_Id", SEL_Id,
            "SEL_Active", SEL_Active);
    }

    [MethodAccess(AOB_AccessObject.ServiceLists, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int SEL_Id)
    {
        object obj = _databaseAccess.ExecuteScalar("k2_sel_check_delete",
            "OFF_Id", OFF_Id,
            "SEL_Id", SEL_Id);
        // CheckDelete returns true only when the count is 0; a count of 2, for example, gives
        // false.
        int count = Util.CheckForNullInteger(obj);
        return count == 0;
    }

    [MethodAccess(AOB_AccessObject.ServiceLists, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int SEL_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_sel_delete",
            "OFF_Id", OFF_Id,
            "SEL_Id", SEL_Id);
    }

    [MethodAccess(AOB_AccessObject.ServiceLists, ACL_AccessLevel.Write)]
    public bool ChangeOrder(int OFF_Id, int SEL_Id, bool Up)
    {
        // Up chooses the direction of the single-step move within the office's lists.
        return _databaseAccess.ExecuteNonQuery("k2_sel_change_order",
            "OFF_Id", OFF_Id,
            "SEL_Id", SEL_Id,
            "Up", Up);
    }

    [MethodAccess(AOB_AccessObject.ServiceLists, ACL_AccessLevel.Write)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        // Reorders all lists of the office in one call. Falling is passed through unchanged to the
        // procedure.
        return _databaseAccess.ExecuteNonQuery("k2_sel_change_order_alpha",
            "OFF_Id", OFF_Id,
            "Falling", falling);
    }

    [MethodAccess(AOB_AccessObject.ServiceLists, ACL_AccessLevel.Read)]
    public List<Model.ServiceList> Search(int OFF_Id, bool activeOnly)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_sel_get_all",
            "OFF_Id", OFF_Id,
            "activeOnly", activeOnly);

        return FillModelList(ds);
    }

    /// <summary>
    /// Each row of the first result table is loaded with LoadAsSearchResult, not the full Load used
    /// by GetSingle.
    /// </summary>
    private static List<Model.ServiceList> FillModelList(DataSet ds)
    {
        List<Model.ServiceList> theList = [];

        foreach (DataRow row in ds.Tables[0].Rows)
        {
            Model.ServiceList mod = new();
            mod.LoadAsSearchResult(row);

            theList.Add(mod);
        }

        return theList;
    }

    [MethodAccess(AOB_AccessObject.ServiceLists, ACL_AccessLevel.Read)]
    public Model.ServiceList GetSingle(int OFF_Id, int SEL_Id)
    {
        // The procedure is called even for id 0, but its result is only read for an existing list.
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_sel_get_single",
            "OFF_Id", OFF_Id,
            "SEL_Id", SEL_Id);

        Model.ServiceList mod = new();

        // An id of 0 yields a fresh model bound to the office, like GetNew.
        if (SEL_Id == 0)
        {
            mod.OFF_Id = OFF_Id;
        }
        else
        {
            // For an existing id, the first row of table 0 is required; an empty result makes
            // Rows[0] throw.
            mod.Load(ds.Tables[0].Rows[0]);
        }

        return mod;
    }

    [MethodAccess(AOB_AccessObject.ServiceLists, ACL_AccessLevel.Write)]
    [ReferenceIdValue]
    public void Save(Model.ServiceList mod)
    {
        // The id returned by the procedure is written back to mod, so a new list gets its database
        // id on the caller's object. The direct int cast requires the procedure to return an int.
        mod.SEL_Id = (int)_databaseAccess.ExecuteScalar("k2_sel_save",
            "OFF_Id", mod.OFF_Id,
            "SEL_Id", mod.SEL_Id,
            "SEL_Descr", mod.SEL_Descr,
            "SEL_Name", mod.SEL_Name,
            "SEL_Code", mod.SEL_Code);
    }
}
