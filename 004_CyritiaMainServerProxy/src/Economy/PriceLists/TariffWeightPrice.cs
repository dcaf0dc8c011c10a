/*
 * Forwards weight-based tariff price operations either to an in-process
 * ServerPriceLists.TariffWeightPrice or to its REST routes. Every method branches on the inherited
 * LocalCall flag and otherwise wraps its arguments in a matching parameter object for RestCall<T>.
 * Unlike the tariff collection proxy it keeps no state of its own, so each call carries everything
 * it needs.
 */
using System.Data;

using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists;
using ServerPriceLists = Cyritia.Main.Server.Economy.PriceLists;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    public class TariffWeightPrice : CallerBase, ITariffWeightPrice
    {
        /// <summary>
        /// The cast relies on CreateServerReferenceInstance returning
        /// ServerPriceLists.TariffWeightPrice, so keep the two types in step.
        /// </summary>
        private ServerPriceLists.TariffWeightPrice ServerReference
        {
            get { return (ServerPriceLists.TariffWeightPrice)UntypedServerReference; }
        }

        /// <summary>
        /// Creates the in-process server object with the inherited connection settings and logger;
        /// the cast in ServerReference expects this type.
        /// </summary>
        public override Cyritia.Main.Server.DatabaseAccess CreateServerReferenceInstance()
        {
            return new ServerPriceLists.TariffWeightPrice(ConnectionSettings, CyritiaLogger);
        }

        public bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
                return ServerReference.CheckIfPriceCollectionIsUnconnected(OFF_Id, PCC_Id);
            return RestCall<bool>("/EconomyPriceListsTariffWeightPrice/CheckIfPriceCollectionIsUnconnected/", new TariffWeightPriceCheckIfPriceCollectionIsUnconnectedParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id });
        }

        /// <summary>
        /// Returns the int from the server side. PTA_Price is a nullable decimal, and a null value
        /// travels unchanged in both paths, as do PTA_Weight and PTA_Scale.
        /// </summary>
        public int Save(int OFF_Id, int PTA_Id, int PCC_Id, int PVT_Id, int TAR_Id, decimal PTA_Weight, bool PTA_Scale, decimal? PTA_Price)
        {
            if (LocalCall)
                return ServerReference.Save(OFF_Id, PTA_Id, PCC_Id, PVT_Id, TAR_Id, PTA_Weight, PTA_Scale, PTA_Price);
            return RestCall<int>("/EconomyPriceListsTariffWeightPrice/Save/", new TariffWeightPriceSaveParameter { OFF_Id = OFF_Id, PTA_Id = PTA_Id, PCC_Id = PCC_Id, PVT_Id = PVT_Id, TAR_Id = TAR_Id, PTA_Weight = PTA_Weight, PTA_Scale = PTA_Scale, PTA_Price = PTA_Price });
        }

        /// <summary>
        /// Takes PCO_Id where the other lookups here take PCC_Id, and the parameter object carries
        /// it as PCO_Id.
        /// </summary>
        public DataSet GetAllPriceVehicleTypes(int OFF_Id, int PCO_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllPriceVehicleTypes(OFF_Id, PCO_Id);
            return RestCall<DataSet>("/EconomyPriceListsTariffWeightPrice/GetAllPriceVehicleTypes/", new TariffWeightPriceGetAllPriceVehicleTypesParameter { OFF_Id = OFF_Id, PCO_Id = PCO_Id });
        }

        public DataSet GetAllTariffs(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllTariffs(OFF_Id, PCC_Id);
            return RestCall<DataSet>("/EconomyPriceListsTariffWeightPrice/GetAllTariffs/", new TariffWeightPriceGetAllTariffsParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id });
        }

        /// <summary>
        /// PTA_Scale is forwarded with PCC_Id and PVT_Id as a query argument, the same flag that
        /// Save receives.
        /// </summary>
        public DataSet GetAllPriceRows(int OFF_Id, int PCC_Id, int PVT_Id, bool PTA_Scale)
        {
            if (LocalCall)
                return ServerReference.GetAllPriceRows(OFF_Id, PCC_Id, PVT_Id, PTA_Scale);
            return RestCall<DataSet>("/EconomyPriceListsTariffWeightPrice/GetAllPriceRows/", new TariffWeightPriceGetAllPriceRowsParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id, PVT_Id = PVT_Id, PTA_Scale = PTA_Scale });
        }

        /// <summary>
        /// Deletes by PTA_Id, the id Save takes, and returns the bool the server side gives.
        /// </summary>
        public bool Delete(int OFF_Id, int PTA_Id)
        {
            if (LocalCall)
                return ServerReference.Delete(OFF_Id, PTA_Id);
            return RestCall<bool>("/EconomyPriceListsTariffWeightPrice/Delete/", new TariffWeightPriceDeleteParameter { OFF_Id = OFF_Id, PTA_Id = PTA_Id });
        }
    }
}
