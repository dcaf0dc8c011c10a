/*
 * Turns one customer row from an ADO.NET DataRow into a cache object whose properties mirror the
 * CUS_ columns. The row key, OFF_Id, name, customer code and active flag go to members inherited
 * from CacheItemModelBase instead. The DataRow constructor calls Load, which hands straight to
 * LoadAsSearchResult, so every way of filling the object reads the same columns in one pass. The
 * row must contain every column named there, or the DataRow indexer throws ArgumentException. Each
 * value goes either through a Utility.Util CheckForNull helper or through a direct cast, and a
 * direct cast meets DBNull with an InvalidCastException.
 */
using Newtonsoft.Json;

namespace Cyritia.Main.Model.Cache;

/// <summary>
/// The only logic is the CUS_CustomerCode bridge to the inherited Code. Every other property is a
/// plain auto-property with a public setter, written by LoadAsSearchResult or by any caller.
/// </summary>
public class Customer : CacheItemModelBase
{
    /// <summary>
    /// Integer id columns. Apart from the two CUS_COU_ ids, LoadAsSearchResult fills them through
    /// CheckForNullInteger, so each property always holds an int and never null, whatever the
    /// column held.
    /// </summary>
    public int CUS_CUR_Id { get; set; }
    public int CUS_CUC_Id { get; set; }
    public int CUS_PLI_Id { get; set; }
    public int CUS_MEG_Id { get; set; }
    public int CUS_ROG_Id { get; set; }
    public int CUS_CCP_Id { get; set; }
    public int CUS_FEG_Id { get; set; }
    public int CUS_CEG_Id { get; set; }
    public int CUS_COU_Id_Visit { get; set; }
    public int CUS_COU_Id_Invoice { get; set; }
    public int CUS_TAX_Id { get; set; }
    public int CUS_HUB_Id { get; set; }
    public int CUS_IOS_Id { get; set; }
    public int CUS_DTT_Id_TrackAndTrace { get; set; }
    public int CUS_WCA_Id { get; set; }
    public int CUS_WSS_Id { get; set; }
    public int CUS_PRR_Id_Price { get; set; }
    /// <summary>
    /// The only nullable int in this leading block, so the load reads it with
    /// CheckForNullableInteger instead of the helper used for the ids around it.
    /// </summary>
    public int? CUS_FreightBillNumberLength { get; set; }
    public int CUS_REG_Id { get; set; }
    public int CUS_OCT_Id_Inscan { get; set; }
    public int CUS_STG_Id { get; set; }
    public int CUS_IMG_Id_Internet { get; set; }
    public int CUS_IMG_Id_Mobile { get; set; }
    public int CUS_IMG_Id_TT_Background { get; set; }
    public int CUS_QUS_Id { get; set; }
    public int CUS_POT_Id { get; set; }
    public int CUS_CSG_Id { get; set; }
    public int CUS_IPC_Id { get; set; }
    public int CUS_ICS_Id { get; set; }
    public int CUS_CDC_Id_FreightBillCheckMobile { get; set; }
    /// <summary>
    /// Non-nullable in type but filled through CheckForNullString. It is one of only three text
    /// properties loaded that way; the created and changed names are the other two.
    /// </summary>
    public string CUS_Guid { get; set; }
    public bool CUS_RealCustomer { get; set; }
    public bool CUS_OrderAllowed { get; set; }
    public bool CUS_NoFuelExtra { get; set; }
    public bool CUS_NoCurrencyExtra { get; set; }
    public bool CUS_SendersReferenceMandatory { get; set; }
    public bool CUS_ReceiversReferenceMandatory { get; set; }
    public bool CUS_InvoiceAttachment { get; set; }
    public bool CUS_FreightBillNumberMandatory { get; set; }
    public bool CUS_ReferenceMandatory { get; set; }
    public bool CUS_ProjectMandatory { get; set; }
    public bool CUS_ProjectNumberMandatory { get; set; }
    public bool CUS_AccountingProjectMandatory { get; set; }
    public bool CUS_ExtraId1Mandatory { get; set; }
    public bool CUS_ExtraId2Mandatory { get; set; }
    public bool CUS_ExtraId3Mandatory { get; set; }
    public bool CUS_ExtraId4Mandatory { get; set; }
    public bool CUS_ExtraId5Mandatory { get; set; }
    public bool CUS_ConstructionCompany { get; set; }
    public bool CUS_TransportCompany { get; set; }
    public bool CUS_PodNameAlwaysOptional { get; set; }
    public bool CUS_PodRemarkAlwaysOptional { get; set; }
    public bool CUS_InternalCustomer { get; set; }
    public bool CUS_FreightBillCheckPickup { get; set; }
    public bool CUS_ForceFreightBillCheckPickup { get; set; }
    public bool CUS_FreightBillCheckDelivery { get; set; }
    public bool CUS_ForceFreightBillCheckDelivery { get; set; }
    /// <summary>
    /// These bool? flags come through CheckForNullableBool, so callers must treat null as a third
    /// state beside true and false. The plain bool properties mixed in among them cannot be null.
    /// </summary>
    public bool? CUS_ValidOrder { get; set; }
    public bool? CUS_ReadyForInvoicing { get; set; }
    public bool? CUS_NotToBeInvoiced { get; set; }
    public bool? CUS_IncludeInStatistics { get; set; }
    public bool? CUS_HideUntilScanned { get; set; }
    public bool CUS_MainCustomer { get; set; }
    public bool? CUS_SendInternetOrderConfirmation { get; set; }
    public bool? CUS_ResetOrderDateOnFirstScan { get; set; }
    public bool? CUS_ConsolidateOnInscan { get; set; }
    public bool? CUS_DoNotExpectPod { get; set; }
    public bool CUS_ExcludeFromTimeFailure { get; set; }
    public bool CUS_AutomaticCollectionPickupInternet { get; set; }
    public bool? CUS_NoTerminalEDI { get; set; }
    public decimal? CUS_LowestUnitPrice { get; set; }
    /// <summary>
    /// Declared string?, yet this and most of the text properties below are loaded with a direct
    /// (string) cast. A DBNull column therefore throws instead of producing null.
    /// </summary>
    public string? CUS_VATNumber { get; set; }
    public string? CUS_CustomerNumber { get; set; }
    /// <summary>
    /// Keeps the customer code in the inherited Code member rather than a field of its own, so code
    /// working through CacheItemModelBase sees the same value. The setter writes only when the
    /// value differs. With Code at A1, setting A1 leaves Code untouched; setting B2 changes Code,
    /// and the getter then returns B2.
    /// </summary>
    public string CUS_CustomerCode { get { return Code; } set { if (Code != value) { Code = value; } } }
    public string? CUS_OrgNo { get; set; }
    public string? CUS_Phone1 { get; set; }
    public string? CUS_Phone2 { get; set; }
    public string? CUS_FaxNo { get; set; }
    public string? CUS_EmailAddress { get; set; }
    public string? CUS_InternetUrl { get; set; }
    public string? CUS_Info { get; set; }
    public string? CUS_DriverInfo { get; set; }
    public string? CUS_DispatchInfo { get; set; }
    public string? CUS_AddrLine1Visit { get; set; }
    public string? CUS_AddrLine2Visit { get; set; }
    public string? CUS_AddrLine3Visit { get; set; }
    public string? CUS_InfoVisit { get; set; }
    public string? CUS_CompanyVisit { get; set; }
    public string? CUS_StreetVisit { get; set; }
    public string? CUS_StreetNoVisit { get; set; }
    public string? CUS_ZipCodeVisit { get; set; }
    public string? CUS_CityVisit { get; set; }
    public string? CUS_StateVisit { get; set; }
    public string? CUS_EntreCode { get; set; }
    public string? CUS_InvRef { get; set; }
    public string? CUS_AddrLine1Inv { get; set; }
    public string? CUS_AddrLine2Inv { get; set; }
    public string? CUS_AddrLine3Inv { get; set; }
    public string? CUS_InfoInv { get; set; }
    public string? CUS_CompanyInv { get; set; }
    public string? CUS_StreetInv { get; set; }
    public string? CUS_StreetNoInv { get; set; }
    public string? CUS_ZipCodeInv { get; set; }
    public string? CUS_CityInv { get; set; }
    public string? CUS_StateInv { get; set; }
    public string? CUS_EmailAddressInv { get; set; }
    public string? CUS_CustomerProjectRegexpValidation { get; set; }
    public string? CUS_PodLegalInformation { get; set; }
    public decimal? CUS_Longitude { get; set; }
    public decimal? CUS_Latitude { get; set; }
    /// <summary>
    /// Service times held as whole seconds, as the names say. Both are nullable and are loaded
    /// through CheckForNullableInteger.
    /// </summary>
    public int? CUS_ServiceTimeFirstStopSeconds { get; set; }
    public int? CUS_ServiceTimeAdditionalStopSeconds { get; set; }
    /// <summary>
    /// Creation and change stamps. The dates come through CheckForNullableDate and the names
    /// through CheckForNullString, so none of the four uses a direct cast.
    /// </summary>
    public DateTime? CUS_Created_Date { get; set; }
    public DateTime? CUS_Changed_Date { get; set; }
    public string? CUS_Created_Name { get; set; }
    public string? CUS_Changed_Name { get; set; }
    public int CUS_EMP_Id { get; set; }
    /// <summary>
    /// Both of these are string? but loaded by direct cast, with the same DBNull rule as the
    /// address columns.
    /// </summary>
    public string? CUS_OVTNumber { get; set; }
    public string? CUS_EdiCode { get; set; }
    public bool CUS_WarnIfEarlyPickup { get; set; }

