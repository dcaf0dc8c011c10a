/*
 * Holds settable integers plus an Up bool that reads false unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class OffTimeGroupChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int OTG_Id { get; set; }
        public bool Up { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
