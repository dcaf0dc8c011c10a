/*
 * Provides the container type register of an office: creating, listing, loading, saving,
 * activating, deleting and ordering types. Each operation goes through stored procedures reached
 * via the injected IDatabaseAccess. Search and GetSingle turn the procedures' data sets into
 * ContainerType models, and Save writes a model back and takes the stored Id from the procedure's
 * scalar. SetDefault, SetActive, ChangeOrder and ChangeOrderAlpha change state in the database
 * only and hand back no models.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Registers;

public class ContainerType(IDatabaseAccess databaseAccess) : IEditorDataAccess, IContainerType, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    [MethodAccess(AOB_AccessObject.ContainerType, ACL_AccessLevel.Read)]
    public Cyritia.Main.Model.ContainerType GetNew(int OFF_Id)
    {
        Cyritia.Main.Model.ContainerType mod = new();
        mod.OFF_Id = OFF_Id;
        return mod;
    }

    [MethodAccess(AOB_AccessObject.ContainerType, ACL_AccessLevel.Write)]
    public List<Cyritia.Main.Model.ContainerType> SetDefault(int OFF_Id, int COT_Id)
    {
        // The procedure's data set is dropped, and the caller always receives an empty list.
        _ = _databaseAccess.ExecuteDataSet("k2_cot_set_default"
            , "OFF_Id", OFF_Id
            , "COT_Id", COT_Id);

        return [];
    }

    [MethodAccess(AOB_AccessObject.ContainerType, ACL_AccessLevel.Write)]
    public bool SetActive(int OFF_Id, int COT_Id, bool COT_Active)
    {
        return _databaseAccess.ExecuteNonQuery("k2_cot_set_active"
            , "OFF_Id", OFF_Id
            , "COT_Id", COT_Id
            , "COT_Active", COT_Active);
    }

    [MethodAccess(AOB_AccessObject.ContainerType, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int COT_Id)
    {
        // Returns true only when Util.CheckForNullInteger applied to the check procedure's scalar
        // gives zero. Any other value returns false.
        return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_cot_check_delete"
            , "OFF_Id", OFF_Id
            , "COT_Id", COT_Id)) == 0;
    }

    [MethodAccess(AOB_AccessObject.ContainerType, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int COT_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_cot_delete"
            , "OFF_Id", OFF_Id
            , "COT_Id", COT_Id);
    }

    [MethodAccess(AOB_AccessObject.ContainerType, ACL_AccessLevel.Write)]
    public bool ChangeOrder(int OFF_Id, int COT_Id, bool Up)
    {
        // One type, identified by COT_Id, is sent per call along with the direction flag Up.
        // ChangeOrderAlpha below sends no type Id, only OFF_Id and Falling.
        return _databaseAccess.ExecuteNonQuery("k2_cot_change_order"
            , "OFF_Id", OFF_Id
            , "COT_Id", COT_Id
            , "Up", Up);
    }

    [MethodAccess(AOB_AccessObject.ContainerType, ACL_AccessLevel.Write)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return _databaseAccess.ExecuteNonQuery("k2_cot_change_order_alpha"
            , "OFF_Id", OFF_Id
            , "Falling", falling);
    }

    [MethodAccess(AOB_AccessObject.ContainerType, ACL_AccessLevel.Read)]
    public List<Cyritia.Main.Model.ContainerType> Search(int OFF_Id, bool activeOnly)
    {
        System.Data.DataSet ds = _databaseAccess.ExecuteDataSet("k2_cot_get_all"
            , "OFF_Id", OFF_Id
            , "activeOnly", activeOnly);

        return FillModelList(ds);
    }

    private static List<Cyritia.Main.Model.ContainerType> FillModelList(DataSet ds)
    {
        List<Cyritia.Main.Model.ContainerType> modList = [];

        // Maps each row of the first table, in the order returned, through LoadAsSearchResult.
        // Zero rows give an empty list.
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            Cyritia.Main.Model.ContainerType mod = new();

            mod.LoadAsSearchResult(row);

            modList.Add(mod);
        }
        return modList;
    }

    [MethodAccess(AOB_AccessObject.ContainerType, ACL_AccessLevel.Read)]
    public Cyritia.Main.Model.ContainerType GetSingle(int OFF_Id, int COT_Id)
    {

        DataSet ds = _databaseAccess.ExecuteDataSet("k2_cot_get_single"
            , "OFF_Id", OFF_Id
            , "COT_Id", COT_Id);

        Cyritia.Main.Model.ContainerType mod = new();
        // Id 0 skips loading and returns a blank type tied to OFF_Id. Any other Id expects the
        // procedure to return a row, since Rows[0] throws on an empty table.
        if (COT_Id == 0)
        {
            mod.OFF_Id = OFF_Id;
        }
        else
        {
            mod.Load(ds.Tables[0].Rows[0]);
        }

        return mod;
    }

    [MethodAccess(AOB_AccessObject.ContainerType, ACL_AccessLevel.Write)]
    [ReferenceIdValue]
    public void Save(Cyritia.Main.Model.ContainerType mod)
    {
        // The procedure's scalar is unboxed to int and becomes COT_Id, giving a type saved with Id
        // 0 its stored key. A null or non-int result throws on the cast.
        mod.COT_Id = (int)_databaseAccess.ExecuteScalar("k2_cot_save"
            , "OFF_Id", mod.OFF_Id
            , "COT_Id", mod.COT_Id
            , "COT_Name", mod.COT_Name
            , "COT_Code", mod.COT_Code
            , "COT_Descr", mod.COT_Descr);
    }
}
