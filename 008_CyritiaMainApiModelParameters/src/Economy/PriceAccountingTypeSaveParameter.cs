using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    /// <summary>
    /// Carries the whole price accounting type to store; scope comes from the model.
    /// </summary>
    public class PriceAccountingTypeSaveParameter
    {
        public PriceAccountingType mod { get; set; }
    }
}