    /// <summary>
    /// Leaves every property at its type default; no row is read.
    /// </summary>
    public Customer()
    {
    }
    /// <summary>
    /// Fills the new instance through Load. Any exception from a missing column or a DBNull cast
    /// escapes the constructor, so no object is returned for such a row.
    /// </summary>
    public Customer(System.Data.DataRow dr)
    {
        Load(dr);
    }

    /// <summary>
    /// Copies the row into the properties one column at a time, with no rollback. If a lookup or
    /// cast throws partway, properties assigned before it keep their new values and the rest keep
    /// whatever they held. This matters when Load is called again on an instance that already has
    /// data.
    /// </summary>
    public void LoadAsSearchResult(System.Data.DataRow dr)
    {
        // The row must carry OFF_Id under exactly that name, without the CUS_ prefix used by the
        // other columns.
        this.OFF_Id = (int)dr["OFF_Id"];
        // The row key CUS_Id goes into the inherited Id, not into a CUS_ property.
        this.Id = (int)dr["CUS_Id"];
        this.CUS_CUR_Id = Utility.Util.CheckForNullInteger(dr["CUS_CUR_Id"]);
        this.CUS_CUC_Id = Utility.Util.CheckForNullInteger(dr["CUS_CUC_Id"]);
        this.CUS_PLI_Id = Utility.Util.CheckForNullInteger(dr["CUS_PLI_Id"]);
        this.CUS_MEG_Id = Utility.Util.CheckForNullInteger(dr["CUS_MEG_Id"]);
        this.CUS_ROG_Id = Utility.Util.CheckForNullInteger(dr["CUS_ROG_Id"]);
        this.CUS_CCP_Id = Utility.Util.CheckForNullInteger(dr["CUS_CCP_Id"]);
        this.CUS_FEG_Id = Utility.Util.CheckForNullInteger(dr["CUS_FEG_Id"]);
        this.CUS_CEG_Id = Utility.Util.CheckForNullInteger(dr["CUS_CEG_Id"]);
        // Unlike the CheckForNullInteger reads around them, these two ids use direct (int) casts.
        // A DBNull in either CUS_COU_ column therefore stops the whole load.
        this.CUS_COU_Id_Visit = (int)dr["CUS_COU_Id_Visit"];
        this.CUS_COU_Id_Invoice = (int)dr["CUS_COU_Id_Invoice"];
        this.CUS_TAX_Id = Utility.Util.CheckForNullInteger(dr["CUS_TAX_Id"]);
        this.CUS_HUB_Id = Utility.Util.CheckForNullInteger(dr["CUS_HUB_Id"]);
        this.CUS_IOS_Id = Utility.Util.CheckForNullInteger(dr["CUS_IOS_Id"]);
        this.CUS_DTT_Id_TrackAndTrace = Utility.Util.CheckForNullInteger(dr["CUS_DTT_Id_TrackAndTrace"]);
        this.CUS_WCA_Id = Utility.Util.CheckForNullInteger(dr["CUS_WCA_Id"]);
        this.CUS_WSS_Id = Utility.Util.CheckForNullInteger(dr["CUS_WSS_Id"]);
        this.CUS_PRR_Id_Price = Utility.Util.CheckForNullInteger(dr["CUS_PRR_Id_Price"]);
        // Nullable property, so it uses CheckForNullableInteger rather than CheckForNullInteger.
        this.CUS_FreightBillNumberLength = Utility.Util.CheckForNullableInteger(dr["CUS_FreightBillNumberLength"]);
        this.CUS_REG_Id = Utility.Util.CheckForNullInteger(dr["CUS_REG_Id"]);
        this.CUS_OCT_Id_Inscan = Utility.Util.CheckForNullInteger(dr["CUS_OCT_Id_Inscan"]);
        this.CUS_STG_Id = Utility.Util.CheckForNullInteger(dr["CUS_STG_Id"]);
        this.CUS_IMG_Id_Internet = Utility.Util.CheckForNullInteger(dr["CUS_IMG_Id_Internet"]);
        this.CUS_IMG_Id_Mobile = Utility.Util.CheckForNullInteger(dr["CUS_IMG_Id_Mobile"]);
        this.CUS_IMG_Id_TT_Background = Utility.Util.CheckForNullInteger(dr["CUS_IMG_Id_TT_Background"]);
        this.CUS_QUS_Id = Utility.Util.CheckForNullInteger(dr["CUS_QUS_Id"]);
        this.CUS_POT_Id = Utility.Util.CheckForNullInteger(dr["CUS_POT_Id"]);
        this.CUS_CSG_Id = Utility.Util.CheckForNullInteger(dr["CUS_CSG_Id"]);
        this.CUS_IPC_Id = Utility.Util.CheckForNullInteger(dr["CUS_IPC_Id"]);
        this.CUS_ICS_Id = Utility.Util.CheckForNullInteger(dr["CUS_ICS_Id"]);
        this.CUS_CDC_Id_FreightBillCheckMobile = Utility.Util.CheckForNullInteger(dr["CUS_CDC_Id_FreightBillCheckMobile"]);
        // Goes through CheckForNullString even though the property type is non-nullable string.
        this.CUS_Guid = Utility.Util.CheckForNullString(dr["CUS_Guid"]);
        // From here to CUS_ForceFreightBillCheckDelivery, each flag is a direct (bool) cast. A
        // DBNull in any of them throws InvalidCastException and ends the load at that column.
        this.CUS_RealCustomer = (bool)dr["CUS_RealCustomer"];
        this.CUS_OrderAllowed = (bool)dr["CUS_OrderAllowed"];
        this.CUS_NoFuelExtra = (bool)dr["CUS_NoFuelExtra"];
        this.CUS_NoCurrencyExtra = (bool)dr["CUS_NoCurrencyExtra"];
        this.CUS_SendersReferenceMandatory = (bool)dr["CUS_SendersReferenceMandatory"];
        this.CUS_ReceiversReferenceMandatory = (bool)dr["CUS_ReceiversReferenceMandatory"];
        this.CUS_InvoiceAttachment = (bool)dr["CUS_InvoiceAttachment"];
        this.CUS_FreightBillNumberMandatory = (bool)dr["CUS_FreightBillNumberMandatory"];
        this.CUS_ReferenceMandatory = (bool)dr["CUS_ReferenceMandatory"];
        this.CUS_ProjectMandatory = (bool)dr["CUS_ProjectMandatory"];
        this.CUS_ProjectNumberMandatory = (bool)dr["CUS_ProjectNumberMandatory"];
        this.CUS_AccountingProjectMandatory = (bool)dr["CUS_AccountingProjectMandatory"];
        this.CUS_ExtraId1Mandatory = (bool)dr["CUS_ExtraId1Mandatory"];
        this.CUS_ExtraId2Mandatory = (bool)dr["CUS_ExtraId2Mandatory"];
        this.CUS_ExtraId3Mandatory = (bool)dr["CUS_ExtraId3Mandatory"];
        this.CUS_ExtraId4Mandatory = (bool)dr["CUS_ExtraId4Mandatory"];
        this.CUS_ExtraId5Mandatory = (bool)dr["CUS_ExtraId5Mandatory"];
        this.CUS_ConstructionCompany = (bool)dr["CUS_ConstructionCompany"];
        this.CUS_TransportCompany = (bool)dr["CUS_TransportCompany"];
        this.CUS_PodNameAlwaysOptional = (bool)dr["CUS_PodNameAlwaysOptional"];
        this.CUS_PodRemarkAlwaysOptional = (bool)dr["CUS_PodRemarkAlwaysOptional"];
        this.CUS_InternalCustomer = (bool)dr["CUS_InternalCustomer"];
        this.CUS_FreightBillCheckPickup = (bool)dr["CUS_FreightBillCheckPickup"];
        this.CUS_ForceFreightBillCheckPickup = (bool)dr["CUS_ForceFreightBillCheckPickup"];
        this.CUS_FreightBillCheckDelivery = (bool)dr["CUS_FreightBillCheckDelivery"];
        this.CUS_ForceFreightBillCheckDelivery = (bool)dr["CUS_ForceFreightBillCheckDelivery"];
        // Columns behind bool? properties go through CheckForNullableBool. CUS_MainCustomer,
        // CUS_ExcludeFromTimeFailure and CUS_AutomaticCollectionPickupInternet sit in this run as
        // plain bools and keep direct casts.
        this.CUS_ValidOrder = Utility.Util.CheckForNullableBool(dr["CUS_ValidOrder"]);
        this.CUS_ReadyForInvoicing = Utility.Util.CheckForNullableBool(dr["CUS_ReadyForInvoicing"]);
        this.CUS_NotToBeInvoiced = Utility.Util.CheckForNullableBool(dr["CUS_NotToBeInvoiced"]);
        this.CUS_IncludeInStatistics = Utility.Util.CheckForNullableBool(dr["CUS_IncludeInStatistics"]);
        this.CUS_HideUntilScanned = Utility.Util.CheckForNullableBool(dr["CUS_HideUntilScanned"]);
        this.CUS_MainCustomer = (bool)dr["CUS_MainCustomer"];
        this.CUS_SendInternetOrderConfirmation = Utility.Util.CheckForNullableBool(dr["CUS_SendInternetOrderConfirmation"]);
        this.CUS_ResetOrderDateOnFirstScan = Utility.Util.CheckForNullableBool(dr["CUS_ResetOrderDateOnFirstScan"]);
        this.CUS_ConsolidateOnInscan = Utility.Util.CheckForNullableBool(dr["CUS_ConsolidateOnInscan"]);
        this.CUS_DoNotExpectPod = Utility.Util.CheckForNullableBool(dr["CUS_DoNotExpectPod"]);
        this.CUS_ExcludeFromTimeFailure = (bool)dr["CUS_ExcludeFromTimeFailure"];
        this.CUS_AutomaticCollectionPickupInternet = (bool)dr["CUS_AutomaticCollectionPickupInternet"];
        this.CUS_NoTerminalEDI = Utility.Util.CheckForNullableBool(dr["CUS_NoTerminalEDI"]);
        // Nullable decimal, read through CheckForNullableDecimal, as are the coordinates further
        // down.
        this.CUS_LowestUnitPrice = Utility.Util.CheckForNullableDecimal(dr["CUS_LowestUnitPrice"]);
        // Direct (string) casts start here. For example, a row whose CUS_VATNumber is DBNull
        // throws InvalidCastException at this assignment, and every property from this one on
        // keeps its previous value.
        this.CUS_VATNumber = (string)dr["CUS_VATNumber"];
        this.CUS_CustomerNumber = (string)dr["CUS_CustomerNumber"];
        // Assigns through the CUS_CustomerCode setter, so the value lands in the inherited Code,
        // and nothing is written when Code already equals it.
        this.CUS_CustomerCode = (string)dr["CUS_CustomerCode"];
        // CUS_Name has no CUS_ property of its own and fills the inherited Name.
        this.Name = (string)dr["CUS_Name"];
        this.CUS_OrgNo = (string)dr["CUS_OrgNo"];
        this.CUS_Phone1 = (string)dr["CUS_Phone1"];
        this.CUS_Phone2 = (string)dr["CUS_Phone2"];
        this.CUS_FaxNo = (string)dr["CUS_FaxNo"];
        this.CUS_EmailAddress = (string)dr["CUS_EmailAddress"];
        this.CUS_InternetUrl = (string)dr["CUS_InternetUrl"];
        this.CUS_Info = (string)dr["CUS_Info"];
        this.CUS_DriverInfo = (string)dr["CUS_DriverInfo"];
        this.CUS_DispatchInfo = (string)dr["CUS_DispatchInfo"];
        this.CUS_AddrLine1Visit = (string)dr["CUS_AddrLine1Visit"];
        this.CUS_AddrLine2Visit = (string)dr["CUS_AddrLine2Visit"];
        this.CUS_AddrLine3Visit = (string)dr["CUS_AddrLine3Visit"];
        this.CUS_InfoVisit = (string)dr["CUS_InfoVisit"];
        this.CUS_CompanyVisit = (string)dr["CUS_CompanyVisit"];
        this.CUS_StreetVisit = (string)dr["CUS_StreetVisit"];
        this.CUS_StreetNoVisit = (string)dr["CUS_StreetNoVisit"];
        this.CUS_ZipCodeVisit = (string)dr["CUS_ZipCodeVisit"];
        this.CUS_CityVisit = (string)dr["CUS_CityVisit"];
        this.CUS_StateVisit = (string)dr["CUS_StateVisit"];
        this.CUS_EntreCode = (string)dr["CUS_EntreCode"];
        this.CUS_InvRef = (string)dr["CUS_InvRef"];
        this.CUS_AddrLine1Inv = (string)dr["CUS_AddrLine1Inv"];
        this.CUS_AddrLine2Inv = (string)dr["CUS_AddrLine2Inv"];
        this.CUS_AddrLine3Inv = (string)dr["CUS_AddrLine3Inv"];
        this.CUS_InfoInv = (string)dr["CUS_InfoInv"];
        this.CUS_CompanyInv = (string)dr["CUS_CompanyInv"];
        this.CUS_StreetInv = (string)dr["CUS_StreetInv"];
        this.CUS_StreetNoInv = (string)dr["CUS_StreetNoInv"];
        this.CUS_ZipCodeInv = (string)dr["CUS_ZipCodeInv"];
        this.CUS_CityInv = (string)dr["CUS_CityInv"];
        this.CUS_StateInv = (string)dr["CUS_StateInv"];
        this.CUS_EmailAddressInv = (string)dr["CUS_EmailAddressInv"];
        this.CUS_CustomerProjectRegexpValidation = (string)dr["CUS_CustomerProjectRegexpValidation"];
        this.CUS_PodLegalInformation = (string)dr["CUS_PodLegalInformation"];
        // CUS_Active likewise fills the inherited IsActive, by a direct cast that rejects DBNull.
        this.IsActive = (bool)dr["CUS_Active"];
        // From CUS_Longitude through CUS_EMP_Id, every value goes through a CheckForNull helper
        // instead of a direct cast.
        this.CUS_Longitude = Utility.Util.CheckForNullableDecimal(dr["CUS_Longitude"]);
        this.CUS_Latitude = Utility.Util.CheckForNullableDecimal(dr["CUS_Latitude"]);
        this.CUS_ServiceTimeFirstStopSeconds = Utility.Util.CheckForNullableInteger(dr["CUS_ServiceTimeFirstStopSeconds"]);
        this.CUS_ServiceTimeAdditionalStopSeconds = Utility.Util.CheckForNullableInteger(dr["CUS_ServiceTimeAdditionalStopSeconds"]);
        this.CUS_Created_Date = Utility.Util.CheckForNullableDate(dr["CUS_Created_Date"]);
        this.CUS_Changed_Date = Utility.Util.CheckForNullableDate(dr["CUS_Changed_Date"]);
        this.CUS_Created_Name = Utility.Util.CheckForNullString(dr["CUS_Created_Name"]);
        this.CUS_Changed_Name = Utility.Util.CheckForNullString(dr["CUS_Changed_Name"]);
        this.CUS_EMP_Id = Utility.Util.CheckForNullInteger(dr["CUS_EMP_Id"]);
        // The last three columns return to direct casts, so a DBNull in CUS_OVTNumber, CUS_EdiCode
        // or CUS_WarnIfEarlyPickup throws.
        this.CUS_OVTNumber = (string)dr["CUS_OVTNumber"];
        this.CUS_EdiCode = (string)dr["CUS_EdiCode"];
        this.CUS_WarnIfEarlyPickup = (bool)dr["CUS_WarnIfEarlyPickup"];
    }

    /// <summary>
    /// Delegates entirely to LoadAsSearchResult, so a full load and a search-result load read the
    /// same columns and fill the same properties. Changing one changes both.
    /// </summary>
    public void Load(System.Data.DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
