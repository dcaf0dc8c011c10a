/*
 * Gives access to an office's chat groups through stored procedures reached via the injected
 * IDatabaseAccess. Search maps every row of the first result table into models. GetSingle loads
 * one group, or prepares a blank one for Id 0, and Save writes a group back and takes its Id from
 * the procedure's scalar result.
 */
using Cyritia.Main.Model;
using System.Data;
using Cyritia.Main.Server.Interfaces.Registers;
using System.Collections.Generic;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Registers;

public class ChatGroup(IDatabaseAccess databaseAccess) : IEditorDataAccess, IChatGroup, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    [MethodAccess(AOB_AccessObject.ChatGroupOwner, ACL_AccessLevel.Read)]
    public Cyritia.Main.Model.ChatGroup GetNew(int OFF_Id)
    {
        Cyritia.Main.Model.ChatGroup mod = new();
        mod.OFF_Id = OFF_Id;
        return mod;
    }

    [MethodAccess(AOB_AccessObject.ChatGroupOwner, ACL_AccessLevel.Write)]
    public bool SetActive(int OFF_Id, int CHG_Id, bool CHG_Active)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.ChatGroupOwner, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int CHG_Id)
    {
        return true;
    }

    [MethodAccess(AOB_AccessObject.ChatGroupOwner, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int CHG_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_chg_delete"
            , "OFF_Id", OFF_Id
            , "CHG_Id", CHG_Id);
    }

    [MethodAccess(AOB_AccessObject.ChatGroupOwner, ACL_AccessLevel.Write)]
    public bool ChangeOrder(int OFF_Id, int CHG_Id, bool Up)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.ChatGroupOwner, ACL_AccessLevel.Write)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return false;
    }


    [MethodAccess(AOB_AccessObject.ChatGroupOwner, ACL_AccessLevel.Read)]
    public List<Cyritia.Main.Model.ChatGroup> Search(int OFF_Id, bool activeOnly)
    {
        System.Data.DataSet ds = _databaseAccess.ExecuteDataSet("k2_chg_get_all"
            , "OFF_Id", OFF_Id);

        return FillModelList(ds);
    }

    private static List<Cyritia.Main.Model.ChatGroup> FillModelList(DataSet ds)
    {
        List<Cyritia.Main.Model.ChatGroup> modList = [];

        // Each row of the first table becomes one model through LoadAsSearchResult, in the order
        // returned. An empty table returns an empty list.
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            Cyritia.Main.Model.ChatGroup mod = new();

            mod.LoadAsSearchResult(row);

            modList.Add(mod);
        }
        return modList;
    }

    [MethodAccess(AOB_AccessObject.ChatGroupOwner, ACL_AccessLevel.Read)]
    public Cyritia.Main.Model.ChatGroup GetSingle(int OFF_Id, int CHG_Id)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_chg_get_single"
            , "OFF_Id", OFF_Id
            , "CHG_Id", CHG_Id);

        Cyritia.Main.Model.ChatGroup mod = new();
        // Id 0 yields a blank group tied to OFF_Id even though the query has already run. Any
        // other Id needs at least one returned row, or Rows[0] throws IndexOutOfRangeException.
        if (CHG_Id == 0)
        {
            mod.OFF_Id = OFF_Id;
        }
        else
        {
            mod.Load(ds.Tables[0].Rows[0]);
        }

        return mod;
    }

    [MethodAccess(AOB_AccessObject.ChatGroupOwner, ACL_AccessLevel.Write)]
    [ReferenceIdValue]
    public void Save(Cyritia.Main.Model.ChatGroup mod)
    {
        // The int cast unboxes the procedure's result, which becomes the group's Id. For a new
        // group saved with Id 0 this is how the model learns its key, and a null result throws on
        // the cast.
        mod.CHG_Id = (int)_databaseAccess.ExecuteScalar("k2_chg_save"
            , "OFF_Id", mod.OFF_Id
            , "CHG_Id", mod.CHG_Id
            , "CHG_Name", mod.CHG_Name
            , "CHG_Descr", mod.CHG_Descr);
    }
}
