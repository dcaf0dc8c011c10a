namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    /// <summary>
    /// Re-sorts all product groups by name; falling true gives descending order.
    /// </summary>
    public class ProductGroupChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }
}
