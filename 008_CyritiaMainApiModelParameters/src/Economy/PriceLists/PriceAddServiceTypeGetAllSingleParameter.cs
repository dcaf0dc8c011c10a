/*
 * Holds three settable integers, OFF_Id, PAT_Id and ParentId_Transport, with no logic.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class PriceAddServiceTypeGetAllSingleParameter
    {
        public int OFF_Id { get; set; }
        public int PAT_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
