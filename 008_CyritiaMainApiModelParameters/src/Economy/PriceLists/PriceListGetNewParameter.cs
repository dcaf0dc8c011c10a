namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    /// <summary>
    /// Asks for a blank price list prepared for the OFF_Id scope.
    /// </summary>
    public class PriceListGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
}
