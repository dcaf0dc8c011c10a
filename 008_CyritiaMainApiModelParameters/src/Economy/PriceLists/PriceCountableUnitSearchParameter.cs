namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    /// <summary>
    /// activeOnly true leaves inactive price countable units out of the result.
    /// </summary>
    public class PriceCountableUnitSearchParameter
    {
        public int OFF_Id { get; set; }
        public bool activeOnly { get; set; }
    }
}
