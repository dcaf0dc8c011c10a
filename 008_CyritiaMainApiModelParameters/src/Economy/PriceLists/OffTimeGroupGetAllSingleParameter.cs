/*
 * Holds three settable integers, OFF_Id, OTG_Id and ParentId_Transport, with no behaviour.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class OffTimeGroupGetAllSingleParameter
    {
        public int OFF_Id { get; set; }
        public int OTG_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
