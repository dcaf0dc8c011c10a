namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    /// <summary>
    /// Asks whether one region may be deleted; changes nothing.
    /// </summary>
    public class RegionCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
    }
}
