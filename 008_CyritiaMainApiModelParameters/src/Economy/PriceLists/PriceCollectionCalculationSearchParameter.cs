namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    /// <summary>
    /// activeOnly true leaves inactive price collection calculations out of the result.
    /// </summary>
    public class PriceCollectionCalculationSearchParameter
    {
        public int OFF_Id { get; set; }
        public int PLI_Id { get; set; }
        public bool activeOnly { get; set; }
    }
}
