/*
 * Request-parameter holders for weight calculations, one data-only class per request. Several pair
 * OFF_Id with WCA_Id, and two of those add nothing else. The order change names its id itemId, and
 * the save class wraps a Cyritia.Main.Model.WeightCalculation in mod.
 */
using NodaTime;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings.WeightCalculation
{
    public class WeightCalculationGetNewParameter
    {
        public int OFF_Id { get; set; }
    }

    public class WeightCalculationSearchParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// Pascal-case ActiveOnly, where the other settings search classes use activeOnly.
        /// Name-based access must match this spelling.
        /// </summary>
        public bool ActiveOnly { get; set; }
    }

    public class WeightCalculationGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int WCA_Id { get; set; }
    }

    public class WeightCalculationSaveParameter
    {
        /// <summary>
        /// Written in full because a bare WeightCalculation here would resolve to the enclosing
        /// WeightCalculation namespace rather than the model type.
        /// </summary>
        public Cyritia.Main.Model.WeightCalculation mod { get; set; }
    }

    public class WeightCalculationChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// itemId, not WCA_Id, carries the id in this class.
        /// </summary>
        public int itemId { get; set; }
        public bool up { get; set; }
    }

    public class WeightCalculationChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }

    public class WeightCalculationCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int WCA_Id { get; set; }
    }

    public class WeightCalculationDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int WCA_Id { get; set; }
    }

    public class WeightCalculationSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int WCA_Id { get; set; }
        /// <summary>
        /// The desired active state. It is false when omitted.
        /// </summary>
        public bool WCA_Active { get; set; }
    }

    public class WeightCalculationSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int WCA_Id { get; set; }
    }
}
