/*
 * Manages bill addition types through k2_bat_* stored procedures and also loads and saves their
 * accounting rules through an AccountingScheme. GetSingle fills the model and then builds its
 * AccountingRules from the same DataSet. Save works in two stages: it stores the type, stamps the
 * returned BAT_Id onto each rule, then saves the rules as a group under
 * PAE_PriceAccountingType.Addition_Type. Apart from the rules, the methods follow the same
 * pass-through pattern: names and values are paired for the procedure, and results come from the
 * first table or a scalar.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Economy;

public class BillAdditionType : IBillAdditionType
{
    private readonly IDatabaseAccess _databaseAccess;
    /// <summary>
    /// Protected, so derived classes can reach it; it is built in the constructor from the same
    /// database access, not injected.
    /// </summary>
    protected readonly IAccountingScheme _accountingScheme;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;
    public BillAdditionType(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
    {
        // Both fields share the databaseAccess argument, so rule saves and type saves go through
        // the same IDatabaseAccess.
        _accountingScheme = new AccountingScheme(cyritiaLogger, databaseAccess);
        _databaseAccess = databaseAccess;
    }

    [MethodAccess(AOB_AccessObject.Economy_Bill_Addition_Type, ACL_AccessLevel.Reader)]
    public Model.BillAdditionType GetNew(int OFF_Id)
    {
        Model.BillAdditionType mod = new() { OFF_Id = OFF_Id };
        return mod;
    }

    [MethodAccess(AOB_AccessObject.Economy_Bill_Addition_Type, ACL_AccessLevel.Reader)]
    public List<Model.BillAdditionType> SetDefault(int OFF_Id, int BAT_Id)
    {
        // Make the default
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_bat_set_default",
        "OFF_Id", OFF_Id, "BAT_Id", BAT_Id);

        // This method must have a return type in case, in a future release, 
        // it returns a list of items that have changed.
        return new List<Model.BillAdditionType>();
    }

    [MethodAccess(AOB_AccessObject.Economy_Bill_Addition_Type, ACL_AccessLevel.Reader)]
    public bool SetActive(int OFF_Id, int BAT_Id, bool BAT_Active)
    {
        return _databaseAccess.ExecuteNonQuery("k2_bat_set_active",
            "OFF_Id", OFF_Id, "BAT_Id", BAT_Id, "BAT_Active", BAT_Active);
    }

    [MethodAccess(AOB_AccessObject.Economy_Bill_Addition_Type, ACL_AccessLevel.Administrator)]
    public bool CheckDelete(int OFF_Id, int BAT_Id)
    {
        object ds = _databaseAccess.ExecuteScalar("k2_bat_check_delete",
            "OFF_Id", OFF_Id, "BAT_Id", BAT_Id);
        // True only when the normalized scalar is exactly 0.
        return Util.CheckForNullInteger(ds) == 0;
    }

    [MethodAccess(AOB_AccessObject.Economy_Bill_Addition_Type, ACL_AccessLevel.Administrator)]
    public bool Delete(int OFF_Id, int BAT_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_bat_delete",
            "OFF_Id", OFF_Id, "BAT_Id", BAT_Id);
    }

    [MethodAccess(AOB_AccessObject.Economy_Bill_Addition_Type, ACL_AccessLevel.Editor)]
    public bool ChangeOrder(int OFF_Id, int BAT_Id, bool Up)
    {
        return _databaseAccess.ExecuteNonQuery("k2_bat_change_order",
            "OFF_Id", OFF_Id, "BAT_Id", BAT_Id, "Up", Up);
    }

    [MethodAccess(AOB_AccessObject.Economy_Bill_Addition_Type, ACL_AccessLevel.Editor)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return _databaseAccess.ExecuteNonQuery("k2_bat_change_order_alpha",
            "OFF_Id", OFF_Id, "Falling", falling);
    }

    [MethodAccess(AOB_AccessObject.Economy_Bill_Addition_Type, ACL_AccessLevel.Reader)]
    public List<Model.BillAdditionType> Search(int OFF_Id, bool activeOnly)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_bat_get_all",
            "OFF_Id", OFF_Id,
            "activeOnly", activeOnly);

        return FillModelList(ds);
    }

    private static List<Model.BillAdditionType> FillModelList(DataSet ds)
    {
        List<Model.BillAdditionType> li = [];
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            Model.BillAdditionType mod = new Model.BillAdditionType();
            mod.LoadAsSearchResult(dr);
            li.Add(mod);
        }
        return li;
    }

    [MethodAccess(AOB_AccessObject.Economy_Bill_Addition_Type, ACL_AccessLevel.Reader)]
    public Model.BillAdditionType GetSingle(int OFF_Id, int BAT_Id)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_bat_get_single",
            "OFF_Id", OFF_Id,
            "BAT_Id", BAT_Id);

        Model.BillAdditionType mod = new Model.BillAdditionType();
        // A BAT_Id of 0 gives a model with only OFF_Id set, but the DataSet is still passed on
        // below for the accounting rules.
        if (BAT_Id == 0)  // Add new single copy
        {
            mod.OFF_Id = OFF_Id;
        }
        else
        {
            mod.Load(ds.Tables[0].Rows[0]);
        }

        DataSet ds2 = ds;
        // This runs for new and existing types alike, so a new type also gets its AccountingRules
        // from the fetched DataSet, using OFF_Id and the literal 1.
        mod.AccountingRules = AccountingScheme.LoadFirstAccountingRules(OFF_Id, ds2, 1);

        return mod;
    }

    [MethodAccess(AOB_AccessObject.Economy_Bill_Addition_Type, ACL_AccessLevel.Editor)]
    [ReferenceIdValue]
    public void Save(Model.BillAdditionType mod)
    {
        // Must run before the rule loop: for a new type, the BAT_Id the rules need exists only
        // once this scalar comes back. The cast throws if the result is not a boxed int.
        mod.BAT_Id = (int)_databaseAccess.ExecuteScalar("k2_bat_save",
            "OFF_Id", mod.OFF_Id,
            "BAT_Id", mod.BAT_Id,
            "BAT_TAX_Id", mod.BAT_TAX_Id,
            "BAT_Code", mod.BAT_Code,
            "BAT_Name", mod.BAT_Name,
            "BAT_Descr", mod.BAT_Descr,
            "BAT_Include", mod.BAT_Include);

        // Walks the entries that AllNotNull yields, changing each rule object in place before the
        // group is saved.
        foreach (Model.AccountingRule pab in mod.AccountingRules.AllNotNull)
        {
            // A rule still at OFF_Id 0 inherits the type's OFF_Id; a rule with any other value
            // keeps its own.
            if (pab.OFF_Id == 0)
            {
                pab.OFF_Id = mod.OFF_Id;
            }

            // Always overwritten, so every rule points at the id just saved, for example 42 if
            // k2_bat_save returned 42.
            pab.ACR_BAT_Id = mod.BAT_Id;
        }
        // Gets the same AccountingRules object whose rules were just updated, tagged as the
        // Addition_Type price accounting kind.
        _accountingScheme.SaveAccountingRuleGroup(mod.OFF_Id, PAE_PriceAccountingType.Addition_Type, mod.AccountingRules);
    }
}
