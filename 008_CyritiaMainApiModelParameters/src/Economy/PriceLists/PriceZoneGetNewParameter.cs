namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    /// <summary>
    /// Asks for a blank price zone prepared for the OFF_Id scope.
    /// </summary>
    public class PriceZoneGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
}
