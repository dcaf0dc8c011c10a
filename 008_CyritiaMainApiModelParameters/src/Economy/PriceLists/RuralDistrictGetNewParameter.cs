namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    /// <summary>
    /// Asks for a blank rural district prepared for the OFF_Id scope.
    /// </summary>
    public class RuralDistrictGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
}
