/*
 * Drives autocomplete for one field of an order Address, chosen by the search type given at
 * construction. DatabaseQuery picks the data-source search for that field, and returns null when
 * the field is not a visible lookup-result element of the address format. SetSearchKeywords sets
 * which value of each result row is matched, and for some fields which rows sort first.
 * SelectResultItem writes a picked row back into the bound Address: one or two fields for street,
 * zip or city suggestions, the whole address otherwise. DeleteResultItem removes a previous-order
 * address after a Yes answer. Every query reads the bound Address, and selection writes to it.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.AutoComplete;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.MessageBox;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Addresses;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Order.Data.AutoComplete
{
    [ClassAccess(AOB_AccessObject.Order_AddressLookup)]
    public class AutoCompleteProviderAddress : AutoCompleteOrderBase
    {
        protected readonly IGlobalData _globalData;
        protected readonly IAddress _addressAccessDataSource;
        /// <summary>
        /// Fixed at construction. It selects the minimum search length, the caching rule, the query
        /// method and the keyword fields.
        /// </summary>
        private readonly SearchTypes _searchType;
        /// <summary>
        /// The address this provider reads its OFF_Id, ADF_Id and settings id from, and writes
        /// selections into. It is set once in the constructor.
        /// </summary>
        private Address _address { get; }

        /// <summary>
        /// Falls back to All when no address is bound, so the origin/destination and hub rules in
        /// DatabaseQuery still apply. Otherwise the address decides.
        /// </summary>
        private SearchDataSources SearchDataSource
        {
            get
            {
                if (_address == null)
                    return SearchDataSources.All;
                else
                    return _address.SearchDataSource;
            }
        }

        public enum SearchDataSources
        {
            None,
            OriginOrDestination,
            All
        }

        /// <summary>
        /// AddressInfo and AddressStreetNo have no query branch, so DatabaseQuery returns null for
        /// them, as it does for None.
        /// </summary>
        public enum SearchTypes
        {
            None,

            AddressCustomerCode,
            AddressLine1,
            AddressLine2,
            AddressLine3,
            AddressInfo,
            AddressCompany,
            AddressStreet,
            AddressStreetNo,
            AddressZipCode,
            AddressCity,
            AddressPhone,
            AddressState,
        }

        public AutoCompleteProviderAddress
            (
            IListCollectionViewSafeFactory listCollectionViewSafeFactory,
            IObservableCollectionExFactory observableCollectionExFactory,
            IAddress addressAccessDataSource,
            ICache cache,
            IGlobalData globalData,
            int OFF_Id,
            SearchTypes searchType,
            Address address
            ) : base(listCollectionViewSafeFactory, observableCollectionExFactory, cache, OFF_Id)
        {
            _addressAccessDataSource = addressAccessDataSource;
            _globalData = globalData;
            _searchType = searchType;
            _address = address;

            // Zip code lookups start with no typed characters, customer codes after 2, and every
            // other field after 3.
            if (_searchType == SearchTypes.AddressZipCode)
                MinSearchLength = 0;
            else if (_searchType == SearchTypes.AddressCustomerCode)
                MinSearchLength = 2;
            else
                MinSearchLength = 3;
        }

        /// <summary>
        /// Returns true only when a full address row was applied. The street, zip and city
        /// suggestion types copy just their own fields and return false.
        /// </summary>
        public override bool SelectResultItem(AutoCompleteItemBase itm)
        {
            if (itm is not AutoCompleteItemAddress adr)
                return false;

            switch (adr.Type)
            {
                case AutoCompleteItemAddress.Types.AddressStreet:
                    _address.ADR_Street = adr.ADR_Street;
                    return false;

                // A zip suggestion also carries its city, so both are set together.
                case AutoCompleteItemAddress.Types.AddressZipCode:
                    _address.ADR_ZipCode = adr.ADR_ZipCode;
                    _address.ADR_City = adr.ADR_City;
                    return false;

                // The zip is copied too unless the suggestion's zip is the empty string.
                case AutoCompleteItemAddress.Types.AddressCity:
                    _address.ADR_City = adr.ADR_City;
                    if (adr.ADR_ZipCode != "")
                        _address.ADR_ZipCode = adr.ADR_ZipCode;
                    return false;
            }

            // Compared before the hub id is overwritten below, so it records whether the selection
            // moves the address to another hub.
            bool hubChanged = false;
            if (_address.ADR_HUB_Id != adr.HUB_Id)
                hubChanged = true;

            // Both ids are zeroed first, so while the new customer id is set below the hub id is 0
            // rather than the old hub.
            _address.ADR_CUS_Id = 0;
            _address.ADR_HUB_Id = 0;

            // A row without a country keeps the address's current country.
            if (adr.COU_Id.HasValue)
                _address.ADR_COU_Id = adr.COU_Id.Value;

            _address.ADR_CUS_Id = adr.CUS_Id;
            _address.ADR_HUB_Id = adr.HUB_Id;

            // Each text field is copied only when the row carries it. A null field keeps the
            // current value, e.g. a row with no phone leaves ADR_Phone unchanged.
            if (adr.ADR_AddrLine1 != null)
                _address.ADR_AddrLine1 = adr.ADR_AddrLine1;

            if (adr.ADR_AddrLine2 != null)
                _address.ADR_AddrLine2 = adr.ADR_AddrLine2;

            if (adr.ADR_AddrLine3 != null)
                _address.ADR_AddrLine3 = adr.ADR_AddrLine3;

            if (adr.ADR_Company != null)
                _address.ADR_Company = adr.ADR_Company;

            if (adr.ADR_Street != null)
                _address.ADR_Street = adr.ADR_Street;

            if (adr.ADR_StreetNo != null)
                _address.ADR_StreetNo = adr.ADR_StreetNo;

            if (adr.ADR_ZipCode != null)
                _address.ADR_ZipCode = adr.ADR_ZipCode;

            if (adr.ADR_City != null)
                _address.ADR_City = adr.ADR_City;

            if (adr.ADR_State != null)
                _address.ADR_State = adr.ADR_State;

            if (adr.ADR_EntreCode != null)
                _address.ADR_EntreCode = adr.ADR_EntreCode;

            if (adr.ADR_Phone != null)
                _address.ADR_Phone = adr.ADR_Phone;

            if (adr.ADR_EmailAddress != null)
                _address.ADR_EmailAddress = adr.ADR_EmailAddress;

            if (adr.ADR_Info != null)
                _address.ADR_Info = adr.ADR_Info;

            // Runs after every field is copied, so the delivery works from the complete new
            // address. Skipped when the hub is unchanged or the address has no delivery.
            if (hubChanged && _address.Delivery != null)
                _address.Delivery.UpdateAddressAndShipmentDataAfterChanges();

            // Unlike the text fields above, the manual-edit flag, APA id and coordinates are set
            // from the row unconditionally.
            _address.ADR_ManualEdit = false;
            _address.ADR_APA_Id = adr.ADR_APA_Id;
            _address.ADR_Longitude = adr.ADR_Longitude;
            _address.ADR_Latitude = adr.ADR_Latitude;

            return true;
        }

        /// <summary>
        /// Only acts on previous-order rows and only after the user answers Yes. Returns false for
        /// other rows or on No; otherwise it returns whatever DeleteAddress returns.
        /// </summary>
        [MethodAccess(ACL_AccessLevel.AllowEdit)]
        public override bool DeleteResultItem(AutoCompleteItemBase itm)
        {
            // Stays 0 unless the bound address is the start or end address of an
            // origin/destination delivery.
            int endAddress_CUS_Id = 0;

            if (itm is not AutoCompleteItemAddress adr)
                return false;

            if (adr.Type != AutoCompleteItemAddress.Types.PreviousOrderAddress)
                return false;

            // Raised for the time the confirmation box is shown and lowered again on both
            // outcomes.
            PreventHideOnLostFocus = true;

            if (_globalData.MessageBox.Show(TerminologyProvider.Terminology.GetValue("ADR_TXT_QueryDeleteAddress"), TerminologyProvider.Terminology.GetValue("ADR_CAP_QueryDeleteAddress"), MyMessageBoxButton.YesNo, MyMessageBoxImage.Question) != MyMessageBoxResult.Yes)
            {
                PreventHideOnLostFocus = false;
                return false;
            }

            PreventHideOnLostFocus = false;

            // Selects elements that are hidden, or visible but left out of lookup results: the
            // exact complement of the elements DatabaseQuery searches. Their fields are nulled on
            // the row itself below, so the delete call sends null for fields the lookup never
            // showed.
            var addressFormatElements = _cache.AddressFormatElements.GetAll(_address.OFF_Id, _address.ADF_Id, _address.ADS_Id).FindAll(a => a.ASE_Visible == false || (a.ASE_Visible == true && a.ASE_IncludeInAddressLookupSearchResult == false));

            foreach (var addressFormatElement in addressFormatElements)
            {
                switch (addressFormatElement.AFE_AET_Id)
                {
                    case AET_AddressElementType.AddressLine1:
                        adr.ADR_AddrLine1 = null;
                        break;

                    case AET_AddressElementType.AddressLine2:
                        adr.ADR_AddrLine2 = null;
                        break;

                    case AET_AddressElementType.AddressLine3:
                        adr.ADR_AddrLine3 = null;
                        break;

                    case AET_AddressElementType.Company:
                        adr.ADR_Company = null;
                        break;

                    case AET_AddressElementType.Street:
                        adr.ADR_Street = null;
                        break;

                    case AET_AddressElementType.StreetNo:
                        adr.ADR_StreetNo = null;
                        break;

                    case AET_AddressElementType.ZipCode:
                        adr.ADR_ZipCode = null;
                        break;

                    case AET_AddressElementType.City:
                        adr.ADR_City = null;
                        break;

                    case AET_AddressElementType.State:
                        adr.ADR_State = null;
                        break;


                    // Country is cleared through the nullable id, which the delete call sends as
                    // 0.
                    case AET_AddressElementType.Country:
                        adr.COU_Id = null;
                        break;

                    case AET_AddressElementType.EntreCode:
                        adr.ADR_EntreCode = null;
                        break;

                    case AET_AddressElementType.Phone:
                        adr.ADR_Phone = null;
                        break;

                    case AET_AddressElementType.MailAddress:
                        adr.ADR_EmailAddress = null;
                        break;

                    case AET_AddressElementType.AdditionalInformation:
                        adr.ADR_Info = null;
                        break;
                }
            }

            // Same pairing as DatabaseQuery: deleting from the start address passes the end
            // address's ADR_CUS_Id, and the reverse for the end address.
            if (SearchDataSource == SearchDataSources.OriginOrDestination)
            {
                if (_address.Delivery.StartAddress == _address)
                    endAddress_CUS_Id = _address.Delivery.EndAddress.ADR_CUS_Id;
                else if (_address.Delivery.EndAddress == _address)
                    endAddress_CUS_Id = _address.Delivery.StartAddress.ADR_CUS_Id;
            }

            return _addressAccessDataSource.DeleteAddress(OFF_Id, adr.CUS_Id, adr.COU_Id ?? 0, adr.HUB_Id, adr.ADR_AddrLine1, adr.ADR_AddrLine2, adr.ADR_AddrLine3, adr.ADR_Company, adr.ADR_Street, adr.ADR_StreetNo, adr.ADR_ZipCode, adr.ADR_City, adr.ADR_State, adr.ADR_EntreCode, adr.ADR_Phone, adr.ADR_Info, adr.ADR_EmailAddress, endAddress_CUS_Id);
        }

        /// <summary>
        /// Columns come from the bound address's OFF_Id, ADF_Id and settings id. The false flag
        /// differs from the customer provider, which passes true.
        /// </summary>
        public override List<ColumnInformation> GetColumns()
        {
            return OrderBaseGetColumns(_address.OFF_Id, _address.ADF_Id, _address.ADS_Id, false);
        }

        /// <summary>
        /// Only zip code searches bypass keyword caching. Their query also uses the address's
        /// country, street and street number, so the same keyword can yield different rows.
        /// </summary>
        public override bool DontCacheKeywordSearches
        {
            get
            {
                if (_searchType == SearchTypes.AddressZipCode)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Delegates to the base search with the bound address's OFF_Id, ADF_Id and settings id.
        /// </summary>
        protected override bool DatabaseSearch(string keyword)
        {
            return OrderBaseDatabaseSearch(_address.OFF_Id, _address.ADF_Id, _address.ADS_Id, keyword);
        }

        /// <summary>
        /// Returns null when the search type has no branch or its field is not a visible
        /// lookup-result element. Otherwise it returns the data set from that field's MultiSearch
        /// call.
        /// </summary>
        protected override DataSet DatabaseQuery(string keyword)
        {
            bool allowHUBOrigin = false;
            int endAddress_CUS_Id = 0;
            bool allowEmptyKeyword = false;

            // Turns '*' into '%' before the pattern reaches the data source, e.g. 'Ber*str'
            // becomes 'Ber%str'.
            string correctPattern = keyword.Replace('*', '%');

            // A keyword of exactly one space marks an empty search. Only the AddressLine1 branch
            // reacts to it, passing false instead of true for its last two flags.
            if (correctPattern == " ")
                allowEmptyKeyword = true;

            // For origin/destination lookups, sends the other address's customer id, e.g.
            // searching on the end address passes the start address's ADR_CUS_Id. It stays 0 when
            // the address is neither.
            if (SearchDataSource == SearchDataSources.OriginOrDestination && _address != null)
            {
                if (_address.Delivery.StartAddress == _address)
                    endAddress_CUS_Id = _address.Delivery.EndAddress.ADR_CUS_Id;
                else if (_address.Delivery.EndAddress == _address)
                    endAddress_CUS_Id = _address.Delivery.StartAddress.ADR_CUS_Id;
            }

            switch (_searchType)
            {
                case SearchTypes.AddressLine1:
                case SearchTypes.AddressStreet:
                case SearchTypes.AddressZipCode:
                case SearchTypes.AddressCity:
                    if (SearchDataSource != SearchDataSources.None)
                        allowHUBOrigin = true;
                    break;

            }

            // A settings id of 0 is replaced by the office's default or first settings id before
            // the format elements are read.
            var adsId = _address.ADS_Id;

            if (adsId == 0)
                adsId = _cache.AddressSettings.GetDefaultOrFirstId(_address.OFF_Id);

            // Only elements that are both visible and included in lookup results enable a search.
            // Each branch below returns null when its element is absent, so an unlisted field gets
            // no suggestions.
            var aelements = _cache.AddressFormatElements.GetAll(_address.OFF_Id, _address.ADF_Id, adsId).FindAll(a => a.ASE_Visible && a.ASE_IncludeInAddressLookupSearchResult);

            switch (_searchType)
            {
                case SearchTypes.AddressCustomerCode:
                    // Either a customer-code element or a customer-number element enables this
                    // search.
                    if (!aelements.Exists(a => a.AFE_AET_Id == AET_AddressElementType.AddressCustomerCode
                        || a.AFE_AET_Id == AET_AddressElementType.CustomerNumber))
                        return null;
                    return _addressAccessDataSource.MultiSearchAddressCustomerCode(OFF_Id, correctPattern, true, true);

                case SearchTypes.AddressLine1:
                    if (!aelements.Exists(a => a.AFE_AET_Id == AET_AddressElementType.AddressLine1))
                        return null;

                    if (allowEmptyKeyword == true)
                        return _addressAccessDataSource.MultiSearchAddressLine1(OFF_Id, correctPattern, endAddress_CUS_Id, allowHUBOrigin, false, false);

                    return _addressAccessDataSource.MultiSearchAddressLine1(OFF_Id, correctPattern, endAddress_CUS_Id, allowHUBOrigin, true, true);

                case SearchTypes.AddressLine2:
                    if (!aelements.Exists(a => a.AFE_AET_Id == AET_AddressElementType.AddressLine2))
                        return null;
                    return _addressAccessDataSource.MultiSearchAddressLine2(OFF_Id, correctPattern, endAddress_CUS_Id, allowHUBOrigin, true, true);

                case SearchTypes.AddressLine3:
                    if (!aelements.Exists(a => a.AFE_AET_Id == AET_AddressElementType.AddressLine3))
                        return null;
                    return _addressAccessDataSource.MultiSearchAddressLine3(OFF_Id, correctPattern, endAddress_CUS_Id, allowHUBOrigin, true, true);

                case SearchTypes.AddressCompany:
                    if (!aelements.Exists(a => a.AFE_AET_Id == AET_AddressElementType.Company))
                        return null;
                    return _addressAccessDataSource.MultiSearchAddressCompany(OFF_Id, correctPattern, endAddress_CUS_Id, allowHUBOrigin, true, true);

                case SearchTypes.AddressState:
                    if (!aelements.Exists(a => a.AFE_AET_Id == AET_AddressElementType.State))
                        return null;
                    return _addressAccessDataSource.MultiSearchAddressState(OFF_Id, correctPattern, endAddress_CUS_Id, allowHUBOrigin, true, true);

                case SearchTypes.AddressPhone:
                    if (!aelements.Exists(a => a.AFE_AET_Id == AET_AddressElementType.Phone))
                        return null;
                    return _addressAccessDataSource.MultiSearchAddressPhone(OFF_Id, correctPattern, endAddress_CUS_Id, allowHUBOrigin, true, true);

                case SearchTypes.AddressCity:
                    if (!aelements.Exists(a => a.AFE_AET_Id == AET_AddressElementType.City))
                        return null;
                    // City, street and zip searches also pass the address's ADR_COU_Id.
                    return _addressAccessDataSource.MultiSearchAddressCity(OFF_Id, _address.ADR_COU_Id, correctPattern, endAddress_CUS_Id, allowHUBOrigin, true, true, true);

                case SearchTypes.AddressStreet:
                    if (!aelements.Exists(a => a.AFE_AET_Id == AET_AddressElementType.Street))
                        return null;
                    return _addressAccessDataSource.MultiSearchAddressStreet(OFF_Id, _address.ADR_COU_Id, correctPattern, endAddress_CUS_Id, allowHUBOrigin, true, true, true);

                case SearchTypes.AddressZipCode:
                    if (!aelements.Exists(a => a.AFE_AET_Id == AET_AddressElementType.ZipCode))
                        return null;
                    // Collects the leading characters of the street number up to the first one
                    // Util.IsNumeric rejects, e.g. '12b' gives '12' and 'b12' gives ''.
                    var streetNo = Util.CheckForNullString(_address.ADR_StreetNo);
                    var streetNoStart = "";

                    for (int i = 0; i < streetNo.Length; i++)
                    {
                        if (Util.IsNumeric(streetNo.Substring(i, 1)) == false)
                            break;

                        streetNoStart += streetNo.Substring(i, 1);
                    }

                    // The zip lookup also passes the current street and those leading
                    // street-number digits.
                    return _addressAccessDataSource.MultiSearchAddressZipCode(OFF_Id, _address.ADR_COU_Id, correctPattern, endAddress_CUS_Id, _address.ADR_Street, streetNoStart, allowHUBOrigin, true, true, true);

                default:
                    return null;
            }
        }

        /// <summary>
        /// Sets which row values the keyword is matched against. For street, zip and city it also
        /// flags rows to sort first. Types without a branch leave the row's keywords untouched.
        /// </summary>
        protected override void SetSearchKeywords(AutoCompleteItemAddress adr, bool addressLookupInProgressGuesstimate)
        {
            switch (_searchType)
            {
                case SearchTypes.AddressCustomerCode:
                    // A non-empty customer number is listed before the code, so a row matches on
                    // either.
                    if (adr.CUS_CustomerNumber.Length > 0)
                        adr.SearchKeywords = new[] { adr.CUS_CustomerNumber, adr.CUS_CustomerCode };
                    else
                        adr.SearchKeywords = new[] { adr.CUS_CustomerCode };

                    break;

                case SearchTypes.AddressLine1:
                    adr.SearchKeywords = new[] { adr.ADR_AddrLine1 };
                    break;

                case SearchTypes.AddressLine2:
                    adr.SearchKeywords = new[] { adr.ADR_AddrLine2 };
                    break;

                case SearchTypes.AddressLine3:
                    adr.SearchKeywords = new[] { adr.ADR_AddrLine3 };
                    break;

                case SearchTypes.AddressCompany:
                    adr.SearchKeywords = new[] { adr.ADR_Company };
                    break;

                case SearchTypes.AddressPhone:
                    adr.SearchKeywords = new[] { adr.ADR_Phone };
                    break;

                case SearchTypes.AddressState:
                    adr.SearchKeywords = new[] { adr.ADR_State };
                    break;

                case SearchTypes.AddressStreet:
                    // With the lookup guess true, suggestions of the field's own type sort first;
                    // otherwise the other rows do. Zip and city repeat this rule. SortFirst is
                    // only ever set here, never cleared.
                    if (addressLookupInProgressGuesstimate)
                    {
                        if (adr.Type == AutoCompleteItemAddress.Types.AddressStreet)
                            adr.SortFirst = true;
                    }
                    else
                    {
                        if (adr.Type != AutoCompleteItemAddress.Types.AddressStreet)
                            adr.SortFirst = true;
                    }

                    adr.SearchKeywords = new[] { adr.ADR_Street };
                    break;

                case SearchTypes.AddressZipCode:
                    if (addressLookupInProgressGuesstimate)
                    {
                        if (adr.Type == AutoCompleteItemAddress.Types.AddressZipCode)
                            adr.SortFirst = true;
                    }
                    else
                    {
                        if (adr.Type != AutoCompleteItemAddress.Types.AddressZipCode)
                            adr.SortFirst = true;
                    }

                    adr.SearchKeywords = new[] { adr.ADR_ZipCode };
                    break;

                case SearchTypes.AddressCity:
                    if (addressLookupInProgressGuesstimate)
                    {
                        if (adr.Type == AutoCompleteItemAddress.Types.AddressCity)
                            adr.SortFirst = true;
                    }
                    else
                    {
                        if (adr.Type != AutoCompleteItemAddress.Types.AddressCity)
                            adr.SortFirst = true;
                    }
                    adr.SearchKeywords = new[] { adr.ADR_City };
                    break;
            }
        }

        protected override bool AddressLookupInProgress
        {
            get
            {
                return !string.IsNullOrEmpty(_address.ADR_AddrLine1);
            }
        }
    }
}
