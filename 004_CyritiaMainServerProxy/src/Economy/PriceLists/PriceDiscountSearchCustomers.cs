/*
 * Proxies customer search entries attached to a discount, choosing per call between the in-process
 * server class and a REST route. ParentId, SearchMode and KeyWord are set as properties before the
 * calls. Each setter stores its value and, on the local path, copies it onto the server object.
 * Every remote call sends all three inside its parameter object. Apart from GetAll, the methods
 * take only OFF_Id, an item id and values, so their search context depends on these properties
 * having been set first.
 */
using Cyritia.Main.Model.Economy.PriceLists;
using System.Data;
using Newtonsoft.Json;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    using Interfaces.Economy.PriceLists;
    using Cyritia.Main.Model;
    using ApiParams = Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;

    using Server = Cyritia.Main.Server.Economy.PriceLists;

    public class PriceDiscountSearchCustomers : CallerBase, IChildK2ServerComponent, IPriceDiscountSearchCustomers
    {
        /// <summary>
        /// These three backing fields are read by every remote call; the server object receives
        /// them only through the setters on the local path.
        /// </summary>
        private int _parentId;
        private Cyritia.Main.Model.Economy.PriceLists.PriceDiscountSearchCustomers.SearchModes _searchMode;
        private string _keyWord;

        /// <summary>
        /// Casts the untyped base reference to the customer search server class; an object of
        /// another type throws InvalidCastException.
        /// </summary>
        private Server.PriceDiscountSearchCustomers ServerReference
        {
            get
            {
                return (Server.PriceDiscountSearchCustomers)UntypedServerReference;
            }
        }

        public override Cyritia.Main.Server.DatabaseAccess CreateServerReferenceInstance()
        {
            return new Server.PriceDiscountSearchCustomers(ConnectionSettings, CyritiaLogger);
        }

        /// <summary>
        /// Same pattern as SearchMode and KeyWord: store the value, then mirror it to the server
        /// object only when LocalCall is true.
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
        /// The same model enum type is assigned to the server object on the local path and to the
        /// parameter object on the remote path, so no conversion happens in either branch.
        /// </summary>
        public Cyritia.Main.Model.Economy.PriceLists.PriceDiscountSearchCustomers.SearchModes SearchMode
        {
            get
            {
                return _searchMode;
            }
            set
            {
                _searchMode = value;
                if (LocalCall)
                {
                    ServerReference.SearchMode = value;
                }
            }
        }
        /// <summary>
        /// KeyWord is stored and forwarded as given, null included; the proxy neither trims nor
        /// validates it.
        /// </summary>
        public string KeyWord
        {
            get
            {
                return _keyWord;
            }
            set
            {
                _keyWord = value;
                if (LocalCall)
                {
                    ServerReference.KeyWord = value;
                }
            }
        }

        /// <summary>
        /// The ParentId argument hides the property inside this method, so both ParentId and
        /// ParentId_Transport in the parameter object get the argument, not _parentId. Example:
        /// with the property at 5, GetAll(1, 9) sends ParentId = 9 and ParentId_Transport = 9. The
        /// local path passes 9 to the server GetAll.
        /// </summary>
        public DataSet GetAll(int OFF_Id, int ParentId)
        {
            if (LocalCall)
            {
                return ServerReference.GetAll(OFF_Id, ParentId);
            }
            else
            {
                return RestCall<DataSet>("/EconomyPriceListsPriceDiscountSearchCustomers/GetAll/", new ApiParams.PriceDiscountSearchCustomersGetAllParameter { OFF_Id = OFF_Id, ParentId = ParentId, ParentId_Transport = ParentId, SearchMode = SearchMode, KeyWord = KeyWord });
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
                return RestCall<bool>("/EconomyPriceListsPriceDiscountSearchCustomers/ChangeOrderAlpha/", new ApiParams.PriceDiscountSearchCustomersChangeOrderAlphaParameter { OFF_Id = OFF_Id, ItemId = ItemId, ParentId_Transport = ParentId, SearchMode = SearchMode, KeyWord = KeyWord });
            }
        }
        /// <summary>
        /// up is forwarded unchanged; what true means as a direction is settled by the server
        /// class.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int ItemId, bool up)
        {
            if (LocalCall)
            {
                return ServerReference.ChangeOrder(OFF_Id, ItemId, up);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceDiscountSearchCustomers/ChangeOrder/", new ApiParams.PriceDiscountSearchCustomersChangeOrderParameter { OFF_Id = OFF_Id, ItemId = ItemId, up = up, ParentId_Transport = ParentId, SearchMode = SearchMode, KeyWord = KeyWord });
            }
        }
        public bool CheckDelete(int OFF_Id, int ItemId)
        {
            if (LocalCall)
            {
                return ServerReference.CheckDelete(OFF_Id, ItemId);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceDiscountSearchCustomers/CheckDelete/", new ApiParams.PriceDiscountSearchCustomersCheckDeleteParameter { OFF_Id = OFF_Id, ItemId = ItemId, ParentId_Transport = ParentId, SearchMode = SearchMode, KeyWord = KeyWord });
            }
        }
        /// <summary>
        /// Delete does not call CheckDelete first; a caller that needs the check makes it
        /// separately.
        /// </summary>
        public bool Delete(int OFF_Id, int ItemId)
        {
            if (LocalCall)
            {
                return ServerReference.Delete(OFF_Id, ItemId);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceDiscountSearchCustomers/Delete/", new ApiParams.PriceDiscountSearchCustomersDeleteParameter { OFF_Id = OFF_Id, ItemId = ItemId, ParentId_Transport = ParentId, SearchMode = SearchMode, KeyWord = KeyWord });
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
                return RestCall<DataSet>("/EconomyPriceListsPriceDiscountSearchCustomers/GetAllSingle/", new ApiParams.PriceDiscountSearchCustomersGetAllSingleParameter { OFF_Id = OFF_Id, ItemId = ItemId, ParentId_Transport = ParentId, SearchMode = SearchMode, KeyWord = KeyWord });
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
                return RestCall<bool>("/EconomyPriceListsPriceDiscountSearchCustomers/SetActive/", new ApiParams.PriceDiscountSearchCustomersSetActiveParameter { OFF_Id = OFF_Id, ItemId = ItemId, ItemActive = ItemActive, ParentId_Transport = ParentId, SearchMode = SearchMode, KeyWord = KeyWord });
            }
        }
        public bool SetDefault(int OFF_Id, int ItemId)
        {
            if (LocalCall)
            {
                return ServerReference.SetDefault(OFF_Id, ItemId);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceDiscountSearchCustomers/SetDefault/", new ApiParams.PriceDiscountSearchCustomersSetDefaultParameter { OFF_Id = OFF_Id, ItemId = ItemId, ParentId_Transport = ParentId, SearchMode = SearchMode, KeyWord = KeyWord });
            }
        }
        /// <summary>
        /// ItemName is passed as given. Like every remote call here, this one also carries the
        /// current search mode and keyword, though renaming takes neither as an argument.
        /// </summary>
        public bool SetName(int OFF_Id, int ItemId, string ItemName)
        {
            if (LocalCall)
            {
                return ServerReference.SetName(OFF_Id, ItemId, ItemName);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceDiscountSearchCustomers/SetName/", new ApiParams.PriceDiscountSearchCustomersSetNameParameter { OFF_Id = OFF_Id, ItemId = ItemId, ItemName = ItemName, ParentId_Transport = ParentId, SearchMode = SearchMode, KeyWord = KeyWord });
            }
        }
    }
}
