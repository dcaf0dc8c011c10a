/*
 * Maps bank account operations onto k2_baa_* stored procedures, each one scoped by OFF_Id and,
 * where needed, by BAA_Id. Lists and single records are read from the first table of the returned
 * DataSet into Model.BankAccount. Save sends the account's name, description, BAA_ACC_Id and
 * BAA_OtherCurrency, then writes the id the procedure returns back into the model.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Economy;

public class BankAccount : IBankAccount
{
    /// <summary>
    /// The only state the class holds; each method uses it independently, so no call depends on an
    /// earlier one.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    public BankAccount(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    [MethodAccess(AOB_AccessObject.Sold_BankAccount, ACL_AccessLevel.Reader)]
    public Model.BankAccount GetNew(int OFF_Id)
    {
        // Only builds an object in memory; nothing reaches the database until Save is called.
        Model.BankAccount mod = new() { OFF_Id = OFF_Id };
        return mod;
    }

    [MethodAccess(AOB_AccessObject.Internal_BankAccount, ACL_AccessLevel.Reader)]
    public List<Model.BankAccount> SetDefault(int OFF_Id, int BAA_Id)
    {
        // Make the default
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_baa_set_default",
        "OFF_Id", OFF_Id, "BAA_Id", BAA_Id);

        // This method must have a return type in case, in a future release, 
        // it returns a list of items that have changed.
        return new List<Model.BankAccount>();
    }

    [MethodAccess(AOB_AccessObject.Internal_BankAccount, ACL_AccessLevel.Reader)]
    public bool SetActive(int OFF_Id, int BAA_Id, bool BAA_Active)
    {
        return _databaseAccess.ExecuteNonQuery("k2_baa_set_active",
            "OFF_Id", OFF_Id, "BAA_Id", BAA_Id, "BAA_Active", BAA_Active);
    }

    [MethodAccess(AOB_AccessObject.Sold_BankAccount, ACL_AccessLevel.Administrator)]
    public bool CheckDelete(int OFF_Id, int BAA_Id)
    {
        object ds = _databaseAccess.ExecuteScalar("k2_baa_check_delete",
            "OFF_Id", OFF_Id, "BAA_Id", BAA_Id);
        // A scalar of 0 gives true, and any other integer, such as 2, gives false.
        return Util.CheckForNullInteger(ds) == 0;
    }

    [MethodAccess(AOB_AccessObject.Sold_BankAccount, ACL_AccessLevel.Administrator)]
    public bool Delete(int OFF_Id, int BAA_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_baa_delete",
            "OFF_Id", OFF_Id, "BAA_Id", BAA_Id);
    }

    [MethodAccess(AOB_AccessObject.Sold_BankAccount, ACL_AccessLevel.Editor)]
    public bool ChangeOrder(int OFF_Id, int BAA_Id, bool Up)
    {
        // The BAA_Id and the Up flag are passed unchanged; the bool result comes straight from
        // ExecuteNonQuery.
        return _databaseAccess.ExecuteNonQuery("k2_baa_change_order",
            "OFF_Id", OFF_Id, "BAA_Id", BAA_Id, "Up", Up);
    }

    [MethodAccess(AOB_AccessObject.Sold_BankAccount, ACL_AccessLevel.Editor)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return _databaseAccess.ExecuteNonQuery("k2_baa_change_order_alpha",
            "OFF_Id", OFF_Id, "Falling", falling);
    }

    [MethodAccess(AOB_AccessObject.Sold_BankAccount, ACL_AccessLevel.Reader)]
    public List<Model.BankAccount> Search(int OFF_Id, bool activeOnly)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_baa_get_all",
            "OFF_Id", OFF_Id,
            "activeOnly", activeOnly);

        return FillModelList(ds);
    }

    private static List<Model.BankAccount> FillModelList(DataSet ds)
    {
        List<Model.BankAccount> li = [];
        // Rows are read from the first table only, and each one is loaded through
        // LoadAsSearchResult rather than Load.
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            Model.BankAccount mod = new Model.BankAccount();
            mod.LoadAsSearchResult(dr);
            li.Add(mod);
        }
        return li;
    }

    [MethodAccess(AOB_AccessObject.Internal_BankAccount, ACL_AccessLevel.Reader)]
    public Model.BankAccount GetSingle(int OFF_Id, int BAA_Id)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_baa_get_single",
            "OFF_Id", OFF_Id,
            "BAA_Id", BAA_Id);

        Model.BankAccount mod = new Model.BankAccount();
        // A zero BAA_Id returns an unsaved model holding only OFF_Id, even though the procedure
        // was still called above.
        if (BAA_Id == 0)  // Add new single copy
        {
            mod.OFF_Id = OFF_Id;
        }
        else
        {
            // A nonzero BAA_Id with no matching row makes Rows[0] throw instead of returning null.
            mod.Load(ds.Tables[0].Rows[0]);
        }
        return mod;
    }

    [MethodAccess(AOB_AccessObject.Internal_BankAccount, ACL_AccessLevel.Editor)]
    [ReferenceIdValue]
    public void Save(Model.BankAccount mod)
    {
        // The cast requires the procedure to return a boxed int. After the call, mod.BAA_Id holds
        // that value, so callers can read the saved id from the same object.
        mod.BAA_Id = (int)_databaseAccess.ExecuteScalar("k2_baa_save",
            "OFF_Id", mod.OFF_Id,
            "BAA_Id", mod.BAA_Id,
            "BAA_Descr", mod.BAA_Descr,
            "BAA_Name", mod.BAA_Name,
            "BAA_ACC_Id", mod.BAA_ACC_Id,
            "BAA_OtherCurrency", mod.BAA_OtherCurrency);
    }
}
