/*
 * Gives callers one object for tariff-collection operations that either runs each request in
 * process or forwards it over REST. Each public method checks the inherited LocalCall flag. When
 * it is true, the method calls the matching method on a ServerPriceLists.TariffCollection reached
 * through ServerReference. Otherwise it builds a typed parameter object, passes it with a fixed
 * route to RestCall<T> and returns what comes back. The only state kept here is the parent id: it
 * is copied to the server object when set in local mode and attached as ParentId_Transport to
 * every remote request, so it must be set before the calls that depend on it.
 */
using System.Data;

using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists;
using ServerPriceLists = Cyritia.Main.Server.Economy.PriceLists;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    public class TariffCollection : CallerBase, Model.IChildK2ServerComponent, ITariffCollection
    {
        /// <summary>
        /// Stays 0 until ParentId is assigned, and that 0 is then what every remote request sends
        /// as ParentId_Transport.
        /// </summary>
        private int _parentId;

        /// <summary>
        /// This cast only holds because CreateServerReferenceInstance below returns a
        /// ServerPriceLists.TariffCollection. Change both together, or every local call fails with
        /// an InvalidCastException.
        /// </summary>
        private ServerPriceLists.TariffCollection ServerReference
        {
            get { return (ServerPriceLists.TariffCollection)UntypedServerReference; }
        }

        /// <summary>
        /// Builds the in-process server object from the inherited ConnectionSettings and
        /// CyritiaLogger; ServerReference casts to this exact type.
        /// </summary>
        public override Cyritia.Main.Server.DatabaseAccess CreateServerReferenceInstance()
        {
            return new ServerPriceLists.TariffCollection(ConnectionSettings, CyritiaLogger);
        }

        public int ParentId
        {
            get
            {
                return _parentId;
            }
            // The value is always kept in the field, because the remote path reads it from there
            // on each call.
            set
            {
                _parentId = value;
                // Only in local mode is the server object touched, so a remote proxy never reaches
                // for an in-process instance here.
                if (LocalCall)
                {
                    ServerReference.ParentId = value;
                }
            }
        }

        /// <summary>
        /// Returns the bool from the server object or from the CheckDelete route. Example: remote,
        /// ParentId 3, CheckDelete(5, 12) sends OFF_Id 5, TCO_Id 12 and ParentId_Transport 3.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int TCO_Id)
        {
            if (LocalCall)
                return ServerReference.CheckDelete(OFF_Id, TCO_Id);
            return RestCall<bool>("/EconomyPriceListsTariffCollection/CheckDelete/", new TariffCollectionCheckDeleteParameter { OFF_Id = OFF_Id, TCO_Id = TCO_Id, ParentId_Transport = ParentId });
        }

        /// <summary>
        /// Takes the same ids as CheckDelete, so a caller can check first and then delete with
        /// identical arguments.
        /// </summary>
        public bool Delete(int OFF_Id, int TCO_Id)
        {
            if (LocalCall)
                return ServerReference.Delete(OFF_Id, TCO_Id);
            return RestCall<bool>("/EconomyPriceListsTariffCollection/Delete/", new TariffCollectionDeleteParameter { OFF_Id = OFF_Id, TCO_Id = TCO_Id, ParentId_Transport = ParentId });
        }

        /// <summary>
        /// Keyed by SEL_Id rather than a TCO_Id; the DataSet from either path is returned
        /// unchanged.
        /// </summary>
        public DataSet GetAll(int OFF_Id, int SEL_Id)
        {
            if (LocalCall)
                return ServerReference.GetAll(OFF_Id, SEL_Id);
            return RestCall<DataSet>("/EconomyPriceListsTariffCollection/GetAll/", new TariffCollectionGetAllParameter { OFF_Id = OFF_Id, SEL_Id = SEL_Id, ParentId_Transport = ParentId });
        }

        public DataSet GetAllSingle(int OFF_Id, int TCO_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllSingle(OFF_Id, TCO_Id);
            return RestCall<DataSet>("/EconomyPriceListsTariffCollection/GetAllSingle/", new TariffCollectionGetAllSingleParameter { OFF_Id = OFF_Id, TCO_Id = TCO_Id, ParentId_Transport = ParentId });
        }

        /// <summary>
        /// TCO_Active is forwarded as given in both paths, so this one method sets the flag on or
        /// off.
        /// </summary>
        public bool SetActive(int OFF_Id, int TCO_Id, bool TCO_Active)
        {
            if (LocalCall)
                return ServerReference.SetActive(OFF_Id, TCO_Id, TCO_Active);
            return RestCall<bool>("/EconomyPriceListsTariffCollection/SetActive/", new TariffCollectionSetActiveParameter { OFF_Id = OFF_Id, TCO_Id = TCO_Id, TCO_Active = TCO_Active, ParentId_Transport = ParentId });
        }

        public bool SetDefault(int OFF_Id, int TCO_Id)
        {
            if (LocalCall)
                return ServerReference.SetDefault(OFF_Id, TCO_Id);
            return RestCall<bool>("/EconomyPriceListsTariffCollection/SetDefault/", new TariffCollectionSetDefaultParameter { OFF_Id = OFF_Id, TCO_Id = TCO_Id, ParentId_Transport = ParentId });
        }

        /// <summary>
        /// A null TCO_Name is passed on as is; this proxy checks none of its arguments.
        /// </summary>
        public bool SetName(int OFF_Id, int TCO_Id, string TCO_Name)
        {
            if (LocalCall)
                return ServerReference.SetName(OFF_Id, TCO_Id, TCO_Name);
            return RestCall<bool>("/EconomyPriceListsTariffCollection/SetName/", new TariffCollectionSetNameParameter { OFF_Id = OFF_Id, TCO_Id = TCO_Id, TCO_Name = TCO_Name, ParentId_Transport = ParentId });
        }

        /// <summary>
        /// Takes a generic ItemId instead of TCO_Id, and the parameter object carries it under that
        /// same name.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, int ItemId)
        {
            if (LocalCall)
                return ServerReference.ChangeOrderAlpha(OFF_Id, ItemId);
            return RestCall<bool>("/EconomyPriceListsTariffCollection/ChangeOrderAlpha/", new TariffCollectionChangeOrderAlphaParameter { OFF_Id = OFF_Id, ItemId = ItemId, ParentId_Transport = ParentId });
        }

        /// <summary>
        /// The up flag picks the direction and is forwarded unchanged.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int TCO_Id, bool up)
        {
            if (LocalCall)
                return ServerReference.ChangeOrder(OFF_Id, TCO_Id, up);
            return RestCall<bool>("/EconomyPriceListsTariffCollection/ChangeOrder/", new TariffCollectionChangeOrderParameter { OFF_Id = OFF_Id, TCO_Id = TCO_Id, up = up, ParentId_Transport = ParentId });
        }

        public DataSet GetSingle(int OFF_Id, int TCO_Id)
        {
            if (LocalCall)
                return ServerReference.GetSingle(OFF_Id, TCO_Id);
            return RestCall<DataSet>("/EconomyPriceListsTariffCollection/GetSingle/", new TariffCollectionGetSingleParameter { OFF_Id = OFF_Id, TCO_Id = TCO_Id, ParentId_Transport = ParentId });
        }

        /// <summary>
        /// Returns the int produced by the server side in either mode; TCO_Id and SEL_Id travel
        /// together with the name and description.
        /// </summary>
        public int Save(int OFF_Id, int TCO_Id, int SEL_Id, string TCO_Name, string TCO_Descr)
        {
            if (LocalCall)
                return ServerReference.Save(OFF_Id, TCO_Id, SEL_Id, TCO_Name, TCO_Descr);
            return RestCall<int>("/EconomyPriceListsTariffCollection/Save/", new TariffCollectionSaveParameter { OFF_Id = OFF_Id, TCO_Id = TCO_Id, SEL_Id = SEL_Id, TCO_Name = TCO_Name, TCO_Descr = TCO_Descr, ParentId_Transport = ParentId });
        }

        /// <summary>
        /// Forwards one zone pair, PZO_Id_From to PZO_Id_To, with the TAR_Id for it under
        /// collection TCO_Id.
        /// </summary>
        public bool SaveTariffZoneCombination(int OFF_Id, int TCO_Id, int PZO_Id_From, int PZO_Id_To, int TAR_Id)
        {
            if (LocalCall)
                return ServerReference.SaveTariffZoneCombination(OFF_Id, TCO_Id, PZO_Id_From, PZO_Id_To, TAR_Id);
            return RestCall<bool>("/EconomyPriceListsTariffCollection/SaveTariffZoneCombination/", new TariffCollectionSaveTariffZoneCombinationParameter { OFF_Id = OFF_Id, TCO_Id = TCO_Id, PZO_Id_From = PZO_Id_From, PZO_Id_To = PZO_Id_To, TAR_Id = TAR_Id, ParentId_Transport = ParentId });
        }

        public DataSet GetAllTariffCombinations(int OFF_Id, int TCO_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllTariffCombinations(OFF_Id, TCO_Id);
            return RestCall<DataSet>("/EconomyPriceListsTariffCollection/GetAllTariffCombinations/", new TariffCollectionGetAllTariffCombinationsParameter { OFF_Id = OFF_Id, TCO_Id = TCO_Id, ParentId_Transport = ParentId });
        }

        /// <summary>
        /// Adds PZC_Id and a starting zone PZO_Id_From to the collection ids, all sent with
        /// ParentId_Transport on the remote path.
        /// </summary>
        public DataSet GetAllTariffCombinationsZone(int OFF_Id, int TCO_Id, int PZC_Id, int PZO_Id_From)
        {
            if (LocalCall)
                return ServerReference.GetAllTariffCombinationsZone(OFF_Id, TCO_Id, PZC_Id, PZO_Id_From);
            return RestCall<DataSet>("/EconomyPriceListsTariffCollection/GetAllTariffCombinationsZone/", new TariffCollectionGetAllTariffCombinationsZoneParameter { OFF_Id = OFF_Id, TCO_Id = TCO_Id, PZC_Id = PZC_Id, PZO_Id_From = PZO_Id_From, ParentId_Transport = ParentId });
        }

        public DataSet GetAllTariffs(int OFF_Id, int TCO_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllTariffs(OFF_Id, TCO_Id);
            return RestCall<DataSet>("/EconomyPriceListsTariffCollection/GetAllTariffs/", new TariffCollectionGetAllTariffsParameter { OFF_Id = OFF_Id, TCO_Id = TCO_Id, ParentId_Transport = ParentId });
        }

        /// <summary>
        /// Like GetAllPriceZones below, this is keyed by OFF_Id and SEL_Id, not by a tariff
        /// collection id.
        /// </summary>
        public DataSet GetAllPriceZoneCollections(int OFF_Id, int SEL_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllPriceZoneCollections(OFF_Id, SEL_Id);
            return RestCall<DataSet>("/EconomyPriceListsTariffCollection/GetAllPriceZoneCollections/", new TariffCollectionGetAllPriceZoneCollectionsParameter { OFF_Id = OFF_Id, SEL_Id = SEL_Id, ParentId_Transport = ParentId });
        }

        public DataSet GetAllPriceZones(int OFF_Id, int SEL_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllPriceZones(OFF_Id, SEL_Id);
            return RestCall<DataSet>("/EconomyPriceListsTariffCollection/GetAllPriceZones/", new TariffCollectionGetAllPriceZonesParameter { OFF_Id = OFF_Id, SEL_Id = SEL_Id, ParentId_Transport = ParentId });
        }
    }
}
