namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    /// <summary>
    /// activeOnly true leaves inactive price add service types out of the result.
    /// </summary>
    public class PriceAddServiceTypeSearchParameter
    {
        public int OFF_Id { get; set; }
        public bool activeOnly { get; set; }
    }
}
