/*
 * Forwards zone-to-zone price operations either to an in-process ServerPriceLists.ZonePrice or to
 * its REST routes. Each method tests the inherited LocalCall flag and otherwise packs its
 * arguments into a matching parameter object for RestCall<T>. Every call is scoped by OFF_Id and
 * PCC_Id, and nothing is stored between calls.
 */
using System.Data;

using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists;
using ServerPriceLists = Cyritia.Main.Server.Economy.PriceLists;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    public class ZonePrice : CallerBase, IZonePrice
    {
        /// <summary>
        /// This cast holds only while CreateServerReferenceInstance returns a
        /// ServerPriceLists.ZonePrice.
        /// </summary>
        private ServerPriceLists.ZonePrice ServerReference
        {
            get { return (ServerPriceLists.ZonePrice)UntypedServerReference; }
        }

        /// <summary>
        /// Builds the server object from the inherited settings and logger; this is the type the
        /// ServerReference cast expects.
        /// </summary>
        public override Cyritia.Main.Server.DatabaseAccess CreateServerReferenceInstance()
        {
            return new ServerPriceLists.ZonePrice(ConnectionSettings, CyritiaLogger);
        }

        public bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
                return ServerReference.CheckIfPriceCollectionIsUnconnected(OFF_Id, PCC_Id);
            return RestCall<bool>("/EconomyPriceListsZonePrice/CheckIfPriceCollectionIsUnconnected/", new ZonePriceCheckIfPriceCollectionIsUnconnectedParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id });
        }

        /// <summary>
        /// Sends a price for one vehicle type between PZO_Id_From and PZO_Id_To. PZP_Price is typed
        /// object, so a null or any other value reaches the server side as given.
        /// </summary>
        public int Save(int OFF_Id, int PCC_Id, int PVT_Id, int PZO_Id_From, int PZO_Id_To, object PZP_Price)
        {
            if (LocalCall)
                return ServerReference.Save(OFF_Id, PCC_Id, PVT_Id, PZO_Id_From, PZO_Id_To, PZP_Price);
            return RestCall<int>("/EconomyPriceListsZonePrice/Save/", new ZonePriceSaveParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id, PVT_Id = PVT_Id, PZO_Id_From = PZO_Id_From, PZO_Id_To = PZO_Id_To, PZP_Price = PZP_Price });
        }

        public DataSet GetAllPriceVehicleTypes(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllPriceVehicleTypes(OFF_Id, PCC_Id);
            return RestCall<DataSet>("/EconomyPriceListsZonePrice/GetAllPriceVehicleTypes/", new ZonePriceGetAllPriceVehicleTypesParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id });
        }

        public DataSet GetAllPriceZones(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllPriceZones(OFF_Id, PCC_Id);
            return RestCall<DataSet>("/EconomyPriceListsZonePrice/GetAllPriceZones/", new ZonePriceGetAllPriceZonesParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id });
        }

        /// <summary>
        /// GetTwoWayPrices and GetOneWayPrices take the same ids and differ only in the server
        /// method or route; which rows each returns is decided there.
        /// </summary>
        public DataSet GetTwoWayPrices(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
                return ServerReference.GetTwoWayPrices(OFF_Id, PCC_Id);
            return RestCall<DataSet>("/EconomyPriceListsZonePrice/GetTwoWayPrices/", new ZonePriceGetTwoWayPricesParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id });
        }

        public DataSet GetOneWayPrices(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
                return ServerReference.GetOneWayPrices(OFF_Id, PCC_Id);
            return RestCall<DataSet>("/EconomyPriceListsZonePrice/GetOneWayPrices/", new ZonePriceGetOneWayPricesParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id });
        }
    }
}
