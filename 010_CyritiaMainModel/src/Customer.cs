/*
 * Holds one customer record as a flat set of CUS_-prefixed properties named after database
 * columns, plus child lists for price list access, delivery options, turnover, attachments,
 * references, opening hours and history. The constructor gives every string an empty value, most
 * ids 0 and three flags true, so a new instance can be read before any load. Load fills it from a
 * full DataRow: it first delegates to LoadAsSearchResult, then reads the remaining columns, clears
 * the opening hours and calls SetOriginalValues last. Opening hours are then appended one row at a
 * time through AddCustomerOpeningHours, so callers run Load before adding them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.Json.Serialization;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    /// <summary>
    /// OFF_Id and IsActive are used here without being declared in this non-partial class, so they
    /// come from ModelBase; CUS_Active is only a view onto IsActive.
    /// </summary>
    public class Customer : ModelBase
    {
        /// <summary>
        /// Set in both load methods by a direct int cast, so a DBNull in the CUS_Id column throws
        /// InvalidCastException and an absent column throws ArgumentException from the DataRow
        /// indexer.
        /// </summary>
        [TransferReturnValue]
        public int CUS_Id { get; set; }
        /// <summary>
        /// The constructor starts these ids at 0, and Load reads most of them through
        /// Util.CheckForNullInteger, whose result must be a plain int for these assignments to
        /// compile.
        /// </summary>
        public int CUS_CUR_Id { get; set; }
        public int CUS_BAN_Id { get; set; }
        public int CUS_CUC_Id { get; set; }
        public int CUS_CII_Id { get; set; }
        public int CUS_ITS_Id { get; set; }
        public int CUS_PLI_Id { get; set; }
        public int CUS_IAG_Id { get; set; }
        public int CUS_MEG_Id { get; set; }
        public int CUS_ROG_Id { get; set; }
        public int CUS_ARG_Id { get; set; }
        public int CUS_CCP_Id { get; set; }
        public int CUS_CSG_Id { get; set; }
        public int CUS_EMP_Id { get; set; }
        public int CUS_FEG_Id { get; set; }
        public int CUS_CEG_Id { get; set; }
        /// <summary>
        /// Unlike the neighbouring ids, these two are read in Load with a direct (int) cast, so a
        /// DBNull in either column throws instead of going through the helper. The constructor does
        /// not assign them, so a new Customer holds the C# default 0.
        /// </summary>
        public int CUS_COU_Id_Visit { get; set; }
        public int CUS_COU_Id_Invoice { get; set; }
        public int CUS_IPC_Id { get; set; }
        public int CUS_PTL_Id { get; set; }
        public int CUS_IIR_Id { get; set; }
        public int CUS_TAX_Id { get; set; }
        public int CUS_HUB_Id { get; set; }
        public int CUS_IOS_Id { get; set; }
        public int CUS_DTT_Id_TrackAndTrace { get; set; }
        public int CUS_INT_Id { get; set; }
        public int CUS_ICS_Id { get; set; }
        public int CUS_SUP_Id { get; set; }
        public int CUS_SCO_Id { get; set; }
        public int CUS_ICC_Id { get; set; }
        public int CUS_CUS_Id_MainCustomer { get; set; }
        public int CUS_WCA_Id { get; set; }
        public int CUS_WSS_Id { get; set; }
        public int CUS_PRR_Id_Price { get; set; }
        public int CUS_PIE_Id_FreightBill { get; set; }
        public int CUS_PIE_Id_PackageId { get; set; }
        public int CUS_REG_Id { get; set; }
        public int CUS_PCA_Id_FreightBill { get; set; }
        public int CUS_PCA_Id_PackageId { get; set; }
        public int CUS_OCT_Id_Inscan { get; set; }
        public int CUS_STG_Id { get; set; }
        public int CUS_POT_Id { get; set; }
        public int CUS_CDC_Id_FreightBillCheckMobile { get; set; }
        /// <summary>
        /// The constructor sets this one explicitly to null, and Load reads it with
        /// CheckForNullableInteger, the helper used for the int? properties apart from the two
        /// colors.
        /// </summary>
        public int? CUS_FreightBillNumberLength { get; set; }
        public int CUS_IMG_Id_Internet { get; set; }
        public int CUS_IMG_Id_Mobile { get; set; }
        public int CUS_IMG_Id_TT_Background { get; set; }
        public int CUS_QUS_Id { get; set; }

        /// <summary>
        /// JsonIgnoreCondition.Never makes System.Text.Json write and read this property even when
        /// the serializer options ignore default values. Without it, under WhenWritingDefault a
        /// false would be left out of the JSON, and a reader building a new Customer would see the
        /// constructor's true instead.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool CUS_RealCustomer { get; set; }
        public bool CUS_NoOffTime { get; set; }
        public bool CUS_InternetCustomer { get; set; }
        public bool CUS_ShowPricelistInet { get; set; }
        public bool CUS_ShowMissingPackageInet { get; set; }

        /// <summary>
        /// Same reason as CUS_RealCustomer: the constructor defaults this flag to true, so the
        /// Never condition keeps an explicit false in the JSON rather than letting it turn back
        /// into true on the receiving side.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool CUS_OrderAllowed { get; set; }
        public bool CUS_NoFuelExtra { get; set; }
        public bool CUS_NoCurrencyExtra { get; set; }
        public bool CUS_DailyMailConfirmation { get; set; }
        public bool CUS_DailyFaxConfirmation { get; set; }
        public bool CUS_InternetPriceWithTax { get; set; }
        public bool CUS_SendersReferenceMandatory { get; set; }
        public bool CUS_ReceiversReferenceMandatory { get; set; }
        public bool CUS_InvoiceAttachment { get; set; }
        public bool CUS_Person { get; set; }
        /// <summary>
        /// Nullable flags like this one are read in Load through Util.CheckForNullableBool, while
        /// the plain bool flags around them are unboxed with (bool), which throws
        /// InvalidCastException on a DBNull column.
        /// </summary>
        public bool? CUS_MarketingOptIn { get; set; }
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
        public bool CUS_PodLockMainPodType { get; set; }
        public bool CUS_PodSignatureAlwaysOptional { get; set; }
        public bool CUS_PodRemarkAlwaysOptional { get; set; }
        public bool CUS_CommentAlwaysOptional { get; set; }
        public bool CUS_PodPictureAlwaysOptional { get; set; }
        public bool CUS_InternalCustomer { get; set; }
        public bool CUS_FreightBillCheckPickup { get; set; }
        public bool CUS_ForceFreightBillCheckPickup { get; set; }
        public bool CUS_FreightBillCheckDelivery { get; set; }
        public bool CUS_ForceFreightBillCheckDelivery { get; set; }
        public bool? CUS_ValidOrder { get; set; }
        public bool? CUS_ReadyForInvoicing { get; set; }
        public bool? CUS_NotToBeInvoiced { get; set; }
        public bool? CUS_IncludeInStatistics { get; set; }
        public bool? CUS_HideUntilScanned { get; set; }
        public bool? CUS_ValidateInternetOrders { get; set; }
        public bool CUS_NoInterest { get; set; }
        public bool CUS_MainCustomer { get; set; }
        public bool? CUS_SendInternetOrderConfirmation { get; set; }
        public bool? CUS_ResetOrderDateOnFirstScan { get; set; }
        public bool? CUS_ConsolidateOnInscan { get; set; }
        public bool? CUS_DoNotExpectPod { get; set; }
        public bool CUS_ExcludeFromTimeFailure { get; set; }
        public bool CUS_AutomaticCollectionPickupInternet { get; set; }
        public bool? CUS_NoTerminalEDI { get; set; }
        public bool? CUS_ForceDelayReasonOnDelay { get; set; }
        public bool? CUS_ForceDamageOnDelay { get; set; }
        /// <summary>
        /// Neither decimal is touched by the constructor, so both start as null; Load reads both
        /// through CheckForNullableDecimal.
        /// </summary>
        public decimal? CUS_CreditLimit { get; set; }
        public decimal? CUS_LowestUnitPrice { get; set; }
        /// <summary>
        /// Always serialized because of the Never condition. The constructor sets it to 0 rather
        /// than null, so a fresh Customer reports 0 days until Load replaces it with the result of
        /// CheckForNullableInteger.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int? CUS_AddressHistoryDays { get; set; }
        public int? CUS_ExtraDispatchCleanupDays { get; set; }
        public int? CUS_ExtraDispatchCleanupDaysWithoutPod { get; set; }
        /// <summary>
        /// Although declared int?, both colors are loaded with CheckForNullInteger, the same helper
        /// that fills plain int properties, so after Load they hold a number. The constructor
        /// starts them at 0, and the Never condition keeps that 0 in serialized output.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int? CUS_ForeColor { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int? CUS_BackColor { get; set; }
        /// <summary>
        /// Read in Load with a direct (int) cast, so this column must hold a value in every row.
        /// </summary>
        public int CUS_DailyConfirmationInterval { get; set; }
        /// <summary>
        /// Every string from here through CUS_PodLegalInformation is set to String.Empty by the
        /// constructor and read in Load with a direct (string) cast. A DBNull column therefore
        /// throws InvalidCastException rather than giving null or an empty string.
        /// </summary>
        public string CUS_VATNumber { get; set; }
        public string CUS_OVTNumber { get; set; }
        public string CUS_CustomerNumber { get; set; }
        public string CUS_CustomerCode { get; set; }
        public string CUS_Name { get; set; }
        public string CUS_OrgNo { get; set; }
        public string CUS_Phone1 { get; set; }
        public string CUS_Phone2 { get; set; }
        public string CUS_FaxNo { get; set; }
        public string CUS_EmailAddress { get; set; }
        public string CUS_Password { get; set; }
        public string CUS_InternetUrl { get; set; }
        public string CUS_Info { get; set; }
        public string CUS_DispatchInfo { get; set; }
        public string CUS_DriverInfo { get; set; }
        public string CUS_InfoVisit { get; set; }
        public string CUS_InternalComment { get; set; }
        public string CUS_BankAccountNo { get; set; }
        public string CUS_IBAN { get; set; }
        public string CUS_BIC { get; set; }
        public string CUS_EdiCode { get; set; }
        public string CUS_AddrLine1Visit { get; set; }
        public string CUS_AddrLine2Visit { get; set; }
        public string CUS_AddrLine3Visit { get; set; }
        public string CUS_CompanyVisit { get; set; }
        public string CUS_StreetVisit { get; set; }
        public string CUS_StreetNoVisit { get; set; }
        public string CUS_ZipCodeVisit { get; set; }
        public string CUS_CityVisit { get; set; }
        public string CUS_StateVisit { get; set; }
        /// <summary>
        /// The string? annotation allows null, but neither the constructor nor Load ever stores
        /// null here: the constructor uses String.Empty, and Load casts the column directly, so a
        /// DBNull throws instead.
        /// </summary>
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
        /// <summary>
        /// Both timestamps are nullable, left unset by the constructor, and loaded through
        /// Util.CheckForNullableDate.
        /// </summary>
        public DateTime? CUS_ExternalUpdateLogTime { get; set; }
        public DateTime? CUS_DailyConfirmationSentTime { get; set; }

        /// <summary>
        /// Coordinates stay null after construction until Load reads them with
        /// CheckForNullableDecimal.
        /// </summary>
        public decimal? CUS_Latitude { get; set; }
        public decimal? CUS_Longitude { get; set; }

        /// <summary>
        /// Nullable durations in seconds, unset by the constructor and read by Load through
        /// CheckForNullableInteger.
        /// </summary>
        public int? CUS_ServiceTimeFirstStopSeconds { get; set; }
        public int? CUS_ServiceTimeAdditionalStopSeconds { get; set; }

        /// <summary>
        /// Has no storage of its own: reading or writing it goes to the inherited IsActive. Both
        /// the constructor's true and the value assigned in LoadAsSearchResult therefore end up in
        /// IsActive.
        /// </summary>
        public bool CUS_Active { get => IsActive; set => IsActive = value; }

        /// <summary>
        /// These four lists have no initializer and are created in the constructor, while the three
        /// further down use property initializers. Either way every list is non-null right after
        /// construction, though the public setters allow code to replace them, null included.
        /// </summary>
        public List<CustomerPriceListAccess> CustomerPriceListAccesses { get; set; }

        public List<CustomerDeliveryOption> CustomerDeliveryOptions { get; set; }

        public List<CustomerTurnover> CustomerTurnover { get; set; }

        public List<RegisterAttachment> RegisterAttachments { get; set; }

        /// <summary>
        /// Load neither clears nor fills this list or the history list; only CustomerOpeningHours
        /// is reset there, so entries added before a reload stay in place.
        /// </summary>
        public List<CustomerReference> CustomerReferences { get; set; } = new List<CustomerReference>();

        /// <summary>
        /// Filled only by AddCustomerOpeningHours and emptied near the end of Load.
        /// </summary>
        public List<CustomerOpeningHours> CustomerOpeningHours { get; set; } = new List<CustomerOpeningHours>();

        public List<CustomerHistory> CustomerHistory { get; set; } = new List<CustomerHistory>();

        /// <summary>
        /// Not assigned anywhere in this class, so it stays null unless other code sets it.
        /// </summary>
        public AccountingRuleGroup? AccountingRules { get; set; }

        /// <summary>
        /// Both history ids are read in Load via CheckForNullInteger, so they hold a plain int
        /// after loading.
        /// </summary>
        public int CUS_CUH_Id_Created { get; set; }

        public int CUS_CUH_Id_Changed { get; set; }

        /// <summary>
        /// Keeps DateTime's default, DateTime.MinValue, after construction. Load casts the column
        /// directly, so a DBNull there throws.
        /// </summary>
        public DateTime CUS_ChangedDate { get; set; }

        /// <summary>
        /// Left false by the constructor and read by Load with a direct (bool) cast.
        /// </summary>
        public bool CUS_WarnIfEarlyPickup { get; set; }

        /// <summary>
        /// Gives every string and list property a non-null starting value, so code can read them
        /// before any load without null checks. Ids start at 0, and three flags start true.
        /// </summary>
        public Customer()
        {
            // The string? properties further down this block are also set to String.Empty here, so
            // they start empty rather than null.
            CUS_VATNumber = String.Empty;
            CUS_OVTNumber = String.Empty;
            CUS_CustomerNumber = String.Empty;
            CUS_CustomerCode = String.Empty;
            CUS_Name = String.Empty;
            CUS_OrgNo = String.Empty;
            CUS_Phone1 = String.Empty;
            CUS_Phone2 = String.Empty;
            CUS_FaxNo = String.Empty;
            CUS_EmailAddress = String.Empty;
            CUS_Password = String.Empty;
            CUS_InternetUrl = String.Empty;
            CUS_Info = String.Empty;
            CUS_DispatchInfo = String.Empty;
            CUS_DriverInfo = String.Empty;
            CUS_InfoVisit = String.Empty;
            CUS_InternalComment = String.Empty;
            CUS_BankAccountNo = String.Empty;
            CUS_IBAN = String.Empty;
            CUS_BIC = String.Empty;
            CUS_EdiCode = String.Empty;
            CUS_AddrLine1Visit = String.Empty;
            CUS_AddrLine2Visit = String.Empty;
            CUS_AddrLine3Visit = String.Empty;
            CUS_CompanyVisit = String.Empty;
            CUS_StreetVisit = String.Empty;
            CUS_StreetNoVisit = String.Empty;
            CUS_ZipCodeVisit = String.Empty;
            CUS_CityVisit = String.Empty;
            CUS_StateVisit = String.Empty;
            CUS_EntreCode = String.Empty;
            CUS_InvRef = String.Empty;
            CUS_AddrLine1Inv = String.Empty;
            CUS_AddrLine2Inv = String.Empty;
            CUS_AddrLine3Inv = String.Empty;
            CUS_InfoInv = String.Empty;
            CUS_CompanyInv = String.Empty;
            CUS_StreetInv = String.Empty;
            CUS_StreetNoInv = String.Empty;
            CUS_ZipCodeInv = String.Empty;
            CUS_CityInv = String.Empty;
            CUS_StateInv = String.Empty;
            CUS_EmailAddressInv = String.Empty;
            CUS_CustomerProjectRegexpValidation = String.Empty;
            CUS_PodLegalInformation = String.Empty;
            // Ints already default to 0 in C#; these lines only make the starting value explicit.
            CUS_CUR_Id = 0;
            CUS_BAN_Id = 0;
            CUS_CUC_Id = 0;
            CUS_CII_Id = 0;
            CUS_ITS_Id = 0;
            CUS_PLI_Id = 0;
            CUS_IAG_Id = 0;
            CUS_MEG_Id = 0;
            CUS_ROG_Id = 0;
            CUS_ARG_Id = 0;
            CUS_CCP_Id = 0;
            CUS_CSG_Id = 0;
            CUS_EMP_Id = 0;
            CUS_FEG_Id = 0;
            CUS_CEG_Id = 0;
            CUS_IPC_Id = 0;
            CUS_PTL_Id = 0;
            CUS_IIR_Id = 0;
            CUS_TAX_Id = 0;
            CUS_HUB_Id = 0;
            CUS_IOS_Id = 0;
            CUS_DTT_Id_TrackAndTrace = 0;
            CUS_INT_Id = 0;
            CUS_ICS_Id = 0;
            CUS_SUP_Id = 0;
            CUS_SCO_Id = 0;
            CUS_ICC_Id = 0;
            CUS_CUS_Id_MainCustomer = 0;
            CUS_WCA_Id = 0;
            CUS_WSS_Id = 0;
            CUS_PRR_Id_Price = 0;
            CUS_PIE_Id_FreightBill = 0;
            CUS_PIE_Id_PackageId = 0;
            CUS_REG_Id = 0;
            CUS_PCA_Id_FreightBill = 0;
            CUS_PCA_Id_PackageId = 0;
            CUS_OCT_Id_Inscan = 0;
            CUS_STG_Id = 0;
            CUS_POT_Id = 0;
            CUS_IMG_Id_Internet = 0;
            CUS_IMG_Id_Mobile = 0;
            CUS_IMG_Id_TT_Background = 0;
            CUS_QUS_Id = 0;
            // These three are int? but are set to 0, not null, so a fresh Customer serializes them
            // as 0.
            CUS_AddressHistoryDays = 0;
            CUS_ForeColor = 0;
            CUS_BackColor = 0;
            CUS_DailyConfirmationInterval = 0;
            CUS_CDC_Id_FreightBillCheckMobile = 0;
            // By contrast, this value and the two cleanup-day counts below start as null.
            CUS_FreightBillNumberLength = null;
            // The only true defaults: CUS_RealCustomer, CUS_OrderAllowed and CUS_Active, which
            // writes IsActive.
            CUS_RealCustomer = true;
            CUS_OrderAllowed = true;
            CUS_ExtraDispatchCleanupDays = null;
            CUS_ExtraDispatchCleanupDaysWithoutPod = null;
            CUS_Active = true;
            // Creates the four lists that have no property initializer.
            CustomerPriceListAccesses = new List<CustomerPriceListAccess>();
            CustomerDeliveryOptions = new List<CustomerDeliveryOption>();
            CustomerTurnover = new List<CustomerTurnover>();
            RegisterAttachments = new List<RegisterAttachment>();
        }

        /// <summary>
        /// Fills only the columns a search result row carries: the two ids, code, name, visit
        /// street, organisation number and three flags. The strings use ToString(), so a DBNull
        /// there becomes an empty string. The int and bool columns are cast directly and throw on
        /// DBNull. Load calls this first, so any row passed to Load must contain these columns too.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            // OFF_Id is inherited from ModelBase, and the DataRow indexer throws ArgumentException
            // if the row has no such column.
            OFF_Id = (int)dr["OFF_Id"];
            CUS_Id = (int)dr["CUS_Id"];
            // ToString() on a DBNull value yields an empty string, so this line never fails on a
            // null column, unlike the (string) cast of the same column later in Load.
            CUS_CustomerCode = dr["CUS_CustomerCode"].ToString();
            CUS_Name = dr["CUS_Name"].ToString();
            CUS_StreetVisit = dr["CUS_StreetVisit"].ToString();
            CUS_OrgNo = dr["CUS_OrgNo"].ToString();
            // Bools are unboxed directly, so these columns must hold a non-null bit value. For
            // example, a DBNull in CUS_Active throws InvalidCastException before IsActive is
            // written.
            CUS_OrderAllowed = (bool)dr["CUS_OrderAllowed"];
            CUS_RealCustomer = (bool)dr["CUS_RealCustomer"];
            CUS_Active = (bool)dr["CUS_Active"];
        }

        /// <summary>
        /// Loads the whole customer row. It calls LoadAsSearchResult first and then assigns OFF_Id,
        /// CUS_Id and the same strings and flags again, so the assignments below decide the final
        /// values. A failing cast stops the load part way, leaving the columns read so far in place
        /// and skipping the list clear and SetOriginalValues at the end.
        /// </summary>
        public void Load(DataRow dr)
        {
            // Because this runs before the direct (string) casts below, a DBNull in CUS_Name, for
            // example, passes here as "" and then throws when CUS_Name is cast later in this
            // method.
            LoadAsSearchResult(dr);

            OFF_Id = (int)dr["OFF_Id"];
            CUS_Id = (int)dr["CUS_Id"];
            // CheckForNullInteger feeds plain int properties, so its result is always a number. A
            // property that must be able to hold null uses CheckForNullableInteger instead, as
            // CUS_FreightBillNumberLength does below.
            CUS_CUR_Id = Util.CheckForNullInteger(dr["CUS_CUR_Id"]);
            CUS_BAN_Id = Util.CheckForNullInteger(dr["CUS_BAN_Id"]);
            CUS_CUC_Id = Util.CheckForNullInteger(dr["CUS_CUC_Id"]);
            CUS_CII_Id = Util.CheckForNullInteger(dr["CUS_CII_Id"]);
            CUS_ITS_Id = Util.CheckForNullInteger(dr["CUS_ITS_Id"]);
            CUS_PLI_Id = Util.CheckForNullInteger(dr["CUS_PLI_Id"]);
            CUS_IAG_Id = Util.CheckForNullInteger(dr["CUS_IAG_Id"]);
            CUS_MEG_Id = Util.CheckForNullInteger(dr["CUS_MEG_Id"]);
            CUS_ROG_Id = Util.CheckForNullInteger(dr["CUS_ROG_Id"]);
            CUS_ARG_Id = Util.CheckForNullInteger(dr["CUS_ARG_Id"]);
            CUS_CCP_Id = Util.CheckForNullInteger(dr["CUS_CCP_Id"]);
            CUS_CSG_Id = Util.CheckForNullInteger(dr["CUS_CSG_Id"]);
            CUS_EMP_Id = Util.CheckForNullInteger(dr["CUS_EMP_Id"]);
            CUS_FEG_Id = Util.CheckForNullInteger(dr["CUS_FEG_Id"]);
            CUS_CEG_Id = Util.CheckForNullInteger(dr["CUS_CEG_Id"]);
            // These two, unlike the ids around them, are unboxed directly and need a non-null
            // column.
            CUS_COU_Id_Visit = (int)dr["CUS_COU_Id_Visit"];
            CUS_COU_Id_Invoice = (int)dr["CUS_COU_Id_Invoice"];
            CUS_IPC_Id = Util.CheckForNullInteger(dr["CUS_IPC_Id"]);
            CUS_PTL_Id = Util.CheckForNullInteger(dr["CUS_PTL_Id"]);
            CUS_IIR_Id = Util.CheckForNullInteger(dr["CUS_IIR_Id"]);
            CUS_TAX_Id = Util.CheckForNullInteger(dr["CUS_TAX_Id"]);
            CUS_HUB_Id = Util.CheckForNullInteger(dr["CUS_HUB_Id"]);
            CUS_IOS_Id = Util.CheckForNullInteger(dr["CUS_IOS_Id"]);
            CUS_DTT_Id_TrackAndTrace = Util.CheckForNullInteger(dr["CUS_DTT_Id_TrackAndTrace"]);
            CUS_INT_Id = Util.CheckForNullInteger(dr["CUS_INT_Id"]);
            CUS_ICS_Id = Util.CheckForNullInteger(dr["CUS_ICS_Id"]);
            CUS_SUP_Id = Util.CheckForNullInteger(dr["CUS_SUP_Id"]);
            CUS_SCO_Id = Util.CheckForNullInteger(dr["CUS_SCO_Id"]);
            CUS_ICC_Id = Util.CheckForNullInteger(dr["CUS_ICC_Id"]);
            CUS_CUS_Id_MainCustomer = Util.CheckForNullInteger(dr["CUS_CUS_Id_MainCustomer"]);
            CUS_WCA_Id = Util.CheckForNullInteger(dr["CUS_WCA_Id"]);
            CUS_WSS_Id = Util.CheckForNullInteger(dr["CUS_WSS_Id"]);
            CUS_PRR_Id_Price = Util.CheckForNullInteger(dr["CUS_PRR_Id_Price"]);
            CUS_PIE_Id_FreightBill = Util.CheckForNullInteger(dr["CUS_PIE_Id_FreightBill"]);
            CUS_PIE_Id_PackageId = Util.CheckForNullInteger(dr["CUS_PIE_Id_PackageId"]);
            CUS_REG_Id = Util.CheckForNullInteger(dr["CUS_REG_Id"]);
            CUS_PCA_Id_FreightBill = Util.CheckForNullInteger(dr["CUS_PCA_Id_FreightBill"]);
            CUS_PCA_Id_PackageId = Util.CheckForNullInteger(dr["CUS_PCA_Id_PackageId"]);
            CUS_OCT_Id_Inscan = Util.CheckForNullInteger(dr["CUS_OCT_Id_Inscan"]);
            CUS_STG_Id = Util.CheckForNullInteger(dr["CUS_STG_Id"]);
            CUS_POT_Id = Util.CheckForNullInteger(dr["CUS_POT_Id"]);
            CUS_CDC_Id_FreightBillCheckMobile = Util.CheckForNullInteger(dr["CUS_CDC_Id_FreightBillCheckMobile"]);
            // The only int? in this run of ids, so it is read through the nullable helper rather
            // than CheckForNullInteger.
            CUS_FreightBillNumberLength = Util.CheckForNullableInteger(dr["CUS_FreightBillNumberLength"]);
            CUS_IMG_Id_Internet = Util.CheckForNullInteger(dr["CUS_IMG_Id_Internet"]);
            CUS_IMG_Id_Mobile = Util.CheckForNullInteger(dr["CUS_IMG_Id_Mobile"]);
            CUS_IMG_Id_TT_Background = Util.CheckForNullInteger(dr["CUS_IMG_Id_TT_Background"]);
            CUS_QUS_Id = Util.CheckForNullInteger(dr["CUS_QUS_Id"]);
            CUS_RealCustomer = (bool)dr["CUS_RealCustomer"];
            CUS_NoOffTime = (bool)dr["CUS_NoOffTime"];
            CUS_InternetCustomer = (bool)dr["CUS_InternetCustomer"];
            CUS_ShowPricelistInet = (bool)dr["CUS_ShowPricelistInet"];
            CUS_ShowMissingPackageInet = (bool)dr["CUS_ShowMissingPackageInet"];
            CUS_OrderAllowed = (bool)dr["CUS_OrderAllowed"];
            CUS_NoFuelExtra = (bool)dr["CUS_NoFuelExtra"];
            CUS_NoCurrencyExtra = (bool)dr["CUS_NoCurrencyExtra"];
            CUS_DailyMailConfirmation = (bool)dr["CUS_DailyMailConfirmation"];
            CUS_DailyFaxConfirmation = (bool)dr["CUS_DailyFaxConfirmation"];
            CUS_InternetPriceWithTax = (bool)dr["CUS_InternetPriceWithTax"];
            CUS_SendersReferenceMandatory = (bool)dr["CUS_SendersReferenceMandatory"];
            CUS_ReceiversReferenceMandatory = (bool)dr["CUS_ReceiversReferenceMandatory"];
            CUS_InvoiceAttachment = (bool)dr["CUS_InvoiceAttachment"];
            CUS_Person = (bool)dr["CUS_Person"];
            // CheckForNullableBool is used for the bool? properties, while the plain bools are
            // unboxed directly.
            CUS_MarketingOptIn = Util.CheckForNullableBool(dr["CUS_MarketingOptIn"]);
            CUS_FreightBillNumberMandatory = (bool)dr["CUS_FreightBillNumberMandatory"];
            CUS_ReferenceMandatory = (bool)dr["CUS_ReferenceMandatory"];
            CUS_ProjectMandatory = (bool)dr["CUS_ProjectMandatory"];
            CUS_ProjectNumberMandatory = (bool)dr["CUS_ProjectNumberMandatory"];
            CUS_AccountingProjectMandatory = (bool)dr["CUS_AccountingProjectMandatory"];
            CUS_ExtraId1Mandatory = (bool)dr["CUS_ExtraId1Mandatory"];
            CUS_ExtraId2Mandatory = (bool)dr["CUS_ExtraId2Mandatory"];
            CUS_ExtraId3Mandatory = (bool)dr["CUS_ExtraId3Mandatory"];
            CUS_ExtraId4Mandatory = (bool)dr["CUS_ExtraId4Mandatory"];
            CUS_ExtraId5Mandatory = (bool)dr["CUS_ExtraId5Mandatory"];
            CUS_ConstructionCompany = (bool)dr["CUS_ConstructionCompany"];
            CUS_TransportCompany = (bool)dr["CUS_TransportCompany"];
            CUS_PodNameAlwaysOptional = (bool)dr["CUS_PodNameAlwaysOptional"];
            CUS_PodLockMainPodType = (bool)dr["CUS_PodLockMainPodType"];
            CUS_PodSignatureAlwaysOptional = (bool)dr["CUS_PodSignatureAlwaysOptional"];
            CUS_PodRemarkAlwaysOptional = (bool)dr["CUS_PodRemarkAlwaysOptional"];
            // The column name differs from the property name: CUS_CommentAlwaysOptional is filled
            // from "CUS_PodCommentAlwaysOptional", so renaming either one must keep this pairing.
            CUS_CommentAlwaysOptional = (bool)dr["CUS_PodCommentAlwaysOptional"];
            CUS_PodPictureAlwaysOptional = (bool)dr["CUS_PodPictureAlwaysOptional"];
            CUS_InternalCustomer = (bool)dr["CUS_InternalCustomer"];
            CUS_FreightBillCheckPickup = (bool)dr["CUS_FreightBillCheckPickup"];
            CUS_ForceFreightBillCheckPickup = (bool)dr["CUS_ForceFreightBillCheckPickup"];
            CUS_FreightBillCheckDelivery = (bool)dr["CUS_FreightBillCheckDelivery"];
            CUS_ForceFreightBillCheckDelivery = (bool)dr["CUS_ForceFreightBillCheckDelivery"];
            CUS_ValidOrder = Util.CheckForNullableBool(dr["CUS_ValidOrder"]);
            CUS_ReadyForInvoicing = Util.CheckForNullableBool(dr["CUS_ReadyForInvoicing"]);
            CUS_NotToBeInvoiced = Util.CheckForNullableBool(dr["CUS_NotToBeInvoiced"]);
            CUS_IncludeInStatistics = Util.CheckForNullableBool(dr["CUS_IncludeInStatistics"]);
            CUS_HideUntilScanned = Util.CheckForNullableBool(dr["CUS_HideUntilScanned"]);
            CUS_ValidateInternetOrders = Util.CheckForNullableBool(dr["CUS_ValidateInternetOrders"]);
            CUS_NoInterest = (bool)dr["CUS_NoInterest"];
            CUS_MainCustomer = (bool)dr["CUS_MainCustomer"];
            CUS_SendInternetOrderConfirmation = Util.CheckForNullableBool(dr["CUS_SendInternetOrderConfirmation"]);
            CUS_ResetOrderDateOnFirstScan = Util.CheckForNullableBool(dr["CUS_ResetOrderDateOnFirstScan"]);
            CUS_ConsolidateOnInscan = Util.CheckForNullableBool(dr["CUS_ConsolidateOnInscan"]);
            CUS_DoNotExpectPod = Util.CheckForNullableBool(dr["CUS_DoNotExpectPod"]);
            CUS_ExcludeFromTimeFailure = (bool)dr["CUS_ExcludeFromTimeFailure"];
            CUS_AutomaticCollectionPickupInternet = (bool)dr["CUS_AutomaticCollectionPickupInternet"];
            CUS_NoTerminalEDI = Util.CheckForNullableBool(dr["CUS_NoTerminalEDI"]);
            CUS_ForceDelayReasonOnDelay = Util.CheckForNullableBool(dr["CUS_ForceDelayReasonOnDelay"]);
            CUS_ForceDamageOnDelay = Util.CheckForNullableBool(dr["CUS_ForceDamageOnDelay"]);
            CUS_CreditLimit = Util.CheckForNullableDecimal(dr["CUS_CreditLimit"]);
            CUS_LowestUnitPrice = Util.CheckForNullableDecimal(dr["CUS_LowestUnitPrice"]);
            CUS_AddressHistoryDays = Util.CheckForNullableInteger(dr["CUS_AddressHistoryDays"]);
            CUS_ExtraDispatchCleanupDays = Util.CheckForNullableInteger(dr["CUS_ExtraDispatchCleanupDays"]);
            CUS_ExtraDispatchCleanupDaysWithoutPod = Util.CheckForNullableInteger(dr["CUS_ExtraDispatchCleanupDaysWithoutPod"]);
            CUS_ForeColor = Util.CheckForNullInteger(dr["CUS_ForeColor"]);
            CUS_BackColor = Util.CheckForNullInteger(dr["CUS_BackColor"]);
            // Direct cast, so the interval column must be non-null.
            CUS_DailyConfirmationInterval = (int)dr["CUS_DailyConfirmationInterval"];
            // From here on the (string) casts replace the ToString() values that
            // LoadAsSearchResult stored for code, name, visit street and organisation number.
            CUS_VATNumber = (string)dr["CUS_VATNumber"];
            CUS_OVTNumber = (string)dr["CUS_OVTNumber"];
            CUS_CustomerNumber = (string)dr["CUS_CustomerNumber"];
            CUS_CustomerCode = (string)dr["CUS_CustomerCode"];
            CUS_Name = (string)dr["CUS_Name"];
            CUS_OrgNo = (string)dr["CUS_OrgNo"];
            CUS_Phone1 = (string)dr["CUS_Phone1"];
            CUS_Phone2 = (string)dr["CUS_Phone2"];
            CUS_FaxNo = (string)dr["CUS_FaxNo"];
            CUS_EmailAddress = (string)dr["CUS_EmailAddress"];
            CUS_Password = (string)dr["CUS_Password"];
            CUS_InternetUrl = (string)dr["CUS_InternetUrl"];
            CUS_Info = (string)dr["CUS_Info"];
            CUS_DispatchInfo = (string)dr["CUS_DispatchInfo"];
            CUS_DriverInfo = (string)dr["CUS_DriverInfo"];
            CUS_InfoVisit = (string)dr["CUS_InfoVisit"];
            CUS_InternalComment = (string)dr["CUS_InternalComment"];
            CUS_BankAccountNo = (string)dr["CUS_BankAccountNo"];
            CUS_IBAN = (string)dr["CUS_IBAN"];
            CUS_BIC = (string)dr["CUS_BIC"];
            CUS_EdiCode = (string)dr["CUS_EdiCode"];
            CUS_AddrLine1Visit = (string)dr["CUS_AddrLine1Visit"];
            CUS_AddrLine2Visit = (string)dr["CUS_AddrLine2Visit"];
            CUS_AddrLine3Visit = (string)dr["CUS_AddrLine3Visit"];
            CUS_CompanyVisit = (string)dr["CUS_CompanyVisit"];
            CUS_StreetVisit = (string)dr["CUS_StreetVisit"];
            CUS_StreetNoVisit = (string)dr["CUS_StreetNoVisit"];
            CUS_ZipCodeVisit = (string)dr["CUS_ZipCodeVisit"];
            CUS_CityVisit = (string)dr["CUS_CityVisit"];
            CUS_StateVisit = (string)dr["CUS_StateVisit"];
            CUS_EntreCode = (string)dr["CUS_EntreCode"];
            CUS_InvRef = (string)dr["CUS_InvRef"];
            CUS_AddrLine1Inv = (string)dr["CUS_AddrLine1Inv"];
            CUS_AddrLine2Inv = (string)dr["CUS_AddrLine2Inv"];
            CUS_AddrLine3Inv = (string)dr["CUS_AddrLine3Inv"];
            CUS_InfoInv = (string)dr["CUS_InfoInv"];
            CUS_CompanyInv = (string)dr["CUS_CompanyInv"];
            CUS_StreetInv = (string)dr["CUS_StreetInv"];
            CUS_StreetNoInv = (string)dr["CUS_StreetNoInv"];
            CUS_ZipCodeInv = (string)dr["CUS_ZipCodeInv"];
            CUS_CityInv = (string)dr["CUS_CityInv"];
            CUS_StateInv = (string)dr["CUS_StateInv"];
            CUS_EmailAddressInv = (string)dr["CUS_EmailAddressInv"];
            CUS_CustomerProjectRegexpValidation = (string)dr["CUS_CustomerProjectRegexpValidation"];
            CUS_PodLegalInformation = (string)dr["CUS_PodLegalInformation"];
            // Dates and coordinates here go through the nullable helpers, while CUS_ChangedDate
            // below is the only DateTime cast directly.
            CUS_ExternalUpdateLogTime = Util.CheckForNullableDate(dr["CUS_ExternalUpdateLogTime"]);
            CUS_DailyConfirmationSentTime = Util.CheckForNullableDate(dr["CUS_DailyConfirmationSentTime"]);
            CUS_Latitude = Util.CheckForNullableDecimal(dr["CUS_Latitude"]);
            CUS_Longitude = Util.CheckForNullableDecimal(dr["CUS_Longitude"]);
            CUS_ServiceTimeFirstStopSeconds = Util.CheckForNullableInteger(dr["CUS_ServiceTimeFirstStopSeconds"]);
            CUS_ServiceTimeAdditionalStopSeconds = Util.CheckForNullableInteger(dr["CUS_ServiceTimeAdditionalStopSeconds"]);
            CUS_CUH_Id_Created = Util.CheckForNullInteger(dr["CUS_CUH_Id_Created"]);
            CUS_CUH_Id_Changed = Util.CheckForNullInteger(dr["CUS_CUH_Id_Changed"]);
            // Direct cast, so CUS_ChangedDate must be present and non-null in every row passed to
            // Load.
            CUS_ChangedDate = (DateTime)dr["CUS_ChangedDate"];
            CUS_WarnIfEarlyPickup = (bool)dr["CUS_WarnIfEarlyPickup"];

            // Empties the opening hours so that rows added afterwards through
            // AddCustomerOpeningHours do not mix with hours from an earlier load of the same
            // instance. The other child lists are left as they are.
            CustomerOpeningHours.Clear();

            // Called last, after every property is assigned and the list is cleared, so whatever
            // this generic helper takes from the object reflects the loaded row. Moving it earlier
            // would expose constructor defaults or stale values to it instead. The only argument
            // passed is null.
            this.SetOriginalValues<Customer>(null);
        }

        /// <summary>
        /// Appends one opening-hours entry built from a row. Call it once per row after Load,
        /// because Load clears the list. Nothing checks for duplicates, so adding the same row
        /// twice gives two entries.
        /// </summary>
        public void AddCustomerOpeningHours(DataRow dr)
        {
            CustomerOpeningHours tmpCustomerOpeningHours = new CustomerOpeningHours();
            // The row is parsed by CustomerOpeningHours.Load. If that throws, the list is
            // unchanged, because the Add on the next line never runs.
            tmpCustomerOpeningHours.Load(dr);
            CustomerOpeningHours.Add(tmpCustomerOpeningHours);
        }
    }
}
