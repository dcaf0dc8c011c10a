namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    /// <summary>
    /// Asks for a blank price zone collection prepared for the OFF_Id scope.
    /// </summary>
    public class PriceZoneCollectionGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
}
