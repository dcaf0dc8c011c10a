/*
 * Builds the column layout and the item list for an address autocomplete list, then filters those
 * items as the user types. OrderBaseGetColumns reads the cached address format elements for an
 * office, format and address set. It turns each element flagged for the lookup result into column
 * descriptions with translated headers and binding names. OrderBaseDatabaseSearch runs the
 * subclass's DatabaseQuery, loads each row into an AutoCompleteItemAddress, skips rows whose key
 * repeats, and has the subclass set each item's search keywords before adding it to Data.
 * FilterDataItem matches typed text against those keywords, with edge asterisks choosing contains,
 * suffix or prefix matching.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Common;
using Cyritia.Main.Utility;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Common.AutoComplete;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Server;
using AdrAddress = Cyritia.Main.Model.Order.Address;

namespace Cyritia.Main.Order.Data.AutoComplete;

/// <summary>
/// Subclasses supply DatabaseQuery, AddressLookupInProgress and SetSearchKeywords; this class
/// supplies the column layout, the loading of query rows into items and the keyword filtering.
/// </summary>
public abstract class AutoCompleteOrderBase : AutoCompleteProviderBase
{
    #region Private/internal variables

    /// <summary>
    /// Supplies offices and address format elements; OrderBaseGetColumns and
    /// OrderBaseDatabaseSearch both dereference it, so it must be non-null before either is called.
    /// </summary>
    protected readonly ICache _cache;
    /// <summary>
    /// True once the accuracy image column has been appended to the list currently being built, so
    /// that at most one such column is added per OrderBaseGetColumns call, which clears it first.
    /// </summary>
    private bool _addressPositionColumnExists;

    #endregion Private/internal variables

    #region Constructors

    /// <summary>
    /// The this-qualification is needed because the parameter OFF_Id shadows the property of the
    /// same name.
    /// </summary>
    public AutoCompleteOrderBase(IListCollectionViewSafeFactory listCollectionViewSafeFactory, IObservableCollectionExFactory observableCollectionExFactory, ICache cache, int OFF_Id) : base(listCollectionViewSafeFactory, observableCollectionExFactory)
    {
        _cache = cache;
        this.OFF_Id = OFF_Id;
    }

    #endregion Constructors

    #region Private/Internal methods

    /// <summary>
    /// Configures a data grid image header.
    /// </summary>
    private static ColumnInformation AddDataGridImageHeader()
    {
        // Always the first column of the layout; it has no header text, only an image binding.
        ColumnInformation item = new()
        {
            Type = ColumnInformation.Types.ImageColumn,
            Binding = nameof(AutoCompleteItemAddress.Image)
        };
        return item;
    }
    /// <summary>
    /// Column for image of address position accuracy.
    /// &lt;remarks&gt;
    /// Column is only added if none of the address position columns have been added to the columns.
    /// &lt;/remarks&gt;
    /// </summary>
    private void AddAdressPositionColumnIfNotExists(List<ColumnInformation> columns)
    {
        // Later calls within the same build return here, so the accuracy column stays where the
        // first call put it.
        if (_addressPositionColumnExists)
            return;

        _addressPositionColumnExists = true;
        // Shows the position accuracy image, with its tooltip text bound separately.
        ColumnInformation ci = new()
        {
            Type = ColumnInformation.Types.ImageColumn,
            Binding = nameof(AutoCompleteItemAddress.AddressPositionAccuracyImage),
            TooltipBinding = nameof(AutoCompleteItemAddress.AddressPositionAccuracyToolTip)
        };
        columns.Add(ci);
    }

    #endregion Private/internal methods

    #region Public properties

    /// <summary>
    /// Set by the constructor; OrderBaseGetColumns and OrderBaseDatabaseSearch take their own
    /// office id parameter, which shadows this property, so neither reads it.
    /// </summary>
    public int OFF_Id { get; set; }

    #endregion Public properties

    #region Public methods

    /// <summary>
    /// Columns come out as the image column, then columns in the order the cache returns the
    /// elements, then the accuracy column at the end if no earlier element inserted it. For visible
    /// City, Phone and Email elements the result is Image, City, Accuracy, Phone, Email: Phone
    /// triggers the accuracy column, and Email and the final call find the flag already set.
    /// </summary>
    public List<ColumnInformation> OrderBaseGetColumns(int OFF_Id, ADF_AddressFormat ADF_Id, int ADS_Id, bool alwaysIncludeCustomerCode)
    {
        // The flag lives on the instance, so a previous call leaves it true; without this reset a
        // second call on the same instance would never add the accuracy column.
        _addressPositionColumnExists = false;

        // An address set id of 0 falls back to the office's own address set from the cache.
        if (ADS_Id == 0)
            ADS_Id = _cache.Offices.GetSingle(OFF_Id).OFF_ADS_Id;

        // Visibility is not filtered here but checked per element below, so that a hidden customer
        // code element can still be forced in.
        List<AddressFormatElement> addressFormatElements = _cache.AddressFormatElements.GetAll(OFF_Id, ADF_Id, ADS_Id).FindAll(a => a.ASE_IncludeInAddressLookupSearchResult);

        List<ColumnInformation> columns = [AddDataGridImageHeader()];

        foreach (AddressFormatElement addressElement in addressFormatElements)
        {
            // The non-short-circuit & on two bools gives the same result as && here. A hidden
            // element passes only if it is the customer code element and alwaysIncludeCustomerCode
            // is true.
            if (addressElement.ASE_Visible || ((addressElement.AFE_AET_Id == AET_AddressElementType.CustomerCode) & alwaysIncludeCustomerCode))
            {
                // Element types with no case below, such as StreetNo or ZipCodeGroup1, pass the
                // check but add no column.
                switch (addressElement.AFE_AET_Id)
                {
                    case AET_AddressElementType.CustomerCode:
                        // One customer code element yields two columns, the code and then the
                        // customer number.
                        ColumnInformation colCustomerCode = new()
                        {
                            Header = TerminologyProvider.GetTerminology("CUS_CustomerCode"),
                            Binding = nameof(Customer.CUS_CustomerCode)
                        };
                        columns.Add(colCustomerCode);

                        ColumnInformation colCustomerNumber = new()
                        {
                            Header = TerminologyProvider.GetTerminology("ADR_LVH_CustomerNumber"),
                            Binding = nameof(Customer.CUS_CustomerNumber)
                        };
                        columns.Add(colCustomerNumber);
                        break;
                    case AET_AddressElementType.Attention:
                        ColumnInformation colAttention = new()
                        {
                            Header = TerminologyProvider.GetTerminology("COMMON_Name"),
                            Binding = nameof(AdrAddress.ADR_AddrLine1)
                        };
                        columns.Add(colAttention);
                        break;
                    case AET_AddressElementType.AttentionLine2:
                        ColumnInformation colAttentionLine2 = new()
                        {
                            Header = TerminologyProvider.GetTerminology("ADR_LVH_AddrLine2"),
                            Binding = nameof(AdrAddress.ADR_AddrLine2)
                        };
                        columns.Add(colAttentionLine2);
                        break;
                    case AET_AddressElementType.AttentionLine3:
                        ColumnInformation colAttentionLine3 = new()
                        {
                            Header = TerminologyProvider.GetTerminology("ADR_LVH_AddrLine3"),
                            Binding = nameof(AdrAddress.ADR_AddrLine3)
                        };
                        columns.Add(colAttentionLine3);
                        break;
                    case AET_AddressElementType.Company:
                        ColumnInformation colCompany = new()
                        {
                            Header = TerminologyProvider.GetTerminology("ADR_LVH_Company"),
                            Binding = nameof(AdrAddress.ADR_Company)
                        };
                        columns.Add(colCompany);
                        break;
                    case AET_AddressElementType.Street:
                        // Bound by string to a combined street-and-number value, so both parts
                        // share one cell; StreetNo has no column of its own in this switch.
                        ColumnInformation colAddress = new()
                        {
                            Header = TerminologyProvider.GetTerminology("ADR_LVH_Address"),
                            Binding = "ADR_StreetAndStreetNo"
                        };
                        columns.Add(colAddress);
                        break;
                    case AET_AddressElementType.ZipCode:
                        ColumnInformation colZipCode = new()
                        {
                            Header = TerminologyProvider.GetTerminology("ADR_LVH_ZipCode"),
                            Binding = nameof(AdrAddress.ADR_ZipCode)
                        };
                        columns.Add(colZipCode);
                        break;
                    case AET_AddressElementType.City:
                        ColumnInformation colCity = new()
                        {
                            Header = TerminologyProvider.GetTerminology("ADR_LVH_City"),
                            Binding = nameof(AdrAddress.ADR_City)
                        };
                        columns.Add(colCity);
                        break;
                    case AET_AddressElementType.State:
                        ColumnInformation colState = new()
                        {
                            Header = TerminologyProvider.GetTerminology("ADR_LVH_State"),
                            Binding = nameof(AdrAddress.ADR_State)
                        };
                        columns.Add(colState);
                        break;
                    case AET_AddressElementType.Country:
                        // Bound by string to the country name rather than to an address property.
                        ColumnInformation colCountry = new()
                        {
                            Header = TerminologyProvider.GetTerminology("ADR_LVH_Country"),
                            Binding = "COU_Name"
                        };
                        columns.Add(colCountry);
                        break;
                    case AET_AddressElementType.EntranceCode:
                        // For entrance code, phone, email and info, the accuracy column is
                        // inserted just before whichever of these comes first; the flag makes the
                        // later calls no-ops.
                        AddAdressPositionColumnIfNotExists(columns);
                        ColumnInformation colEntrance = new()
                        {
                            Header = TerminologyProvider.GetTerminology("ADR_LVH_EntreCode"),
                            Binding = nameof(AdrAddress.ADR_EntreCode)
                        };
                        columns.Add(colEntrance);
                        break;
                    case AET_AddressElementType.Phone:
                        AddAdressPositionColumnIfNotExists(columns);
                        ColumnInformation colPhone = new()
                        {
                            Header = TerminologyProvider.GetTerminology("ADR_LVH_Phone"),
                            Binding = nameof(AdrAddress.ADR_Phone)
                        };
                        columns.Add(colPhone);
                        break;
                    case AET_AddressElementType.Email:
                        AddAdressPositionColumnIfNotExists(columns);
                        ColumnInformation colEmail = new()
                        {
                            Header = TerminologyProvider.GetTerminology("ADR_LVH_Email"),
                            Binding = nameof(AdrAddress.ADR_EmailAddress)
                        };
                        columns.Add(colEmail);
                        break;
                    case AET_AddressElementType.Info:
                        AddAdressPositionColumnIfNotExists(columns);
                        ColumnInformation colInfo = new()
                        {
                            Header = TerminologyProvider.GetTerminology("ADR_LVH_Info"),
                            Binding = nameof(AdrAddress.ADR_Info)
                        };
                        columns.Add(colInfo);
                        break;
                }
            }
        }
        // Places the accuracy column last when no entrance code, phone, email or info column was
        // added; otherwise this does nothing.
        AddAdressPositionColumnIfNotExists(columns);
        return columns;
    }

    /// <summary>
    /// Items that are not AutoCompleteItemAddress never match. One asterisk at each end is
    /// stripped; inner asterisks stay literal characters in the search text.
    /// </summary>
    protected override bool FilterDataItem(AutoCompleteItemBase data, string keyword)
    {
        if (data is AutoCompleteItemAddress item)
        {
            bool startsWithAsterisk = false;
            // A keyword with no asterisks is matched as a prefix. For
            // example, "ber" matches "Bergen" but not "Oberhausen".
            bool endsWithAsterisk = false;
            // For example "*berg*" becomes "berg" with contains matching, "*berg" uses suffix
            // matching, and "berg*" uses prefix matching, the same as "berg". A bare "*" is
            // reduced to an empty string matched as a suffix, which every search keyword
            // satisfies.
            if (keyword.StartsWith('*'))
            {
                startsWithAsterisk = true;
                keyword = keyword[1..];
            }

            if (keyword.EndsWith('*'))
            {
                endsWithAsterisk = true;
                keyword = keyword[..^1];
            }

            // Returns at the first search keyword that matches, comparing case-insensitively under
            // the current culture; an item with no search keywords never matches.
            foreach (string s in item.SearchKeywords)
                if (startsWithAsterisk && endsWithAsterisk)
                {
                    if (s.Contains(keyword, StringComparison.CurrentCultureIgnoreCase))
                        return true;
                }
                else if (startsWithAsterisk)
                {
                    if (s.EndsWith(keyword, StringComparison.CurrentCultureIgnoreCase))
                        return true;
                }
                else
                {
                    if (s.StartsWith(keyword, StringComparison.CurrentCultureIgnoreCase))
                        return true;
                }
        }
        // Reached for non-address items and for address items where no keyword matched.
        return false;
    }

    /// <summary>
    /// Data is cleared before the query, so a query result that Util.DataSetNothing rejects leaves
    /// the list empty and returns false.
    /// </summary>
    protected bool OrderBaseDatabaseSearch(int OFF_Id, ADF_AddressFormat ADF_Id, int ADS_Id, string keyword)
    {
        Dictionary<string, bool> tmpResults = [];
        Data.Clear();

        DataSet ds = DatabaseQuery(keyword);

        if (Util.DataSetNothing(ds))
            return false;

        // Unlike OrderBaseGetColumns, this requires both visible and included, with no forced
        // customer code. ADS_Id is used as passed, with no fallback for 0.
        List<AddressFormatElement> addressElements = _cache.AddressFormatElements.GetAll(OFF_Id, ADF_Id, ADS_Id).FindAll(a => (a.ASE_Visible && a.ASE_IncludeInAddressLookupSearchResult));
        // The set of visible element types that LoadFromDb receives for each row.
        HashSet<AET_AddressElementType> tmpVisibleADEABs = [];
        foreach (AddressFormatElement addressFormatElement in addressElements)
            tmpVisibleADEABs.Add(addressFormatElement.AFE_AET_Id);

        // Only the first table of the result is read.
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            AutoCompleteItemAddress tmpA = new();
            tmpA.LoadFromDb(row, tmpVisibleADEABs);
            // The key is built from the same visible elements. Only the first row with a given key
            // is kept, in the query's row order; the dictionary serves purely as a seen-set, and
            // its values are always true.
            string key = tmpA.GetKey(addressElements);
            if (!tmpResults.ContainsKey(key))
            {
                // Keywords are set before the item is added, and AddressLookupInProgress is read
                // again for every kept row.
                SetSearchKeywords(tmpA, AddressLookupInProgress);
                Data.Add(tmpA, false);
                tmpResults[key] = true;
            }
        }

        return true;
    }

    /// <summary>
    /// Subclasses return the result for the keyword; its first table must hold rows that
    /// AutoCompleteItemAddress.LoadFromDb can read.
    /// </summary>
    protected abstract DataSet DatabaseQuery(string keyword);

    #endregion Public methods

    /// <summary>
    /// Maps an element type to its field name; types with no arm give an empty string. Street and
    /// StreetNo map separately here, unlike the combined street binding in OrderBaseGetColumns.
    /// </summary>
    public static string GetBindingName(AET_AddressElementType AET_Id)
    {
        return AET_Id switch
        {
            AET_AddressElementType.Attention => "ADR_AddrLine1",
            AET_AddressElementType.AttentionLine2 => "ADR_AddrLine2",
            AET_AddressElementType.AttentionLine3 => "ADR_AddrLine3",
            AET_AddressElementType.Company => "ADR_Company",
            AET_AddressElementType.Street => "ADR_Street",
            AET_AddressElementType.StreetNo => "ADR_StreetNo",
            AET_AddressElementType.ZipCode => "ADR_ZipCode",
            AET_AddressElementType.City => "ADR_City",
            AET_AddressElementType.State => "ADR_State",
            AET_AddressElementType.CustomerCode => "CUS_CustomerCode",
            AET_AddressElementType.CustomerNumber => "CUS_CustomerNumber",
            AET_AddressElementType.EntranceCode => "ADR_EntreCode",
            AET_AddressElementType.Phone => "ADR_Phone",
            AET_AddressElementType.Country => "COU_Name",
            AET_AddressElementType.ZipCodeGroup1 => "GZO_Name",
            AET_AddressElementType.ZipCodeGroup2 => "PZO_Name",
            AET_AddressElementType.EarliestDate => "EarliestDate",
            AET_AddressElementType.LatestDate => "LatestDate",
            AET_AddressElementType.EarliestTime => "EarliestTime",
            AET_AddressElementType.LatestTime => "LatestTime",
            AET_AddressElementType.Email => "ADR_EmailAddress",
            AET_AddressElementType.Info => "ADR_Info",
            AET_AddressElementType.Hub => "ADR_HUB_Id",
            AET_AddressElementType.ServiceTimeFirstStopSeconds => "ADR_ServiceTimeFirstStopSeconds",
            AET_AddressElementType.ServiceTimeAdditionalStopSeconds => "ADR_ServiceTimeAdditionalStopSeconds",
            _ => "",
        };
    }
    
    /// <summary>
    /// Only ten element types map to a name. The listed types and the default arm both return an
    /// empty string, so any other type gives the same result.
    /// </summary>
    public static string GetAutoCompleteBindingName(AET_AddressElementType AET_Id)
    {
        return AET_Id switch
        {
            AET_AddressElementType.Attention => "AutoCompleteAddressLine1",
            AET_AddressElementType.AttentionLine2 => "AutoCompleteAddressLine2",
            AET_AddressElementType.AttentionLine3 => "AutoCompleteAddressLine3",
            AET_AddressElementType.Company => "AutoCompleteCompany",
            AET_AddressElementType.Street => "AutoCompleteStreet",
            AET_AddressElementType.ZipCode => "AutoCompleteZipCode",
            AET_AddressElementType.City => "AutoCompleteCity",
            AET_AddressElementType.CustomerCode => "AutoCompleteCustomerCode",
            AET_AddressElementType.CustomerNumber => "AutoCompleteCustomerNumber",
            AET_AddressElementType.Phone => "AutoCompletePhone",


            // Not implemented
            AET_AddressElementType.StreetNo or
            AET_AddressElementType.State or
            AET_AddressElementType.Country or
            AET_AddressElementType.ZipCodeGroup1 or
            AET_AddressElementType.EntranceCode or
            AET_AddressElementType.LatestDate or
            AET_AddressElementType.LatestTime or
            AET_AddressElementType.EarliestTime or
            AET_AddressElementType.Email or
            AET_AddressElementType.Info => "",
            _ => "",
        };
    }
    /// <summary>
    /// Read by OrderBaseDatabaseSearch once for each kept item and passed on to SetSearchKeywords.
    /// </summary>
    protected abstract bool AddressLookupInProgress
    {
        get;
    }

    /// <summary>
    /// Called for each kept item before it is added to Data; the keywords it sets are exactly what
    /// FilterDataItem matches the typed text against.
    /// </summary>
    protected abstract void SetSearchKeywords(AutoCompleteItemAddress adr, bool addressLookupInProgressGuesstimate);
}
