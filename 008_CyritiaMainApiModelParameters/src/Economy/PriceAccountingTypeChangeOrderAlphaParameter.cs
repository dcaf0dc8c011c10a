namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    /// <summary>
    /// Re-sorts all price accounting types by name; falling true gives descending order.
    /// </summary>
    public class PriceAccountingTypeChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }
}
