/*
 * Carries one whole price service time to store, under the property name model.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class PriceServiceTypeSavePriceServiceTimeParameter
    {
        public PriceServiceTime model { get; set; }
    }
}
