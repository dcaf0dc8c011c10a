/*
 * Holds integers plus a bool OTI_Active that reads false unless assigned; the integers read 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class OffTimeSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int OTI_Id { get; set; }
        public bool OTI_Active { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
