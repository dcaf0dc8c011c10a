/*
 * Routes kilometer-price reads and saves either to an in-process
 * Server.Economy.PriceLists.KilometerPrice object or, when CallerBase.LocalCall is false, through
 * RestCall<T> to paths under "/EconomyPriceListsKilometerPrice/". Unlike the GeoZone proxies it
 * keeps no ParentId, so its remote parameter objects carry only the method arguments.
 */
using Cyritia.Main.Server.Economy.PriceLists;
using System.Data;
using Cyritia.Main.Server;
using Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    /// <summary>
    /// Implements only IKilometerPrice, not IChildK2ServerComponent, which is why there is no
    /// ParentId property here.
    /// </summary>
    public class KilometerPrice : CallerBase , IKilometerPrice
    {
        #region *** Local ***
        /// <summary>
        /// Casts the inherited UntypedServerReference to the kilometer-price server type. Any other
        /// type throws InvalidCastException.
        /// </summary>
        private Server.Economy.PriceLists.KilometerPrice ServerReference {

            get { return (Server.Economy.PriceLists.KilometerPrice)UntypedServerReference; }
        }

        /// <summary>
        /// Builds the in-process server object from the inherited ConnectionSettings and
        /// CyritiaLogger.
        /// </summary>
        public override DatabaseAccess CreateServerReferenceInstance()
        {
            return new Server.Economy.PriceLists.KilometerPrice(ConnectionSettings, CyritiaLogger);
        }
        #endregion


        #region *** Remote ***

        #endregion


        /// <summary>
        /// Returns the DataSet for one PCC_Id. The remote request holds OFF_Id and PCC_Id and
        /// nothing else.
        /// </summary>
        public DataSet GetPrices(int OFF_Id, int PCC_Id)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.GetPrices(OFF_Id, PCC_Id);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.KilometerPriceGetPricesParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.KilometerPriceGetPricesParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.PCC_Id = PCC_Id;

            // Call Rest Service
            return this.RestCall<DataSet>("/EconomyPriceListsKilometerPrice/GetPrices/", parameters);

            #endregion

        }

        /// <summary>
        /// PKP_KilometerPrice is typed object, so any value compiles. Both paths hand it on without
        /// conversion, and the int result comes from the server side.
        /// </summary>
        public int Save(int OFF_Id, int PCC_Id, int PVT_Id, object PKP_KilometerPrice)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.Save(OFF_Id, PCC_Id, PVT_Id, PKP_KilometerPrice);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.KilometerPriceSaveParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.KilometerPriceSaveParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.PCC_Id = PCC_Id;
            parameters.PVT_Id = PVT_Id;
            // Copied as the same object reference, with no cast to a numeric type here.
            parameters.PKP_KilometerPrice = PKP_KilometerPrice;

            // Call Rest Service
            return this.RestCall<int>("/EconomyPriceListsKilometerPrice/Save/", parameters);

            #endregion

        }

        /// <summary>
        /// Relays the bool from CheckIfPriceCollectionIsUnconnected for one PCC_Id. Save does not
        /// call it.
        /// </summary>
        public bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.CheckIfPriceCollectionIsUnconnected(OFF_Id, PCC_Id);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.KilometerPriceCheckIfPriceCollectionIsUnconnectedParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.KilometerPriceCheckIfPriceCollectionIsUnconnectedParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.PCC_Id = PCC_Id;

            // Call Rest Service
            return this.RestCall<bool>("/EconomyPriceListsKilometerPrice/CheckIfPriceCollectionIsUnconnected/", parameters);

            #endregion

        }

    }
}
