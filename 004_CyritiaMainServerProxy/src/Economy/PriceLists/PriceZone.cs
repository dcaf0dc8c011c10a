using Cyritia.Main.Model;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Economy.PriceLists;
using Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using System.Data;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    /// <summary>
    /// Proxy over the server-side price zone component: each method either calls the server object
    /// in-process or posts the same arguments to the matching REST route, chosen by LocalCall.
    /// </summary>
    public class PriceZone : CallerBase, IChildK2ServerComponent, IPriceZone
    {
        #region Properties
        /// <summary>
        /// Casts the untyped reference created by CreateServerReferenceInstance; the cast holds
        /// only because that override returns this exact server type.
        /// </summary>
        private Server.Economy.PriceLists.PriceZone ServerReference => (Server.Economy.PriceLists.PriceZone)this.UntypedServerReference;

        /// <summary>
        /// Supplies the concrete server component used for local calls; changing the returned type
        /// breaks the cast in ServerReference.
        /// </summary>
        public override DatabaseAccess CreateServerReferenceInstance()
        {
            return new Server.Economy.PriceLists.PriceZone(ConnectionSettings, CyritiaLogger);
        }

        private int _parentId;
        /// <summary>
        /// The parent id travels two ways: copied onto the server object for local calls, and sent
        /// as ParentId_Transport on every remote request.
        /// </summary>
        public int ParentId
        {
            get { return _parentId; }
            set
            {
                _parentId = value;
                // Only a local call has a live server object to update, so the remote path relies
                // on the stored field instead.
                if (LocalCall)
                {
                    // Set ParentId before calling any method, or a local call runs with whatever
                    // parent id the server object held before.
                    ServerReference.ParentId = value;
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>   Sets a name. </summary>
        /// <param name="OFF_Id">   Identifier for the off. </param>
        /// <param name="PZO_Id">   Identifier for the pzo. </param>
        /// <param name="PZO_Name"> Name of the pzo. </param>
        /// <returns>   True if it succeeds, false if it fails. </returns>
        public bool SetName(int OFF_Id, int PZO_Id, string PZO_Name)
        {
            if (LocalCall)
            {
                return ServerReference.SetName(OFF_Id, PZO_Id, PZO_Name);
            }
            else
            {
                // ParentId_Transport carries the current ParentId so the remote side sees the same
                // parent as a local call would.
                return RestCall<bool>("/EconomyPriceListsPriceZone/SetName/", new PriceZoneSetNameParameter { OFF_Id = OFF_Id, PZO_Id = PZO_Id, PZO_Name = PZO_Name, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Gets all single. </summary>
        /// <param name="OFF_Id">   Identifier for the off. </param>
        /// <param name="PZO_Id">   Identifier for the pzo. </param>
        /// <returns>   all single. </returns>
        public DataSet GetAllSingle(int OFF_Id, int PZO_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetAllSingle(OFF_Id, PZO_Id);
            }
            else
            {
                return RestCall<DataSet>("/EconomyPriceListsPriceZone/GetAllSingle/", new PriceZoneGetAllSingleParameter { OFF_Id = OFF_Id, PZO_Id = PZO_Id, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Gets a single. </summary>
        /// <param name="OFF_Id">   Identifier for the off. </param>
        /// <param name="PZO_Id">   Identifier for the pzo. </param>
        /// <returns>   The single. </returns>
        public DataSet GetSingle(int OFF_Id, int PZO_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetSingle(OFF_Id, PZO_Id);
            }
            else
            {
                return RestCall<DataSet>("/EconomyPriceListsPriceZone/GetSingle/", new PriceZoneGetSingleParameter { OFF_Id = OFF_Id, PZO_Id = PZO_Id, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Saves. </summary>
        /// <param name="OFF_Id">       Identifier for the off. </param>
        /// <param name="PZO_Id">       Identifier for the pzo. </param>
        /// <param name="PZO_PZC_Id">   Identifier for the trans port zone coll. </param>
        /// <param name="PZO_Code">     The trans port zone code. </param>
        /// <param name="PZO_Name">     Name of the trans port zone. </param>
        /// <returns>   An int. </returns>
        public int Save(int OFF_Id, int PZO_Id, int PZO_PZC_Id, string PZO_Code, string PZO_Name)
        {
            if (LocalCall)
            {
                return ServerReference.Save(OFF_Id, PZO_Id, PZO_PZC_Id, PZO_Code, PZO_Name);
            }
            else
            {
                // Both paths return the int produced by the server Save; callers get the same
                // value whichever route is taken.
                return RestCall<int>("/EconomyPriceListsPriceZone/Save/", new PriceZoneSaveParameter { OFF_Id = OFF_Id, PZO_Id = PZO_Id, PZO_PZC_Id = PZO_PZC_Id, PZO_Code = PZO_Code, PZO_Name = PZO_Name, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Check delete. </summary>
        /// <param name="OFF_Id">   Identifier for the off. </param>
        /// <param name="PZO_Id">   Identifier for the pzo. </param>
        /// <returns>   True if it succeeds, false if it fails. </returns>
        public bool CheckDelete(int OFF_Id, int PZO_Id)
        {
            if (LocalCall)
            {
                // CheckDelete is a separate call from Delete, so nothing here stops the state
                // changing between the check and the delete.
                return ServerReference.CheckDelete(OFF_Id, PZO_Id);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceZone/CheckDelete/", new PriceZoneCheckDeleteParameter { OFF_Id = OFF_Id, PZO_Id = PZO_Id, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Deletes the given OFF Identifier. </summary>
        /// <param name="OFF_Id">   Identifier for the off. </param>
        /// <param name="PZO_Id">   Identifier for the pzo. </param>
        /// <returns>   True if it succeeds, false if it fails. </returns>
        public bool Delete(int OFF_Id, int PZO_Id)
        {
            if (LocalCall)
            {
                return ServerReference.Delete(OFF_Id, PZO_Id);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceZone/Delete/", new PriceZoneDeleteParameter { OFF_Id = OFF_Id, PZO_Id = PZO_Id, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Unassign geo zone. </summary>
        /// <param name="OFF_Id">   Identifier for the off. </param>
        /// <param name="GZO_Id">   Identifier for the gzo. </param>
        /// <param name="PZC_Id">   Identifier for the pzc. </param>
        /// <returns>   True if it succeeds, false if it fails. </returns>
        public bool UnassignGeoZone(int OFF_Id, int GZO_Id, int PZC_Id)
        {
            if (LocalCall)
            {
                return ServerReference.UnassignGeoZone(OFF_Id, GZO_Id, PZC_Id);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceZone/UnassignGeoZone/", new PriceZoneUnassignGeoZoneParameter { OFF_Id = OFF_Id, GZO_Id = GZO_Id, PZC_Id = PZC_Id, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Assign geo zone. </summary>
        /// <param name="OFF_Id">   Identifier for the off. </param>
        /// <param name="GZO_Id">   Identifier for the gzo. </param>
        /// <param name="PZO_Id">   Identifier for the pzo. </param>
        /// <returns>   An int. </returns>
        public int AssignGeoZone(int OFF_Id, int GZO_Id, int PZO_Id)
        {
            if (LocalCall)
            {
                return ServerReference.AssignGeoZone(OFF_Id, GZO_Id, PZO_Id);
            }
            else
            {
                // The route and parameter type must stay paired with the method name; a mismatch
                // reaches a different server operation with the same arguments.
                return RestCall<int>("/EconomyPriceListsPriceZone/AssignGeoZone/", new PriceZoneAssignGeoZoneParameter { OFF_Id = OFF_Id, GZO_Id = GZO_Id, PZO_Id = PZO_Id, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Gets contained geo zones. </summary>
        /// <param name="OFF_Id">   Identifier for the off. </param>
        /// <param name="PZO_Id">   Identifier for the pzo. </param>
        /// <returns>   The contained geo zones. </returns>
        public DataSet GetContainedGeoZones(int OFF_Id, int PZO_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetContainedGeoZones(OFF_Id, PZO_Id);
            }
            else
            {
                return RestCall<DataSet>("/EconomyPriceListsPriceZone/GetContainedGeoZones/", new PriceZoneGetContainedGeoZonesParameter { OFF_Id = OFF_Id, PZO_Id = PZO_Id, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Change order alpha. </summary>
        /// <param name="OFF_Id">   Identifier for the off. </param>
        /// <param name="PZC_Id">   Identifier for the pzc. </param>
        /// <returns>   True if it succeeds, false if it fails. </returns>
        public bool ChangeOrderAlpha(int OFF_Id, int PZC_Id)
        {
            if (LocalCall)
            {
                // The reorder is scoped by the group id PZC_Id rather than a single zone id.
                return ServerReference.ChangeOrderAlpha(OFF_Id, PZC_Id);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceZone/ChangeOrderAlpha/", new PriceZoneChangeOrderAlphaParameter { OFF_Id = OFF_Id, PZC_Id = PZC_Id, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Change order. </summary>
        /// <param name="OFF_Id">   Identifier for the off. </param>
        /// <param name="PZO_Id">   Identifier for the pzo. </param>
        /// <param name="Up">       True to up. </param>
        /// <returns>   True if it succeeds, false if it fails. </returns>
        public bool ChangeOrder(int OFF_Id, int PZO_Id, bool Up)
        {
            if (LocalCall)
            {
                // Up selects the direction of a one-step move of the zone given by PZO_Id.
                return ServerReference.ChangeOrder(OFF_Id, PZO_Id, Up);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceZone/ChangeOrder/", new PriceZoneChangeOrderParameter { OFF_Id = OFF_Id, PZO_Id = PZO_Id, Up = Up, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Sets an active. </summary>
        /// <param name="OFF_Id">       Identifier for the off. </param>
        /// <param name="PZO_Id">       Identifier for the pzo. </param>
        /// <param name="PZO_Active">   True to pzo active. </param>
        /// <returns>   True if it succeeds, false if it fails. </returns>
        public bool SetActive(int OFF_Id, int PZO_Id, bool PZO_Active)
        {
            if (LocalCall)
            {
                return ServerReference.SetActive(OFF_Id, PZO_Id, PZO_Active);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceZone/SetActive/", new PriceZoneSetActiveParameter { OFF_Id = OFF_Id, PZO_Id = PZO_Id, PZO_Active = PZO_Active, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Sets the default. </summary>
        /// <param name="OFF_Id">   Identifier for the off. </param>
        /// <param name="PZO_Id">   Identifier for the pzo. </param>
        /// <returns>   True if it succeeds, false if it fails. </returns>

        public bool SetDefault(int OFF_Id, int PZO_Id)
        {
            if (LocalCall)
            {
                return ServerReference.SetDefault(OFF_Id, PZO_Id);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceZone/SetDefault/", new PriceZoneSetDefaultParameter { OFF_Id = OFF_Id, PZO_Id = PZO_Id, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Copies. </summary>
        /// <param name="OFF_Id">       Identifier for the off. </param>
        /// <param name="PZO_Id">       Identifier for the pzo. </param>
        /// <param name="PZC_Id_To">    Identifier for the pzc to. </param>
        /// <returns>   An int. </returns>

        public int Copy(int OFF_Id, int PZO_Id, int PZC_Id_To)
        {
            if (LocalCall)
            {
                // PZC_Id_To names the target group for the copied zone; the int result comes
                // straight from the server.
                return ServerReference.Copy(OFF_Id, PZO_Id, PZC_Id_To);
            }
            else
            {
                return RestCall<int>("/EconomyPriceListsPriceZone/Copy/", new PriceZoneCopyParameter { OFF_Id = OFF_Id, PZO_Id = PZO_Id, PZC_Id_To = PZC_Id_To, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Gets all. </summary>
        /// <param name="OFF_Id">   Identifier for the off. </param>
        /// <param name="PZC_Id">   Identifier for the pzc. </param>
        /// <returns>   all. </returns>

        public DataSet GetAll(int OFF_Id, int PZC_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetAll(OFF_Id, PZC_Id);
            }
            else
            {
                return RestCall<DataSet>("/EconomyPriceListsPriceZone/GetAll/", new PriceZoneGetAllParameter { OFF_Id = OFF_Id, PZC_Id = PZC_Id, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Copy root. </summary>
        /// <param name="OFF_Id">           Identifier for the off. </param>
        /// <param name="PZC_Id_From">      Identifier for the pzc from. </param>
        /// <param name="PZC_Id_To">        Identifier for the pzc to. </param>
        /// <returns>   True if it succeeds, false if it fails. </returns>

        public bool CopyRoot(int OFF_Id, int PZC_Id_From, int PZC_Id_To)
        {
            if (LocalCall)
            {
                // Copies between two groups, identified as source and target; argument order
                // matters since both are plain ints.
                return ServerReference.CopyRoot(OFF_Id, PZC_Id_From, PZC_Id_To);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceZone/CopyRoot/", new PriceZoneCopyRootParameter { OFF_Id = OFF_Id, PZC_Id_From = PZC_Id_From, PZC_Id_To = PZC_Id_To, ParentId_Transport = ParentId });
            }
        }

        /// <summary>   Change order drag. </summary>
        /// <param name="OFF_Id">           Identifier for the off. </param>
        /// <param name="PZO_Id_Move">      Identifier for the pzo move. </param>
        /// <param name="PZO_Id_Target">    Identifier for the pzo target. </param>
        /// <returns>   True if it succeeds, false if it fails. </returns>
        public bool ChangeOrderDrag(int OFF_Id, int PZO_Id_Move, int PZO_Id_Target)
        {
            if (LocalCall)
            {
                // Moves PZO_Id_Move relative to PZO_Id_Target; swapping the two arguments changes
                // which zone moves.
                return ServerReference.ChangeOrderDrag(OFF_Id, PZO_Id_Move, PZO_Id_Target);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceZone/ChangeOrderDrag/", new PriceZoneChangeOrderDragParameter { OFF_Id = OFF_Id, PZO_Id_Move = PZO_Id_Move, PZO_Id_Target = PZO_Id_Target, ParentId_Transport = ParentId });
            }
        }
        #endregion

    }
}
