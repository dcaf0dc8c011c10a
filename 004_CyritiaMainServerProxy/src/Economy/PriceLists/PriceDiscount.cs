/*
 * Sends discount saves and lookups through the injected ICallerBase, building one parameter object
 * per call.
 */
using Cyritia.Main.Server.Interfaces.Economy.PriceLists;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    public class PriceDiscount : IPriceDiscount
    {
        private readonly ICallerBase _callerBase;

        public PriceDiscount(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public void Save(System.Collections.Generic.List<Cyritia.Main.Model.PriceDiscount> models)
        {

            var parameter = new PriceDiscountSaveParameter
            {
                models = models
            };

            // NoResult resolves through the Api.Model.Models using directive; the call's return
            // value is ignored.
            _callerBase.RestCall<NoResult>("/EconomyPriceListsPriceDiscount/Save/", parameter);
        }

        /// <summary>
        /// Only OFF_Id is required; PLI_Id, CUC_Id and CUS_Id are nullable and forwarded as null
        /// when left out, with no filtering done locally.
        /// </summary>
        public System.Collections.Generic.List<Cyritia.Main.Model.PriceDiscount> GetAll(int OFF_Id, int? PLI_Id, int? CUC_Id, int? CUS_Id)
        {

            var parameter = new PriceDiscountGetAllParameter
            {
                OFF_Id = OFF_Id,
                PLI_Id = PLI_Id,
                CUC_Id = CUC_Id,
                CUS_Id = CUS_Id
            };

            return _callerBase.RestCall<System.Collections.Generic.List<Cyritia.Main.Model.PriceDiscount>>("/EconomyPriceListsPriceDiscount/GetAll/", parameter);
        }
    }
}
