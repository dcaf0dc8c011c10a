/*
 * Holds only OFF_Id and PCC_Id as settable integers, with no ParentId_Transport.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class KilometerPriceCheckIfPriceCollectionIsUnconnectedParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
    }
}
