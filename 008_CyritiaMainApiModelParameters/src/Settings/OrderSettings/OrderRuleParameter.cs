/*
 * Request-parameter holders for order reception rules. The id is named ORU_Id in the delete,
 * check-delete and get classes but itemId in the order and active classes, so callers must use
 * each class's own name. The save class wraps an OrderReceptionRule in mod.
 */
using NodaTime;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings.OrderSettings
{
    public class OrderRuleDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int ORU_Id { get; set; }
    }
    public class OrderRuleCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int ORU_Id { get; set; }
    }
    public class OrderRuleGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
    public class OrderRuleSearchParameter
    {
        public int OFF_Id { get; set; }
        public bool activeOnly { get; set; }
    }
    /// <summary>
    /// Takes an ORU_Id like the delete classes, unlike the get-new class above, which has only
    /// OFF_Id.
    /// </summary>
    public class OrderRuleGetSingleNewParameter
    {
        public int OFF_Id { get; set; }
        public int ORU_Id { get; set; }
    }
    public class OrderRuleSaveNewParameter
    {
        public OrderReceptionRule mod { get; set; }
    }
    public class OrderRuleChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }
    public class OrderRuleChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int itemId { get; set; }
        /// <summary>
        /// Lower-case up. It is false when omitted.
        /// </summary>
        public bool up { get; set; }
    }
    public class OrderRuleSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int itemId { get; set; }
        /// <summary>
        /// Named active here rather than ORU_Active. It is false when omitted.
        /// </summary>
        public bool active { get; set; }
    }
}
