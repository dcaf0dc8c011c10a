namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    /// <summary>
    /// Asks for a blank product group prepared for the OFF_Id scope.
    /// </summary>
    public class ProductGroupGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
}
