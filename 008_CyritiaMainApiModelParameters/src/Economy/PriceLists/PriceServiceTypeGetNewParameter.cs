namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    /// <summary>
    /// Asks for a blank price service type prepared for the OFF_Id scope.
    /// </summary>
    public class PriceServiceTypeGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
}
