namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    /// <summary>
    /// Switches one region active or inactive.
    /// </summary>
    public class RegionSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
        public bool REG_Active { get; set; }
    }
}
