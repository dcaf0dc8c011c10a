namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    /// <summary>
    /// Fetches one price accounting type by its id.
    /// </summary>
    public class PriceAccountingTypeGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int PAE_Id { get; set; }
    }
}
