namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    /// <summary>
    /// Asks for a blank price add service type prepared for the OFF_Id scope.
    /// </summary>
    public class PriceAddServiceTypeGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
}
