namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    /// <summary>
    /// Asks for a blank region prepared for the OFF_Id scope.
    /// </summary>
    public class RegionGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
}
