namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    /// <summary>
    /// Asks for a blank price collection calculation prepared for the OFF_Id scope.
    /// </summary>
    public class PriceCollectionCalculationGetNewParameter
    {
        public int OFF_Id { get; set; }
        public int PLI_Id { get; set; }
    }
}
