namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    /// <summary>
    /// Asks whether one product group may be deleted; changes nothing.
    /// </summary>
    public class ProductGroupCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int PRG_Id { get; set; }
    }
}
