/*
 * Holds OFF_Id, OTG_Id and ParentId_Transport as settable integers.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class OffTimeGroupDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int OTG_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
