/*
 * Carries OTG_Id where OffTimeChangeOrderAlphaParameter carries ItemId, beside OFF_Id and
 * ParentId_Transport.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class OffTimeGroupChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public int OTG_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
