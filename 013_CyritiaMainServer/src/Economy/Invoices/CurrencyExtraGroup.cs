/*
 * Manages currency extra groups per office as editor data, through stored procedures for listing,
 * loading, saving, ordering, activating and deleting. A group owns a list of currency extra rates,
 * and each rate owns a list of rate rules. GetSingle rebuilds this tree from three result tables.
 * Save walks the tree top-down, so each child gets its parent's id before it is written. The
 * SaveAction of each rate and rule decides whether it is saved, deleted or left alone in the
 * database.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Economy.Invoices;

public class CurrencyExtraGroup(IDatabaseAccess databaseAccess) : IEditorDataAccess, ICurrencyExtraGroup, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;
    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    [MethodAccess(AOB_AccessObject.CurrencyExtraGroup, ACL_AccessLevel.Read)]
    public Model.CurrencyExtraGroup GetNew(int OFF_Id)
    {
        // Creates an unsaved group bound to the office; no database call is made.
        Model.CurrencyExtraGroup mod = new() { OFF_Id = OFF_Id };
        return mod;
    }

    [MethodAccess(AOB_AccessObject.CurrencyExtraGroup, ACL_AccessLevel.Read)]
    public List<Model.CurrencyExtraGroup> SetDefault(int OFF_Id, int CEG_Id)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_ceg_set_default",
            "OFF_Id", OFF_Id,
            "CEG_Id", CEG_Id);

        List<Model.CurrencyExtraGroup> theList = [];
        return theList;
    }

    [MethodAccess(AOB_AccessObject.CurrencyExtraGroup, ACL_AccessLevel.Read)]
    public bool SetActive(int OFF_Id, int CEG_Id, bool CEG_Active)
    {
        return _databaseAccess.ExecuteNonQuery("k2_ceg_set_active",
            "OFF_Id", OFF_Id,
            "CEG_Id", CEG_Id,
            "CEG_Active", CEG_Active);
    }

    [MethodAccess(AOB_AccessObject.CurrencyExtraGroup, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int CEG_Id)
    {
        // CheckDelete returns true only when the count is zero. For example, a count of 3 gives
        // false.
        object obj = _databaseAccess.ExecuteScalar("k2_ceg_check_delete",
            "OFF_Id", OFF_Id,
            "CEG_Id", CEG_Id);
        int count = Util.CheckForNullInteger(obj);
        return count == 0;
    }

    [MethodAccess(AOB_AccessObject.CurrencyExtraGroup, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int CEG_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_ceg_delete",
            "OFF_Id", OFF_Id,
            "CEG_Id", CEG_Id);
    }

    [MethodAccess(AOB_AccessObject.CurrencyExtraGroup, ACL_AccessLevel.Write)]
    public bool ChangeOrder(int OFF_Id, int CEG_Id, bool Up)
    {
        // Up picks the direction of a one-step move. The procedure performs the actual reordering.
        return _databaseAccess.ExecuteNonQuery("k2_ceg_change_order",
            "OFF_Id", OFF_Id,
            "CEG_Id", CEG_Id,
            "Up", Up);
    }

    [MethodAccess(AOB_AccessObject.CurrencyExtraGroup, ACL_AccessLevel.Write)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return _databaseAccess.ExecuteNonQuery("k2_ceg_change_order_alpha",
            "OFF_Id", OFF_Id,
            "Falling", falling);
    }

    [MethodAccess(AOB_AccessObject.CurrencyExtraGroup, ACL_AccessLevel.Read)]
    public List<Model.CurrencyExtraGroup> Search(int OFF_Id, bool activeOnly)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_ceg_get_all",
            "OFF_Id", OFF_Id,
            "activeOnly", activeOnly);

        return FillModelList(ds);
    }

    /// <summary>
    /// Rows are mapped with LoadAsSearchResult rather than Load, and no rates or rules are attached
    /// to the search results.
    /// </summary>
    private static List<Model.CurrencyExtraGroup> FillModelList(DataSet ds)
    {
        List<Model.CurrencyExtraGroup> theList = [];

        foreach (DataRow row in ds.Tables[0].Rows)
        {
            Model.CurrencyExtraGroup mod = new();
            mod.LoadAsSearchResult(row);

            theList.Add(mod);
        }

        return theList;
    }

    [MethodAccess(AOB_AccessObject.CurrencyExtraGroup, ACL_AccessLevel.Read)]
    public Model.CurrencyExtraGroup GetSingle(int OFF_Id, int CEG_Id)
    {
        // The procedure runs even for CEG_Id 0, but its result is only read for an existing group.
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_ceg_get_single",
            "OFF_Id", OFF_Id,
            "CEG_Id", CEG_Id);

        Model.CurrencyExtraGroup mod = new();

        // An id of 0 means a new group: only OFF_Id is set, and the rate list stays as the model
        // creates it.
        if (CEG_Id == 0)
        {
            mod.OFF_Id = OFF_Id;
        }
        else
        {
            // An existing id expects three result tables: the group row in table 0, its rates in
            // table 1 and their rules in table 2. A missing group row makes Rows[0] throw.
            mod.Load(ds.Tables[0].Rows[0]);

            foreach (DataRow row in ds.Tables[1].Rows)
            {
                Model.CurrencyExtraRate rate = new Model.CurrencyExtraRate();
                rate.Load(row);
                mod.CurrencyExtraRates.Add(rate);
            }

            // Each rule is attached to the first rate whose CER_Id equals the rule's CRR_CER_Id.
            // For rates 5 and 7, a rule with CRR_CER_Id 7 lands on rate 7. A rule that matches no
            // rate is not added anywhere.
            foreach (DataRow row in ds.Tables[2].Rows)
            {
                Model.CurrencyExtraRateRule rule = new Model.CurrencyExtraRateRule();
                rule.Load(row);
                foreach (Model.CurrencyExtraRate rateSetting in mod.CurrencyExtraRates)
                {
                    if (rateSetting.CER_Id == rule.CRR_CER_Id)
                    {
                        rateSetting.CurrencyExtraRateRules.Add(rule);
                        break;
                    }
                }
            }
        }

        return mod;
    }

    [MethodAccess(AOB_AccessObject.CurrencyExtraGroup, ACL_AccessLevel.Write)]
    [ReferenceIdValue]
    public void Save(Model.CurrencyExtraGroup mod)
    {
        // The group is saved first and the returned id is written back to mod. A new group (CEG_Id
        // 0) thus has its real id before its rates are stamped with it. The direct int cast
        // requires the procedure to return an int.
        mod.CEG_Id = (int)_databaseAccess.ExecuteScalar("k2_ceg_save",
            "OFF_Id", mod.OFF_Id,
            "CEG_Id", mod.CEG_Id,
            "CEG_Name", mod.CEG_Name,
            "CEG_Descr", mod.CEG_Descr);

        foreach (Model.CurrencyExtraRate rateSetting in mod.CurrencyExtraRates)
        {
            // Every rate is stamped with the group id, whatever its SaveAction.
            rateSetting.CER_CEG_Id = mod.CEG_Id;
            // Only Save and Delete act here. Any other SaveAction leaves the rate untouched in the
            // database, but its rules are still processed below.
            switch (rateSetting.SaveAction)
            {
                case Model.ModelBase.SaveActions.Save:
                    // The returned id replaces CER_Id, so a newly inserted rate carries its
                    // database id into the rule loop that follows.
                    rateSetting.CER_Id = (int)_databaseAccess.ExecuteScalar("k2_ceg_save_rate", "OFF_Id", mod.OFF_Id, "CER_Id", rateSetting.CER_Id, "CER_ceg_Id", rateSetting.CER_CEG_Id, "CER_DateFrom", rateSetting.CER_DateFrom, "CER_Rate", rateSetting.CER_Rate);
                    break;
                case Model.ModelBase.SaveActions.Delete:
                    _databaseAccess.ExecuteNonQuery("k2_ceg_delete_rate", "OFF_Id", rateSetting.OFF_Id, "CER_Id", rateSetting.CER_Id);
                    // After deletion, the rate's id is reset to 0 on the model.
                    rateSetting.CER_Id = 0;
                    break;
            }
            foreach (Model.CurrencyExtraRateRule rule in rateSetting.CurrencyExtraRateRules)
            {
                // Rules are handled after their rate, so the rate's id from k2_ceg_save_rate is
                // already set when it is copied into CRR_CER_Id.
                rule.CRR_CER_Id = rateSetting.CER_Id;
                switch (rule.SaveAction)
                {
                    case Model.ModelBase.SaveActions.Save:
                        rule.CRR_Id = (int)_databaseAccess.ExecuteScalar("k2_ceg_save_rate_rule", "OFF_Id", mod.OFF_Id, "CRR_Id", rule.CRR_Id, "CRR_CER_Id", rule.CRR_CER_Id, "CRR_PLI_Id", rule.CRR_PLI_Id, "CRR_PST_Id", rule.CRR_PST_Id, "CRR_PVT_Id", rule.CRR_PVT_Id, "CRR_PCC_Id", rule.CRR_PCC_Id, "CRR_COU_Id_Sender", rule.CRR_COU_Id_Sender, "CRR_COU_Id_Receiver", rule.CRR_COU_Id_Receiver, "CRR_CUS_Id", rule.CRR_CUS_Id, "CRR_Rate", rule.CRR_Rate);
                        break;
                    case Model.ModelBase.SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery("k2_ceg_delete_rate_rule", "OFF_Id", rule.OFF_Id, "CRR_Id", rule.CRR_Id);
                        // A deleted rule's id is likewise reset to 0 on the model.
                        rule.CRR_Id = 0;
                        break;
                }
            }
        }
    }
}
