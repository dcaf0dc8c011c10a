namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    /// <summary>
    /// Re-sorts all price countable units by name; falling true gives descending order.
    /// </summary>
    public class PriceCountableUnitChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }
}
