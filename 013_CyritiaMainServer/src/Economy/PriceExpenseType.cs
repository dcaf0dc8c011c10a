/*
 * Manages price expense types for a given OFF_Id by passing each call's arguments as named
 * parameters to stored procedures through the injected database access. Read methods turn the
 * returned tables into model objects. Save writes the type row first, then stamps its id onto the
 * type's accounting rules and saves them through an accounting scheme. Each public method carries
 * a MethodAccess level on the VATApplicability access object.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy;

public class PriceExpenseType : IEditorDataAccess, IPriceExpenseType, IDatabaseAccesssProperty
{
    protected readonly Interfaces.Economy.IAccountingScheme _accountingScheme;

    private readonly IDatabaseAccess _databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    public PriceExpenseType(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
    {
        // The accounting scheme is built over the same injected logger and database access, so
        // rule saves go through the same access object as the type's own procedures.
        _accountingScheme = new AccountingScheme(cyritiaLogger, databaseAccess);
        _databaseAccess = databaseAccess;
    }

    [MethodAccess(AOB_AccessObject.VATApplicability, ACL_AccessLevel.Reader)]
    public Model.PriceExpenseType GetNew(int OFF_Id) =>
        new() { OFF_Id = OFF_Id };

    [MethodAccess(AOB_AccessObject.VATApplicability, ACL_AccessLevel.Writer)]
    public List<Model.PriceExpenseType> SetDefault(int OFF_Id, int PET_Id)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_pet_set_default",
            "OFF_Id", OFF_Id,
            "PET_Id", PET_Id);

        // Callers always get an empty list, whatever the procedure's data set holds.
        return [];
    }

    [MethodAccess(AOB_AccessObject.VATApplicability, ACL_AccessLevel.Writer)]
    public bool SetActive(int OFF_Id, int PET_Id, bool PET_Active) =>
        _databaseAccess.ExecuteNonQuery("k2_pet_set_active",
            "OFF_Id", OFF_Id,
            "PET_Id", PET_Id,
            "PET_Active", PET_Active);

    [MethodAccess(AOB_AccessObject.VATApplicability, ACL_AccessLevel.Writer)]
    public bool ChangeOrder(int OFF_Id, int PET_Id, bool Up) =>
        _databaseAccess.ExecuteNonQuery("k2_pet_change_order",
            "OFF_Id", OFF_Id,
            "PET_Id", PET_Id,
            "Up", Up);

    [MethodAccess(AOB_AccessObject.VATApplicability, ACL_AccessLevel.Writer)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling) =>
        _databaseAccess.ExecuteNonQuery("k2_pet_change_order_alpha",
            "OFF_Id", OFF_Id,
            "Falling", falling);

    [MethodAccess(AOB_AccessObject.VATApplicability, ACL_AccessLevel.Eraser)]
    public bool CheckDelete(int OFF_Id, int PET_Id) =>
        !Util.CheckForNullBool(_databaseAccess.ExecuteNonQueryParameterResult("k2_pet_check_delete", "UseCount",
                "OFF_Id", OFF_Id,
                "PET_Id", PET_Id));

    [MethodAccess(AOB_AccessObject.VATApplicability, ACL_AccessLevel.Eraser)]
    public bool Delete(int OFF_Id, int PET_Id) =>
        _databaseAccess.ExecuteNonQuery("k2_pet_delete",
            "OFF_Id", OFF_Id,
            "PET_Id", PET_Id);

    [MethodAccess(AOB_AccessObject.VATApplicability, ACL_AccessLevel.Reader)]
    public List<Model.PriceExpenseType> Search(int OFF_Id, bool activeOnly)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_pet_get_all",
            "OFF_Id", OFF_Id,
            "activeOnly", activeOnly);

        return FillModelList(ds);
    }

    private static List<Model.PriceExpenseType> FillModelList(DataSet ds)
    {
        List<Model.PriceExpenseType> list = [];
        // Only the first result table is read; if it has no rows the list comes back empty.
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            Model.PriceExpenseType mod = new();
            mod.LoadAsSearchResult(row);
            list.Add(mod);
        }

        return list;
    }

    [MethodAccess(AOB_AccessObject.VATApplicability, ACL_AccessLevel.Reader)]
    public Model.PriceExpenseType GetSingle(int OFF_Id, int PET_Id)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_pet_get_single",
            "OFF_Id", OFF_Id,
            "PET_Id", PET_Id);

        Model.PriceExpenseType mod = new();
        // An id of 0 stands for a new record, so no row is read and only the OFF_Id is set. A
        // nonzero id needs at least one row in the first table, or Rows[0] throws.
        if (PET_Id == 0)
            mod.OFF_Id = OFF_Id;
        else
            mod.Load(ds.Tables[0].Rows[0]);

        // Accounting rules come from the second table (index 1) of the same data set, for new and
        // existing records alike.
        mod.AccountingRules = AccountingScheme.LoadFirstAccountingRules(OFF_Id, ds, 1);

        return mod;
    }

    [MethodAccess(AOB_AccessObject.VATApplicability, ACL_AccessLevel.Writer)]
    [ReferenceIdValue]
    public void Save(Model.PriceExpenseType mod)
    {
        // The procedure must return an integer id. It replaces mod.PET_Id, so a new record saved
        // with 0 has its stored id before the rules below are linked to it.
        mod.PET_Id = (int)_databaseAccess.ExecuteScalar("k2_pet_save",
                "OFF_Id", mod.OFF_Id,
                "PET_Id", mod.PET_Id,
                "PET_SEL_Id", mod.PET_SEL_Id,
                "PET_TAX_Id", mod.PET_TAX_Id,
                "PET_CUR_Id", mod.PET_CUR_Id,
                "PET_Name", mod.PET_Name,
                "PET_Descr", mod.PET_Descr)!;

        foreach (Model.AccountingRule item in mod.AccountingRules.AllNotNull)
        {
            // A rule keeps its own OFF_Id unless that is 0, in which case it takes the type's.
            if (item.OFF_Id == 0) item.OFF_Id = mod.OFF_Id;
            item.ACR_PET_Id = mod.PET_Id;
        }

        // Rules are saved as one group tagged with the PriceExpenseType accounting type, keyed by
        // the type's OFF_Id.
        _accountingScheme.SaveAccountingRuleGroup(mod.OFF_Id, Main.Model.Tables.PAE_PriceAccountingType.PriceExpenseType,
            mod.AccountingRules);
    }
}
