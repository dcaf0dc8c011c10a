/*
 * Loads and saves length rule sets, together with their child length rules, through stored
 * procedures on the injected IDatabaseAccess, keyed by OFF_Id. GetSingle reads the set from the
 * first result table and its rules from the second. Save writes the set before it walks the rules,
 * so every rule can be stamped with the set's id. Each rule's SaveAction decides whether that rule
 * is written, deleted or left alone. Search builds its models with LoadAsSearchResult.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings.WeightCalculation;

public class LengthRuleSet(IDatabaseAccess databaseAccess) : IEditorDataAccess, Interfaces.Settings.WeightCalculation.ILengthRuleSet, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;
    public IDatabaseAccess DatabaseAccess => _databaseAccess;
    [MethodAccess(Tables.AOB_AccessObject.WeightCalcLengthRuleSet, Tables.ACL_AccessLevel.System)]
    public Model.LengthRuleSet GetNew(int OFF_Id)
    {
        return new Model.LengthRuleSet() { OFF_Id = OFF_Id };
    }
    [MethodAccess(Tables.AOB_AccessObject.WeightCalcLengthRuleSet, Tables.ACL_AccessLevel.System)]
    public List<Model.LengthRuleSet> Search(int OFF_Id, bool activeOnly)
    {
        // Unlike the sibling classes, the rows are mapped inline here rather than through a
        // FillModelList helper, and only the first table is read.
        var ds = _databaseAccess.ExecuteDataSet("k2_lrs_get_all", new object[] { "OFF_Id", OFF_Id, "activeOnly", activeOnly });
        List<Model.LengthRuleSet> list = [];
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            Model.LengthRuleSet mod = new();
            mod.LoadAsSearchResult(row);
            list.Add(mod);
        }
        return list;
    }
    [MethodAccess(Tables.AOB_AccessObject.WeightCalcLengthRuleSet, Tables.ACL_AccessLevel.System)]
    public Model.LengthRuleSet GetSingle(int OFF_Id, int LRS_Id)
    {
        // For an existing set this procedure returns at least two tables: the set itself in table
        // 0 and its length rules in table 1.
        var ds = _databaseAccess.ExecuteDataSet("k2_lrs_get_single", new object[] { "OFF_Id", OFF_Id, "LRS_Id", LRS_Id });
        Model.LengthRuleSet mod = new();
        // With an LRS_Id of 0 the query result is ignored and the model keeps whatever LengthRules
        // its constructor gives it.
        if (LRS_Id == 0)
            mod.OFF_Id = OFF_Id;
        else
        {
            // This throws IndexOutOfRangeException if table 0 is empty, and ds.Tables[1] throws if
            // the second table is missing.
            mod.Load(ds.Tables[0].Rows[0]);
            // Rules are appended in the row order of table 1, so any ordering comes from the
            // procedure, not from this code.
            foreach (DataRow row in ds.Tables[1].Rows)
            {
                LengthRule rule = new();
                rule.Load(row);
                mod.LengthRules.Add(rule);
            }
        }
        return mod;
    }
    [MethodAccess(Tables.AOB_AccessObject.WeightCalcLengthRuleSet, Tables.ACL_AccessLevel.Edit)]
    [ReferenceIdValue()]
    public void Save(Model.LengthRuleSet lrs)
    {
        // The set is saved first because a new set gets its LRS_Id only from this scalar, and the
        // rules below need that id; unboxing a null or non-int result throws.
        lrs.LRS_Id = (int)_databaseAccess.ExecuteScalar("k2_lrs_save",
            new object[] { "OFF_Id", lrs.OFF_Id, "LRS_Id", lrs.LRS_Id
                , "LRS_Name", lrs.LRS_Name
                , "LRS_Descr", lrs.LRS_Descr
                , "LRS_MinimumLength", lrs.LRS_MinimumLength
                , "LRS_LowestLengthWeight", lrs.LRS_LowestLengthWeight
                , "LRS_UseGreatestLength", lrs.LRS_UseGreatestLength
                , "LRS_UseGreatestWidth", lrs.LRS_UseGreatestWidth
                , "LRS_UseSumOfLengths", lrs.LRS_UseSumOfLengths
                , "LRS_UseSumOfWidths", lrs.LRS_UseSumOfWidths
                , "LRS_MaxLength", lrs.LRS_MaxLength
                , "LRS_MaxWidth", lrs.LRS_MaxWidth
                , "LRS_MaxHeight", lrs.LRS_MaxHeight
                , "LRS_MaxHeightForDelivery", lrs.LRS_MaxHeightForDelivery
                , "LRS_OnlyIfStackable", lrs.LRS_OnlyIfStackable
                , "LRS_OnlyIfNotStackable", lrs.LRS_OnlyIfNotStackable
            }
        );
        // Rules are processed one at a time and each call is separate, so a failure partway
        // through leaves earlier rules already written or deleted.
        foreach (var rule in lrs.LengthRules)
        {
            // OFF_Id and the parent id are overwritten on every rule, whatever they held before,
            // so a rule moved from another set is saved under this one.
            rule.OFF_Id = lrs.OFF_Id;
            rule.LRU_LRS_Id = lrs.LRS_Id;
            switch (rule.SaveAction)
            {
                case ModelBase.SaveActions.Save:
                    // The returned LRU_Id is written back into the rule, so a rule saved for the
                    // first time keeps its new id in the caller's model.
                    rule.LRU_Id = (int)_databaseAccess.ExecuteScalar("k2_lrs_save_length_rule",
                        new object[] { "OFF_Id", rule.OFF_Id, "LRU_Id", rule.LRU_Id
                            , "LRU_LRS_Id", rule.LRU_LRS_Id
                            , "LRU_Width", rule.LRU_Width
                            , "LRU_Height", rule.LRU_Height
                            , "LRU_Depth", rule.LRU_Depth
                            , "LRU_Weight", rule.LRU_Weight
                            , "LRU_LengthWeightFactor", rule.LRU_LengthWeightFactor
                            , "LRU_FixedWeight", rule.LRU_FixedWeight
                            , "LRU_Order", rule.LRU_Order
                        }
                    );
                    break;
                case ModelBase.SaveActions.Delete:
                    // Only OFF_Id and LRU_Id identify the row to remove; the rule itself stays in
                    // lrs.LengthRules afterwards.
                    _databaseAccess.ExecuteNonQuery("k2_lrs_delete_length_rule",
                        new object[] { "OFF_Id", rule.OFF_Id, "LRU_Id", rule.LRU_Id }
                    );
                    break;
                // A SaveAction that matches none of these cases also falls through without any
                // database call.
                case ModelBase.SaveActions.Nothing:
                    break;
            }
        }
    }
    [MethodAccess(Tables.AOB_AccessObject.WeightCalcLengthRuleSet, Tables.ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int LRS_Id)
    {
        // Here the procedure's scalar is read directly as a bool through Util.CheckForNullBool,
        // instead of being a count compared with 0 as in the other setting classes.
        return Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_lrs_check_delete", new object[] { "OFF_Id", OFF_Id, "LRS_Id", LRS_Id }));
    }
    [MethodAccess(Tables.AOB_AccessObject.WeightCalcLengthRuleSet, Tables.ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int LRS_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_lrs_delete", new object[] { "OFF_Id", OFF_Id, "LRS_Id", LRS_Id });
    }
    [MethodAccess(Tables.AOB_AccessObject.WeightCalcLengthRuleSet, Tables.ACL_AccessLevel.System)]
    public bool SetActive(int OFF_Id, int LRS_Id, bool active)
    {
        // The active flag is sent under the name LRS_Active, although the method parameter is
        // called active.
        return _databaseAccess.ExecuteNonQuery("k2_lrs_set_active", new object[] { "OFF_Id", OFF_Id, "LRS_Id", LRS_Id, "LRS_Active", active });
    }

    /// <summary>
    /// The rows carry no order of their own, so nothing is moved and both always return false.
    /// </summary>
    [MethodAccess(Tables.AOB_AccessObject.WeightCalcLengthRuleSet, Tables.ACL_AccessLevel.Delete)]
    public bool ChangeOrder(int OFF_Id, int LRS_Id, bool Up)
    {
        return false;
    }

    [MethodAccess(Tables.AOB_AccessObject.WeightCalcLengthRuleSet, Tables.ACL_AccessLevel.Delete)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return false;
    }
}
