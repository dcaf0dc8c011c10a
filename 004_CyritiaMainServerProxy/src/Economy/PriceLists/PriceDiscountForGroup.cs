/*
 * Lists and deletes discount entries keyed by CUC_Id rather than CUS_Id, forwarding each call to
 * the injected ICallerBase.
 */
using Cyritia.Main.Server.Interfaces.Economy.PriceLists;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    public class PriceDiscountForGroup : IPriceDiscountForGroup
    {
        private readonly ICallerBase _callerBase;

        public PriceDiscountForGroup(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Returns an untyped DataSet straight from RestCall; its tables and columns are not
        /// checked here.
        /// </summary>
        public System.Data.DataSet GetAll(int OFF_Id, int PLI_Id, int CUC_Id)
        {

            var parameter = new PriceDiscountForGroupGetAllParameter
            {
                OFF_Id = OFF_Id,
                PLI_Id = PLI_Id,
                CUC_Id = CUC_Id
            };

            return _callerBase.RestCall<System.Data.DataSet>("/EconomyPriceListsPriceDiscountForGroup/GetAll/", parameter);
        }

        /// <summary>
        /// Same argument pair and bool result as PriceDiscountForCustomer.Delete, but sent to this
        /// class's own route and parameter type.
        /// </summary>
        public bool Delete(int OFF_Id, int PDI_Id)
        {

            var parameter = new PriceDiscountForGroupDeleteParameter
            {
                OFF_Id = OFF_Id,
                PDI_Id = PDI_Id
            };

            return _callerBase.RestCall<bool>("/EconomyPriceListsPriceDiscountForGroup/Delete/", parameter);
        }
    }
}
