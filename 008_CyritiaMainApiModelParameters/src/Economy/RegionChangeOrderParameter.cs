namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    /// <summary>
    /// Moves one region one step up or down in the sort order.
    /// </summary>
    public class RegionChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
        public bool up { get; set; }
    }
}
