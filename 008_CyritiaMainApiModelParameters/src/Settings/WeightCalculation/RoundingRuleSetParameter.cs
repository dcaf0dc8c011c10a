/*
 * Request-parameter holders for rounding rule sets, data only. Most carry OFF_Id with either
 * RRS_Id or itemId. The save class passes the model as rrs.
 */
using NodaTime;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings.WeightCalculation
{
    public class RoundingRuleSetGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
    public class RoundingRuleSetSearchParameter
    {
        /// <summary>
        /// Only OFF_Id. Unlike the length rule set search, this carries no activeOnly flag.
        /// </summary>
        public int OFF_Id { get; set; }
    }
    public class RoundingRuleSetGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int RRS_Id { get; set; }
    }
    public class RoundingRuleSetSaveParameter
    {
        /// <summary>
        /// Named rrs rather than mod. It is null when unset.
        /// </summary>
        public RoundingRuleSet rrs { get; set; }
    }
    public class RoundingRuleSetChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }
    public class RoundingRuleSetChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// The id travels as itemId, not RRS_Id, and up is false when omitted.
        /// </summary>
        public int itemId { get; set; }
        public bool up { get; set; }
    }
    public class RoundingRuleSetCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int RRS_Id { get; set; }
    }
    public class RoundingRuleSetDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int RRS_Id { get; set; }
    }
    public class RoundingRuleSetSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int RRS_Id { get; set; }
        public bool active { get; set; }
    }
}
