/*
 * Gives callers one GeoZone API that runs either in-process or over REST. Every public method
 * first checks CallerBase.LocalCall; when it is true, the method returns the result of the
 * same-named method on a Server.Economy.PriceLists.GeoZone object. Otherwise it copies its
 * arguments into a matching parameter object and returns what RestCall<T> yields for a path under
 * "/EconomyPriceListsGeoZone/". The only state held here is ParentId: the setter mirrors it onto
 * the server object in local mode, and every remote call sends it as ParentId_Transport. No method
 * sets ParentId, so assign it before calling any operation, and note that no argument is validated
 * in this class.
 */
using Cyritia.Main.Server.Economy.PriceLists;
using System.Data;
using Cyritia.Main.Server;
using Cyritia.Main.Model;
using Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    /// <summary>
    /// Both interfaces are met by the public members below. The local and remote plumbing used
    /// throughout (LocalCall, UntypedServerReference, RestCall, ConnectionSettings, CyritiaLogger)
    /// is inherited from CallerBase.
    /// </summary>
    public class GeoZone : CallerBase , IGeoZone, IChildK2ServerComponent
    {
        #region *** Local ***
        /// <summary>
        /// Typed view of the inherited UntypedServerReference. The explicit cast throws
        /// InvalidCastException if the base holds another type. A null reference passes the cast
        /// and then fails with NullReferenceException at the member call that follows. It is read
        /// only inside LocalCall branches and in the ParentId setter.
        /// </summary>
        private Server.Economy.PriceLists.GeoZone ServerReference {

            get { return (Server.Economy.PriceLists.GeoZone)UntypedServerReference; }
        }

        /// <summary>
        /// Builds the in-process server object from the inherited ConnectionSettings and
        /// CyritiaLogger. It returns a Server GeoZone typed as DatabaseAccess, which is the
        /// concrete type the ServerReference cast above converts back to.
        /// </summary>
        public override DatabaseAccess CreateServerReferenceInstance()
        {
            return new Server.Economy.PriceLists.GeoZone(ConnectionSettings, CyritiaLogger);
        }

        /// <summary>
        /// Backing value for ParentId, kept on the proxy in both modes so the remote branches can
        /// read it. It stays 0 until something assigns it.
        /// </summary>
        private int _parentId;
        /// <summary>
        /// Parent key carried with every operation. Remote methods copy it into ParentId_Transport,
        /// while local calls rely on the setter having already pushed it onto the server object.
        /// </summary>
        public int ParentId 
        {
            get
            {
                return _parentId;
            }
            set
            {
                // Stored first and unconditionally, so a later remote call still sends the value
                // even when the server object is never created or touched.
                _parentId = value;
            #region *** Local ***
                // Only in local mode is the value copied to the server object. If ParentId is set
                // while LocalCall is false, the server object's ParentId stays as it was. Set
                // ParentId while LocalCall holds the value it will have when the operations run.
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
        /// Forwards a rename of one GZO_Id under OFF_Id. The local branch returns the server
        /// object's bool; the remote branch returns the bool that RestCall&lt;bool&gt; yields for
        /// SetName. GZO_Name is passed on as given, with null or empty strings not checked here.
        /// </summary>
        public bool SetName(int OFF_Id, int GZO_Id, string GZO_Name)
        {

            #region *** Local ***
            // The mode check comes first in every method, so a local call never builds a parameter
            // object or reaches the REST layer. ParentId is not passed on this path because the
            // setter already placed it on the server object.
            if (CallerBase.LocalCall)
            {
                return ServerReference.SetName(OFF_Id, GZO_Id, GZO_Name);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneSetNameParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneSetNameParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZO_Id = GZO_Id;
            parameters.GZO_Name = GZO_Name;
            // Every remote parameter object gets the proxy's current ParentId. For example, after
            // ParentId = 7, SetName(1, 2, "North") sends OFF_Id 1, GZO_Id 2, GZO_Name "North" and
            // ParentId_Transport 7. If ParentId was never set, 0 is sent.
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<bool>("/EconomyPriceListsGeoZone/SetName/", parameters);

            #endregion

        }


        /// <summary>
        /// Returns a DataSet for the OFF_Id and GZO_Id pair, from the server object locally or from
        /// the GetAllSingle endpoint remotely. The tables and rows inside are defined by whichever
        /// side answers; this method passes the DataSet through untouched.
        /// </summary>
        public DataSet GetAllSingle(int OFF_Id, int GZO_Id)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.GetAllSingle(OFF_Id, GZO_Id);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneGetAllSingleParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneGetAllSingleParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZO_Id = GZO_Id;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<DataSet>("/EconomyPriceListsGeoZone/GetAllSingle/", parameters);

            #endregion

        }

        /// <summary>
        /// Takes the same inputs and gives the same DataSet result type as GetAllSingle, but is
        /// routed to the separate GetSingle operation on either side.
        /// </summary>
        public DataSet GetSingle(int OFF_Id, int GZO_Id)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.GetSingle(OFF_Id, GZO_Id);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneGetSingleParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneGetSingleParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZO_Id = GZO_Id;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<DataSet>("/EconomyPriceListsGeoZone/GetSingle/", parameters);

            #endregion

        }

        /// <summary>
        /// Takes only OFF_Id, so the remote parameter object carries just that and ParentId. The
        /// DataSet comes back unchanged from the chosen side.
        /// </summary>
        public DataSet GetAllZoneDirectionCodes(int OFF_Id)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.GetAllZoneDirectionCodes(OFF_Id);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneGetAllZoneDirectionCodesParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneGetAllZoneDirectionCodesParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<DataSet>("/EconomyPriceListsGeoZone/GetAllZoneDirectionCodes/", parameters);

            #endregion

        }

        /// <summary>
        /// Returns an int produced on the server side. In remote mode all six arguments plus
        /// ParentId are copied field for field, and the ZipCode and GZZ_ZipCity strings are sent as
        /// given, including null or empty.
        /// </summary>
        public int SaveGeoZoneZipCode(int OFF_Id, int GZO_Id, int GZO_GZC_Id, int GZZ_COU_Id, string ZipCode, string GZZ_ZipCity)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.SaveGeoZoneZipCode(OFF_Id, GZO_Id, GZO_GZC_Id, GZZ_COU_Id, ZipCode, GZZ_ZipCity);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneSaveGeoZoneZipCodeParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneSaveGeoZoneZipCodeParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZO_Id = GZO_Id;
            parameters.GZO_GZC_Id = GZO_GZC_Id;
            parameters.GZZ_COU_Id = GZZ_COU_Id;
            parameters.ZipCode = ZipCode;
            parameters.GZZ_ZipCity = GZZ_ZipCity;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<int>("/EconomyPriceListsGeoZone/SaveGeoZoneZipCode/", parameters);

            #endregion

        }

        /// <summary>
        /// The widest call in this class, with eight arguments. GZO_Color is int?, so a null colour
        /// stays null on both paths rather than turning into 0. The int result is whatever the
        /// server side returns; nothing here interprets it.
        /// </summary>
        public int Save(int OFF_Id, int GZO_Id, int GZO_GZC_Id, int GZO_ZDC_Id, int? GZO_Color, string GZO_Code, string GZO_Name, string GZO_Descr)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.Save(OFF_Id, GZO_Id, GZO_GZC_Id, GZO_ZDC_Id, GZO_Color, GZO_Code, GZO_Name, GZO_Descr);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneSaveParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneSaveParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZO_Id = GZO_Id;
            parameters.GZO_GZC_Id = GZO_GZC_Id;
            parameters.GZO_ZDC_Id = GZO_ZDC_Id;
            parameters.GZO_Color = GZO_Color;
            parameters.GZO_Code = GZO_Code;
            parameters.GZO_Name = GZO_Name;
            parameters.GZO_Descr = GZO_Descr;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<int>("/EconomyPriceListsGeoZone/Save/", parameters);

            #endregion

        }

        /// <summary>
        /// Relays the bool from the server-side CheckDelete. This method does not call Delete, and
        /// Delete does not call it, so any ordering between the two is left to the caller.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int GZO_Id)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.CheckDelete(OFF_Id, GZO_Id);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCheckDeleteParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCheckDeleteParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZO_Id = GZO_Id;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<bool>("/EconomyPriceListsGeoZone/CheckDelete/", parameters);

            #endregion

        }

        /// <summary>
        /// Relays the bool from the server-side Delete for OFF_Id and GZO_Id. No CheckDelete call
        /// happens along the way.
        /// </summary>
        public bool Delete(int OFF_Id, int GZO_Id)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.Delete(OFF_Id, GZO_Id);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneDeleteParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneDeleteParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZO_Id = GZO_Id;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<bool>("/EconomyPriceListsGeoZone/Delete/", parameters);

            #endregion

        }

        /// <summary>
        /// Keyed by GZC_Id rather than a GZO_Id, so the remote parameter object fills its GZC_Id
        /// field. The bool from ChangeOrderAlpha is returned as is.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, int GZC_Id)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.ChangeOrderAlpha(OFF_Id, GZC_Id);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneChangeOrderAlphaParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneChangeOrderAlphaParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZC_Id = GZC_Id;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<bool>("/EconomyPriceListsGeoZone/ChangeOrderAlpha/", parameters);

            #endregion

        }

        /// <summary>
        /// The Up flag passes through untouched in both modes. What true and false do to the
        /// ordering is decided on the server side.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int GZO_Id, bool Up)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.ChangeOrder(OFF_Id, GZO_Id, Up);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneChangeOrderParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneChangeOrderParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZO_Id = GZO_Id;
            parameters.Up = Up;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<bool>("/EconomyPriceListsGeoZone/ChangeOrder/", parameters);

            #endregion

        }

        /// <summary>
        /// GZO_Active is forwarded exactly as given. Nothing is cached here, so calling twice with
        /// the same value sends two identical requests.
        /// </summary>
        public bool SetActive(int OFF_Id, int GZO_Id, bool GZO_Active)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.SetActive(OFF_Id, GZO_Id, GZO_Active);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneSetActiveParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneSetActiveParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZO_Id = GZO_Id;
            parameters.GZO_Active = GZO_Active;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<bool>("/EconomyPriceListsGeoZone/SetActive/", parameters);

            #endregion

        }

        /// <summary>
        /// Forwards OFF_Id and GZO_Id to SetDefault and returns its bool. This class itself changes
        /// no other record.
        /// </summary>
        public bool SetDefault(int OFF_Id, int GZO_Id)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.SetDefault(OFF_Id, GZO_Id);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneSetDefaultParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneSetDefaultParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZO_Id = GZO_Id;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<bool>("/EconomyPriceListsGeoZone/SetDefault/", parameters);

            #endregion

        }

        /// <summary>
        /// Forwards the source GZO_Id and the target GZC_Id_To to Copy and returns the int that
        /// side yields. The target goes into its own field, GZC_Id_To, distinct from any GZC_Id.
        /// </summary>
        public int Copy(int OFF_Id, int GZO_Id, int GZC_Id_To)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.Copy(OFF_Id, GZO_Id, GZC_Id_To);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCopyParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCopyParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZO_Id = GZO_Id;
            parameters.GZC_Id_To = GZC_Id_To;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<int>("/EconomyPriceListsGeoZone/Copy/", parameters);

            #endregion

        }

        /// <summary>
        /// Returns the DataSet from GetOwnedZipcodes for one GZO_Id. The path text uses the
        /// spelling "GetOwnedZipcodes", exactly as written in the string.
        /// </summary>
        public DataSet GetOwnedZipcodes(int OFF_Id, int GZO_Id)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.GetOwnedZipcodes(OFF_Id, GZO_Id);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneGetOwnedZipcodesParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneGetOwnedZipcodesParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZO_Id = GZO_Id;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<DataSet>("/EconomyPriceListsGeoZone/GetOwnedZipcodes/", parameters);

            #endregion

        }

        /// <summary>
        /// Takes six inputs, two of them free text. KeyWord and SearchMode are copied verbatim, so
        /// which values they accept is settled on the server side and not checked here.
        /// </summary>
        public DataSet GetAllZipCodes(int OFF_Id, int GZO_Id, int GZC_Id, int COU_Id, string KeyWord, string SearchMode)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.GetAllZipCodes(OFF_Id, GZO_Id, GZC_Id, COU_Id, KeyWord, SearchMode);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneGetAllZipCodesParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneGetAllZipCodesParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZO_Id = GZO_Id;
            parameters.GZC_Id = GZC_Id;
            parameters.COU_Id = COU_Id;
            parameters.KeyWord = KeyWord;
            parameters.SearchMode = SearchMode;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<DataSet>("/EconomyPriceListsGeoZone/GetAllZipCodes/", parameters);

            #endregion

        }

        /// <summary>
        /// Lists by GZC_Id rather than by a single zone. The resulting DataSet is returned
        /// unchanged from either path.
        /// </summary>
        public DataSet GetAll(int OFF_Id, int GZC_Id)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.GetAll(OFF_Id, GZC_Id);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneGetAllParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneGetAllParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZC_Id = GZC_Id;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<DataSet>("/EconomyPriceListsGeoZone/GetAll/", parameters);

            #endregion

        }

        /// <summary>
        /// Sends a source GZC_Id_From and a target GZC_Id_To. Equal ids are not rejected here, and
        /// the bool result comes straight from CopyRoot.
        /// </summary>
        public bool CopyRoot(int OFF_Id, int GZC_Id_From, int GZC_Id_To)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.CopyRoot(OFF_Id, GZC_Id_From, GZC_Id_To);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCopyRootParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneCopyRootParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZC_Id_From = GZC_Id_From;
            parameters.GZC_Id_To = GZC_Id_To;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<bool>("/EconomyPriceListsGeoZone/CopyRoot/", parameters);

            #endregion

        }

        /// <summary>
        /// GZO_Id_Move and GZO_Id_Target are sent under those names, so argument order matters:
        /// swapping them reaches the server as a different request.
        /// </summary>
        public bool ChangeOrderDrag(int OFF_Id, int GZO_Id_Move, int GZO_Id_Target)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.ChangeOrderDrag(OFF_Id, GZO_Id_Move, GZO_Id_Target);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneChangeOrderDragParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneChangeOrderDragParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZO_Id_Move = GZO_Id_Move;
            parameters.GZO_Id_Target = GZO_Id_Target;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<bool>("/EconomyPriceListsGeoZone/ChangeOrderDrag/", parameters);

            #endregion

        }

        /// <summary>
        /// The only method keyed by GZZ_Id. The id is not looked up or checked in this class; the
        /// method only relays DeleteGeoZoneZipCode's bool.
        /// </summary>
        public bool DeleteGeoZoneZipCode(int OFF_Id, int GZZ_Id)
        {

            #region *** Local ***
            if (CallerBase.LocalCall)
            {
                return ServerReference.DeleteGeoZoneZipCode(OFF_Id, GZZ_Id);
            }
            #endregion

            #region *** Remote ***

            // Building Parameter class
            Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneDeleteGeoZoneZipCodeParameter parameters = new Cyritia.Main.Api.Model.Parameters.Economy.PriceLists.GeoZoneDeleteGeoZoneZipCodeParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.GZZ_Id = GZZ_Id;
            parameters.ParentId_Transport = ParentId;

            // Call Rest Service
            return this.RestCall<bool>("/EconomyPriceListsGeoZone/DeleteGeoZoneZipCode/", parameters);

            #endregion

        }

    }
}
