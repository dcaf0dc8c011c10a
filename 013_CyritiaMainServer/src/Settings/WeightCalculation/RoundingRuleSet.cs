/*
 * Reads, saves and deletes rounding rule sets and their weight rounding rules through stored
 * procedures on the injected database access object. Every public call is scoped by an OFF_Id
 * value passed alongside the record id. Search and GetSingle turn result rows into model objects,
 * and GetSingle also fills the child rule list from a second result table. Save writes the parent
 * first, so the id it returns can be stamped onto each child before that child is saved or deleted
 * according to its SaveAction.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings.WeightCalculation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings.WeightCalculation;

/// <summary>
/// Each public member carries a MethodAccess attribute naming the WeightCalculation access object
/// and the level it needs: View for reads, Write for saving and ordering, and Delete for the delete
/// check and deletion.
/// </summary>
public class RoundingRuleSet : IEditorDataAccess, IRoundingRuleSet, IDatabaseAccesssProperty
{
    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    private readonly IDatabaseAccess _databaseAccess;

    public RoundingRuleSet(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    [MethodAccess(AOB_AccessObject.WeightCalculation, ACL_AccessLevel.View)]
    public Model.RoundingRuleSet GetNew(int OFF_Id) => new() {
        OFF_Id = OFF_Id
    };

    [MethodAccess(AOB_AccessObject.WeightCalculation, ACL_AccessLevel.View)]
    public List<Model.RoundingRuleSet> Search(int OFF_Id)
    {
        // Only the first result table is read, and each row becomes a model filled by
        // LoadAsSearchResult rather than by Load.
        var ds = _databaseAccess.ExecuteDataSet("k2_rrs_get_all",
            "OFF_Id", OFF_Id
        );

        var res = new List<Model.RoundingRuleSet>();
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            var mod = new Model.RoundingRuleSet();
            mod.LoadAsSearchResult(dr);
            res.Add(mod);
        }
        return res;
    }

    [MethodAccess(AOB_AccessObject.WeightCalculation, ACL_AccessLevel.View)]
    public Model.RoundingRuleSet GetSingle(int OFF_Id, int RRS_Id)
    {
        var ds = _databaseAccess.ExecuteDataSet("k2_rrs_get_single",
            "OFF_Id", OFF_Id,
            "RRS_Id", RRS_Id
        );

        var mod = new Model.RoundingRuleSet();
        // An id of 0 means a new set: the procedure still runs, but its result is ignored and only
        // OFF_Id is set. Any other id needs at least one row in the first table, or Rows[0]
        // throws. The second table holds the set's rounding rules.
        if (RRS_Id == 0)
            mod.OFF_Id = OFF_Id;
        else
        {
            mod.Load(ds.Tables[0].Rows[0]);
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                var wrr = new WeightRoundingRule();
                wrr.Load(dr);
                mod.WeightRoundingRules.Add(wrr);
            }
        }
        return mod;
    }

    [MethodAccess(AOB_AccessObject.WeightCalculation, ACL_AccessLevel.Write)]
    [ReferenceIdValue]
    public void Save(Model.RoundingRuleSet rrs)
    {
        // set ids for related items at save time
        rrs.RRS_Id = (int)_databaseAccess.ExecuteScalar("k2_rrs_save",
            "OFF_Id", rrs.OFF_Id,
            "RRS_Id", rrs.RRS_Id,
            "RRS_Name", rrs.RRS_Name,
            "RRS_Descr", rrs.RRS_Descr
        );

        // For example, a new set saved with RRS_Id 0 might come back as 17, and each rule's
        // WRR_RRS_Id then becomes 17 before its own save or delete.
        foreach (var wrr in rrs.WeightRoundingRules)
        {
            wrr.WRR_RRS_Id = rrs.RRS_Id;
            // Rules whose SaveAction is neither Save nor Delete get no database call.
            switch (wrr.SaveAction)
            {
                case ModelBase.SaveActions.Save:
                {
                    SaveWeightRoundingRule(wrr);
                    break;
                }
                case ModelBase.SaveActions.Delete:
                {
                    _databaseAccess.ExecuteNonQuery("k2_rrs_delete_weight_rounding_rule",
                        "OFF_Id", wrr.OFF_Id,
                        "WRR_Id", wrr.WRR_Id
                    );
                    // Setting WRR_Id to 0 marks the rule as having no database row, but the rule
                    // stays in the in-memory list.
                    wrr.WRR_Id = 0;
                    break;
                }
            }
        }
    }

    [ReferenceIdValue]
    private void SaveWeightRoundingRule(WeightRoundingRule wrr)
    {
        // The procedure returns the rule's id, which overwrites WRR_Id, so a new rule with id 0
        // carries its assigned id afterwards. Unlike the other values, WRR_RRS_Id goes through
        // NullIfZeroOrEmpty.
        wrr.WRR_Id = (int)_databaseAccess.ExecuteScalar("k2_rrs_save_weight_rounding_rule",
            "OFF_Id", wrr.OFF_Id,
            "WRR_Id", wrr.WRR_Id,
            "WRR_RRS_Id", _databaseAccess.NullIfZeroOrEmpty(wrr.WRR_RRS_Id),
            "WRR_PRR_Id", wrr.WRR_PRR_Id,
            "WRR_WeightFrom", wrr.WRR_WeightFrom,
            "WRR_LowestUnit", wrr.WRR_LowestUnit,
            "WRR_ExactValue", wrr.WRR_ExactValue
        );
    }

    [MethodAccess(AOB_AccessObject.WeightCalculation, ACL_AccessLevel.Write)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        throw new NotImplementedException();
    }

    [MethodAccess(AOB_AccessObject.WeightCalculation, ACL_AccessLevel.Write)]
    public bool ChangeOrder(int OFF_Id, int itemId, bool up)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// The set counts as deletable only when k2_rrs_check_delete yields 0 after
    /// Util.CheckForNullInteger; any other value makes this return false.
    /// </summary>
    [MethodAccess(AOB_AccessObject.WeightCalculation, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int RRS_Id) => 0 == Util.CheckForNullInteger(_databaseAccess
            .ExecuteScalar("k2_rrs_check_delete",
                "OFF_Id", OFF_Id,
                "RRS_Id", RRS_Id
            ));

    [MethodAccess(AOB_AccessObject.WeightCalculation, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int RRS_Id)
    {
        // The result is whatever ExecuteNonQuery reports. Nothing here runs CheckDelete first or
        // touches the child rules.
        return _databaseAccess.ExecuteNonQuery("k2_rrs_delete",
            "OFF_Id", OFF_Id,
            "RRS_Id", RRS_Id
        );
    }

    [MethodAccess(AOB_AccessObject.WeightCalculation, ACL_AccessLevel.Write)]
    public bool SetActive(int OFF_Id, int RRS_Id, bool active)
    {
        throw new NotImplementedException();
    }
}
