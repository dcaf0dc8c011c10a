using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    /// <summary>
    /// Carries the whole price collection calculation to store; scope comes from the model.
    /// </summary>
    public class PriceCollectionCalculationSaveParameter
    {
        public PriceCollectionCalculation mod { get; set; }
    }
}
