/*
 * Proxies group search entries of a discount, sending each call either to the in-process server
 * class or to a REST route depending on LocalCall. The only state it keeps is ParentId. Its setter
 * mirrors the value to the server object on the local path, and each remote parameter object
 * carries it as ParentId_Transport. Unlike the customer search proxy it keeps no search mode or
 * keyword, so remote parameter objects hold only each call's ids and values plus that parent id.
 */
using System.Data;
using Newtonsoft.Json;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    using Interfaces.Economy.PriceLists;
    using Cyritia.Main.Model;
    using ApiParams = Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;

    using Server = Cyritia.Main.Server.Economy.PriceLists;

    public class PriceDiscountSearchGroups : CallerBase, IChildK2ServerComponent, IPriceDiscountSearchGroups
    {
        /// <summary>
        /// Backing field read by every remote call; the local server object gets the value only
        /// when the setter runs.
        /// </summary>
        private int _parentId;
        /// <summary>
        /// Casts the untyped base reference to the group search server class; an object of another
        /// type throws InvalidCastException.
        /// </summary>
        private Server.PriceDiscountSearchGroups ServerReference
        {
            get
            {
                return (Server.PriceDiscountSearchGroups)UntypedServerReference;
            }
        }

        public override Cyritia.Main.Server.DatabaseAccess CreateServerReferenceInstance()
        {
            return new Server.PriceDiscountSearchGroups(ConnectionSettings, CyritiaLogger);
        }

        /// <summary>
        /// Set this before the other calls. On the local path the server object only sees a new
        /// parent id when this setter runs, so setting it later does not change calls already made.
        /// </summary>
        public int ParentId
        {
            get
            {
                return _parentId;
            }
            set
            {
                _parentId = value;
                if (LocalCall)
                {
                    ServerReference.ParentId = value;
                }
            }
        }

        /// <summary>
        /// The ParentId argument hides the property here, so ParentId_Transport also gets the
        /// argument rather than _parentId. Example: with the property at 4, GetAll(1, 6) sends
        /// ParentId = 6 and ParentId_Transport = 6.
        /// </summary>
        public DataSet GetAll(int OFF_Id, int ParentId)
        {
            if (LocalCall)
            {
                return ServerReference.GetAll(OFF_Id, ParentId);
            }
            else
            {
                return RestCall<DataSet>("/EconomyPriceListsPriceDiscountSearchGroups/GetAll/", new ApiParams.PriceDiscountSearchGroupsGetAllParameter { OFF_Id = OFF_Id, ParentId = ParentId, ParentId_Transport = ParentId });
            }
        }
        public bool ChangeOrderAlpha(int OFF_Id, int ItemId)
        {
            if (LocalCall)
            {
                return ServerReference.ChangeOrderAlpha(OFF_Id, ItemId);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceDiscountSearchGroups/ChangeOrderAlpha/", new ApiParams.PriceDiscountSearchGroupsChangeOrderAlphaParameter { OFF_Id = OFF_Id, ItemId = ItemId, ParentId_Transport = ParentId });
            }
        }
        /// <summary>
        /// up is forwarded unchanged; the server class decides which direction it means.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int ItemId, bool up)
        {
            if (LocalCall)
            {
                return ServerReference.ChangeOrder(OFF_Id, ItemId, up);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceDiscountSearchGroups/ChangeOrder/", new ApiParams.PriceDiscountSearchGroupsChangeOrderParameter { OFF_Id = OFF_Id, ItemId = ItemId, up = up, ParentId_Transport = ParentId });
            }
        }
        /// <summary>
        /// CheckDelete and Delete are independent calls; Delete here never runs the check itself.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int ItemId)
        {
            if (LocalCall)
            {
                return ServerReference.CheckDelete(OFF_Id, ItemId);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceDiscountSearchGroups/CheckDelete/", new ApiParams.PriceDiscountSearchGroupsCheckDeleteParameter { OFF_Id = OFF_Id, ItemId = ItemId, ParentId_Transport = ParentId });
            }
        }
        public bool Delete(int OFF_Id, int ItemId)
        {
            if (LocalCall)
            {
                return ServerReference.Delete(OFF_Id, ItemId);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceDiscountSearchGroups/Delete/", new ApiParams.PriceDiscountSearchGroupsDeleteParameter { OFF_Id = OFF_Id, ItemId = ItemId, ParentId_Transport = ParentId });
            }
        }
        public DataSet GetAllSingle(int OFF_Id, int ItemId)
        {
            if (LocalCall)
            {
                return ServerReference.GetAllSingle(OFF_Id, ItemId);
            }
            else
            {
                return RestCall<DataSet>("/EconomyPriceListsPriceDiscountSearchGroups/GetAllSingle/", new ApiParams.PriceDiscountSearchGroupsGetAllSingleParameter { OFF_Id = OFF_Id, ItemId = ItemId, ParentId_Transport = ParentId });
            }
        }
        public bool SetActive(int OFF_Id, int ItemId, bool ItemActive)
        {
            if (LocalCall)
            {
                return ServerReference.SetActive(OFF_Id, ItemId, ItemActive);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceDiscountSearchGroups/SetActive/", new ApiParams.PriceDiscountSearchGroupsSetActiveParameter { OFF_Id = OFF_Id, ItemId = ItemId, ItemActive = ItemActive, ParentId_Transport = ParentId });
            }
        }
        /// <summary>
        /// SetDefault takes only the item id; what happens to other entries' default state is left
        /// to the server.
        /// </summary>
        public bool SetDefault(int OFF_Id, int ItemId)
        {
            if (LocalCall)
            {
                return ServerReference.SetDefault(OFF_Id, ItemId);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceDiscountSearchGroups/SetDefault/", new ApiParams.PriceDiscountSearchGroupsSetDefaultParameter { OFF_Id = OFF_Id, ItemId = ItemId, ParentId_Transport = ParentId });
            }
        }
        /// <summary>
        /// ItemName is forwarded as given, with the stored parent id added on the remote path.
        /// </summary>
        public bool SetName(int OFF_Id, int ItemId, string ItemName)
        {
            if (LocalCall)
            {
                return ServerReference.SetName(OFF_Id, ItemId, ItemName);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceDiscountSearchGroups/SetName/", new ApiParams.PriceDiscountSearchGroupsSetNameParameter { OFF_Id = OFF_Id, ItemId = ItemId, ItemName = ItemName, ParentId_Transport = ParentId });
            }
        }
    }
}
