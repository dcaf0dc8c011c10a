namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    /// <summary>
    /// activeOnly true leaves inactive price zones out of the result.
    /// </summary>
    public class PriceZoneSearchParameter
    {
        public int OFF_Id { get; set; }
        public int PZC_Id { get; set; }
        public bool activeOnly { get; set; }
    }
}
