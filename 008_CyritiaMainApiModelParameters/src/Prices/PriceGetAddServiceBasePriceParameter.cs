/*
 * Holds the integer keys OFF_Id, PLI_Id and PAT_Id in one object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Prices
{
    public class PriceGetAddServiceBasePriceParameter
    {
        public int OFF_Id { get; set; }
        public int PLI_Id { get; set; }
        public int PAT_Id { get; set; }
    }
}
