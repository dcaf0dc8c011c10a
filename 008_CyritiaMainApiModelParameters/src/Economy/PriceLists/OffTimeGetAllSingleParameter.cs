/*
 * Holds three settable integers, OFF_Id, OTI_Id and ParentId_Transport, without logic.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class OffTimeGetAllSingleParameter
    {
        public int OFF_Id { get; set; }
        public int OTI_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
