namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    /// <summary>
    /// Moves one price accounting type one step up or down in the sort order.
    /// </summary>
    public class PriceAccountingTypeChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int PAE_Id { get; set; }
        public bool Up { get; set; }
    }
}
