namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    /// <summary>
    /// Fetches one region by its id.
    /// </summary>
    public class RegionGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
    }
}
