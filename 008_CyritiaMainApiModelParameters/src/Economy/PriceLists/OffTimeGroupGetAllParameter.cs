/*
 * Holds OFF_Id, PLI_Id and ParentId_Transport as plain integers that default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class OffTimeGroupGetAllParameter
    {
        public int OFF_Id { get; set; }
        public int PLI_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
