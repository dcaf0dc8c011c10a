/*
 * Holds one rounding rule set from the cache and rounds a value with its weight rounding rules.
 * GetData and Load fill the id and name from a Model.Cache.RoundingRuleSet. RoundValue looks up
 * the rules for this set's office and Id through the ICache given to the constructor.
 */
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using System.Collections.Generic;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class RoundingRuleSet : CacheItem<Model.Cache.RoundingRuleSet>
    {
        protected readonly ICache _cache;

        public int RRS_Id
        {
            get { return Id; }
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged("RRS_Id");
                }
            }
        }

        public string RRS_Name
        {
            get { return Name; }
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged("RRS_Name");
                }
            }
        }

        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetRoundingRuleSets(OFF_Id, ids);
        }

        public override void Load(Model.Cache.RoundingRuleSet model)
        {
            OFF_Id = model.OFF_Id;
            RRS_Id = model.Id;
            RRS_Name = model.Name;
        }

        public decimal RoundValue(decimal value)
        {
            var rules = _cache.WeightRoundingRules.GetAll(OFF_Id, Id);
            if (rules == null) return value;
            // Sorting with the rules' own comparison and then reversing makes the loop visit them
            // in the opposite of that order.
            rules.Sort();
            rules.Reverse();
            foreach (var rule in new List<WeightRoundingRule>(rules))
            {
                // The first rule whose WRR_WeightFrom is at most the value and that has a nonzero
                // lowest unit or an exact value does the rounding. With rules from 100 and 0
                // visited in that order, 50 skips the first rule and uses the second.
                if (rule.WRR_WeightFrom <= value)
                {
                    if (rule.WRR_LowestUnit != 0 || rule.WRR_ExactValue != null)
                        return rule.RoundValue(value);
                }
            }
            return value;
        }

        public RoundingRuleSet(ICache cache)
        {
            _cache = cache;
        }
    }
}
