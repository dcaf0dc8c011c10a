/*
 * Declares two saves for a PLI_Id under an OFF_Id: one links a DEO_Id to a PCC_Id, the other
 * stores pricing settings for a PAT_Id.
 */
namespace Cyritia.Main.Server.Interfaces.Economy.PriceLists
{
    public interface IPriceList
    {

        bool SaveDeliveryOptionPrice(int OFF_Id, int PLI_Id, int DEO_Id, int DOP_PCC_Id);
        bool SaveAddServicePrice(int OFF_Id, int PLI_Id, int PAT_Id, int PAP_RPC_Id, decimal? PAP_Price, decimal PAP_IncludedQuantity, bool PAP_NoFuelExtra, bool PAP_NoCurrencyExtra, bool PAP_ExemptFromDiscount);

    }
}
