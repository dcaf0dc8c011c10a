namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    /// <summary>
    /// Deletes one region.
    /// </summary>
    public class RegionDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
    }
}
