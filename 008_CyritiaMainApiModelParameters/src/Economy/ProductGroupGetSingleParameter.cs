namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    /// <summary>
    /// Fetches one product group by its id.
    /// </summary>
    public class ProductGroupGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int PRG_Id { get; set; }
    }
}
