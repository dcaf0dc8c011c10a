/*
 * Forwards matrix-price reads and saves to the injected ICallerBase, one route and parameter type
 * per method. The two reads take the same OFF_Id and PCC_Id pair, and each save accepts the
 * element type that one of the reads returns, so a caller can fetch a list, edit it and send it
 * back.
 */
using Cyritia.Main.Server.Interfaces.Economy.PriceLists;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    public class MatrixPrice : IMatrixPrice
    {
        private readonly ICallerBase _callerBase;

        public MatrixPrice(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public System.Collections.Generic.List<Cyritia.Main.Model.PriceGenericPrice> GetAll(int OFF_Id, int PCC_Id)
        {

            var parameter = new MatrixPriceGetAllParameter
            {
                OFF_Id = OFF_Id,
                PCC_Id = PCC_Id
            };

            return _callerBase.RestCall<System.Collections.Generic.List<Cyritia.Main.Model.PriceGenericPrice>>("/EconomyPriceListsMatrixPrice/GetAll/", parameter);
        }

        public System.Collections.Generic.List<Cyritia.Main.Model.ActivePriceCondition> GetActivePriceConditions(int OFF_Id, int PCC_Id)
        {

            var parameter = new MatrixPriceGetActivePriceConditionsParameter
            {
                OFF_Id = OFF_Id,
                PCC_Id = PCC_Id
            };

            return _callerBase.RestCall<System.Collections.Generic.List<Cyritia.Main.Model.ActivePriceCondition>>("/EconomyPriceListsMatrixPrice/GetActivePriceConditions/", parameter);
        }

        /// <summary>
        /// The list reference goes into the parameter as is; RestCall is typed with NoResult and
        /// its return value is discarded, so this method reports nothing back.
        /// </summary>
        public void SaveConditionNew(System.Collections.Generic.List<Cyritia.Main.Model.ActivePriceCondition> models)
        {

            var parameter = new MatrixPriceSaveConditionNewParameter
            {
                models = models
            };

            _callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/EconomyPriceListsMatrixPrice/SaveConditionNew/", parameter);
        }

        /// <summary>
        /// Unlike SaveConditionNew, this save also carries OFF_Id, PCC_Id and an optional
        /// startDate, which goes out as null when not given.
        /// </summary>
        public void SaveNew(int OFF_Id, int PCC_Id, NodaTime.LocalDate? startDate, System.Collections.Generic.List<Cyritia.Main.Model.PriceGenericPrice> models)
        {

            var parameter = new MatrixPriceSaveNewParameter
            {
                OFF_Id = OFF_Id,
                PCC_Id = PCC_Id,
                startDate = startDate,
                models = models
            };

            _callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/EconomyPriceListsMatrixPrice/SaveNew/", parameter);
        }
    }
}
