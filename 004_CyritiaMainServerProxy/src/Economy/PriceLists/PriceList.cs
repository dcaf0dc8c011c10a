/*
 * Saves two kinds of price-list entries through the injected ICallerBase, each returning the bool
 * that RestCall yields without inspecting it.
 */
using Cyritia.Main.Server.Interfaces.Economy.PriceLists;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    public class PriceList : IPriceList
    {
        private readonly ICallerBase _callerBase;

        public PriceList(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// All four ints are required and copied unchanged into the parameter; nothing is checked
        /// for zero or negative values here.
        /// </summary>
        public bool SaveDeliveryOptionPrice(int OFF_Id, int PLI_Id, int DEO_Id, int DOP_PCC_Id)
        {

            var parameter = new PriceListSaveDeliveryOptionPriceParameter
            {
                OFF_Id = OFF_Id,
                PLI_Id = PLI_Id,
                DEO_Id = DEO_Id,
                DOP_PCC_Id = DOP_PCC_Id
            };

            return _callerBase.RestCall<bool>("/EconomyPriceListsPriceList/SaveDeliveryOptionPrice/", parameter);
        }

        /// <summary>
        /// PAP_Price is the only nullable value and goes out as null when unset;
        /// PAP_IncludedQuantity and the three bool flags have no defaults, so every call must state
        /// them explicitly.
        /// </summary>
        public bool SaveAddServicePrice(int OFF_Id, int PLI_Id, int PAT_Id, int PAP_RPC_Id, decimal? PAP_Price, decimal PAP_IncludedQuantity, bool PAP_NoFuelExtra, bool PAP_NoCurrencyExtra, bool PAP_ExemptFromDiscount)
        {

            var parameter = new PriceListSaveAddServicePriceParameter
            {
                OFF_Id = OFF_Id,
                PLI_Id = PLI_Id,
                PAT_Id = PAT_Id,
                PAP_RPC_Id = PAP_RPC_Id,
                PAP_Price = PAP_Price,
                PAP_IncludedQuantity = PAP_IncludedQuantity,
                PAP_NoFuelExtra = PAP_NoFuelExtra,
                PAP_NoCurrencyExtra = PAP_NoCurrencyExtra,
                PAP_ExemptFromDiscount = PAP_ExemptFromDiscount
            };

            return _callerBase.RestCall<bool>("/EconomyPriceListsPriceList/SaveAddServicePrice/", parameter);
        }
    }
}
