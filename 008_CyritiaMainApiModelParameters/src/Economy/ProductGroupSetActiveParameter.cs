namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    /// <summary>
    /// Switches one product group active or inactive.
    /// </summary>
    public class ProductGroupSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int PRG_Id { get; set; }
        public bool PRG_Active { get; set; }
    }
}
