/*
 * Holds OFF_Id, ItemId and ParentId_Transport as settable integers that default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class OffTimeChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public int ItemId { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
