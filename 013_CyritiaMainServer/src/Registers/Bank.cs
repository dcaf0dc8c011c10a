/*
 * Wraps the bank register's stored procedures for one office, with OFF_Id sent on every call. Each
 * public method forwards its arguments as name/value pairs to the injected IDatabaseAccess. It
 * then either returns the procedure's outcome or turns its result set into Bank models. Search
 * maps the first table through FillModelList, GetSingle loads one row, and Save writes a model
 * back, so a new record gains its key through that call.
 */
using Cyritia.Main.Model;
using System.Data;
using Cyritia.Main.Server.Interfaces.Registers;
using System.Collections.Generic;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Registers;

public class Bank(IDatabaseAccess databaseAccess) : IEditorDataAccess, IBank, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    [MethodAccess(AOB_AccessObject.BankOwner, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.BankForSubscriptions, ACL_AccessLevel.Read)]
    public Cyritia.Main.Model.Bank GetNew(int OFF_Id)
    {
        Cyritia.Main.Model.Bank mod = new();
        mod.OFF_Id = OFF_Id;
        return mod;
    }

    [MethodAccess(AOB_AccessObject.BankOwner, ACL_AccessLevel.Write)]
    public List<Cyritia.Main.Model.Bank> SetDefault(int OFF_Id, int BAN_Id)
    {
        // The data set the procedure returns is discarded, and the caller always gets a new empty
        // list.
        _ = _databaseAccess.ExecuteDataSet("k2_ban_set_default"
            , "OFF_Id", OFF_Id
            , "BAN_Id", BAN_Id);

        return new();
    }

    [MethodAccess(AOB_AccessObject.BankOwner, ACL_AccessLevel.Write)]
    public bool SetActive(int OFF_Id, int BAN_Id, bool BAN_Active)
    {
        return _databaseAccess.ExecuteNonQuery("k2_ban_set_active"
            , "OFF_Id", OFF_Id
            , "BAN_Id", BAN_Id
            , "BAN_Active", BAN_Active);
    }


    [MethodAccess(AOB_AccessObject.BankOwner, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int BAN_Id)
    {
        // Returns true only when the check procedure's scalar, passed through
        // Util.CheckForNullInteger, equals zero. Any other value returns false.
        return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ban_check_delete"
            , "OFF_Id", OFF_Id
            , "BAN_Id", BAN_Id)) == 0;
    }

    [MethodAccess(AOB_AccessObject.BankOwner, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int BAN_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_ban_delete"
            , "OFF_Id", OFF_Id
            , "BAN_Id", BAN_Id);
    }

    [MethodAccess(AOB_AccessObject.BankOwner, ACL_AccessLevel.Write)]
    public bool ChangeOrder(int OFF_Id, int BAN_Id, bool Up)
    {
        return _databaseAccess.ExecuteNonQuery("k2_ban_change_order"
            , "OFF_Id", OFF_Id
            , "BAN_Id", BAN_Id
            , "Up", Up);
    }

    [MethodAccess(AOB_AccessObject.BankOwner, ACL_AccessLevel.Write)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return _databaseAccess.ExecuteNonQuery("k2_ban_change_order_alpha"
            , "OFF_Id", OFF_Id
            , "Falling", falling);
    }


    [MethodAccess(AOB_AccessObject.BankOwner, ACL_AccessLevel.Read)]
    public List<Cyritia.Main.Model.Bank> Search(int OFF_Id, bool activeOnly)
    {
        System.Data.DataSet ds = _databaseAccess.ExecuteDataSet("k2_ban_get_all"
            , "OFF_Id", OFF_Id
            , "activeOnly", activeOnly);

        return FillModelList(ds);
    }

    private static List<Cyritia.Main.Model.Bank> FillModelList(DataSet ds)
    {
        List<Cyritia.Main.Model.Bank> modList = [];

        // Only the first table is read. Each row becomes one model through LoadAsSearchResult, in
        // row order, and an empty table yields an empty list.
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            Cyritia.Main.Model.Bank mod = new();

            mod.LoadAsSearchResult(row);

            modList.Add(mod);
        }
        return modList;
    }

    [MethodAccess(AOB_AccessObject.BankOwner, ACL_AccessLevel.Read)]
    public Cyritia.Main.Model.Bank GetSingle(int OFF_Id, int BAN_Id)
    {

        DataSet ds = _databaseAccess.ExecuteDataSet("k2_ban_get_single"
            , "OFF_Id", OFF_Id
            , "BAN_Id", BAN_Id);

        Cyritia.Main.Model.Bank mod = new();
        // For Id 0 the query still runs, but only OFF_Id is copied into a blank model. Any other
        // Id needs at least one returned row, since Rows[0] on an empty table throws
        // IndexOutOfRangeException.
        if (BAN_Id == 0)
        {
            mod.OFF_Id = OFF_Id;
        }
        else
        {
            mod.Load(ds.Tables[0].Rows[0]);
        }

        return mod;
    }

    [MethodAccess(AOB_AccessObject.BankOwner, ACL_AccessLevel.Write)]
    [ReferenceIdValue]
    public void Save(Cyritia.Main.Model.Bank mod)
    {
        // A null clearing code is replaced with an empty string on the caller's model before it is
        // sent, so the procedure never receives null for it.
        if (mod.BAN_ClearingCode == null)
        {
            mod.BAN_ClearingCode = "";
        }

        // The scalar is unboxed straight to int and written back into the model, so a bank saved
        // with Id 0 comes back holding its stored Id. A null or non-int result throws here.
        mod.BAN_Id = (int)_databaseAccess.ExecuteScalar("k2_ban_save"
            , "OFF_Id", mod.OFF_Id
            , "BAN_Id", mod.BAN_Id
            , "BAN_Descr", mod.BAN_Descr
            , "BAN_Name", mod.BAN_Name
            , "BAN_ClearingCode", mod.BAN_ClearingCode);
    }
}
