namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    /// <summary>
    /// activeOnly true leaves inactive regions out of the result.
    /// </summary>
    public class RegionSearchParameter
    {
        public int OFF_Id { get; set; }
        public bool activeOnly { get; set; }
    }
}
