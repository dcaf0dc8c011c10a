/*
 * Request-parameter holders for length rule sets, data only. Several carry OFF_Id with LRS_Id. The
 * order change uses itemId instead, and the save class passes the whole model as lrs rather than
 * mod.
 */
using NodaTime;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings.WeightCalculation
{
    public class LengthRuleSetGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
    public class LengthRuleSetSearchParameter
    {
        public int OFF_Id { get; set; }
        public bool activeOnly { get; set; }
    }
    public class LengthRuleSetGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int LRS_Id { get; set; }
    }
    public class LengthRuleSetSaveParameter
    {
        /// <summary>
        /// Named lrs, not mod as in most sibling files. It is null when unset.
        /// </summary>
        public LengthRuleSet lrs { get; set; }
    }
    public class LengthRuleSetChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }
    public class LengthRuleSetChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// itemId, not LRS_Id, is the id field here. It is 0 when omitted.
        /// </summary>
        public int itemId { get; set; }
        public bool up { get; set; }
    }
    public class LengthRuleSetCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int LRS_Id { get; set; }
    }
    public class LengthRuleSetDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int LRS_Id { get; set; }
    }
    public class LengthRuleSetSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int LRS_Id { get; set; }
        /// <summary>
        /// Named active rather than LRS_Active. It is false when omitted.
        /// </summary>
        public bool active { get; set; }
    }

}
