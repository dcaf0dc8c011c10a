namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    /// <summary>
    /// Makes one product group the default.
    /// </summary>
    public class ProductGroupSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int PRG_Id { get; set; }
    }
}
