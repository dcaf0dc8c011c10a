/*
 * Exposes collection-level GeoZone operations, including import and export helpers, behind a
 * single API that runs in-process or over REST. Each method tests CallerBase.LocalCall. When it is
 * true, the method returns the result of the same-named method on a
 * Server.Economy.PriceLists.GeoZoneCollection object. Otherwise it fills a
 * GeoZoneCollection…Parameter object and returns what RestCall<T> yields for a path under
 * "/EconomyPriceListsGeoZoneCollection/". ParentId is the only state kept: the setter copies it to
 * the server object in local mode, and each remote request carries it as ParentId_Transport. It
 * must therefore be assigned before the operations are called.
 */
using Cyritia.Main.Server.Economy.PriceLists;
using System.Data;
using Cyritia.Main.Server;
using Cyritia.Main.Model;
using Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    /// <summary>
    /// Follows the same local-or-remote pattern as the GeoZone proxy but targets the
    /// collection-level server type and endpoint prefix. The inherited CallerBase members supply
    /// the mode flag, the untyped server object and RestCall.
    /// </summary>
    public class GeoZoneCollection : CallerBase , IGeoZoneCollection, IChildK2ServerComponent
    {
        #region *** Local ***
        /// <summary>
        /// Casts the inherited UntypedServerReference to the collection server type. Any other type
        /// throws InvalidCastException, and a null reference fails at the first member access in a
        /// local branch.
        /// </summary>
        private Server.Economy.PriceLists.GeoZoneCollection ServerReference {

            get { return (Server.Economy.PriceLists.GeoZoneCollection)UntypedServerReference; }
        }

        /// <summary>
        /// Creates the in-process collection server object from the inherited ConnectionSettings
        /// and CyritiaLogger. The returned type is the one ServerReference casts to.
        /// </summary>
        public override DatabaseAccess CreateServerReferenceInstance()
        {
            return new Server.Economy.PriceLists.GeoZoneCollection(ConnectionSettings, CyritiaLogger);
        }

        /// <summary>
        /// Holds ParentId on the proxy itself. This keeps the value available for remote requests,
        /// which never read the server object. It defaults to 0.
        /// </summary>
        private int _parentId;
        /// <summary>
        /// Parent key for every collection operation. It reaches the server object only through
        /// this setter, and reaches the endpoints only through ParentId_Transport.
        /// </summary>
        public int ParentId 
        {
            get
            {
                return _parentId;
            }
            set
            {
                // Saved before the mode test, so the proxy's copy is current regardless of
                // LocalCall.
                _parentId = value;
            #region *** Local ***
                // Assigning ParentId while LocalCall is false does not update the server object.
                // If the mode can change between setting ParentId and calling an operation, set
                // ParentId again afterwards.
                if (CallerBase.LocalCall)
                {
                    ServerReference.ParentId = value;
                }
            #endregion
            }
        }
        #endregion


        #region *** Remote ***

        #endregion


        /// <summary>
        /// Forwards OFF_Id, GZC_Id and GZC_Name to SetName and relays the bool. The name is not
        /// trimmed or checked, so null and empty strings are sent as they are.
        /// </summary>
        public bool SetName(int OFF_Id, int GZC_Id, string GZC_Name)
        {

            #region *** Local ***
            // Checking local mode first means ParentId is not re-sent here; the server object
            // received it earlier through the setter.
            if (CallerBase.LocalCall)
            {
                return ServerReference.SetName(OFF_Id, GZC_Id, GZC_Name);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionSetNameParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionSetNameParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZC_Id = GZC_Id;
            parameters.GZC_Name = GZC_Name;
            // If ParentId was never assigned, this carries 0. For example, SetName(3, 12, "Zones
            // A") then sends OFF_Id 3, GZC_Id 12, GZC_Name "Zones A" and ParentId_Transport 0.
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<bool>("/EconomyPriceListsGeoZoneCollection/SetName/", parameters);

            #endregion

        }


        /// <summary>
        /// Returns the DataSet from GetAllSingle for one GZC_Id. Its contents come entirely from
        /// the answering side.
        /// </summary>
        public DataSet GetAllSingle(int OFF_Id, int GZC_Id)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.GetAllSingle(OFF_Id, GZC_Id);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionGetAllSingleParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionGetAllSingleParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZC_Id = GZC_Id;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<DataSet>("/EconomyPriceListsGeoZoneCollection/GetAllSingle/", parameters);

            #endregion

        }

        /// <summary>
        /// Takes the same two ids as GetAllSingle but targets the distinct GetSingle operation. The
        /// DataSet is relayed without change.
        /// </summary>
        public DataSet GetSingle(int OFF_Id, int GZC_Id)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.GetSingle(OFF_Id, GZC_Id);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionGetSingleParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionGetSingleParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZC_Id = GZC_Id;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<DataSet>("/EconomyPriceListsGeoZoneCollection/GetSingle/", parameters);

            #endregion

        }

        /// <summary>
        /// Fetches a DataSet from GetZonesForImportMatching for one GZC_Id. Like every method here
        /// it is a single round trip, and this class keeps no result between calls.
        /// </summary>
        public DataSet GetZonesForImportMatching(int OFF_Id, int GZC_Id)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.GetZonesForImportMatching(OFF_Id, GZC_Id);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionGetZonesForImportMatchingParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionGetZonesForImportMatchingParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZC_Id = GZC_Id;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<DataSet>("/EconomyPriceListsGeoZoneCollection/GetZonesForImportMatching/", parameters);

            #endregion

        }

        /// <summary>
        /// Returns the DataSet from GetZoneExportData for the OFF_Id and GZC_Id pair. No shaping or
        /// filtering happens on the proxy side.
        /// </summary>
        public DataSet GetZoneExportData(int OFF_Id, int GZC_Id)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.GetZoneExportData(OFF_Id, GZC_Id);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionGetZoneExportDataParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionGetZoneExportDataParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZC_Id = GZC_Id;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<DataSet>("/EconomyPriceListsGeoZoneCollection/GetZoneExportData/", parameters);

            #endregion

        }

        /// <summary>
        /// Sends GZO_Id, GZC_Id and GZO_Name to SaveGeoZoneForImport and returns the int from that
        /// side. The class does not interpret the int or feed it into any later call.
        /// </summary>
        public int SaveGeoZoneForImport(int OFF_Id, int GZO_Id, int GZC_Id, string GZO_Name)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.SaveGeoZoneForImport(OFF_Id, GZO_Id, GZC_Id, GZO_Name);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionSaveGeoZoneForImportParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionSaveGeoZoneForImportParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZO_Id = GZO_Id;
            parameters.GZC_Id = GZC_Id;
            parameters.GZO_Name = GZO_Name;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<int>("/EconomyPriceListsGeoZoneCollection/SaveGeoZoneForImport/", parameters);

            #endregion

        }

        /// <summary>
        /// Relays one zip code row to SaveImportedGeoZoneZipCode. The remote fields are the
        /// lower-case zipCode and zipCity, matching the argument names. Each row is its own
        /// request; this class adds no grouping or rollback across several calls.
        /// </summary>
        public bool SaveImportedGeoZoneZipCode(int OFF_Id, int GZO_Id, int GZC_Id, int COU_Id, string zipCode, string zipCity)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.SaveImportedGeoZoneZipCode(OFF_Id, GZO_Id, GZC_Id, COU_Id, zipCode, zipCity);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionSaveImportedGeoZoneZipCodeParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionSaveImportedGeoZoneZipCodeParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZO_Id = GZO_Id;
            parameters.GZC_Id = GZC_Id;
            parameters.COU_Id = COU_Id;
            // Copied verbatim into the parameter object, so null or empty strings are sent as they
            // are.
            parameters.zipCode = zipCode;
            parameters.zipCity = zipCity;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<bool>("/EconomyPriceListsGeoZoneCollection/SaveImportedGeoZoneZipCode/", parameters);

            #endregion

        }

        /// <summary>
        /// Looks up by COU_Name and returns the int from GetCountryByName. The name string is
        /// forwarded as given, without trimming or case changes here.
        /// </summary>
        public int GetCountryByName(int OFF_Id, string COU_Name)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.GetCountryByName(OFF_Id, COU_Name);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionGetCountryByNameParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionGetCountryByNameParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.COU_Name = COU_Name;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<int>("/EconomyPriceListsGeoZoneCollection/GetCountryByName/", parameters);

            #endregion

        }

        /// <summary>
        /// The code-based counterpart of GetCountryByName. COU_Code goes out unchanged, and the int
        /// result is relayed as received.
        /// </summary>
        public int GetCountryByCode(int OFF_Id, string COU_Code)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.GetCountryByCode(OFF_Id, COU_Code);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionGetCountryByCodeParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionGetCountryByCodeParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.COU_Code = COU_Code;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<int>("/EconomyPriceListsGeoZoneCollection/GetCountryByCode/", parameters);

            #endregion

        }

        /// <summary>
        /// Saves with OFF_Id, GZC_Id, SEL_Id and GZC_Name and returns the server's int. All four
        /// values are copied without checks, so a 0 id is sent as 0.
        /// </summary>
        public int Save(int OFF_Id, int GZC_Id, int SEL_Id, string GZC_Name)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.Save(OFF_Id, GZC_Id, SEL_Id, GZC_Name);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionSaveParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionSaveParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZC_Id = GZC_Id;
            parameters.SEL_Id = SEL_Id;
            parameters.GZC_Name = GZC_Name;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<int>("/EconomyPriceListsGeoZoneCollection/Save/", parameters);

            #endregion

        }

        /// <summary>
        /// Relays the bool from CheckDelete for one GZC_Id. Delete below does not consult it, so a
        /// caller that wants both must call them in order.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int GZC_Id)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.CheckDelete(OFF_Id, GZC_Id);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionCheckDeleteParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionCheckDeleteParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZC_Id = GZC_Id;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<bool>("/EconomyPriceListsGeoZoneCollection/CheckDelete/", parameters);

            #endregion

        }

        /// <summary>
        /// Sends OFF_Id and GZC_Id to Delete and returns its bool. The proxy itself neither checks
        /// nor removes anything.
        /// </summary>
        public bool Delete(int OFF_Id, int GZC_Id)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.Delete(OFF_Id, GZC_Id);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionDeleteParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionDeleteParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZC_Id = GZC_Id;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<bool>("/EconomyPriceListsGeoZoneCollection/Delete/", parameters);

            #endregion

        }

        /// <summary>
        /// The id parameter here is named ItemId, and the remote parameter object has an ItemId
        /// field to match. Passing a GZC_Id value simply arrives under that name.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, int ItemId)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.ChangeOrderAlpha(OFF_Id, ItemId);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionChangeOrderAlphaParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionChangeOrderAlphaParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.ItemId = ItemId;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<bool>("/EconomyPriceListsGeoZoneCollection/ChangeOrderAlpha/", parameters);

            #endregion

        }

        /// <summary>
        /// Forwards the Up flag together with GZC_Id. The direction's meaning and any boundary
        /// behaviour are defined by the server side.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int GZC_Id, bool Up)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.ChangeOrder(OFF_Id, GZC_Id, Up);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionChangeOrderParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionChangeOrderParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZC_Id = GZC_Id;
            parameters.Up = Up;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<bool>("/EconomyPriceListsGeoZoneCollection/ChangeOrder/", parameters);

            #endregion

        }

        /// <summary>
        /// Sends GZC_Active as given and returns the bool. Repeating a call with the same value
        /// produces a second identical request.
        /// </summary>
        public bool SetActive(int OFF_Id, int GZC_Id, bool GZC_Active)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.SetActive(OFF_Id, GZC_Id, GZC_Active);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionSetActiveParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionSetActiveParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZC_Id = GZC_Id;
            parameters.GZC_Active = GZC_Active;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<bool>("/EconomyPriceListsGeoZoneCollection/SetActive/", parameters);

            #endregion

        }

        /// <summary>
        /// Relays SetDefault's bool for one GZC_Id. The proxy makes no changes to other collections
        /// itself.
        /// </summary>
        public bool SetDefault(int OFF_Id, int GZC_Id)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.SetDefault(OFF_Id, GZC_Id);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionSetDefaultParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionSetDefaultParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZC_Id = GZC_Id;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<bool>("/EconomyPriceListsGeoZoneCollection/SetDefault/", parameters);

            #endregion

        }

        /// <summary>
        /// Copies by GZC_Id into the target SEL_Id_To and returns the int from Copy. The target
        /// travels in its own SEL_Id_To field.
        /// </summary>
        public int Copy(int OFF_Id, int GZC_Id, int SEL_Id_To)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.Copy(OFF_Id, GZC_Id, SEL_Id_To);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionCopyParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionCopyParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZC_Id = GZC_Id;
            parameters.SEL_Id_To = SEL_Id_To;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<int>("/EconomyPriceListsGeoZoneCollection/Copy/", parameters);

            #endregion

        }

        /// <summary>
        /// Lists by SEL_Id, which is one level above the GZC_Id used by most methods here. The
        /// DataSet is returned unchanged.
        /// </summary>
        public DataSet GetAll(int OFF_Id, int SEL_Id)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.GetAll(OFF_Id, SEL_Id);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionGetAllParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionGetAllParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.SEL_Id = SEL_Id;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<DataSet>("/EconomyPriceListsGeoZoneCollection/GetAll/", parameters);

            #endregion

        }

        /// <summary>
        /// Sends SEL_Id_From and SEL_Id_To exactly as ordered. Identical values are not rejected
        /// here.
        /// </summary>
        public bool CopyRoot(int OFF_Id, int SEL_Id_From, int SEL_Id_To)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.CopyRoot(OFF_Id, SEL_Id_From, SEL_Id_To);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionCopyRootParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionCopyRootParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.SEL_Id_From = SEL_Id_From;
            parameters.SEL_Id_To = SEL_Id_To;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<bool>("/EconomyPriceListsGeoZoneCollection/CopyRoot/", parameters);

            #endregion

        }

        /// <summary>
        /// GZC_Id_Move and GZC_Id_Target are sent under their own names, so swapping the arguments
        /// sends a different request.
        /// </summary>
        public bool ChangeOrderDrag(int OFF_Id, int GZC_Id_Move, int GZC_Id_Target)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.ChangeOrderDrag(OFF_Id, GZC_Id_Move, GZC_Id_Target);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionChangeOrderDragParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCollectionChangeOrderDragParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZC_Id_Move = GZC_Id_Move;
            parameters.GZC_Id_Target = GZC_Id_Target;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<bool>("/EconomyPriceListsGeoZoneCollection/ChangeOrderDrag/", parameters);

            #endregion

        }

    }
}
