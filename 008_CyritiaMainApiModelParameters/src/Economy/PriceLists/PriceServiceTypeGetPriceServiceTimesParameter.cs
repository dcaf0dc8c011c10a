/*
 * Asks for the price service times of one price service type, PST_Id, narrowed by STG_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class PriceServiceTypeGetPriceServiceTimesParameter
    {
        public int OFF_Id { get; set; }
        public int STG_Id { get; set; }
        public int PST_Id { get; set; }
    }
}
