namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    /// <summary>
    /// Asks for a blank price expense type prepared for the OFF_Id scope.
    /// </summary>
    public class PriceExpenseTypeGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
}
