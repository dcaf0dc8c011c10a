namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    /// <summary>
    /// Re-sorts all regions by name; falling true gives descending order.
    /// </summary>
    public class RegionChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }
}
