namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    /// <summary>
    /// Asks for a blank price countable unit prepared for the OFF_Id scope.
    /// </summary>
    public class PriceCountableUnitGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
}
