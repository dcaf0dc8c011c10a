/*
 * Wraps one customer record from the cache model in a change-notifying item and resolves the
 * records it points to on demand. Load copies each field of an incoming
 * Cyritia.Main.Model.Cache.Customer through private setters. Those setters write into the wrapped
 * _model or into inherited members, and raise OnPropertyChanged only when the value actually
 * differs. Every lookup property and helper reads through the ICache given to the constructor,
 * keyed by OFF_Id and one of the stored ids, so nothing fetched is held here and every result
 * follows the latest Load. The helper methods combine the stored values with cache lists to round
 * prices, pick opening hours for a date, gather allowed price list ids and select order reception
 * rules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Server;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Tables;
using ServiceTimeGroup = Cyritia.Main.Common.CacheItems.SelectableItems.ServiceTimeGroup;
using Region = Cyritia.Main.Common.CacheItems.SelectableItems.Region;
using QuerySet = Cyritia.Main.Common.CacheItems.SelectableItems.QuerySet;
using ProjectNumber = Cyritia.Main.Common.CacheItems.SelectableItems.ProjectNumber;
using PriceList = Cyritia.Main.Common.CacheItems.SelectableItems.PriceList;
using OrderConsolidationType = Cyritia.Main.Common.CacheItems.SelectableItems.OrderConsolidationType;
using MessageGroup = Cyritia.Main.Common.CacheItems.SelectableItems.MessageGroup;
using InvoicePaymentCondition = Cyritia.Main.Common.CacheItems.SelectableItems.InvoicePaymentCondition;
using InvoiceExportCollectionSetting = Cyritia.Main.Common.CacheItems.SelectableItems.InvoiceExportCollectionSetting;
using CustomerReference = Cyritia.Main.Common.CacheItems.SelectableItems.CustomerReference;
using CustomerProject = Cyritia.Main.Common.CacheItems.SelectableItems.CustomerProject;
using CustomerCostPool = Cyritia.Main.Common.CacheItems.SelectableItems.CustomerCostPool;
using Currency = Cyritia.Main.Common.CacheItems.SelectableItems.Currency;
using Country = Cyritia.Main.Common.CacheItems.SelectableItems.Country;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    /// <summary>
    /// Cache item for a customer; Id, Name, Active, OFF_Id and the wrapped _model are inherited,
    /// and this class adds typed accessors over them, the Load and GetData steps, and cache
    /// lookups.
    /// </summary>
    public class Customer : CacheItem<Cyritia.Main.Model.Cache.Customer>
    {

        /// <summary>
        /// Source for every lookup and image property below; it is set once in the constructor and
        /// cannot be reassigned because it is readonly. Each lookup dereferences it, so a null
        /// cache fails on first lookup rather than at construction.
        /// </summary>
        protected readonly ICache _cache;

        /// <summary>
        /// Every property in this block follows one pattern. The getter reads the stored value, and
        /// the private setter writes it and raises OnPropertyChanged with the property's own name
        /// only when the new value differs, so reloading an identical record raises no
        /// notifications. Most back onto _model fields of the same name; CUS_Id, CUS_Name and
        /// CUS_Active back onto the inherited Id, Name and Active instead.
        /// </summary>
        public int CUS_Id { get => Id; private set { if (Id != value) { Id = value; OnPropertyChanged("CUS_Id"); } } }
        public int CUS_CUR_Id { get => _model.CUS_CUR_Id; private set { if (_model.CUS_CUR_Id != value) { _model.CUS_CUR_Id = value; OnPropertyChanged("CUS_CUR_Id"); } } }
        public int CUS_CUC_Id { get => _model.CUS_CUC_Id; private set { if (_model.CUS_CUC_Id != value) { _model.CUS_CUC_Id = value; OnPropertyChanged("CUS_CUC_Id"); } } }
        public int CUS_PLI_Id { get => _model.CUS_PLI_Id; private set { if (_model.CUS_PLI_Id != value) { _model.CUS_PLI_Id = value; OnPropertyChanged("CUS_PLI_Id"); } } }
        public int CUS_MEG_Id { get => _model.CUS_MEG_Id; private set { if (_model.CUS_MEG_Id != value) { _model.CUS_MEG_Id = value; OnPropertyChanged("CUS_MEG_Id"); } } }
        public int CUS_ROG_Id { get => _model.CUS_ROG_Id; private set { if (_model.CUS_ROG_Id != value) { _model.CUS_ROG_Id = value; OnPropertyChanged("CUS_ROG_Id"); } } }
        public int CUS_CCP_Id { get => _model.CUS_CCP_Id; private set { if (_model.CUS_CCP_Id != value) { _model.CUS_CCP_Id = value; OnPropertyChanged("CUS_CCP_Id"); } } }
        public int CUS_FEG_Id { get => _model.CUS_FEG_Id; private set { if (_model.CUS_FEG_Id != value) { _model.CUS_FEG_Id = value; OnPropertyChanged("CUS_FEG_Id"); } } }
        public int CUS_CEG_Id { get => _model.CUS_CEG_Id; private set { if (_model.CUS_CEG_Id != value) { _model.CUS_CEG_Id = value; OnPropertyChanged("CUS_CEG_Id"); } } }
        /// <summary>
        /// Visit and invoice country ids are kept apart, and CountryVisit and CountryInvoice
        /// resolve each one on its own.
        /// </summary>
        public int CUS_COU_Id_Visit { get => _model.CUS_COU_Id_Visit; private set { if (_model.CUS_COU_Id_Visit != value) { _model.CUS_COU_Id_Visit = value; OnPropertyChanged("CUS_COU_Id_Visit"); } } }
        public int CUS_COU_Id_Invoice { get => _model.CUS_COU_Id_Invoice; private set { if (_model.CUS_COU_Id_Invoice != value) { _model.CUS_COU_Id_Invoice = value; OnPropertyChanged("CUS_COU_Id_Invoice"); } } }
        public int CUS_TAX_Id { get => _model.CUS_TAX_Id; private set { if (_model.CUS_TAX_Id != value) { _model.CUS_TAX_Id = value; OnPropertyChanged("CUS_TAX_Id"); } } }
        public int CUS_HUB_Id { get => _model.CUS_HUB_Id; private set { if (_model.CUS_HUB_Id != value) { _model.CUS_HUB_Id = value; OnPropertyChanged("CUS_HUB_Id"); } } }
        public int CUS_IOS_Id { get => _model.CUS_IOS_Id; private set { if (_model.CUS_IOS_Id != value) { _model.CUS_IOS_Id = value; OnPropertyChanged("CUS_IOS_Id"); } } }
        public int CUS_DTT_Id_TrackAndTrace { get => _model.CUS_DTT_Id_TrackAndTrace; private set { if (_model.CUS_DTT_Id_TrackAndTrace != value) { _model.CUS_DTT_Id_TrackAndTrace = value; OnPropertyChanged("CUS_DTT_Id_TrackAndTrace"); } } }
        public int CUS_WCA_Id { get => _model.CUS_WCA_Id; private set { if (_model.CUS_WCA_Id != value) { _model.CUS_WCA_Id = value; OnPropertyChanged("CUS_WCA_Id"); } } }
        public int CUS_WSS_Id { get => _model.CUS_WSS_Id; private set { if (_model.CUS_WSS_Id != value) { _model.CUS_WSS_Id = value; OnPropertyChanged("CUS_WSS_Id"); } } }
        /// <summary>
        /// RoundValue casts this to PRR_PriceRoundingType: 0 turns rounding off there, and any
        /// value other than HigherWay or LowerWay falls to ordinary rounding.
        /// </summary>
        public int CUS_PRR_Id_Price { get => _model.CUS_PRR_Id_Price; private set { if (_model.CUS_PRR_Id_Price != value) { _model.CUS_PRR_Id_Price = value; OnPropertyChanged("CUS_PRR_Id_Price"); } } }
        public int CUS_REG_Id { get => _model.CUS_REG_Id; private set { if (_model.CUS_REG_Id != value) { _model.CUS_REG_Id = value; OnPropertyChanged("CUS_REG_Id"); } } }
        public int CUS_OCT_Id_Inscan { get => _model.CUS_OCT_Id_Inscan; private set { if (_model.CUS_OCT_Id_Inscan != value) { _model.CUS_OCT_Id_Inscan = value; OnPropertyChanged("CUS_OCT_Id_Inscan"); } } }
        public int CUS_STG_Id { get => _model.CUS_STG_Id; private set { if (_model.CUS_STG_Id != value) { _model.CUS_STG_Id = value; OnPropertyChanged("CUS_STG_Id"); } } }
        public int CUS_IMG_Id_Internet { get => _model.CUS_IMG_Id_Internet; private set { if (_model.CUS_IMG_Id_Internet != value) { _model.CUS_IMG_Id_Internet = value; OnPropertyChanged("CUS_IMG_Id_Internet"); } } }
        public int CUS_IMG_Id_Mobile { get => _model.CUS_IMG_Id_Mobile; private set { if (_model.CUS_IMG_Id_Mobile != value) { _model.CUS_IMG_Id_Mobile = value; OnPropertyChanged("CUS_IMG_Id_Mobile"); } } }
        public int CUS_IMG_Id_TT_Background { get => _model.CUS_IMG_Id_TT_Background; private set { if (_model.CUS_IMG_Id_TT_Background != value) { _model.CUS_IMG_Id_TT_Background = value; OnPropertyChanged("CUS_IMG_Id_TT_Background"); } } }
        public int CUS_QUS_Id { get => _model.CUS_QUS_Id; private set { if (_model.CUS_QUS_Id != value) { _model.CUS_QUS_Id = value; OnPropertyChanged("CUS_QUS_Id"); } } }
        public int CUS_POT_Id { get => _model.CUS_POT_Id; private set { if (_model.CUS_POT_Id != value) { _model.CUS_POT_Id = value; OnPropertyChanged("CUS_POT_Id"); } } }
        public int CUS_CSG_Id { get => _model.CUS_CSG_Id; private set { if (_model.CUS_CSG_Id != value) { _model.CUS_CSG_Id = value; OnPropertyChanged("CUS_CSG_Id"); } } }
        public int CUS_IPC_Id { get => _model.CUS_IPC_Id; private set { if (_model.CUS_IPC_Id != value) { _model.CUS_IPC_Id = value; OnPropertyChanged("CUS_IPC_Id"); } } }
        public int CUS_ICS_Id { get => _model.CUS_ICS_Id; private set { if (_model.CUS_ICS_Id != value) { _model.CUS_ICS_Id = value; OnPropertyChanged("CUS_ICS_Id"); } } }
        public int CUS_CDC_Id_FreightBillCheckMobile { get => _model.CUS_CDC_Id_FreightBillCheckMobile; private set { if (_model.CUS_CDC_Id_FreightBillCheckMobile != value) { _model.CUS_CDC_Id_FreightBillCheckMobile = value; OnPropertyChanged("CUS_CDC_Id_FreightBillCheckMobile"); } } }
        /// <summary>
        /// String != compares by value, so a reload with an equal string raises nothing; a switch
        /// between null and an empty string still counts as a change and notifies.
        /// </summary>
        public string CUS_Guid { get => _model.CUS_Guid; private set { if (_model.CUS_Guid != value) { _model.CUS_Guid = value; OnPropertyChanged("CUS_Guid"); } } }
        public bool CUS_RealCustomer { get => _model.CUS_RealCustomer; private set { if (_model.CUS_RealCustomer != value) { _model.CUS_RealCustomer = value; OnPropertyChanged("CUS_RealCustomer"); } } }
        public bool CUS_OrderAllowed { get => _model.CUS_OrderAllowed; private set { if (_model.CUS_OrderAllowed != value) { _model.CUS_OrderAllowed = value; OnPropertyChanged("CUS_OrderAllowed"); } } }
        public bool CUS_NoFuelExtra { get => _model.CUS_NoFuelExtra; private set { if (_model.CUS_NoFuelExtra != value) { _model.CUS_NoFuelExtra = value; OnPropertyChanged("CUS_NoFuelExtra"); } } }
        public bool CUS_NoCurrencyExtra { get => _model.CUS_NoCurrencyExtra; private set { if (_model.CUS_NoCurrencyExtra != value) { _model.CUS_NoCurrencyExtra = value; OnPropertyChanged("CUS_NoCurrencyExtra"); } } }
        public bool CUS_SendersReferenceMandatory { get => _model.CUS_SendersReferenceMandatory; private set { if (_model.CUS_SendersReferenceMandatory != value) { _model.CUS_SendersReferenceMandatory = value; OnPropertyChanged("CUS_SendersReferenceMandatory"); } } }
        public bool CUS_ReceiversReferenceMandatory { get => _model.CUS_ReceiversReferenceMandatory; private set { if (_model.CUS_ReceiversReferenceMandatory != value) { _model.CUS_ReceiversReferenceMandatory = value; OnPropertyChanged("CUS_ReceiversReferenceMandatory"); } } }
        public bool CUS_InvoiceAttachment { get => _model.CUS_InvoiceAttachment; private set { if (_model.CUS_InvoiceAttachment != value) { _model.CUS_InvoiceAttachment = value; OnPropertyChanged("CUS_InvoiceAttachment"); } } }
        public bool CUS_FreightBillNumberMandatory { get => _model.CUS_FreightBillNumberMandatory; private set { if (_model.CUS_FreightBillNumberMandatory != value) { _model.CUS_FreightBillNumberMandatory = value; OnPropertyChanged("CUS_FreightBillNumberMandatory"); } } }
        public bool CUS_ReferenceMandatory { get => _model.CUS_ReferenceMandatory; private set { if (_model.CUS_ReferenceMandatory != value) { _model.CUS_ReferenceMandatory = value; OnPropertyChanged("CUS_ReferenceMandatory"); } } }
        public bool CUS_ProjectMandatory { get => _model.CUS_ProjectMandatory; private set { if (_model.CUS_ProjectMandatory != value) { _model.CUS_ProjectMandatory = value; OnPropertyChanged("CUS_ProjectMandatory"); } } }
        public bool CUS_ProjectNumberMandatory { get => _model.CUS_ProjectNumberMandatory; private set { if (_model.CUS_ProjectNumberMandatory != value) { _model.CUS_ProjectNumberMandatory = value; OnPropertyChanged("CUS_ProjectNumberMandatory"); } } }
        public bool CUS_AccountingProjectMandatory { get => _model.CUS_AccountingProjectMandatory; private set { if (_model.CUS_AccountingProjectMandatory != value) { _model.CUS_AccountingProjectMandatory = value; OnPropertyChanged("CUS_AccountingProjectMandatory"); } } }
        public bool CUS_ExtraId1Mandatory { get => _model.CUS_ExtraId1Mandatory; private set { if (_model.CUS_ExtraId1Mandatory != value) { _model.CUS_ExtraId1Mandatory = value; OnPropertyChanged("CUS_ExtraId1Mandatory"); } } }
        public bool CUS_ExtraId2Mandatory { get => _model.CUS_ExtraId2Mandatory; private set { if (_model.CUS_ExtraId2Mandatory != value) { _model.CUS_ExtraId2Mandatory = value; OnPropertyChanged("CUS_ExtraId2Mandatory"); } } }
        public bool CUS_ExtraId3Mandatory { get => _model.CUS_ExtraId3Mandatory; private set { if (_model.CUS_ExtraId3Mandatory != value) { _model.CUS_ExtraId3Mandatory = value; OnPropertyChanged("CUS_ExtraId3Mandatory"); } } }
        public bool CUS_ExtraId4Mandatory { get => _model.CUS_ExtraId4Mandatory; private set { if (_model.CUS_ExtraId4Mandatory != value) { _model.CUS_ExtraId4Mandatory = value; OnPropertyChanged("CUS_ExtraId4Mandatory"); } } }
        public bool CUS_ExtraId5Mandatory { get => _model.CUS_ExtraId5Mandatory; private set { if (_model.CUS_ExtraId5Mandatory != value) { _model.CUS_ExtraId5Mandatory = value; OnPropertyChanged("CUS_ExtraId5Mandatory"); } } }
        public bool CUS_ConstructionCompany { get => _model.CUS_ConstructionCompany; private set { if (_model.CUS_ConstructionCompany != value) { _model.CUS_ConstructionCompany = value; OnPropertyChanged("CUS_ConstructionCompany"); } } }
        public bool CUS_TransportCompany { get => _model.CUS_TransportCompany; private set { if (_model.CUS_TransportCompany != value) { _model.CUS_TransportCompany = value; OnPropertyChanged("CUS_TransportCompany"); } } }
        public bool CUS_PodNameAlwaysOptional { get => _model.CUS_PodNameAlwaysOptional; private set { if (_model.CUS_PodNameAlwaysOptional != value) { _model.CUS_PodNameAlwaysOptional = value; OnPropertyChanged("CUS_PodNameAlwaysOptional"); } } }
        public bool CUS_PodRemarkAlwaysOptional { get => _model.CUS_PodRemarkAlwaysOptional; private set { if (_model.CUS_PodRemarkAlwaysOptional != value) { _model.CUS_PodRemarkAlwaysOptional = value; OnPropertyChanged("CUS_PodRemarkAlwaysOptional"); } } }
        public bool CUS_InternalCustomer { get => _model.CUS_InternalCustomer; private set { if (_model.CUS_InternalCustomer != value) { _model.CUS_InternalCustomer = value; OnPropertyChanged("CUS_InternalCustomer"); } } }
        public bool CUS_FreightBillCheckPickup { get => _model.CUS_FreightBillCheckPickup; private set { if (_model.CUS_FreightBillCheckPickup != value) { _model.CUS_FreightBillCheckPickup = value; OnPropertyChanged("CUS_FreightBillCheckPickup"); } } }
        public bool CUS_ForceFreightBillCheckPickup { get => _model.CUS_ForceFreightBillCheckPickup; private set { if (_model.CUS_ForceFreightBillCheckPickup != value) { _model.CUS_ForceFreightBillCheckPickup = value; OnPropertyChanged("CUS_ForceFreightBillCheckPickup"); } } }
        public bool CUS_FreightBillCheckDelivery { get => _model.CUS_FreightBillCheckDelivery; private set { if (_model.CUS_FreightBillCheckDelivery != value) { _model.CUS_FreightBillCheckDelivery = value; OnPropertyChanged("CUS_FreightBillCheckDelivery"); } } }
        public bool CUS_ForceFreightBillCheckDelivery { get => _model.CUS_ForceFreightBillCheckDelivery; private set { if (_model.CUS_ForceFreightBillCheckDelivery != value) { _model.CUS_ForceFreightBillCheckDelivery = value; OnPropertyChanged("CUS_ForceFreightBillCheckDelivery"); } } }
        /// <summary>
        /// Nullable flags keep three states, and bool? inequality treats null as distinct from both
        /// true and false, so a reload moving null to false raises a notification.
        /// </summary>
        public bool? CUS_ValidOrder { get => _model.CUS_ValidOrder; private set { if (_model.CUS_ValidOrder != value) { _model.CUS_ValidOrder = value; OnPropertyChanged("CUS_ValidOrder"); } } }
        public bool? CUS_ReadyForInvoicing { get => _model.CUS_ReadyForInvoicing; private set { if (_model.CUS_ReadyForInvoicing != value) { _model.CUS_ReadyForInvoicing = value; OnPropertyChanged("CUS_ReadyForInvoicing"); } } }
        public bool? CUS_NotToBeInvoiced { get => _model.CUS_NotToBeInvoiced; private set { if (_model.CUS_NotToBeInvoiced != value) { _model.CUS_NotToBeInvoiced = value; OnPropertyChanged("CUS_NotToBeInvoiced"); } } }
        public bool? CUS_IncludeInStatistics { get => _model.CUS_IncludeInStatistics; private set { if (_model.CUS_IncludeInStatistics != value) { _model.CUS_IncludeInStatistics = value; OnPropertyChanged("CUS_IncludeInStatistics"); } } }
        public bool? CUS_HideUntilScanned { get => _model.CUS_HideUntilScanned; private set { if (_model.CUS_HideUntilScanned != value) { _model.CUS_HideUntilScanned = value; OnPropertyChanged("CUS_HideUntilScanned"); } } }
        public bool CUS_MainCustomer { get => _model.CUS_MainCustomer; private set { if (_model.CUS_MainCustomer != value) { _model.CUS_MainCustomer = value; OnPropertyChanged("CUS_MainCustomer"); } } }
        public bool? CUS_SendInternetOrderConfirmation { get => _model.CUS_SendInternetOrderConfirmation; private set { if (_model.CUS_SendInternetOrderConfirmation != value) { _model.CUS_SendInternetOrderConfirmation = value; OnPropertyChanged("CUS_SendInternetOrderConfirmation"); } } }
        public bool? CUS_ResetOrderDateOnFirstScan { get => _model.CUS_ResetOrderDateOnFirstScan; private set { if (_model.CUS_ResetOrderDateOnFirstScan != value) { _model.CUS_ResetOrderDateOnFirstScan = value; OnPropertyChanged("CUS_ResetOrderDateOnFirstScan"); } } }
        public bool? CUS_ConsolidateOnInscan { get => _model.CUS_ConsolidateOnInscan; private set { if (_model.CUS_ConsolidateOnInscan != value) { _model.CUS_ConsolidateOnInscan = value; OnPropertyChanged("CUS_ConsolidateOnInscan"); } } }
        public bool? CUS_DoNotExpectPod { get => _model.CUS_DoNotExpectPod; private set { if (_model.CUS_DoNotExpectPod != value) { _model.CUS_DoNotExpectPod = value; OnPropertyChanged("CUS_DoNotExpectPod"); } } }
        public bool CUS_ExcludeFromTimeFailure { get => _model.CUS_ExcludeFromTimeFailure; private set { if (_model.CUS_ExcludeFromTimeFailure != value) { _model.CUS_ExcludeFromTimeFailure = value; OnPropertyChanged("CUS_ExcludeFromTimeFailure"); } } }
        public bool CUS_AutomaticCollectionPickupInternet { get => _model.CUS_AutomaticCollectionPickupInternet; private set { if (_model.CUS_AutomaticCollectionPickupInternet != value) { _model.CUS_AutomaticCollectionPickupInternet = value; OnPropertyChanged("CUS_AutomaticCollectionPickupInternet"); } } }
        public bool? CUS_NoTerminalEDI { get => _model.CUS_NoTerminalEDI; private set { if (_model.CUS_NoTerminalEDI != value) { _model.CUS_NoTerminalEDI = value; OnPropertyChanged("CUS_NoTerminalEDI"); } } }
        public bool CUS_WarnIfEarlyPickup { get => _model.CUS_WarnIfEarlyPickup; private set { if (_model.CUS_WarnIfEarlyPickup != value) { _model.CUS_WarnIfEarlyPickup = value; OnPropertyChanged("CUS_WarnIfEarlyPickup"); } } }
        /// <summary>
        /// RoundValue uses this as its rounding step; a null or 0 value turns rounding off there,
        /// whatever CUS_PRR_Id_Price holds.
        /// </summary>
        public decimal? CUS_LowestUnitPrice { get => _model.CUS_LowestUnitPrice; private set { if (_model.CUS_LowestUnitPrice != value) { _model.CUS_LowestUnitPrice = value; OnPropertyChanged("CUS_LowestUnitPrice"); } } }
        public string CUS_VATNumber { get => _model.CUS_VATNumber; private set { if (_model.CUS_VATNumber != value) { _model.CUS_VATNumber = value; OnPropertyChanged("CUS_VATNumber"); } } }
        public string CUS_CustomerNumber { get => _model.CUS_CustomerNumber; private set { if (_model.CUS_CustomerNumber != value) { _model.CUS_CustomerNumber = value; OnPropertyChanged("CUS_CustomerNumber"); } } }
        /// <summary>
        /// Backs onto _model.Code rather than a CUS_-named field, yet still notifies under the name
        /// CUS_CustomerCode; Load fills it from the incoming model's CUS_CustomerCode.
        /// </summary>
        public string CUS_CustomerCode { get => _model.Code; private set { if (_model.Code != value) { _model.Code = value; OnPropertyChanged("CUS_CustomerCode"); } } }
        public string CUS_Name { get => Name; private set { if (Name != value) { Name = value; OnPropertyChanged("CUS_Name"); } } }
        public string CUS_OrgNo { get => _model.CUS_OrgNo; private set { if (_model.CUS_OrgNo != value) { _model.CUS_OrgNo = value; OnPropertyChanged("CUS_OrgNo"); } } }
        public string CUS_Phone1 { get => _model.CUS_Phone1; private set { if (_model.CUS_Phone1 != value) { _model.CUS_Phone1 = value; OnPropertyChanged("CUS_Phone1"); } } }
        public string CUS_Phone2 { get => _model.CUS_Phone2; private set { if (_model.CUS_Phone2 != value) { _model.CUS_Phone2 = value; OnPropertyChanged("CUS_Phone2"); } } }
        public string CUS_FaxNo { get => _model.CUS_FaxNo; private set { if (_model.CUS_FaxNo != value) { _model.CUS_FaxNo = value; OnPropertyChanged("CUS_FaxNo"); } } }
        public string CUS_EmailAddress { get => _model.CUS_EmailAddress; private set { if (_model.CUS_EmailAddress != value) { _model.CUS_EmailAddress = value; OnPropertyChanged("CUS_EmailAddress"); } } }
        public string CUS_InternetUrl { get => _model.CUS_InternetUrl; private set { if (_model.CUS_InternetUrl != value) { _model.CUS_InternetUrl = value; OnPropertyChanged("CUS_InternetUrl"); } } }
        public string CUS_Info { get => _model.CUS_Info; private set { if (_model.CUS_Info != value) { _model.CUS_Info = value; OnPropertyChanged("CUS_Info"); } } }
        public string CUS_DriverInfo { get => _model.CUS_DriverInfo; private set { if (_model.CUS_DriverInfo != value) { _model.CUS_DriverInfo = value; OnPropertyChanged("CUS_DriverInfo"); } } }
        public string CUS_DispatchInfo { get => _model.CUS_DispatchInfo; private set { if (_model.CUS_DispatchInfo != value) { _model.CUS_DispatchInfo = value; OnPropertyChanged("CUS_DispatchInfo"); } } }
        public string CUS_AddrLine1Visit { get => _model.CUS_AddrLine1Visit; private set { if (_model.CUS_AddrLine1Visit != value) { _model.CUS_AddrLine1Visit = value; OnPropertyChanged("CUS_AddrLine1Visit"); } } }
        public string CUS_AddrLine2Visit { get => _model.CUS_AddrLine2Visit; private set { if (_model.CUS_AddrLine2Visit != value) { _model.CUS_AddrLine2Visit = value; OnPropertyChanged("CUS_AddrLine2Visit"); } } }
        public string CUS_AddrLine3Visit { get => _model.CUS_AddrLine3Visit; private set { if (_model.CUS_AddrLine3Visit != value) { _model.CUS_AddrLine3Visit = value; OnPropertyChanged("CUS_AddrLine3Visit"); } } }
        public string CUS_InfoVisit { get => _model.CUS_InfoVisit; private set { if (_model.CUS_InfoVisit != value) { _model.CUS_InfoVisit = value; OnPropertyChanged("CUS_InfoVisit"); } } }
        public string CUS_CompanyVisit { get => _model.CUS_CompanyVisit; private set { if (_model.CUS_CompanyVisit != value) { _model.CUS_CompanyVisit = value; OnPropertyChanged("CUS_CompanyVisit"); } } }
        public string CUS_StreetVisit { get => _model.CUS_StreetVisit; private set { if (_model.CUS_StreetVisit != value) { _model.CUS_StreetVisit = value; OnPropertyChanged("CUS_StreetVisit"); } } }
        public string CUS_StreetNoVisit { get => _model.CUS_StreetNoVisit; private set { if (_model.CUS_StreetNoVisit != value) { _model.CUS_StreetNoVisit = value; OnPropertyChanged("CUS_StreetNoVisit"); } } }
        public string CUS_ZipCodeVisit { get => _model.CUS_ZipCodeVisit; private set { if (_model.CUS_ZipCodeVisit != value) { _model.CUS_ZipCodeVisit = value; OnPropertyChanged("CUS_ZipCodeVisit"); } } }
        public string CUS_CityVisit { get => _model.CUS_CityVisit; private set { if (_model.CUS_CityVisit != value) { _model.CUS_CityVisit = value; OnPropertyChanged("CUS_CityVisit"); } } }
        public string CUS_StateVisit { get => _model.CUS_StateVisit; private set { if (_model.CUS_StateVisit != value) { _model.CUS_StateVisit = value; OnPropertyChanged("CUS_StateVisit"); } } }
        public string CUS_EntreCode { get => _model.CUS_EntreCode; private set { if (_model.CUS_EntreCode != value) { _model.CUS_EntreCode = value; OnPropertyChanged("CUS_EntreCode"); } } }
        public string CUS_InvRef { get => _model.CUS_InvRef; private set { if (_model.CUS_InvRef != value) { _model.CUS_InvRef = value; OnPropertyChanged("CUS_InvRef"); } } }
        public string CUS_AddrLine1Inv { get => _model.CUS_AddrLine1Inv; private set { if (_model.CUS_AddrLine1Inv != value) { _model.CUS_AddrLine1Inv = value; OnPropertyChanged("CUS_AddrLine1Inv"); } } }
        public string CUS_AddrLine2Inv { get => _model.CUS_AddrLine2Inv; private set { if (_model.CUS_AddrLine2Inv != value) { _model.CUS_AddrLine2Inv = value; OnPropertyChanged("CUS_AddrLine2Inv"); } } }
        public string CUS_AddrLine3Inv { get => _model.CUS_AddrLine3Inv; private set { if (_model.CUS_AddrLine3Inv != value) { _model.CUS_AddrLine3Inv = value; OnPropertyChanged("CUS_AddrLine3Inv"); } } }
        public string CUS_InfoInv { get => _model.CUS_InfoInv; private set { if (_model.CUS_InfoInv != value) { _model.CUS_InfoInv = value; OnPropertyChanged("CUS_InfoInv"); } } }
        public string CUS_CompanyInv { get => _model.CUS_CompanyInv; private set { if (_model.CUS_CompanyInv != value) { _model.CUS_CompanyInv = value; OnPropertyChanged("CUS_CompanyInv"); } } }
        public string CUS_StreetInv { get => _model.CUS_StreetInv; private set { if (_model.CUS_StreetInv != value) { _model.CUS_StreetInv = value; OnPropertyChanged("CUS_StreetInv"); } } }
        public string CUS_StreetNoInv { get => _model.CUS_StreetNoInv; private set { if (_model.CUS_StreetNoInv != value) { _model.CUS_StreetNoInv = value; OnPropertyChanged("CUS_StreetNoInv"); } } }
        public string CUS_ZipCodeInv { get => _model.CUS_ZipCodeInv; private set { if (_model.CUS_ZipCodeInv != value) { _model.CUS_ZipCodeInv = value; OnPropertyChanged("CUS_ZipCodeInv"); } } }
        public string CUS_CityInv { get => _model.CUS_CityInv; private set { if (_model.CUS_CityInv != value) { _model.CUS_CityInv = value; OnPropertyChanged("CUS_CityInv"); } } }
        public string CUS_StateInv { get => _model.CUS_StateInv; private set { if (_model.CUS_StateInv != value) { _model.CUS_StateInv = value; OnPropertyChanged("CUS_StateInv"); } } }
        public string CUS_EmailAddressInv { get => _model.CUS_EmailAddressInv; private set { if (_model.CUS_EmailAddressInv != value) { _model.CUS_EmailAddressInv = value; OnPropertyChanged("CUS_EmailAddressInv"); } } }
        public string CUS_CustomerProjectRegexpValidation { get => _model.CUS_CustomerProjectRegexpValidation; private set { if (_model.CUS_CustomerProjectRegexpValidation != value) { _model.CUS_CustomerProjectRegexpValidation = value; OnPropertyChanged("CUS_CustomerProjectRegexpValidation"); } } }
        public string CUS_PodLegalInformation { get => _model.CUS_PodLegalInformation; private set { if (_model.CUS_PodLegalInformation != value) { _model.CUS_PodLegalInformation = value; OnPropertyChanged("CUS_PodLegalInformation"); } } }
        /// <summary>
        /// Backs onto the inherited Active rather than a _model field; Load fills it from the
        /// model's IsActive.
        /// </summary>
        public bool CUS_Active { get => Active; private set { if (Active != value) { Active = value; OnPropertyChanged("CUS_Active"); } } }
        public decimal? CUS_Longitude { get => _model.CUS_Longitude; private set { if (_model.CUS_Longitude != value) { _model.CUS_Longitude = value; OnPropertyChanged("CUS_Longitude"); } } }
        public decimal? CUS_Latitude { get => _model.CUS_Latitude; private set { if (_model.CUS_Latitude != value) { _model.CUS_Latitude = value; OnPropertyChanged("CUS_Latitude"); } } }
        /// <summary>
        /// The image bytes are fetched from the cache's image list on every read and are not kept
        /// here; an image id of 0 or below yields null without any cache call.
        /// </summary>
        public byte[] CUS_InternetImage
        {
            get
            {
                if (CUS_IMG_Id_Internet > 0)
                    return _cache.Images.GetSingle(OFF_Id, CUS_IMG_Id_Internet, true).IMG_Data;
                else
                    return null;
            }
        }
        /// <summary>
        /// Same lookup as CUS_InternetImage, keyed by CUS_IMG_Id_Mobile, with the same id &gt; 0
        /// guard.
        /// </summary>
        public byte[] CUS_MobileImage
        {
            get
            {
                if (CUS_IMG_Id_Mobile > 0)
                    return _cache.Images.GetSingle(OFF_Id, CUS_IMG_Id_Mobile, true).IMG_Data;
                else
                    return null;
            }
        }
        /// <summary>
        /// Same lookup again, keyed by CUS_IMG_Id_TT_Background.
        /// </summary>
        public byte[] CUS_TTBackgroundImage
        {
            get
            {
                if (CUS_IMG_Id_TT_Background > 0)
                    return _cache.Images.GetSingle(OFF_Id, CUS_IMG_Id_TT_Background, true).IMG_Data;
                else
                    return null;
            }
        }

        /// <summary>
        /// These flags test the same id &gt; 0 condition the image getters use without touching the
        /// cache, so they are the cheap way to ask whether an image id is set.
        /// </summary>
        public bool CUS_HasInternetImage { get => CUS_IMG_Id_Internet > 0; }
        public bool CUS_HasTTBackgroundImage { get => CUS_IMG_Id_TT_Background > 0; }
        public bool CUS_HasMobileImage { get => CUS_IMG_Id_Mobile > 0; }

        public int? CUS_ServiceTimeFirstStopSeconds { get => _model.CUS_ServiceTimeFirstStopSeconds; private set { if (_model.CUS_ServiceTimeFirstStopSeconds != value) { _model.CUS_ServiceTimeFirstStopSeconds = value; OnPropertyChanged("CUS_ServiceTimeFirstStopSeconds"); } } }
        public int? CUS_ServiceTimeAdditionalStopSeconds { get => _model.CUS_ServiceTimeAdditionalStopSeconds; private set { if (_model.CUS_ServiceTimeAdditionalStopSeconds != value) { _model.CUS_ServiceTimeAdditionalStopSeconds = value; OnPropertyChanged("CUS_ServiceTimeAdditionalStopSeconds"); } } }
        public int? CUS_FreightBillNumberLength { get => _model.CUS_FreightBillNumberLength; private set { if (_model.CUS_FreightBillNumberLength != value) { _model.CUS_FreightBillNumberLength = value; OnPropertyChanged("CUS_FreightBillNumberLength"); } } }
        /// <summary>
        /// The audit fields are copied verbatim by Load; nothing in this class fills or updates
        /// them on its own.
        /// </summary>
        public DateTime? CUS_Created_Date { get => _model.CUS_Created_Date; private set { if (_model.CUS_Created_Date != value) { _model.CUS_Created_Date = value; OnPropertyChanged("CUS_Created_Date"); } } }
        public string CUS_Created_Name { get => _model.CUS_Created_Name; private set { if (_model.CUS_Created_Name != value) { _model.CUS_Created_Name = value; OnPropertyChanged("CUS_Created_Name"); } } }
        public DateTime? CUS_Changed_Date { get => _model.CUS_Changed_Date; private set { if (_model.CUS_Changed_Date != value) { _model.CUS_Changed_Date = value; OnPropertyChanged("CUS_Changed_Date"); } } }
        public string CUS_Changed_Name { get => _model.CUS_Changed_Name; private set { if (_model.CUS_Changed_Name != value) { _model.CUS_Changed_Name = value; OnPropertyChanged("CUS_Changed_Name"); } } }
        public int CUS_EMP_Id { get => _model.CUS_EMP_Id; private set { if (_model.CUS_EMP_Id != value) { _model.CUS_EMP_Id = value; OnPropertyChanged("CUS_EMP_Id"); } } }
        public string CUS_OVTNumber { get => _model.CUS_OVTNumber; private set { if (_model.CUS_OVTNumber != value) { _model.CUS_OVTNumber = value; OnPropertyChanged("CUS_OVTNumber"); } } }
        public string CUS_EdiCode { get => _model.CUS_EdiCode; private set { if (_model.CUS_EdiCode != value) { _model.CUS_EdiCode = value; OnPropertyChanged("CUS_EdiCode"); } } }
        /// <summary>
        /// Fetch step for the caching base. The OFF_Id parameter hides the inherited OFF_Id
        /// property, so the requested value, not this item's own, selects the records; the ids list
        /// goes straight to GetCustomers and the result is returned unchanged.
        /// </summary>
        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {            
            return (cacheDataSource.GetCustomers(OFF_Id, ids));
        }
        /// <summary>
        /// Copies every field of the incoming model into this item through the private setters, so
        /// each changed field raises its own notification and unchanged ones stay silent. Image
        /// bytes and lookup properties are not copied; they are derived from the ids set here on
        /// their next read.
        /// </summary>
        public override void Load(Cyritia.Main.Model.Cache.Customer model)
        {
            // Assigned first, so any handler reacting to the notifications below that reads a
            // lookup property already gets this record's OFF_Id.
            OFF_Id = model.OFF_Id;
            // Sets the inherited Id; the child lists keyed by CUS_Id (references, projects,
            // project numbers, opening hours, notification preferences, price list accesses) and
            // GetRules follow this value.
            CUS_Id = model.Id;
            CUS_CUR_Id = model.CUS_CUR_Id;
            CUS_CUC_Id = model.CUS_CUC_Id;
            CUS_PLI_Id = model.CUS_PLI_Id;
            CUS_MEG_Id = model.CUS_MEG_Id;
            CUS_ROG_Id = model.CUS_ROG_Id;
            CUS_CCP_Id = model.CUS_CCP_Id;
            CUS_FEG_Id = model.CUS_FEG_Id;
            CUS_CEG_Id = model.CUS_CEG_Id;
            CUS_COU_Id_Visit = model.CUS_COU_Id_Visit;
            CUS_COU_Id_Invoice = model.CUS_COU_Id_Invoice;
            CUS_TAX_Id = model.CUS_TAX_Id;
            CUS_HUB_Id = model.CUS_HUB_Id;
            CUS_IOS_Id = model.CUS_IOS_Id;
            CUS_DTT_Id_TrackAndTrace = model.CUS_DTT_Id_TrackAndTrace;
            CUS_WCA_Id = model.CUS_WCA_Id;
            CUS_WSS_Id = model.CUS_WSS_Id;
            CUS_PRR_Id_Price = model.CUS_PRR_Id_Price;
            CUS_FreightBillNumberLength = model.CUS_FreightBillNumberLength;
            CUS_REG_Id = model.CUS_REG_Id;
            CUS_OCT_Id_Inscan = model.CUS_OCT_Id_Inscan;
            CUS_STG_Id = model.CUS_STG_Id;
            // These three ids decide whether the image getters and the CUS_Has flags report an
            // image; a value of 0 means none for that slot.
            CUS_IMG_Id_Internet = model.CUS_IMG_Id_Internet;
            CUS_IMG_Id_Mobile = model.CUS_IMG_Id_Mobile;
            CUS_IMG_Id_TT_Background = model.CUS_IMG_Id_TT_Background;
            CUS_QUS_Id = model.CUS_QUS_Id;
            CUS_POT_Id = model.CUS_POT_Id;
            CUS_CSG_Id = model.CUS_CSG_Id;
            CUS_IPC_Id = model.CUS_IPC_Id;
            CUS_ICS_Id = model.CUS_ICS_Id;
            CUS_CDC_Id_FreightBillCheckMobile = model.CUS_CDC_Id_FreightBillCheckMobile;
            CUS_Guid = model.CUS_Guid;
            CUS_RealCustomer = model.CUS_RealCustomer;
            CUS_OrderAllowed = model.CUS_OrderAllowed;
            CUS_NoFuelExtra = model.CUS_NoFuelExtra;
            CUS_NoCurrencyExtra = model.CUS_NoCurrencyExtra;
            CUS_SendersReferenceMandatory = model.CUS_SendersReferenceMandatory;
            CUS_ReceiversReferenceMandatory = model.CUS_ReceiversReferenceMandatory;
            CUS_InvoiceAttachment = model.CUS_InvoiceAttachment;
            CUS_FreightBillNumberMandatory = model.CUS_FreightBillNumberMandatory;
            CUS_ReferenceMandatory = model.CUS_ReferenceMandatory;
            CUS_ProjectMandatory = model.CUS_ProjectMandatory;
            CUS_ProjectNumberMandatory = model.CUS_ProjectNumberMandatory;
            CUS_AccountingProjectMandatory = model.CUS_AccountingProjectMandatory;
            CUS_ExtraId1Mandatory = model.CUS_ExtraId1Mandatory;
            CUS_ExtraId2Mandatory = model.CUS_ExtraId2Mandatory;
            CUS_ExtraId3Mandatory = model.CUS_ExtraId3Mandatory;
            CUS_ExtraId4Mandatory = model.CUS_ExtraId4Mandatory;
            CUS_ExtraId5Mandatory = model.CUS_ExtraId5Mandatory;
            CUS_ConstructionCompany = model.CUS_ConstructionCompany;
            CUS_TransportCompany = model.CUS_TransportCompany;
            CUS_PodNameAlwaysOptional = model.CUS_PodNameAlwaysOptional;
            CUS_PodRemarkAlwaysOptional = model.CUS_PodRemarkAlwaysOptional;
            CUS_InternalCustomer = model.CUS_InternalCustomer;
            CUS_FreightBillCheckPickup = model.CUS_FreightBillCheckPickup;
            CUS_ForceFreightBillCheckPickup = model.CUS_ForceFreightBillCheckPickup;
            CUS_FreightBillCheckDelivery = model.CUS_FreightBillCheckDelivery;
            CUS_ForceFreightBillCheckDelivery = model.CUS_ForceFreightBillCheckDelivery;
            CUS_ValidOrder = model.CUS_ValidOrder;
            CUS_ReadyForInvoicing = model.CUS_ReadyForInvoicing;
            CUS_NotToBeInvoiced = model.CUS_NotToBeInvoiced;
            CUS_IncludeInStatistics = model.CUS_IncludeInStatistics;
            CUS_HideUntilScanned = model.CUS_HideUntilScanned;
            CUS_MainCustomer = model.CUS_MainCustomer;
            CUS_SendInternetOrderConfirmation = model.CUS_SendInternetOrderConfirmation;
            CUS_ResetOrderDateOnFirstScan = model.CUS_ResetOrderDateOnFirstScan;
            CUS_ConsolidateOnInscan = model.CUS_ConsolidateOnInscan;
            CUS_DoNotExpectPod = model.CUS_DoNotExpectPod;
            CUS_ExcludeFromTimeFailure = model.CUS_ExcludeFromTimeFailure;
            CUS_AutomaticCollectionPickupInternet = model.CUS_AutomaticCollectionPickupInternet;
            CUS_NoTerminalEDI = model.CUS_NoTerminalEDI;
            CUS_LowestUnitPrice = model.CUS_LowestUnitPrice;
            CUS_VATNumber = model.CUS_VATNumber;
            CUS_CustomerNumber = model.CUS_CustomerNumber;
            // The model's CUS_CustomerCode lands in _model.Code through the CUS_CustomerCode
            // setter.
            CUS_CustomerCode = model.CUS_CustomerCode;
            // The name comes from the model's Name member and goes into the inherited Name.
            CUS_Name = model.Name;
            CUS_OrgNo = model.CUS_OrgNo;
            CUS_Phone1 = model.CUS_Phone1;
            CUS_Phone2 = model.CUS_Phone2;
            CUS_FaxNo = model.CUS_FaxNo;
            CUS_EmailAddress = model.CUS_EmailAddress;
            CUS_InternetUrl = model.CUS_InternetUrl;
            CUS_Info = model.CUS_Info;
            CUS_DriverInfo = model.CUS_DriverInfo;
            CUS_DispatchInfo = model.CUS_DispatchInfo;
            CUS_AddrLine1Visit = model.CUS_AddrLine1Visit;
            CUS_AddrLine2Visit = model.CUS_AddrLine2Visit;
            CUS_AddrLine3Visit = model.CUS_AddrLine3Visit;
            CUS_InfoVisit = model.CUS_InfoVisit;
            CUS_CompanyVisit = model.CUS_CompanyVisit;
            CUS_StreetVisit = model.CUS_StreetVisit;
            CUS_StreetNoVisit = model.CUS_StreetNoVisit;
            CUS_ZipCodeVisit = model.CUS_ZipCodeVisit;
            CUS_CityVisit = model.CUS_CityVisit;
            CUS_StateVisit = model.CUS_StateVisit;
            CUS_EntreCode = model.CUS_EntreCode;
            CUS_InvRef = model.CUS_InvRef;
            CUS_AddrLine1Inv = model.CUS_AddrLine1Inv;
            CUS_AddrLine2Inv = model.CUS_AddrLine2Inv;
            CUS_AddrLine3Inv = model.CUS_AddrLine3Inv;
            CUS_InfoInv = model.CUS_InfoInv;
            CUS_CompanyInv = model.CUS_CompanyInv;
            CUS_StreetInv = model.CUS_StreetInv;
            CUS_StreetNoInv = model.CUS_StreetNoInv;
            CUS_ZipCodeInv = model.CUS_ZipCodeInv;
            CUS_CityInv = model.CUS_CityInv;
            CUS_StateInv = model.CUS_StateInv;
            CUS_EmailAddressInv = model.CUS_EmailAddressInv;
            CUS_CustomerProjectRegexpValidation = model.CUS_CustomerProjectRegexpValidation;
            CUS_PodLegalInformation = model.CUS_PodLegalInformation;
            // IsActive is the model's member for this flag; it lands in the inherited Active.
            CUS_Active = model.IsActive;
            CUS_Latitude = model.CUS_Latitude;
            CUS_Longitude = model.CUS_Longitude;
            CUS_ServiceTimeFirstStopSeconds = model.CUS_ServiceTimeFirstStopSeconds;
            CUS_ServiceTimeAdditionalStopSeconds = model.CUS_ServiceTimeAdditionalStopSeconds;
            CUS_Created_Date = model.CUS_Created_Date;
            CUS_Created_Name = model.CUS_Created_Name;
            CUS_Changed_Date = model.CUS_Changed_Date;
            CUS_Changed_Name = model.CUS_Changed_Name;
            CUS_EMP_Id = model.CUS_EMP_Id;
            CUS_OVTNumber = model.CUS_OVTNumber;
            CUS_EdiCode = model.CUS_EdiCode;
            // Copied last. The order only changes which notification fires last, since no setter
            // here reads any other property.
            CUS_WarnIfEarlyPickup = model.CUS_WarnIfEarlyPickup;
        }

        /// <summary>
        /// Each lookup property in this section resolves its record from the cache on every read,
        /// keyed by OFF_Id and the matching stored id, and returns what GetSingle gives back; an id
        /// of 0 is passed through unchanged.
        /// </summary>
        public CustomerCostPool CustomerCostPool
        {
            get
            {
                return _cache.CustomerCostPools.GetSingle(OFF_Id, CUS_CCP_Id, true);
            }
        }

        /// <summary>
        /// Resolved from CUS_PLI_Id, the same id GetAllowedPriceLists adds as the customer's own
        /// price list when it is nonzero.
        /// </summary>
        public PriceList PriceList
        {
            get
            {
                return _cache.PriceLists.GetSingle(OFF_Id, CUS_PLI_Id, true);
            }
        }

        public MessageGroup MessageGroup
        {
            get
            {
                return _cache.MessageGroups.GetSingle(OFF_Id, CUS_MEG_Id, true);
            }
        }

        public Region Region
        {
            get
            {
                return _cache.Regions.GetSingle(OFF_Id, CUS_REG_Id, true);
            }
        }

        public QuerySet QuerySet
        {
            get
            {
                return _cache.QuerySets.GetSingle(OFF_Id, CUS_QUS_Id, true);
            }
        }

        /// <summary>
        /// Keyed by CUS_OCT_Id_Inscan, so the type resolved is the one stored for inscan.
        /// </summary>
        public OrderConsolidationType OrderConsolidationType
        {
            get
            {
                return _cache.OrderConsolidationTypes.GetSingle(OFF_Id, CUS_OCT_Id_Inscan, true);
            }
        }

        public ServiceTimeGroup ServiceTimeGroup
        {
            get
            {
                return _cache.ServiceTimeGroups.GetSingle(OFF_Id, CUS_STG_Id, true);
            }
        }

        /// <summary>
        /// The lists from here on come from GetAll keyed by OFF_Id and CUS_Id, so they hold this
        /// customer's child records and are fetched again on each read.
        /// </summary>
        public List<CustomerReference> CustomerReferences
        {
            get
            {
                return _cache.CustomerReferences.GetAll(OFF_Id, CUS_Id);
            }
        }

        public List<CustomerProject> CustomerProjects
        {
            get
            {
                return _cache.CustomerProjects.GetAll(OFF_Id, CUS_Id);
            }
        }
        /// <summary>
        /// Returns a new list on each read, holding only the cached project numbers whose
        /// CPN_CPR_Id is 0; entries that carry a nonzero CPN_CPR_Id are left out.
        /// </summary>
        public List<ProjectNumber> ProjectNumbers
        {
            get
            {
                List<ProjectNumber> ret = new List<ProjectNumber>();
                // GetAll is already keyed by CUS_Id, so the loop only narrows this customer's
                // entries further.
                foreach (ProjectNumber pn in _cache.ProjectNumbers.GetAll(OFF_Id, CUS_Id))
                    if (pn.CPN_CPR_Id == 0)
                        ret.Add(pn);
                return ret;
            }
        }

        /// <summary>
        /// GetOpeningHours scans this list on each call, so every call fetches it from the cache
        /// again.
        /// </summary>
        public List<CustomerOpeningHours> CustomerOpeningHours
        {
            get
            {
                return _cache.CustomerOpeningHours.GetAll(OFF_Id, CUS_Id);
            }
        }


        /// <summary>
        /// Payer-triggered preferences at customer level. An entry needs NOP_TriggeredByPayer set
        /// and all of NOP_CRE_Id, NOP_CPR_Id and NOP_HSE_Id at 0, so preferences bound to any of
        /// those ids are left out.
        /// </summary>
        public List<NotificationPreference> NotificationPreferencesPayer
        {
            get
            {
                List<NotificationPreference> ret = new List<NotificationPreference>();
                foreach (NotificationPreference np in _cache.NotificationPreferences.GetAll(OFF_Id, CUS_Id))
                    if (np.NOP_TriggeredByPayer && np.NOP_CRE_Id == 0 && np.NOP_CPR_Id == 0 && np.NOP_HSE_Id == 0)
                        ret.Add(np);
                return ret;
            }
        }

        /// <summary>
        /// Same filter as the payer list, keyed on NOP_TriggeredBySender. A preference with several
        /// trigger flags set appears in each matching list.
        /// </summary>
        public List<NotificationPreference> NotificationPreferencesSender
        {
            get
            {
                List<NotificationPreference> ret = new List<NotificationPreference>();
                foreach (NotificationPreference np in _cache.NotificationPreferences.GetAll(OFF_Id, CUS_Id))
                    if (np.NOP_TriggeredBySender && np.NOP_CRE_Id == 0 && np.NOP_CPR_Id == 0 && np.NOP_HSE_Id == 0)
                        ret.Add(np);
                return ret;
            }
        }
        /// <summary>
        /// Same filter, keyed on NOP_TriggeredByReceiver; each read fetches the cache list again
        /// and builds a fresh result.
        /// </summary>
        public List<NotificationPreference> NotificationPreferencesReceiver
        {
            get
            {
                List<NotificationPreference> ret = new List<NotificationPreference>();
                foreach (NotificationPreference np in _cache.NotificationPreferences.GetAll(OFF_Id, CUS_Id))
                    if (np.NOP_TriggeredByReceiver && np.NOP_CRE_Id == 0 && np.NOP_CPR_Id == 0 && np.NOP_HSE_Id == 0)
                        ret.Add(np);
                return ret;
            }
        }

        /// <summary>
        /// Source of the first ids GetAllowedPriceLists returns, fetched from the cache on each
        /// read.
        /// </summary>
        public List<CustomerPriceListAccess> CustomerPriceListAccesses
        {
            get
            {
                return _cache.CustomerPriceListAccesses.GetAll(OFF_Id, CUS_Id);
            }
        }

        /// <summary>
        /// Collects price list ids in a fixed order: access entries first, then the customer's own
        /// CUS_PLI_Id, then each project's CPR_PLI_Id. Example: accesses with ids 3 and 5,
        /// CUS_PLI_Id 5, and projects with 0, 7 and 3 give [3, 5, 7].
        /// </summary>
        public List<int> GetAllowedPriceLists()
        {
            List<int> ret = new List<int>();
            // Access ids are added without a Contains check, so they appear exactly as the access
            // list holds them.
            foreach (CustomerPriceListAccess cpa in CustomerPriceListAccesses)
                ret.Add(cpa.CPA_PLI_Id);

            // An id of 0 is skipped, so a customer without its own price list adds nothing; the
            // Contains check keeps an id already granted by access from being listed twice.
            if (CUS_PLI_Id != 0 && !ret.Contains(CUS_PLI_Id))
                ret.Add(CUS_PLI_Id);
            // Projects with CPR_PLI_Id 0 are skipped, and each project id is added only if nothing
            // collected so far already holds it.
            foreach (CustomerProject cpr in CustomerProjects)
                if (cpr.CPR_PLI_Id != 0 && !ret.Contains(cpr.CPR_PLI_Id))
                    ret.Add(cpr.CPR_PLI_Id);

            return ret;
        }
        /// <summary>
        /// Rounds a price to a multiple of CUS_LowestUnitPrice in the direction chosen by
        /// CUS_PRR_Id_Price, working on the absolute value and restoring the sign at the end.
        /// Example with step 0.25 and HigherWay: -1.30 gives sign -1, 1.30 / 0.25 = 5.2, ceiling 6,
        /// 6 * 0.25 = 1.50, result -1.50. Because the sign is removed first, HigherWay moves
        /// negative amounts away from zero and LowerWay moves them toward zero.
        /// </summary>
        public decimal RoundValue(decimal input)
        {
            // A missing step, a zero step or a zero rounding id returns the input untouched, with
            // no division and no sign handling.
            if (CUS_LowestUnitPrice == null || CUS_LowestUnitPrice.Value == 0 || CUS_PRR_Id_Price == 0)
                return input;
            else
            {
                // Math.Sign gives -1, 0 or 1; an input of 0 yields 0 and so a final result of 0
                // whatever the rounding mode.
                int mult = Math.Sign(input);

                input = Math.Abs(input);
                // A CUS_LowestUnitPrice of null or 0 bypasses the rounding above, so the divisor
                // here is never zero.
                input /= CUS_LowestUnitPrice.Value;

                // The cast does not check that the value is a defined member, so any
                // CUS_PRR_Id_Price other than HigherWay or LowerWay reaches the default branch.
                switch ((PRR_PriceRoundingType)CUS_PRR_Id_Price)
                {
                    case PRR_PriceRoundingType.HigherWay:
                        input = Math.Ceiling(input);
                        break;
                    case PRR_PriceRoundingType.LowerWay:
                        input = Math.Floor(input);
                        break;
                    default:
                        // Math.Round on decimal without a mode rounds halves to the nearest even
                        // number. With step 0.25, 0.625 gives 2.5, which rounds to 2 and returns
                        // 0.50, while 0.875 gives 3.5, which rounds to 4 and returns 1.00.
                        input = Math.Round(input);
                        break;
                }

                // Scaling back by the step makes the result an exact multiple of
                // CUS_LowestUnitPrice before the sign is put back.
                input *= CUS_LowestUnitPrice.Value;
                input *= mult;
                return input;
            }
        }
        /// <summary>
        /// Picks the opening hours for a date. An entry for that weekday wins; otherwise an entry
        /// with COH_WDY_Id None acts as the default; otherwise the result is null. Entries whose
        /// HasValue is false are ignored in both roles.
        /// </summary>
        public CustomerOpeningHours GetOpeningHours(NodaTime.LocalDate d)
        {
            // IsoDayOfWeek is translated case by case into WDY_WeekDay; every valid LocalDate hits
            // one case, so None is only the starting value.
            WDY_WeekDay wdy = WDY_WeekDay.None;
            switch (d.DayOfWeek)
            {
                case NodaTime.IsoDayOfWeek.Monday:
                    wdy = WDY_WeekDay.Monday;
                    break;
                case NodaTime.IsoDayOfWeek.Tuesday:
                    wdy = WDY_WeekDay.Tuesday;
                    break;
                case NodaTime.IsoDayOfWeek.Wednesday:
                    wdy = WDY_WeekDay.Wednesday;
                    break;
                case NodaTime.IsoDayOfWeek.Thursday:
                    wdy = WDY_WeekDay.Thursday;
                    break;
                case NodaTime.IsoDayOfWeek.Friday:
                    wdy = WDY_WeekDay.Friday;
                    break;
                case NodaTime.IsoDayOfWeek.Saturday:
                    wdy = WDY_WeekDay.Saturday;
                    break;
                case NodaTime.IsoDayOfWeek.Sunday:
                    wdy = WDY_WeekDay.Sunday;
                    break;
            }

            // Holds the most recent default seen; if several None entries qualify, the last one in
            // list order is the one returned.
            CustomerOpeningHours coh_def = null;
            foreach (CustomerOpeningHours coh in CustomerOpeningHours)
                if (coh.HasValue)
                {
                    // The first entry matching the weekday returns at once, even when a default
                    // came earlier in the list. Example: [None, Tuesday without value, Monday] for
                    // a Tuesday skips the valueless Tuesday entry and returns the None default;
                    // the same list for a Monday returns the Monday entry.
                    if (coh.COH_WDY_Id == WDY_WeekDay.None)
                        coh_def = coh;
                    else if (coh.COH_WDY_Id == wdy)
                        return coh;
                }

            if (coh_def != null)
                return coh_def;

            return null;
        }

        /// <summary>
        /// Selects the order reception rules for this OFF_Id whose trigger customer for the given
        /// origin is this customer. StartAddress checks ORU_CUS_Id_From_Trigger, EndAddress checks
        /// ORU_CUS_Id_To_Trigger and ReferenceCustomer checks ORU_CUS_Id_Reference_Trigger; any
        /// other origin value matches nothing and yields an empty list.
        /// </summary>
        public List<OrderReceptionRule> GetRules(OrderReceptionRule.Origins origin)
        {
            List<OrderReceptionRule> ret = new List<OrderReceptionRule>();
            // The full rule list for the OFF_Id is fetched and scanned on every call, and the
            // filtering happens here rather than in the cache.
            foreach (OrderReceptionRule orule in _cache.OrderReceptionRules.GetAll(OFF_Id, false))
            {
                switch (origin)
                {
                    case OrderReceptionRule.Origins.StartAddress:
                        // The != 0 test stops rules without a start trigger customer from matching
                        // when CUS_Id is itself 0.
                        if (orule.ORU_CUS_Id_From_Trigger != 0 && orule.ORU_CUS_Id_From_Trigger == CUS_Id)
                            ret.Add(orule);
                        break;
                    case OrderReceptionRule.Origins.EndAddress:
                        // Same guard for the end trigger: a rule with ORU_CUS_Id_To_Trigger 0
                        // never matches.
                        if (orule.ORU_CUS_Id_To_Trigger != 0 && orule.ORU_CUS_Id_To_Trigger == CUS_Id)
                            ret.Add(orule);
                        break;
                    case OrderReceptionRule.Origins.ReferenceCustomer:
                        // Same guard for the reference trigger; a rule can match under several
                        // origins if more than one trigger holds this CUS_Id.
                        if (orule.ORU_CUS_Id_Reference_Trigger != 0 && orule.ORU_CUS_Id_Reference_Trigger == CUS_Id)
                            ret.Add(orule);
                        break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Invoice and visit addresses carry separate country ids, so the two lookups can return
        /// different countries.
        /// </summary>
        public Country CountryInvoice
        {
            get
            {
                return _cache.Countries.GetSingle(OFF_Id, CUS_COU_Id_Invoice, true);
                
            }
        }
        public Country CountryVisit
        {
            get
            {
                return _cache.Countries.GetSingle(OFF_Id, CUS_COU_Id_Visit, true);
            }
        }

        /// <summary>
        /// Resolved from CUS_CUR_Id on each read, keyed by OFF_Id like the other lookups.
        /// </summary>
        public Currency Currency
        {
            get
            {
                return _cache.Currencies.GetSingle(OFF_Id, CUS_CUR_Id, true);
            }
        }

        /// <summary>
        /// Named PaymentTerms but keyed by CUS_IPC_Id into InvoicePaymentConditions.
        /// </summary>
        public InvoicePaymentCondition PaymentTerms
        {
            get
            {
                return _cache.InvoicePaymentConditions.GetSingle(OFF_Id, CUS_IPC_Id, true);
            }
        }

        /// <summary>
        /// Named InvoiceExport but keyed by CUS_ICS_Id into InvoiceExportCollectionSettings.
        /// </summary>
        public InvoiceExportCollectionSetting InvoiceExport
        {
            get
            {
                return _cache.InvoiceExportCollectionSettings.GetSingle(OFF_Id, CUS_ICS_Id, true);
            }
        }

        /// <summary>
        /// Only the cache is supplied here; all record values arrive later through Load, which must
        /// run before the ids used by the lookups mean anything.
        /// </summary>
        public Customer(ICache cache)
        {
            _cache = cache;
        }
    }
}
