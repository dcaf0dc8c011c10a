/*
 * Forwards weight-and-distance price operations either to an in-process
 * ServerPriceLists.WeightKilometerPrice or to its REST routes. Each method branches on the
 * inherited LocalCall flag. On the remote path it copies its arguments into a same-named parameter
 * object and hands it with a fixed route to RestCall<T>. Most calls are scoped by OFF_Id, PCC_Id,
 * PVT_Id and the Scale flag, and no state is held here.
 */
using System.Data;

using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists;
using ServerPriceLists = Cyritia.Main.Server.Economy.PriceLists;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    public class WeightKilometerPrice : CallerBase, IWeightKilometerPrice
    {
        /// <summary>
        /// This cast holds only while CreateServerReferenceInstance returns a
        /// ServerPriceLists.WeightKilometerPrice.
        /// </summary>
        private ServerPriceLists.WeightKilometerPrice ServerReference
        {
            get { return (ServerPriceLists.WeightKilometerPrice)UntypedServerReference; }
        }

        /// <summary>
        /// Creates the server object with the inherited settings and logger; ServerReference casts
        /// to this type.
        /// </summary>
        public override Cyritia.Main.Server.DatabaseAccess CreateServerReferenceInstance()
        {
            return new ServerPriceLists.WeightKilometerPrice(ConnectionSettings, CyritiaLogger);
        }

        public bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
                return ServerReference.CheckIfPriceCollectionIsUnconnected(OFF_Id, PCC_Id);
            return RestCall<bool>("/EconomyPriceListsWeightKilometerPrice/CheckIfPriceCollectionIsUnconnected/", new WeightKilometerPriceCheckIfPriceCollectionIsUnconnectedParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id });
        }

        public DataSet GetAllPriceVehicleTypes(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllPriceVehicleTypes(OFF_Id, PCC_Id);
            return RestCall<DataSet>("/EconomyPriceListsWeightKilometerPrice/GetAllPriceVehicleTypes/", new WeightKilometerPriceGetAllPriceVehicleTypesParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id });
        }

        /// <summary>
        /// PWP_Distance is forwarded on top of the collection, vehicle type and Scale arguments.
        /// </summary>
        public DataSet GetAllPriceRows(int OFF_Id, int PCC_Id, int PVT_Id, bool Scale, decimal PWP_Distance)
        {
            if (LocalCall)
                return ServerReference.GetAllPriceRows(OFF_Id, PCC_Id, PVT_Id, Scale, PWP_Distance);
            return RestCall<DataSet>("/EconomyPriceListsWeightKilometerPrice/GetAllPriceRows/", new WeightKilometerPriceGetAllPriceRowsParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id, PVT_Id = PVT_Id, Scale = Scale, PWP_Distance = PWP_Distance });
        }

        /// <summary>
        /// GetAllWeights and GetAllIntervals below take the same four arguments and differ only in
        /// the server method or route they reach.
        /// </summary>
        public DataSet GetAllWeights(int OFF_Id, int PCC_Id, int PVT_Id, bool Scale)
        {
            if (LocalCall)
                return ServerReference.GetAllWeights(OFF_Id, PCC_Id, PVT_Id, Scale);
            return RestCall<DataSet>("/EconomyPriceListsWeightKilometerPrice/GetAllWeights/", new WeightKilometerPriceGetAllWeightsParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id, PVT_Id = PVT_Id, Scale = Scale });
        }

        public DataSet GetAllIntervals(int OFF_Id, int PCC_Id, int PVT_Id, bool Scale)
        {
            if (LocalCall)
                return ServerReference.GetAllIntervals(OFF_Id, PCC_Id, PVT_Id, Scale);
            return RestCall<DataSet>("/EconomyPriceListsWeightKilometerPrice/GetAllIntervals/", new WeightKilometerPriceGetAllIntervalsParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id, PVT_Id = PVT_Id, Scale = Scale });
        }

        /// <summary>
        /// Takes no row id, only the same OFF_Id, PCC_Id, PVT_Id and Scale the read methods use;
        /// what that selects is left to the server side.
        /// </summary>
        public bool Delete(int OFF_Id, int PCC_Id, int PVT_Id, bool Scale)
        {
            if (LocalCall)
                return ServerReference.Delete(OFF_Id, PCC_Id, PVT_Id, Scale);
            return RestCall<bool>("/EconomyPriceListsWeightKilometerPrice/Delete/", new WeightKilometerPriceDeleteParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id, PVT_Id = PVT_Id, Scale = Scale });
        }

        /// <summary>
        /// PWP_Price and PWP_PriceResource are nullable and pass through unchanged, null included.
        /// The parameter property is spelled PWP_distance, as here, so renaming one means renaming
        /// the other.
        /// </summary>
        public int Save(int OFF_Id, int PCC_Id, int PVT_Id, bool Scale, decimal? PWP_Price, decimal? PWP_PriceResource, decimal PWP_Weight, decimal PWP_distance)
        {
            if (LocalCall)
                return ServerReference.Save(OFF_Id, PCC_Id, PVT_Id, Scale, PWP_Price, PWP_PriceResource, PWP_Weight, PWP_distance);
            return RestCall<int>("/EconomyPriceListsWeightKilometerPrice/Save/", new WeightKilometerPriceSaveParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id, PVT_Id = PVT_Id, Scale = Scale, PWP_Price = PWP_Price, PWP_PriceResource = PWP_PriceResource, PWP_Weight = PWP_Weight, PWP_distance = PWP_distance });
        }
    }
}
