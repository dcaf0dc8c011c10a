/*
 * Holds integers plus a bool OTG_Active that reads false unless assigned; the integers read 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class OffTimeGroupSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int OTG_Id { get; set; }
        public bool OTG_Active { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
