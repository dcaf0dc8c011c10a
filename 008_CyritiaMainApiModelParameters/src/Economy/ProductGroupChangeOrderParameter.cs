namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    /// <summary>
    /// Moves one product group one step up or down in the sort order.
    /// </summary>
    public class ProductGroupChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int PRG_Id { get; set; }
        public bool Up { get; set; }
    }
}
