/*
 * Exposes an office's accounts (OFF_Id) by forwarding each call to one stored procedure through
 * the injected IDatabaseAccess. Parameters are passed as a flat array of alternating name and
 * value. Read methods turn DataSet rows into Model.Account objects through Load or
 * LoadAsSearchResult. Write methods return the bool from ExecuteNonQuery or a scalar. Each public
 * method carries a MethodAccess tag that names the access object, plus a level for edits and
 * deletes.
 */
namespace Cyritia.Main.Server.Economy;

using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Utility;

public class Account(IDatabaseAccess databaseAccess) : Model.IEditorDataAccess, IAccount, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;
    public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

    [MethodAccess(AOB_AccessObject.Accounts)]
    public Cyritia.Main.Model.Account GetNew(int OFF_Id)
    {
        // Builds an unsaved account in memory only: no database call is made and ACC_Id keeps its
        // default value.
        return new Model.Account { OFF_Id = OFF_Id };
    }

    [MethodAccess(AOB_AccessObject.Accounts)]
    public List<Cyritia.Main.Model.Account> SetDefault(int OFF_Id, int ACC_Id)
    {
        return [];
    }

    [MethodAccess(AOB_AccessObject.Accounts)]
    public bool SetActive(int OFF_Id, int ACC_Id, bool ACC_Active)
    {
        return _databaseAccess.ExecuteNonQuery("k2_acc_set_active",
            new object[] { "OFF_Id", OFF_Id, "ACC_Id", ACC_Id, "ACC_Active", ACC_Active });
    }


    [MethodAccess(AOB_AccessObject.Accounts, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int ACC_Id)
    {
        // True only when the scalar, passed through Util.CheckForNullInteger, equals 0. Delete
        // does not call this check itself, so a caller that wants it must run it first.
        return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_acc_check_delete",
            new object[] { "OFF_Id", OFF_Id, "ACC_Id", ACC_Id })) == 0;
    }

    [MethodAccess(AOB_AccessObject.Accounts, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int ACC_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_acc_delete",
                new object[] { "OFF_Id", OFF_Id, "ACC_Id", ACC_Id });
    }

    [MethodAccess(AOB_AccessObject.Accounts, ACL_AccessLevel.Edit)]
    public bool ChangeOrder(int OFF_Id, int ACC_Id, bool Up)
    {
        // Moves one account, with Up passed as the direction flag; ChangeOrderAlpha below takes no
        // ACC_Id and passes only OFF_Id and Falling.
        return _databaseAccess.ExecuteNonQuery("k2_acc_change_order",
            new object[] { "OFF_Id", OFF_Id, "ACC_Id", ACC_Id, "Up", Up });
    }

    [MethodAccess(AOB_AccessObject.Accounts, ACL_AccessLevel.Edit)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return _databaseAccess.ExecuteNonQuery("k2_acc_change_order_alpha",
            new object[] { "OFF_Id", OFF_Id, "Falling", falling });
    }

    [MethodAccess(AOB_AccessObject.Accounts)]
    public List<Cyritia.Main.Model.Account> Search(int OFF_Id, bool activeOnly)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_acc_get_all",
            new object[] { "OFF_Id", OFF_Id, "activeOnly", activeOnly });
        // Search rows are loaded with LoadAsSearchResult, while GetSingle uses Load.
        return FillModelList(ds);
    }

    private static List<Cyritia.Main.Model.Account> FillModelList(DataSet ds)
    {
        List<Cyritia.Main.Model.Account> list = [];
        // Only the first table is read. An empty table yields an empty list, while a DataSet with
        // no tables throws on Tables[0].
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            Cyritia.Main.Model.Account acc = new();
            acc.LoadAsSearchResult(dr);
            list.Add(acc);
        }
        return list;
    }

    [MethodAccess(AOB_AccessObject.Accounts)]
    public Cyritia.Main.Model.Account GetSingle(int OFF_Id, int ACC_Id)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_acc_get_single",
            new object[] { "OFF_Id", OFF_Id, "ACC_Id", ACC_Id });
        Cyritia.Main.Model.Account mod = new();
        // ACC_Id 0 means a new account: the query still runs but its result is not read, and the
        // model gets only OFF_Id. For any other id the first row must exist, or Rows[0] throws.
        if (ACC_Id == 0)
        {
            mod.OFF_Id = OFF_Id;
        }
        else
        {
            mod.Load(ds.Tables[0].Rows[0]);
        }
        return mod;
    }

    [MethodAccess(AOB_AccessObject.Accounts, ACL_AccessLevel.Edit)]
    [ReferenceIdValue]
    public void Save(Cyritia.Main.Model.Account mod)
    {
        // The scalar is unboxed straight to int and written back into the caller's object. After
        // saving an account sent with ACC_Id 0, that same instance holds the id the procedure
        // returned. A null or non-int result throws here.
        mod.ACC_Id = (int)_databaseAccess.ExecuteScalar("k2_acc_save",
            new object[] { "OFF_Id", mod.OFF_Id, "ACC_Id", mod.ACC_Id, "ACC_Name", mod.ACC_Name, "ACC_Descr", mod.ACC_Descr });
    }

    [MethodAccess(AOB_AccessObject.Accounts)]
    public bool NameBusy(int OFF_Id, int ACC_Id, string ACC_Name)
    {
        // Sends the name together with the account's own ACC_Id; any count above 0 reports the
        // name as taken.
        return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_acc_count_names",
            new object[] { "OFF_Id", OFF_Id, "ACC_Id", ACC_Id, "ACC_Name", ACC_Name })) > 0;
    }


    [MethodAccess(AOB_AccessObject.ChartOfAccounts)]
    [MethodAccess(AOB_AccessObject.SummaryList)]
    [MethodAccess(AOB_AccessObject.EditorAccountings)]
    [MethodAccess(AOB_AccessObject.EditorInvoices)]
    [MethodAccess(AOB_AccessObject.EditorAccounts)]
    public DataSet GetAllForExcelExport(int OFF_Id)
    {
        // Returns the raw DataSet without mapping; the method is tagged for five access objects.
        return _databaseAccess.ExecuteDataSet("k2_acc_get_all_for_excel_export",
            new object[] { "OFF_Id", OFF_Id });
    }
}
