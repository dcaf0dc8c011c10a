using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    /// <summary>
    /// Carries the whole product group to store; scope comes from the model.
    /// </summary>
    public class ProductGroupSaveParameter
    {
        public ProductGroup mod { get; set; }
    }
}
