/*
 * Holds three settable integers and no logic; unassigned values read 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class OffTimeGroupCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int OTG_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
