namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    /// <summary>
    /// activeOnly true leaves inactive price accounting types out of the result.
    /// </summary>
    public class PriceAccountingTypeSearchParameter
    {
        public int OFF_Id { get; set; }
        public bool activeOnly { get; set; }
    }
}
