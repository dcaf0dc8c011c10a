/*
 * Forwards time-based price operations for a price collection either to an in-process
 * ServerPriceLists.TimePrice or, when LocalCall is false, to REST routes through RestCall<T> with
 * a typed parameter object. No state is kept between calls.
 */
using System.Data;

using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists;
using ServerPriceLists = Cyritia.Main.Server.Economy.PriceLists;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    public class TimePrice : CallerBase, ITimePrice
    {
        /// <summary>
        /// This cast holds only while CreateServerReferenceInstance creates a
        /// ServerPriceLists.TimePrice.
        /// </summary>
        private ServerPriceLists.TimePrice ServerReference
        {
            get { return (ServerPriceLists.TimePrice)UntypedServerReference; }
        }

        /// <summary>
        /// Builds the in-process server object from the inherited settings and logger, the type the
        /// ServerReference cast expects.
        /// </summary>
        public override Cyritia.Main.Server.DatabaseAccess CreateServerReferenceInstance()
        {
            return new ServerPriceLists.TimePrice(ConnectionSettings, CyritiaLogger);
        }

        public bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
                return ServerReference.CheckIfPriceCollectionIsUnconnected(OFF_Id, PCC_Id);
            return RestCall<bool>("/EconomyPriceListsTimePrice/CheckIfPriceCollectionIsUnconnected/", new TimePriceCheckIfPriceCollectionIsUnconnectedParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id });
        }

        /// <summary>
        /// Prices are requested per OFF_Id and PCC_Id only, with no vehicle type argument.
        /// </summary>
        public DataSet GetPrices(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
                return ServerReference.GetPrices(OFF_Id, PCC_Id);
            return RestCall<DataSet>("/EconomyPriceListsTimePrice/GetPrices/", new TimePriceGetPricesParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id });
        }

        /// <summary>
        /// PTP_UnitPrice and PTP_UnitPriceResource are typed object, so this proxy neither converts
        /// nor checks them. They reach the server object or the parameter object as given, and a
        /// null stays null.
        /// </summary>
        public int Save(int OFF_Id, int PCC_Id, int PVT_Id, bool PTP_Scale, bool PTP_StartedUnits, decimal PTP_UnitMinutes, object PTP_UnitPrice, object PTP_UnitPriceResource)
        {
            if (LocalCall)
                return ServerReference.Save(OFF_Id, PCC_Id, PVT_Id, PTP_Scale, PTP_StartedUnits, PTP_UnitMinutes, PTP_UnitPrice, PTP_UnitPriceResource);
            return RestCall<int>("/EconomyPriceListsTimePrice/Save/", new TimePriceSaveParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id, PVT_Id = PVT_Id, PTP_Scale = PTP_Scale, PTP_StartedUnits = PTP_StartedUnits, PTP_UnitMinutes = PTP_UnitMinutes, PTP_UnitPrice = PTP_UnitPrice, PTP_UnitPriceResource = PTP_UnitPriceResource });
        }
    }
}
