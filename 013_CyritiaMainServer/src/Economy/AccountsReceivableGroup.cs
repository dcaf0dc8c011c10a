/*
 * Wraps the stored procedures for accounts receivable groups behind the injected IDatabaseAccess.
 * Every call passes OFF_Id first, then the group's ARG_Id or a flag, as alternating parameter-name
 * and value pairs. Reads return a DataSet whose first table becomes Model.AccountsReceivableGroup
 * objects: LoadAsSearchResult builds list entries and Load builds a single record. Write methods
 * hand back the bool from ExecuteNonQuery, except Save, which stores the returned id on the model
 * it was given.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Economy;

public class AccountsReceivableGroup : IAccountsReceivableGroup
{
    /// <summary>
    /// Set once in the constructor and used by every method; DatabaseAccess exposes the same
    /// instance read-only.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    public AccountsReceivableGroup(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    [MethodAccess(AOB_AccessObject.Bought_AccountsReceivableGroup, ACL_AccessLevel.Reader)]
    public Model.AccountsReceivableGroup GetNew(int OFF_Id)
    {
        // No database call happens here; only OFF_Id is set, and every other member keeps whatever
        // the model type initializes it to.
        Model.AccountsReceivableGroup mod = new() { OFF_Id = OFF_Id };
        return mod;
    }

    [MethodAccess(AOB_AccessObject.Bought_AccountsReceivableGroup, ACL_AccessLevel.Reader)]
    public List<Model.AccountsReceivableGroup> SetDefault(int OFF_Id, int ARG_Id)
    {
        // Make the default
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_arg_set_default",
        "OFF_Id", OFF_Id, "ARG_Id", ARG_Id);

        // This method must have a return type in case, in a future release, 
        // it returns a list of items that have changed.
        return new List<Model.AccountsReceivableGroup>();
    }

    [MethodAccess(AOB_AccessObject.Bought_AccountsReceivableGroup, ACL_AccessLevel.Reader)]
    public bool SetActive(int OFF_Id, int ARG_Id, bool ARG_Active)
    {
        return _databaseAccess.ExecuteNonQuery("k2_arg_set_active",
            "OFF_Id", OFF_Id, "ARG_Id", ARG_Id, "ARG_Active", ARG_Active);
    }

    [MethodAccess(AOB_AccessObject.Bought_AccountsReceivableGroup, ACL_AccessLevel.Administrator)]
    public bool CheckDelete(int OFF_Id, int ARG_Id)
    {
        object ds = _databaseAccess.ExecuteScalar("k2_arg_check_delete",
            "OFF_Id", OFF_Id, "ARG_Id", ARG_Id);
        // True only when the normalized scalar equals 0; a result of 3, for example, gives false.
        return Util.CheckForNullInteger(ds) == 0;
    }

    [MethodAccess(AOB_AccessObject.Bought_AccountsReceivableGroup, ACL_AccessLevel.Administrator)]
    public bool Delete(int OFF_Id, int ARG_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_arg_delete",
            "OFF_Id", OFF_Id, "ARG_Id", ARG_Id);
    }

    [MethodAccess(AOB_AccessObject.Bought_AccountsReceivableGroup, ACL_AccessLevel.Editor)]
    public bool ChangeOrder(int OFF_Id, int ARG_Id, bool Up)
    {
        return _databaseAccess.ExecuteNonQuery("k2_arg_change_order",
            "OFF_Id", OFF_Id, "ARG_Id", ARG_Id, "Up", Up);
    }

    [MethodAccess(AOB_AccessObject.Bought_AccountsReceivableGroup, ACL_AccessLevel.Editor)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        // Only OFF_Id and the direction flag are sent, with no ARG_Id, and the flag goes under the
        // parameter name "Falling".
        return _databaseAccess.ExecuteNonQuery("k2_arg_change_order_alpha",
            "OFF_Id", OFF_Id, "Falling", falling);
    }

    [MethodAccess(AOB_AccessObject.Bought_AccountsReceivableGroup, ACL_AccessLevel.Reader)]
    public List<Model.AccountsReceivableGroup> Search(int OFF_Id, bool activeOnly)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_arg_get_all",
            "OFF_Id", OFF_Id,
            "activeOnly", activeOnly);

        return FillModelList(ds);
    }

    private static List<Model.AccountsReceivableGroup> FillModelList(DataSet ds)
    {
        List<Model.AccountsReceivableGroup> li = [];
        // Only the first table of the result is read; an empty table gives an empty list, not
        // null.
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            Model.AccountsReceivableGroup mod = new Model.AccountsReceivableGroup();
            mod.LoadAsSearchResult(dr);
            li.Add(mod);
        }
        return li;
    }

    [MethodAccess(AOB_AccessObject.Bought_AccountsReceivableGroup, ACL_AccessLevel.Reader)]
    public Model.AccountsReceivableGroup GetSingle(int OFF_Id, int ARG_Id)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_arg_get_single",
            "OFF_Id", OFF_Id,
            "ARG_Id", ARG_Id);

        Model.AccountsReceivableGroup mod = new Model.AccountsReceivableGroup();
        // ARG_Id 0 yields a blank model carrying only OFF_Id, and the rows fetched above are
        // ignored.
        if (ARG_Id == 0)  // Add new single copy
        {
            mod.OFF_Id = OFF_Id;
        }
        else
        {
            // Any nonzero id needs at least one returned row, because Rows[0] throws on an empty
            // table; rows after the first are ignored.
            mod.Load(ds.Tables[0].Rows[0]);
        }
        return mod;
    }

    [MethodAccess(AOB_AccessObject.Bought_AccountsReceivableGroup, ACL_AccessLevel.Editor)]
    [ReferenceIdValue]
    public void Save(Model.AccountsReceivableGroup mod)
    {
        // The scalar is unboxed straight to int, so null or a non-int result throws here. The
        // returned value replaces mod.ARG_Id, so a model sent with ARG_Id 0 comes back holding,
        // say, 15 if the procedure returns 15.
        mod.ARG_Id = (int)_databaseAccess.ExecuteScalar("k2_arg_save",
            "OFF_Id", mod.OFF_Id,
            "ARG_Id", mod.ARG_Id,
            "ARG_ACC_Id_Receivable", mod.ARG_ACC_Id_Receivable,
            "ARG_ACC_Id_Advance", mod.ARG_ACC_Id_Advance,
            "ARG_ACC_Id_Depreciation", mod.ARG_ACC_Id_Depreciation,
            "ARG_ACC_Id_Payable", mod.ARG_ACC_Id_Payable,
            "ARG_ACC_Id_BankFees", mod.ARG_ACC_Id_BankFees,
            "ARG_ACC_Id_ExchangeLoss", mod.ARG_ACC_Id_ExchangeLoss,
            "ARG_Name", mod.ARG_Name,
            "ARG_Descr", mod.ARG_Descr);
    }
}
