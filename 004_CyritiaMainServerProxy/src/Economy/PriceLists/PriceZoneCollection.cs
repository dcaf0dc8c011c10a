using Cyritia.Main.Model;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Economy.PriceLists;
using Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists;
using System.Data;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    /// <summary>
    /// Proxy for price zone groups, following the same local-or-REST split as PriceZone, with
    /// ParentId forwarded on every remote request.
    /// </summary>
    public class PriceZoneCollection : CallerBase, IChildK2ServerComponent, IPriceZoneCollection
    {
        #region Properties
        /// <summary>
        /// Valid only while CreateServerReferenceInstance returns this server type.
        /// </summary>
        private Server.Economy.PriceLists.PriceZoneCollection ServerReference => (Server.Economy.PriceLists.PriceZoneCollection)this.UntypedServerReference;

        /// <summary>
        /// Provides the server object used when LocalCall is true.
        /// </summary>
        public override DatabaseAccess CreateServerReferenceInstance()
        {
            return new Server.Economy.PriceLists.PriceZoneCollection(ConnectionSettings, CyritiaLogger);
        }

        private int _parentId;
        /// <summary>
        /// Assign before calling methods so both local and remote paths carry the intended parent
        /// id.
        /// </summary>
        public int ParentId
        {
            get { return _parentId; }
            set
            {
                _parentId = value;
                // Remote calls read the stored field through ParentId_Transport, so only the local
                // server object needs updating here.
                if (LocalCall)
                {
                    ServerReference.ParentId = value;
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>   Sets a name. </summary>
        /// <param name="OFF_Id">   Identifier for the off. </param>
        /// <param name="PZC_Id">   Identifier for the pzc. </param>
        /// <param name="PZC_Name"> Name of the pzc. </param>
        /// <returns>   True if it succeeds, false if it fails. </returns>
        public bool SetName(int OFF_Id, int PZC_Id, string PZC_Name)
        {
            if (LocalCall)
            {
                return ServerReference.SetName(OFF_Id, PZC_Id, PZC_Name);
            }
            else
            {
                // Every remote parameter object includes ParentId_Transport so remote behaviour
                // matches the local server object.
                return RestCall<bool>("/EconomyPriceListsPriceZoneCollection/SetName/", new PriceZoneCollectionSetNameParameter { OFF_Id = OFF_Id, PZC_Id = PZC_Id, PZC_Name = PZC_Name, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Gets all single. </summary>
        /// <param name="OFF_Id">   Identifier for the off. </param>
        /// <param name="PZC_Id">   Identifier for the pzc. </param>
        /// <returns>   all single. </returns>
        public DataSet GetAllSingle(int OFF_Id, int PZC_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetAllSingle(OFF_Id, PZC_Id);
            }
            else
            {
                return RestCall<DataSet>("/EconomyPriceListsPriceZoneCollection/GetAllSingle/", new PriceZoneCollectionGetAllSingleParameter { OFF_Id = OFF_Id, PZC_Id = PZC_Id, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Gets a single. </summary>
        /// <param name="OFF_Id">   Identifier for the off. </param>
        /// <param name="PZC_Id">   Identifier for the pzc. </param>
        /// <returns>   The single. </returns>
        public DataSet GetSingle(int OFF_Id, int PZC_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetSingle(OFF_Id, PZC_Id);
            }
            else
            {
                return RestCall<DataSet>("/EconomyPriceListsPriceZoneCollection/GetSingle/", new PriceZoneCollectionGetSingleParameter { OFF_Id = OFF_Id, PZC_Id = PZC_Id, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Saves. </summary>
        /// <param name="OFF_Id">   Identifier for the off. </param>
        /// <param name="PZC_Id">   Identifier for the pzc. </param>
        /// <param name="SEL_Id">   Identifier for the select. </param>
        /// <param name="GZC_Id">   Identifier for the gzc. </param>
        /// <param name="TCO_Id">   Identifier for the tco. </param>
        /// <param name="PZC_Name"> Name of the pzc. </param>
        /// <returns>   An int. </returns>
        public int Save(int OFF_Id, int PZC_Id, int SEL_Id, int GZC_Id,int TCO_Id, string PZC_Name)
        {
            if (LocalCall)
            {
                return ServerReference.Save(OFF_Id, PZC_Id, SEL_Id, GZC_Id, TCO_Id, PZC_Name);
            }
            else
            {
                // The argument order here must match the server Save signature exactly, since all
                // ids are ints and a swap would not fail to compile.
                return RestCall<int>("/EconomyPriceListsPriceZoneCollection/Save/", new PriceZoneCollectionSaveParameter { OFF_Id = OFF_Id, PZC_Id = PZC_Id, SEL_Id = SEL_Id, GZC_Id = GZC_Id, TCO_Id = TCO_Id, PZC_Name = PZC_Name, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Check delete. </summary>
        /// <param name="OFF_Id">   Identifier for the off. </param>
        /// <param name="PZC_Id">   Identifier for the pzc. </param>
        /// <returns>   True if it succeeds, false if it fails. </returns>
        public bool CheckDelete(int OFF_Id, int PZC_Id)
        {
            if (LocalCall)
            {
                // Checking and deleting are two separate requests, so a true result is not carried
                // into Delete.
                return ServerReference.CheckDelete(OFF_Id, PZC_Id);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceZoneCollection/CheckDelete/", new PriceZoneCollectionCheckDeleteParameter { OFF_Id = OFF_Id, PZC_Id = PZC_Id, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Deletes the given OFF Identifier. </summary>
        /// <param name="OFF_Id">   Identifier for the off. </param>
        /// <param name="PZC_Id">   Identifier for the pzc. </param>
        /// <returns>   True if it succeeds, false if it fails. </returns>
        public bool Delete(int OFF_Id, int PZC_Id)
        {
            if (LocalCall)
            {
                return ServerReference.Delete(OFF_Id, PZC_Id);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceZoneCollection/Delete/", new PriceZoneCollectionDeleteParameter { OFF_Id = OFF_Id, PZC_Id = PZC_Id, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Change order alpha. </summary>
        /// <param name="OFF_Id">   Identifier for the off. </param>
        /// <param name="x">        The int to process. </param>
        /// <returns>   True if it succeeds, false if it fails. </returns>
        public bool ChangeOrderAlpha(int OFF_Id, int x)
        {
            if (LocalCall)
            {
                // The second argument is passed on as x on both paths, unchanged.
                return ServerReference.ChangeOrderAlpha(OFF_Id, x);
            }
            else
            {
                // The parameter property is named x, so the remote contract depends on that exact
                // name.
                return RestCall<bool>("/EconomyPriceListsPriceZoneCollection/ChangeOrderAlpha/", new PriceZoneCollectionChangeOrderAlphaParameter { OFF_Id = OFF_Id, x = x, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Change order. </summary>
        /// <param name="OFF_Id">   Identifier for the off. </param>
        /// <param name="PZC_Id">   Identifier for the pzc. </param>
        /// <param name="Up">       True to up. </param>
        /// <returns>   True if it succeeds, false if it fails. </returns>
        public bool ChangeOrder(int OFF_Id, int PZC_Id, bool Up)
        {
            if (LocalCall)
            {
                return ServerReference.ChangeOrder(OFF_Id, PZC_Id, Up);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceZoneCollection/ChangeOrder/", new PriceZoneCollectionChangeOrderParameter { OFF_Id = OFF_Id, PZC_Id = PZC_Id, Up = Up, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Sets an active. </summary>
        /// <param name="OFF_Id">       Identifier for the off. </param>
        /// <param name="PZC_Id">       Identifier for the pzc. </param>
        /// <param name="PZC_Active">   True to pzc active. </param>
        /// <returns>   True if it succeeds, false if it fails. </returns>
        public bool SetActive(int OFF_Id, int PZC_Id, bool PZC_Active)
        {
            if (LocalCall)
            {
                return ServerReference.SetActive(OFF_Id, PZC_Id, PZC_Active);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceZoneCollection/SetActive/", new PriceZoneCollectionSetActiveParameter { OFF_Id = OFF_Id, PZC_Id = PZC_Id, PZC_Active = PZC_Active, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Sets the default. </summary>
        /// <param name="OFF_Id">   Identifier for the off. </param>
        /// <param name="PZC_Id">   Identifier for the pzc. </param>
        /// <returns>   True if it succeeds, false if it fails. </returns>
        public bool SetDefault(int OFF_Id, int PZC_Id)
        {
            if (LocalCall)
            {
                return ServerReference.SetDefault(OFF_Id, PZC_Id);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceZoneCollection/SetDefault/", new PriceZoneCollectionSetDefaultParameter { OFF_Id = OFF_Id, PZC_Id = PZC_Id, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Copies. </summary>
        /// <param name="OFF_Id">       Identifier for the off. </param>
        /// <param name="PZC_Id">       Identifier for the pzc. </param>
        /// <param name="SEL_Id_To">    Identifier for the sel to. </param>
        /// <returns>   An int. </returns>
        public int Copy(int OFF_Id, int PZC_Id, int SEL_Id_To)
        {
            if (LocalCall)
            {
                // SEL_Id_To is the destination for the copied group; the returned int is passed
                // through as is.
                return ServerReference.Copy(OFF_Id, PZC_Id, SEL_Id_To);
            }
            else
            {
                return RestCall<int>("/EconomyPriceListsPriceZoneCollection/Copy/", new PriceZoneCollectionCopyParameter { OFF_Id = OFF_Id, PZC_Id = PZC_Id, SEL_Id_To = SEL_Id_To, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Gets all geo zone collections. </summary>
        /// <param name="OFF_Id">   Identifier for the off. </param>
        /// <param name="SEL_Id">   Identifier for the select. </param>
        /// <returns>   all geo zone collections. </returns>

        public DataSet GetAllGeoZoneCollections(int OFF_Id, int SEL_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetAllGeoZoneCollections(OFF_Id, SEL_Id);
            }
            else
            {
                // Lookups here are keyed by SEL_Id rather than by group id.
                return RestCall<DataSet>("/EconomyPriceListsPriceZoneCollection/GetAllGeoZoneCollections/", new PriceZoneCollectionGetAllGeoZoneCollectionsParameter { OFF_Id = OFF_Id, SEL_Id = SEL_Id, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Gets all tariff collections. </summary>
        /// <param name="OFF_Id">   Identifier for the off. </param>
        /// <param name="SEL_Id">   Identifier for the select. </param>
        /// <returns>   all tariff collections. </returns>
        public DataSet GetAllTariffCollections(int OFF_Id, int SEL_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetAllTariffCollections(OFF_Id, SEL_Id);
            }
            else
            {
                return RestCall<DataSet>("/EconomyPriceListsPriceZoneCollection/GetAllTariffCollections/", new PriceZoneCollectionGetAllTariffCollectionsParameter { OFF_Id = OFF_Id, SEL_Id = SEL_Id, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Gets free geo zones. </summary>
        /// <param name="OFF_Id">   Identifier for the off. </param>
        /// <param name="PZC_Id">   Identifier for the pzc. </param>
        /// <returns>   The free geo zones. </returns>

        public DataSet GetFreeGeoZones(int OFF_Id, int PZC_Id)
        {
            if (LocalCall)
            {
                // Queries by group id; the meaning of "free" is decided by the server component.
                return ServerReference.GetFreeGeoZones(OFF_Id, PZC_Id);
            }
            else
            {
                return RestCall<DataSet>("/EconomyPriceListsPriceZoneCollection/GetFreeGeoZones/", new PriceZoneCollectionGetFreeGeoZonesParameter { OFF_Id = OFF_Id, PZC_Id = PZC_Id, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Gets all. </summary>
        /// <param name="OFF_Id">   Identifier for the off. </param>
        /// <param name="SEL_Id">   Identifier for the select. </param>
        /// <returns>   all. </returns>
        public DataSet GetAll(int OFF_Id, int SEL_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetAll(OFF_Id, SEL_Id);
            }
            else
            {
                return RestCall<DataSet>("/EconomyPriceListsPriceZoneCollection/GetAll/", new PriceZoneCollectionGetAllParameter { OFF_Id = OFF_Id, SEL_Id = SEL_Id, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Copy root. </summary>
        /// <param name="OFF_Id">       Identifier for the off. </param>
        /// <param name="SEL_Id_From">  Identifier for the sel from. </param>
        /// <param name="SEL_Id_To">    Identifier for the sel to. </param>
        /// <returns>   True if it succeeds, false if it fails. </returns>

        public bool CopyRoot(int OFF_Id, int SEL_Id_From, int SEL_Id_To)
        {
            if (LocalCall)
            {
                // Source and target are both plain ints, so their order must match the server
                // signature.
                return ServerReference.CopyRoot(OFF_Id, SEL_Id_From, SEL_Id_To);
            }
            else
            { 
                return RestCall<bool>("/EconomyPriceListsPriceZoneCollection/CopyRoot/", new PriceZoneCollectionCopyRootParameter { OFF_Id = OFF_Id, SEL_Id_From = SEL_Id_From, SEL_Id_To = SEL_Id_To, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Synchronise geo zone. </summary>
        /// <param name="OFF_Id">       Identifier for the off. </param>
        /// <param name="PZC_Id">       Identifier for the pzc. </param>
        /// <param name="PZC_GZC_Id">   Identifier for the price zone collection get zone coll. </param>
        /// <returns>   True if it succeeds, false if it fails. </returns>
        public bool SyncGeoZone(int OFF_Id, int PZC_Id, int PZC_GZC_Id)
        {

            if (LocalCall)
            {
                // PZC_GZC_Id is forwarded untouched alongside the group id on both paths.
                return ServerReference.SyncGeoZone(OFF_Id, PZC_Id, PZC_GZC_Id);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceZoneCollection/SyncGeoZone/", new PriceZoneCollectionSyncGeoZoneParameter { OFF_Id = OFF_Id, PZC_Id = PZC_Id, PZC_GZC_Id = PZC_GZC_Id, ParentId_Transport = ParentId });
            }
        }
        #endregion
    }
}
