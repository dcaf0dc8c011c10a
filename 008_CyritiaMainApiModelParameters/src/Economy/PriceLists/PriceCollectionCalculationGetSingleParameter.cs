namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    /// <summary>
    /// Fetches one price collection calculation by its id.
    /// </summary>
    public class PriceCollectionCalculationGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
    }
}
