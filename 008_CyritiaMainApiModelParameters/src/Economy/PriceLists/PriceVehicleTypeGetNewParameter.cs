namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    /// <summary>
    /// Asks for a blank price vehicle type prepared for the OFF_Id scope.
    /// </summary>
    public class PriceVehicleTypeGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
}
