/*
 * Holds OFF_Id, PAT_Id and ParentId_Transport as settable integers that default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class PriceAddServiceTypeGetAddServiceTypeDescriptionParameter
    {
        public int OFF_Id { get; set; }
        public int PAT_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
