/*
 * Provides customer autocomplete for a delivery. The search type chosen at construction decides
 * which customer search DatabaseQuery runs, which row values SetSearchKeywords matches on, and
 * which delivery field SelectResultItem sets. Columns and the base search use the delivery's
 * OFF_Id, the ADF_Id of the office's default country and the office's settings id. Selection never
 * reports a full result, and deletion is refused for every row.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.AutoComplete;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Addresses;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Order.Data.AutoComplete
{
    [ClassAccess(AOB_AccessObject.Order_Customer)]
    [ClassAccess(AOB_AccessObject.Order_Reference)]
    public class AutoCompleteProviderCustomer : AutoCompleteOrderBase
    {
        protected readonly IAddress _addressAccessDataSource;
        private readonly Delivery _delivery;
        private readonly SearchTypes _searchType;
        /// <summary>
        /// Passed unchanged as the last argument of every customer search.
        /// </summary>
        private readonly int _REG_Id;

        /// <summary>
        /// The Reference types run the same searches as their plain counterparts but pass false
        /// instead of true as the third argument. On selection they set the delivery's reference
        /// customer.
        /// </summary>
        public enum SearchTypes
        {
            None,
            CustomerCode,
            CustomerName,
            CustomerPhone,
            ReferenceCustomerCode,
            ReferenceCustomerName,
            CustomerAddress,
            CustomerZipCode,
            CustomerCity,
            CustomerReference,
        }

        public AutoCompleteProviderCustomer
            (
            IListCollectionViewSafeFactory listCollectionViewSafeFactory,
            IObservableCollectionExFactory observableCollectionExFactory,
            IAddress addressAccessDataSource,
            ICache cache,
            int OFF_Id,
            int REG_Id,
            SearchTypes searchType,
            Delivery delivery
        ) : base(listCollectionViewSafeFactory, observableCollectionExFactory, cache, OFF_Id)
        {
            _addressAccessDataSource = addressAccessDataSource;
            _searchType = searchType;
            _delivery = delivery;
            _REG_Id = REG_Id;

            // Customer codes, plain or reference, need 2 typed characters; every other type needs
            // 3.
            switch (_searchType)
            {
                case SearchTypes.CustomerCode:
                case SearchTypes.ReferenceCustomerCode:
                    MinSearchLength = 2;
                    break;

                default:
                    MinSearchLength = 3;
                    break;
            }
        }

        protected override DataSet DatabaseQuery(string keyword)
        {

            // Turns '*' into '%', e.g. 'AB*' becomes 'AB%'.
            string correctPattern = keyword.Replace('*', '%');

            switch (_searchType)
            {
                case SearchTypes.CustomerCode:
                    return _addressAccessDataSource.MultiSearchCustomerCode(OFF_Id, correctPattern, true, _REG_Id);

                case SearchTypes.ReferenceCustomerCode:
                    return _addressAccessDataSource.MultiSearchCustomerCode(OFF_Id, correctPattern, false, _REG_Id);

                case SearchTypes.CustomerName:
                    return _addressAccessDataSource.MultiSearchCustomerName(OFF_Id, correctPattern, true, _REG_Id);

                case SearchTypes.ReferenceCustomerName:
                    return _addressAccessDataSource.MultiSearchCustomerName(OFF_Id, correctPattern, false, _REG_Id);

                case SearchTypes.CustomerPhone:
                    return _addressAccessDataSource.MultiSearchCustomerPhone(OFF_Id, correctPattern, true, _REG_Id);

                case SearchTypes.CustomerAddress:
                    return _addressAccessDataSource.MultiSearchCustomerAddress(OFF_Id, correctPattern, true, _REG_Id);

                case SearchTypes.CustomerZipCode:
                    return _addressAccessDataSource.MultiSearchCustomerZipCode(OFF_Id, correctPattern, true, _REG_Id);

                case SearchTypes.CustomerCity:
                    return _addressAccessDataSource.MultiSearchCustomerCity(OFF_Id, correctPattern, true, _REG_Id);

                case SearchTypes.CustomerReference:
                    return _addressAccessDataSource.MultiSearchCustomerReference(OFF_Id, correctPattern, true, _REG_Id);


                // None has no search and returns null.
                default:
                    return null;
            }
        }


        public override List<ColumnInformation> GetColumns()
        {
            // The ADF_Id comes from the office's default country and the settings id from the
            // office itself, not from any address.
            return OrderBaseGetColumns(_delivery.OFF_Id, _cache.Countries.GetDefault(_delivery.OFF_Id).COU_ADF_Id, _cache.Offices.GetSingle(_delivery.OFF_Id).OFF_ADS_Id, true);
        }

        public override bool DontCacheKeywordSearches
        {
            get
            {
                return false;
            }
        }

        protected override bool DatabaseSearch(string keyword)
        {
            // Uses the same ids as GetColumns.
            return OrderBaseDatabaseSearch(_delivery.OFF_Id, _cache.Countries.GetDefault(_delivery.OFF_Id).COU_ADF_Id, _cache.Offices.GetSingle(_delivery.OFF_Id).OFF_ADS_Id, keyword);
        }

        /// <summary>
        /// Returns false in every case. Code, name and phone set DEL_CUS_Id, and the reference code
        /// and name types set DEL_CUS_Id_Reference. Address, zip, city and reference-text types
        /// change nothing.
        /// </summary>
        public override bool SelectResultItem(AutoCompleteItemBase itm)
        {
            if (itm is not AutoCompleteItemAddress adr)
                return false;

            switch (_searchType)
            {
                case SearchTypes.CustomerCode:
                case SearchTypes.CustomerName:
                case SearchTypes.CustomerPhone:
                    _delivery.DEL_CUS_Id = adr.CUS_Id;
                    return false;

                case SearchTypes.ReferenceCustomerCode:
                case SearchTypes.ReferenceCustomerName:
                    _delivery.DEL_CUS_Id_Reference = adr.CUS_Id;
                    return false;
            }

            return false;
        }

        /// <summary>
        /// Customer rows can never be deleted from this list.
        /// </summary>
        public override bool DeleteResultItem(AutoCompleteItemBase itm)
        {
            return false;
        }

        /// <summary>
        /// Address, zip, city and reference-text searches have no branch and leave the row's
        /// keywords as they are.
        /// </summary>
        protected override void SetSearchKeywords(AutoCompleteItemAddress adr, bool addressLookupInProgressGuesstimate)
        {
            switch (_searchType)
            {
                case SearchTypes.CustomerCode:
                case SearchTypes.ReferenceCustomerCode:
                    // A non-empty customer number is offered before the code, so either matches.
                    if (adr.CUS_CustomerNumber.Length > 0)
                        adr.SearchKeywords = new[] { adr.CUS_CustomerNumber, adr.CUS_CustomerCode };
                    else
                        adr.SearchKeywords = new[] { adr.CUS_CustomerCode };

                    break;

                case SearchTypes.CustomerName:
                case SearchTypes.ReferenceCustomerName:
                    adr.SearchKeywords = new[] { adr.ADR_AddrLine1 };
                    break;

                case SearchTypes.CustomerPhone:
                    adr.SearchKeywords = new[] { adr.ADR_Phone };
                    break;
            }
        }

        /// <summary>
        /// Always false, so this provider never reports an address lookup in progress.
        /// </summary>
        protected override bool AddressLookupInProgress
        {
            get
            {
                return false;
            }
        }
    }
}
