namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    /// <summary>
    /// Deletes one product group.
    /// </summary>
    public class ProductGroupDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int PRG_Id { get; set; }
    }
}
