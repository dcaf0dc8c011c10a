namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    /// <summary>
    /// activeOnly true leaves inactive product groups out of the result.
    /// </summary>
    public class ProductGroupSearchParameter
    {
        public int OFF_Id { get; set; }
        public bool activeOnly { get; set; }
    }
}
