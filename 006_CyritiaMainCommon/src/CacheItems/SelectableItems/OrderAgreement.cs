/*
 * Represents one order agreement as a cache item that can be fetched for an OFF_Id and filled from
 * a single DataRow. GetAll and GetSingle both ask the ICache data source for a DataSet, and the
 * caller then passes a row to Load. Load copies every column into a private field, or into a
 * member inherited from SelectableItem (Id, Code, Name, Default, Active, OFF_Id), through a
 * property. Each property setter is private and raises OnPropertyChanged only when the value
 * really changes, so reloading a row notifies listeners just for the columns that differ.
 */
using System;
using System.Data;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// A typed view of one order agreement row. Within this class only Load writes the OAG_
    /// properties, while PCA_Prefix and PCA_Suffix are public fields that any caller can overwrite.
    /// </summary>
    public class OrderAgreement : SelectableItem
    {
        /// <summary>
        /// Plain public field filled by Load from the row's PCA_Prefix column. It has no property
        /// wrapper, so changing it raises no OnPropertyChanged. When the column is DBNull, Load
        /// stores an empty string rather than null.
        /// </summary>
        public string PCA_Prefix;

        /// <summary>
        /// Filled the same way as PCA_Prefix from the PCA_Suffix column, and it also raises no
        /// change notification.
        /// </summary>
        public string PCA_Suffix;

        #region Private Variables
        /// <summary>
        /// Backing fields for the integer id columns. Load fills most of them through
        /// Util.CheckForNullInteger, so what a null column turns into is decided by that helper and
        /// not by this class.
        /// </summary>
        int _OAG_PLI_Id;
        int _OAG_PCC_Id;
        int _OAG_OFF_Id_Resource;
        int _OAG_VHC_Id;
        int _OAG_EMP_Id;
        int _OAG_SCO_Id;
        int _OAG_PCA_Id;
        int _OAG_PCA_Id_FreightBillNumberExtraId1;
        /// <summary>
        /// The HUB and TPP ids come in three parallel pairs: package label, sort label and freight
        /// bill. Load reads each of the six through the same helper, so the pairs are never checked
        /// against each other here.
        /// </summary>
        int _OAG_HUB_Id_AutoPrintPackageLabel;
        int _OAG_HUB_Id_AutoPrintSortLabel;
        int _OAG_HUB_Id_AutoPrintFreightBill;
        int _OAG_TPP_Id_AutoPrintPackageLabel;
        int _OAG_TPP_Id_AutoPrintSortLabel;
        int _OAG_TPP_Id_AutoPrintFreightBill;
        /// <summary>
        /// Day counts read with Convert.ToInt32, which throws on DBNull. These three columns must
        /// therefore always hold a value when Load runs.
        /// </summary>
        int _OAG_ExtraDaysOrderDate;
        int _OAG_ExtraDaysPickupDate;
        int _OAG_ExtraDaysDeliveryDate;
        /// <summary>
        /// Read with Convert.ToString, so a DBNull column arrives as an empty string and never as
        /// null.
        /// </summary>
        string _OAG_CustomerCodeSender;
        string _OAG_CustomerCodeReceiver;
        /// <summary>
        /// Non-nullable flags are read with Convert.ToBoolean, which throws on DBNull. Every plain
        /// bool column must therefore hold a value in the row.
        /// </summary>
        bool _OAG_AutoCreateFreightBillNumbers;
        bool _OAG_AutoCreatePackageIds;
        /// <summary>
        /// Nullable flag, so three states are kept: true, false, or null for a column with no
        /// value. Load reads it through Util.CheckForNullableBool instead of Convert.ToBoolean.
        /// </summary>
        bool? _OAG_Validate;
        bool _OAG_OverrideCustomerPriceList;
        bool _OAG_PickupDateAsOrderDate;
        bool _OAG_DeliveryDateAsOrderDate;
        bool _OAG_ConvertToUpperCase;
        bool _OAG_NoAutoDispatch;
        bool _OAG_NoSpawn;
        bool _OAG_CopyCustomerCodeToPurchaser;
        bool _OAG_TrashRevokedOrders;
        bool _OAG_HandleMissedOrders;
        bool _OAG_UseInternalMessageAsSendersInstruction;
        bool _OAG_UseHubAddressAsAddress;
        bool _OAG_UseCalculatedDimensions;
        /// <summary>
        /// This run of bool? fields keeps the "no value" state apart from false. Code that reads
        /// them must handle null, for example by using HasValue or by comparing with == true.
        /// </summary>
        bool? _OAG_ValidOrder;
        bool? _OAG_ReadyForInvoicing;
        bool? _OAG_NotToBeInvoiced;
        bool? _OAG_NotToBeCredited;
        bool? _OAG_HideUntilScanned;
        bool? _OAG_ResetOrderDateOnFirstScan;
        bool? _OAG_ConsolidateOnInscan;
        bool _OAG_NoFuelExtra;
        bool _OAG_NoCurrencyExtra;
        bool _OAG_CreateNewCustomer;
        bool _OAG_OnlyExportAffectedShipment;
        bool _OAG_ConnectUnknownAttachments;
        bool _OAG_ConnectUnknownPackageScans;
        bool _OAG_ConnectUnknownPackageWeightCorrections;
        bool _OAG_NextWorkingDay;
        bool _OAG_NextWorkingDayPickupDate;
        bool _OAG_NextWorkingDayDeliveryDate;
        bool _OAG_NextWorkingDayExtraDays;
        bool _OAG_HandleEdifactSpecialCharacters;
        bool _OAG_ConvertTimesFromUTC;
        bool _OAG_ConvertTimesToUTC;
        bool _OAG_SetTimeByOpeningHours;
        bool _OAG_SetDateByNextOpeningHours;
        /// <summary>
        /// Read with Convert.ToInt32 like the other day counts, so a DBNull column makes Load
        /// throw.
        /// </summary>
        int _OAG_SetDateByNextOpeningHoursExtraDays;
        /// <summary>
        /// Holds the raw bytes from the row. Load sets it to null when the column is DBNull, so
        /// readers must check for null before they use the array.
        /// </summary>
        byte[] _OAG_DefaultPodSignatureImage;
        bool _OAG_SetDeliveryStatusOnFirstArrivalScan;
        /// <summary>
        /// Nullable like the other bool? flags, so null here is not the same as false.
        /// </summary>
        bool? _OAG_NoTerminalEDI;
        bool _OAG_NoUpdateOriginalValuesPackageWeightCorrections;
        bool _OAG_UpdateShipmentStatusSubcontractorMissing;
        bool _OAG_UseShipmentServiceTypeAsServiceType;
        bool _OAG_IncludeDeliveredPackageWeightCorrections;
        bool _OAG_GetMessageCounters;
        bool _OAG_UseMainPrice;
        bool _OAG_AllowSaveOrderWithoutPriceFromEDI;
        /// <summary>
        /// Last nullable flag, read through the same nullable helper as the others.
        /// </summary>
        bool? _OAG_CurrentTimeEarliestAutoDispatchTime;
        #endregion

        #region Public Properties
        /// <summary>
        /// Stores into the inherited Id member but raises the notification under the name "OAG_Id".
        /// A listener bound to this property sees the change, while one watching a base-class name
        /// only sees it if the base raises its own event.
        /// </summary>
        public int OAG_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("OAG_Id"); } } }
        /// <summary>
        /// Every property below follows this pattern. It compares with != and assigns and notifies
        /// only on a difference. When Load runs twice with the same value, the second call raises
        /// no event.
        /// </summary>
        public int OAG_PLI_Id { get { return _OAG_PLI_Id; } private set { if (_OAG_PLI_Id != value) { _OAG_PLI_Id = value; OnPropertyChanged("OAG_PLI_Id"); } } }
        public int OAG_PCC_Id { get { return _OAG_PCC_Id; } private set { if (_OAG_PCC_Id != value) { _OAG_PCC_Id = value; OnPropertyChanged("OAG_PCC_Id"); } } }
        public int OAG_OFF_Id_Resource { get { return _OAG_OFF_Id_Resource; } private set { if (_OAG_OFF_Id_Resource != value) { _OAG_OFF_Id_Resource = value; OnPropertyChanged("OAG_OFF_Id_Resource"); } } }
        public int OAG_VHC_Id { get { return _OAG_VHC_Id; } private set { if (_OAG_VHC_Id != value) { _OAG_VHC_Id = value; OnPropertyChanged("OAG_VHC_Id"); } } }
        public int OAG_EMP_Id { get { return _OAG_EMP_Id; } private set { if (_OAG_EMP_Id != value) { _OAG_EMP_Id = value; OnPropertyChanged("OAG_EMP_Id"); } } }
        public int OAG_SCO_Id { get { return _OAG_SCO_Id; } private set { if (_OAG_SCO_Id != value) { _OAG_SCO_Id = value; OnPropertyChanged("OAG_SCO_Id"); } } }
        public int OAG_PCA_Id { get { return _OAG_PCA_Id; } private set { if (_OAG_PCA_Id != value) { _OAG_PCA_Id = value; OnPropertyChanged("OAG_PCA_Id"); } } }
        public int OAG_PCA_Id_FreightBillNumberExtraId1 { get { return _OAG_PCA_Id_FreightBillNumberExtraId1; } private set { if (_OAG_PCA_Id_FreightBillNumberExtraId1 != value) { _OAG_PCA_Id_FreightBillNumberExtraId1 = value; OnPropertyChanged("OAG_PCA_Id_FreightBillNumberExtraId1"); } } }
        public int OAG_HUB_Id_AutoPrintPackageLabel { get { return _OAG_HUB_Id_AutoPrintPackageLabel; } private set { if (_OAG_HUB_Id_AutoPrintPackageLabel != value) { _OAG_HUB_Id_AutoPrintPackageLabel = value; OnPropertyChanged("OAG_HUB_Id_AutoPrintPackageLabel"); } } }
        public int OAG_HUB_Id_AutoPrintSortLabel { get { return _OAG_HUB_Id_AutoPrintSortLabel; } private set { if (_OAG_HUB_Id_AutoPrintSortLabel != value) { _OAG_HUB_Id_AutoPrintSortLabel = value; OnPropertyChanged("OAG_HUB_Id_AutoPrintSortLabel"); } } }
        public int OAG_HUB_Id_AutoPrintFreightBill { get { return _OAG_HUB_Id_AutoPrintFreightBill; } private set { if (_OAG_HUB_Id_AutoPrintFreightBill != value) { _OAG_HUB_Id_AutoPrintFreightBill = value; OnPropertyChanged("OAG_HUB_Id_AutoPrintFreightBill"); } } }
        public int OAG_TPP_Id_AutoPrintPackageLabel { get { return _OAG_TPP_Id_AutoPrintPackageLabel; } private set { if (_OAG_TPP_Id_AutoPrintPackageLabel != value) { _OAG_TPP_Id_AutoPrintPackageLabel = value; OnPropertyChanged("OAG_TPP_Id_AutoPrintPackageLabel"); } } }
        public int OAG_TPP_Id_AutoPrintSortLabel { get { return _OAG_TPP_Id_AutoPrintSortLabel; } private set { if (_OAG_TPP_Id_AutoPrintSortLabel != value) { _OAG_TPP_Id_AutoPrintSortLabel = value; OnPropertyChanged("OAG_TPP_Id_AutoPrintSortLabel"); } } }
        public int OAG_TPP_Id_AutoPrintFreightBill { get { return _OAG_TPP_Id_AutoPrintFreightBill; } private set { if (_OAG_TPP_Id_AutoPrintFreightBill != value) { _OAG_TPP_Id_AutoPrintFreightBill = value; OnPropertyChanged("OAG_TPP_Id_AutoPrintFreightBill"); } } }
        public int OAG_ExtraDaysOrderDate { get { return _OAG_ExtraDaysOrderDate; } private set { if (_OAG_ExtraDaysOrderDate != value) { _OAG_ExtraDaysOrderDate = value; OnPropertyChanged("OAG_ExtraDaysOrderDate"); } } }
        public int OAG_ExtraDaysPickupDate { get { return _OAG_ExtraDaysPickupDate; } private set { if (_OAG_ExtraDaysPickupDate != value) { _OAG_ExtraDaysPickupDate = value; OnPropertyChanged("OAG_ExtraDaysPickupDate"); } } }
        public int OAG_ExtraDaysDeliveryDate { get { return _OAG_ExtraDaysDeliveryDate; } private set { if (_OAG_ExtraDaysDeliveryDate != value) { _OAG_ExtraDaysDeliveryDate = value; OnPropertyChanged("OAG_ExtraDaysDeliveryDate"); } } }
        /// <summary>
        /// Stores into the inherited Code member. Load fills it with Convert.ToString, so a DBNull
        /// code becomes an empty string, and that empty string counts as a change from a previous
        /// null.
        /// </summary>
        public string OAG_Code { get { return Code; } private set { if (Code != value) { Code = value; OnPropertyChanged("OAG_Code"); } } }
        /// <summary>
        /// Stores into the inherited Name member with the same rules as OAG_Code.
        /// </summary>
        public string OAG_Name { get { return Name; } private set { if (Name != value) { Name = value; OnPropertyChanged("OAG_Name"); } } }
        public string OAG_CustomerCodeSender { get { return _OAG_CustomerCodeSender; } private set { if (_OAG_CustomerCodeSender != value) { _OAG_CustomerCodeSender = value; OnPropertyChanged("OAG_CustomerCodeSender"); } } }
        public string OAG_CustomerCodeReceiver { get { return _OAG_CustomerCodeReceiver; } private set { if (_OAG_CustomerCodeReceiver != value) { _OAG_CustomerCodeReceiver = value; OnPropertyChanged("OAG_CustomerCodeReceiver"); } } }
        public bool OAG_AutoCreateFreightBillNumbers { get { return _OAG_AutoCreateFreightBillNumbers; } private set { if (_OAG_AutoCreateFreightBillNumbers != value) { _OAG_AutoCreateFreightBillNumbers = value; OnPropertyChanged("OAG_AutoCreateFreightBillNumbers"); } } }
        public bool OAG_AutoCreatePackageIds { get { return _OAG_AutoCreatePackageIds; } private set { if (_OAG_AutoCreatePackageIds != value) { _OAG_AutoCreatePackageIds = value; OnPropertyChanged("OAG_AutoCreatePackageIds"); } } }
        /// <summary>
        /// For bool? values, != is the lifted operator. Example: going from null to false counts as
        /// a change and raises the event, while going from null to null raises none.
        /// </summary>
        public bool? OAG_Validate { get { return _OAG_Validate; } private set { if (_OAG_Validate != value) { _OAG_Validate = value; OnPropertyChanged("OAG_Validate"); } } }
        public bool OAG_OverrideCustomerPriceList { get { return _OAG_OverrideCustomerPriceList; } private set { if (_OAG_OverrideCustomerPriceList != value) { _OAG_OverrideCustomerPriceList = value; OnPropertyChanged("OAG_OverrideCustomerPriceList"); } } }
        public bool OAG_PickupDateAsOrderDate { get { return _OAG_PickupDateAsOrderDate; } private set { if (_OAG_PickupDateAsOrderDate != value) { _OAG_PickupDateAsOrderDate = value; OnPropertyChanged("OAG_PickupDateAsOrderDate"); } } }
        public bool OAG_DeliveryDateAsOrderDate { get { return _OAG_DeliveryDateAsOrderDate; } private set { if (_OAG_DeliveryDateAsOrderDate != value) { _OAG_DeliveryDateAsOrderDate = value; OnPropertyChanged("OAG_DeliveryDateAsOrderDate"); } } }
        public bool OAG_ConvertToUpperCase { get { return _OAG_ConvertToUpperCase; } private set { if (_OAG_ConvertToUpperCase != value) { _OAG_ConvertToUpperCase = value; OnPropertyChanged("OAG_ConvertToUpperCase"); } } }
        public bool OAG_NoAutoDispatch { get { return _OAG_NoAutoDispatch; } private set { if (_OAG_NoAutoDispatch != value) { _OAG_NoAutoDispatch = value; OnPropertyChanged("OAG_NoAutoDispatch"); } } }
        public bool OAG_NoSpawn { get { return _OAG_NoSpawn; } private set { if (_OAG_NoSpawn != value) { _OAG_NoSpawn = value; OnPropertyChanged("OAG_NoSpawn"); } } }
        public bool OAG_CopyCustomerCodeToPurchaser { get { return _OAG_CopyCustomerCodeToPurchaser; } private set { if (_OAG_CopyCustomerCodeToPurchaser != value) { _OAG_CopyCustomerCodeToPurchaser = value; OnPropertyChanged("OAG_CopyCustomerCodeToPurchaser"); } } }
        public bool OAG_TrashRevokedOrders { get { return _OAG_TrashRevokedOrders; } private set { if (_OAG_TrashRevokedOrders != value) { _OAG_TrashRevokedOrders = value; OnPropertyChanged("OAG_TrashRevokedOrders"); } } }
        public bool OAG_HandleMissedOrders { get { return _OAG_HandleMissedOrders; } private set { if (_OAG_HandleMissedOrders != value) { _OAG_HandleMissedOrders = value; OnPropertyChanged("OAG_HandleMissedOrders"); } } }
        public bool OAG_UseInternalMessageAsSendersInstruction { get { return _OAG_UseInternalMessageAsSendersInstruction; } private set { if (_OAG_UseInternalMessageAsSendersInstruction != value) { _OAG_UseInternalMessageAsSendersInstruction = value; OnPropertyChanged("OAG_UseInternalMessageAsSendersInstruction"); } } }
        public bool OAG_UseHubAddressAsAddress { get { return _OAG_UseHubAddressAsAddress; } private set { if (_OAG_UseHubAddressAsAddress != value) { _OAG_UseHubAddressAsAddress = value; OnPropertyChanged("OAG_UseHubAddressAsAddress"); } } }
        public bool OAG_UseCalculatedDimensions { get { return _OAG_UseCalculatedDimensions; } private set { if (_OAG_UseCalculatedDimensions != value) { _OAG_UseCalculatedDimensions = value; OnPropertyChanged("OAG_UseCalculatedDimensions"); } } }
        public bool? OAG_ValidOrder { get { return _OAG_ValidOrder; } private set { if (_OAG_ValidOrder != value) { _OAG_ValidOrder = value; OnPropertyChanged("OAG_ValidOrder"); } } }
        public bool? OAG_ReadyForInvoicing { get { return _OAG_ReadyForInvoicing; } private set { if (_OAG_ReadyForInvoicing != value) { _OAG_ReadyForInvoicing = value; OnPropertyChanged("OAG_ReadyForInvoicing"); } } }
        public bool? OAG_NotToBeInvoiced { get { return _OAG_NotToBeInvoiced; } private set { if (_OAG_NotToBeInvoiced != value) { _OAG_NotToBeInvoiced = value; OnPropertyChanged("OAG_NotToBeInvoiced"); } } }
        public bool? OAG_NotToBeCredited { get { return _OAG_NotToBeCredited; } private set { if (_OAG_NotToBeCredited != value) { _OAG_NotToBeCredited = value; OnPropertyChanged("OAG_NotToBeCredited"); } } }
        public bool? OAG_HideUntilScanned { get { return _OAG_HideUntilScanned; } private set { if (_OAG_HideUntilScanned != value) { _OAG_HideUntilScanned = value; OnPropertyChanged("OAG_HideUntilScanned"); } } }
        public bool? OAG_ResetOrderDateOnFirstScan { get { return _OAG_ResetOrderDateOnFirstScan; } private set { if (_OAG_ResetOrderDateOnFirstScan != value) { _OAG_ResetOrderDateOnFirstScan = value; OnPropertyChanged("OAG_ResetOrderDateOnFirstScan"); } } }
        public bool? OAG_ConsolidateOnInscan { get { return _OAG_ConsolidateOnInscan; } private set { if (_OAG_ConsolidateOnInscan != value) { _OAG_ConsolidateOnInscan = value; OnPropertyChanged("OAG_ConsolidateOnInscan"); } } }
        public bool OAG_NoFuelExtra { get { return _OAG_NoFuelExtra; } private set { if (_OAG_NoFuelExtra != value) { _OAG_NoFuelExtra = value; OnPropertyChanged("OAG_NoFuelExtra"); } } }
        public bool OAG_NoCurrencyExtra { get { return _OAG_NoCurrencyExtra; } private set { if (_OAG_NoCurrencyExtra != value) { _OAG_NoCurrencyExtra = value; OnPropertyChanged("OAG_NoCurrencyExtra"); } } }
        public bool OAG_CreateNewCustomer { get { return _OAG_CreateNewCustomer; } private set { if (_OAG_CreateNewCustomer != value) { _OAG_CreateNewCustomer = value; OnPropertyChanged("OAG_CreateNewCustomer"); } } }
        public bool OAG_OnlyExportAffectedShipment { get { return _OAG_OnlyExportAffectedShipment; } private set { if (_OAG_OnlyExportAffectedShipment != value) { _OAG_OnlyExportAffectedShipment = value; OnPropertyChanged("OAG_OnlyExportAffectedShipment"); } } }
        public bool OAG_ConnectUnknownAttachments { get { return _OAG_ConnectUnknownAttachments; } private set { if (_OAG_ConnectUnknownAttachments != value) { _OAG_ConnectUnknownAttachments = value; OnPropertyChanged("OAG_ConnectUnknownAttachments"); } } }
        public bool OAG_ConnectUnknownPackageScans { get { return _OAG_ConnectUnknownPackageScans; } private set { if (_OAG_ConnectUnknownPackageScans != value) { _OAG_ConnectUnknownPackageScans = value; OnPropertyChanged("OAG_ConnectUnknownPackageScans"); } } }
        public bool OAG_ConnectUnknownPackageWeightCorrections { get { return _OAG_ConnectUnknownPackageWeightCorrections; } private set { if (_OAG_ConnectUnknownPackageWeightCorrections != value) { _OAG_ConnectUnknownPackageWeightCorrections = value; OnPropertyChanged("OAG_ConnectUnknownPackageWeightCorrections"); } } }
        public bool OAG_NextWorkingDay { get { return _OAG_NextWorkingDay; } private set { if (_OAG_NextWorkingDay != value) { _OAG_NextWorkingDay = value; OnPropertyChanged("OAG_NextWorkingDay"); } } }
        public bool OAG_NextWorkingDayPickupDate { get { return _OAG_NextWorkingDayPickupDate; } private set { if (_OAG_NextWorkingDayPickupDate != value) { _OAG_NextWorkingDayPickupDate = value; OnPropertyChanged("OAG_NextWorkingDayPickupDate"); } } }
        public bool OAG_NextWorkingDayDeliveryDate { get { return _OAG_NextWorkingDayDeliveryDate; } private set { if (_OAG_NextWorkingDayDeliveryDate != value) { _OAG_NextWorkingDayDeliveryDate = value; OnPropertyChanged("OAG_NextWorkingDayDeliveryDate"); } } }
        public bool OAG_NextWorkingDayExtraDays { get { return _OAG_NextWorkingDayExtraDays; } private set { if (_OAG_NextWorkingDayExtraDays != value) { _OAG_NextWorkingDayExtraDays = value; OnPropertyChanged("OAG_NextWorkingDayExtraDays"); } } }
        public bool OAG_HandleEdifactSpecialCharacters { get { return _OAG_HandleEdifactSpecialCharacters; } private set { if (_OAG_HandleEdifactSpecialCharacters != value) { _OAG_HandleEdifactSpecialCharacters = value; OnPropertyChanged("OAG_HandleEdifactSpecialCharacters"); } } }
        public bool OAG_ConvertTimesFromUTC { get { return _OAG_ConvertTimesFromUTC; } private set { if (_OAG_ConvertTimesFromUTC != value) { _OAG_ConvertTimesFromUTC = value; OnPropertyChanged("OAG_ConvertTimesFromUTC"); } } }
        public bool OAG_ConvertTimesToUTC { get { return _OAG_ConvertTimesToUTC; } private set { if (_OAG_ConvertTimesToUTC != value) { _OAG_ConvertTimesToUTC = value; OnPropertyChanged("OAG_ConvertTimesToUTC"); } } }
        public bool OAG_SetTimeByOpeningHours { get { return _OAG_SetTimeByOpeningHours; } private set { if (_OAG_SetTimeByOpeningHours != value) { _OAG_SetTimeByOpeningHours = value; OnPropertyChanged("OAG_SetTimeByOpeningHours"); } } }
        public bool OAG_SetDateByNextOpeningHours { get { return _OAG_SetDateByNextOpeningHours; } private set { if (_OAG_SetDateByNextOpeningHours != value) { _OAG_SetDateByNextOpeningHours = value; OnPropertyChanged("OAG_SetDateByNextOpeningHours"); } } }
        public int OAG_SetDateByNextOpeningHoursExtraDays { get { return _OAG_SetDateByNextOpeningHoursExtraDays; } private set { if (_OAG_SetDateByNextOpeningHoursExtraDays != value) { _OAG_SetDateByNextOpeningHoursExtraDays = value; OnPropertyChanged("OAG_SetDateByNextOpeningHoursExtraDays"); } } }
        /// <summary>
        /// For byte[], != compares references, not contents. Two arrays with identical bytes but
        /// different instances count as a change, and the same array instance counts as no change
        /// even if its bytes were altered in place.
        /// </summary>
        public byte[] OAG_DefaultPodSignatureImage { get { return _OAG_DefaultPodSignatureImage; } private set { if (_OAG_DefaultPodSignatureImage != value) { _OAG_DefaultPodSignatureImage = value; OnPropertyChanged("OAG_DefaultPodSignatureImage"); } } }
        public bool OAG_SetDeliveryStatusOnFirstArrivalScan { get { return _OAG_SetDeliveryStatusOnFirstArrivalScan; } private set { if (_OAG_SetDeliveryStatusOnFirstArrivalScan != value) { _OAG_SetDeliveryStatusOnFirstArrivalScan = value; OnPropertyChanged("OAG_SetDeliveryStatusOnFirstArrivalScan"); } } }
        public bool? OAG_NoTerminalEDI { get { return _OAG_NoTerminalEDI; } private set { if (_OAG_NoTerminalEDI != value) { _OAG_NoTerminalEDI = value; OnPropertyChanged("OAG_NoTerminalEDI"); } } }
        public bool OAG_NoUpdateOriginalValuesPackageWeightCorrections { get { return _OAG_NoUpdateOriginalValuesPackageWeightCorrections; } private set { if (_OAG_NoUpdateOriginalValuesPackageWeightCorrections != value) { _OAG_NoUpdateOriginalValuesPackageWeightCorrections = value; OnPropertyChanged("OAG_NoUpdateOriginalValuesPackageWeightCorrections"); } } }
        public bool OAG_UpdateShipmentStatusSubcontractorMissing { get { return _OAG_UpdateShipmentStatusSubcontractorMissing; } private set { if (_OAG_UpdateShipmentStatusSubcontractorMissing != value) { _OAG_UpdateShipmentStatusSubcontractorMissing = value; OnPropertyChanged("OAG_UpdateShipmentStatusSubcontractorMissing"); } } }
        public bool OAG_UseShipmentServiceTypeAsServiceType { get { return _OAG_UseShipmentServiceTypeAsServiceType; } private set { if (_OAG_UseShipmentServiceTypeAsServiceType != value) { _OAG_UseShipmentServiceTypeAsServiceType = value; OnPropertyChanged("OAG_UseShipmentServiceTypeAsServiceType"); } } }
        public bool OAG_IncludeDeliveredPackageWeightCorrections { get { return _OAG_IncludeDeliveredPackageWeightCorrections; } private set { if (_OAG_IncludeDeliveredPackageWeightCorrections != value) { _OAG_IncludeDeliveredPackageWeightCorrections = value; OnPropertyChanged("OAG_IncludeDeliveredPackageWeightCorrections"); } } }
        public bool OAG_GetMessageCounters { get { return _OAG_GetMessageCounters; } private set { if (_OAG_GetMessageCounters != value) { _OAG_GetMessageCounters = value; OnPropertyChanged("OAG_GetMessageCounters"); } } }
        public bool OAG_UseMainPrice { get { return _OAG_UseMainPrice; } private set { if (_OAG_UseMainPrice != value) { _OAG_UseMainPrice = value; OnPropertyChanged("OAG_UseMainPrice"); } } }
        public bool OAG_AllowSaveOrderWithoutPriceFromEDI { get { return _OAG_AllowSaveOrderWithoutPriceFromEDI; } private set { if (_OAG_AllowSaveOrderWithoutPriceFromEDI != value) { _OAG_AllowSaveOrderWithoutPriceFromEDI = value; OnPropertyChanged("OAG_AllowSaveOrderWithoutPriceFromEDI"); } } }
        public bool? OAG_CurrentTimeEarliestAutoDispatchTime { get { return _OAG_CurrentTimeEarliestAutoDispatchTime; } private set { if (_OAG_CurrentTimeEarliestAutoDispatchTime != value) { _OAG_CurrentTimeEarliestAutoDispatchTime = value; OnPropertyChanged("OAG_CurrentTimeEarliestAutoDispatchTime"); } } }
        /// <summary>
        /// Stores into the inherited Default member and notifies under "OAG_Default".
        /// </summary>
        public bool OAG_Default { get { return Default; } private set { if (Default != value) { Default = value; OnPropertyChanged("OAG_Default"); } } }
        /// <summary>
        /// Stores into the inherited Active member and notifies under "OAG_Active".
        /// </summary>
        public bool OAG_Active { get { return Active; } private set { if (Active != value) { Active = value; OnPropertyChanged("OAG_Active"); } } }
        #endregion

        #region Override methods
        /// <summary>
        /// Fetch all rows from the database.
        /// </summary>
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // Uses the same data-source call as GetSingle, but with 0 in the id argument. Calling
            // GetSingle with id 0 therefore issues exactly the same request as GetAll.
            return cacheDataSource.GetOrderAgreements(OFF_Id, 0);
        }

        /// <summary>
        /// Fetch a single id from the database.
        /// </summary>
        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            // Passes the caller's id straight through, with no check. A DataSet comes back that
            // the caller must unpack before it passes a row to Load.
            return cacheDataSource.GetOrderAgreements(OFF_Id, id);
        }

        /// <summary>
        /// Load a DataRow into the OrderAgreement object.
        /// </summary>
        public override void Load(DataRow dr)
        {
            // Every column is read by name, so the row must carry all the columns named below,
            // including PCA_Prefix and PCA_Suffix. A missing column makes the DataRow indexer
            // throw partway through, which leaves the object with only the earlier properties
            // updated.
            OFF_Id = Convert.ToInt32(dr["OFF_Id"]);
            // Convert.ToInt32 accepts any numeric column type, for example a long 42 becomes 42.
            // It throws on DBNull, so this column must never be null.
            OAG_Id = Convert.ToInt32(dr["OAG_Id"]);
            // Unlike Convert.ToInt32, these nullable id columns go through
            // Util.CheckForNullInteger. Whatever int that helper returns for a null column is what
            // gets stored and compared.
            OAG_PLI_Id = Util.CheckForNullInteger(dr["OAG_PLI_Id"]);
            OAG_PCC_Id = Util.CheckForNullInteger(dr["OAG_PCC_Id"]);
            // A direct unboxing cast works only if the boxed value is exactly an int. A short, a
            // long, a decimal or DBNull in this column throws InvalidCastException, whereas the
            // Convert.ToInt32 lines accept any numeric type.
            OAG_OFF_Id_Resource = (int)dr["OAG_OFF_Id_Resource"];
            OAG_VHC_Id = Util.CheckForNullInteger(dr["OAG_VHC_Id"]);
            OAG_EMP_Id = Util.CheckForNullInteger(dr["OAG_EMP_Id"]);
            OAG_SCO_Id = Util.CheckForNullInteger(dr["OAG_SCO_Id"]);
            OAG_PCA_Id = Util.CheckForNullInteger(dr["OAG_PCA_Id"]);
            OAG_PCA_Id_FreightBillNumberExtraId1 = Util.CheckForNullInteger(dr["OAG_PCA_Id_FreightBillNumberExtraId1"]);
            OAG_HUB_Id_AutoPrintPackageLabel = Util.CheckForNullInteger(dr["OAG_HUB_Id_AutoPrintPackageLabel"]);
            OAG_HUB_Id_AutoPrintSortLabel = Util.CheckForNullInteger(dr["OAG_HUB_Id_AutoPrintSortLabel"]);
            OAG_HUB_Id_AutoPrintFreightBill = Util.CheckForNullInteger(dr["OAG_HUB_Id_AutoPrintFreightBill"]);
            OAG_TPP_Id_AutoPrintPackageLabel = Util.CheckForNullInteger(dr["OAG_TPP_Id_AutoPrintPackageLabel"]);
            OAG_TPP_Id_AutoPrintSortLabel = Util.CheckForNullInteger(dr["OAG_TPP_Id_AutoPrintSortLabel"]);
            OAG_TPP_Id_AutoPrintFreightBill = Util.CheckForNullInteger(dr["OAG_TPP_Id_AutoPrintFreightBill"]);
            // The day counts use Convert.ToInt32, so a DBNull in any of these three columns throws
            // instead of defaulting.
            OAG_ExtraDaysOrderDate = Convert.ToInt32(dr["OAG_ExtraDaysOrderDate"]);
            OAG_ExtraDaysPickupDate = Convert.ToInt32(dr["OAG_ExtraDaysPickupDate"]);
            OAG_ExtraDaysDeliveryDate = Convert.ToInt32(dr["OAG_ExtraDaysDeliveryDate"]);
            // Convert.ToString maps DBNull to an empty string. Code and Name therefore never
            // become null through Load.
            OAG_Code = Convert.ToString(dr["OAG_Code"]);
            OAG_Name = Convert.ToString(dr["OAG_Name"]);
            // The sender and receiver customer codes follow the same DBNull-to-empty-string rule
            // as Code and Name.
            OAG_CustomerCodeSender = Convert.ToString(dr["OAG_CustomerCodeSender"]);
            OAG_CustomerCodeReceiver = Convert.ToString(dr["OAG_CustomerCodeReceiver"]);
            // Convert.ToBoolean turns a numeric column into true when it is non-zero and false
            // when it is zero, for example 1 becomes true and 0 becomes false. It throws on
            // DBNull.
            OAG_AutoCreateFreightBillNumbers = Convert.ToBoolean(dr["OAG_AutoCreateFreightBillNumbers"]);
            OAG_AutoCreatePackageIds = Convert.ToBoolean(dr["OAG_AutoCreatePackageIds"]);
            // Read through the nullable helper so that a null column can reach the bool? property.
            // Convert.ToBoolean would throw on DBNull instead.
            OAG_Validate = Util.CheckForNullableBool(dr["OAG_Validate"]);
            OAG_OverrideCustomerPriceList = Convert.ToBoolean(dr["OAG_OverrideCustomerPriceList"]);
            OAG_PickupDateAsOrderDate = Convert.ToBoolean(dr["OAG_PickupDateAsOrderDate"]);
            OAG_DeliveryDateAsOrderDate = Convert.ToBoolean(dr["OAG_DeliveryDateAsOrderDate"]);
            OAG_ConvertToUpperCase = Convert.ToBoolean(dr["OAG_ConvertToUpperCase"]);
            OAG_NoAutoDispatch = Convert.ToBoolean(dr["OAG_NoAutoDispatch"]);
            OAG_NoSpawn = Convert.ToBoolean(dr["OAG_NoSpawn"]);
            OAG_CopyCustomerCodeToPurchaser = Convert.ToBoolean(dr["OAG_CopyCustomerCodeToPurchaser"]);
            OAG_TrashRevokedOrders = Convert.ToBoolean(dr["OAG_TrashRevokedOrders"]);
            OAG_HandleMissedOrders = Convert.ToBoolean(dr["OAG_HandleMissedOrders"]);
            OAG_UseInternalMessageAsSendersInstruction = Convert.ToBoolean(dr["OAG_UseInternalMessageAsSendersInstruction"]);
            OAG_UseHubAddressAsAddress = Convert.ToBoolean(dr["OAG_UseHubAddressAsAddress"]);
            OAG_UseCalculatedDimensions = Convert.ToBoolean(dr["OAG_UseCalculatedDimensions"]);
            // These nullable flags are read one after another through the same helper. Their order
            // does not matter, because each one writes only its own field.
            OAG_ValidOrder = Util.CheckForNullableBool(dr["OAG_ValidOrder"]);
            OAG_ReadyForInvoicing = Util.CheckForNullableBool(dr["OAG_ReadyForInvoicing"]);
            OAG_NotToBeInvoiced = Util.CheckForNullableBool(dr["OAG_NotToBeInvoiced"]);
            OAG_NotToBeCredited = Util.CheckForNullableBool(dr["OAG_NotToBeCredited"]);
            OAG_HideUntilScanned = Util.CheckForNullableBool(dr["OAG_HideUntilScanned"]);
            OAG_ResetOrderDateOnFirstScan = Util.CheckForNullableBool(dr["OAG_ResetOrderDateOnFirstScan"]);
            OAG_ConsolidateOnInscan = Util.CheckForNullableBool(dr["OAG_ConsolidateOnInscan"]);
            // Back to non-nullable flags, so each of these columns must hold a value or
            // Convert.ToBoolean throws.
            OAG_NoFuelExtra = Convert.ToBoolean(dr["OAG_NoFuelExtra"]);
            OAG_NoCurrencyExtra = Convert.ToBoolean(dr["OAG_NoCurrencyExtra"]);
            OAG_CreateNewCustomer = Convert.ToBoolean(dr["OAG_CreateNewCustomer"]);
            OAG_OnlyExportAffectedShipment = Convert.ToBoolean(dr["OAG_OnlyExportAffectedShipment"]);
            OAG_ConnectUnknownAttachments = Convert.ToBoolean(dr["OAG_ConnectUnknownAttachments"]);
            OAG_ConnectUnknownPackageScans = Convert.ToBoolean(dr["OAG_ConnectUnknownPackageScans"]);
            OAG_ConnectUnknownPackageWeightCorrections = Convert.ToBoolean(dr["OAG_ConnectUnknownPackageWeightCorrections"]);
            // The four next-working-day flags are loaded on their own. Nothing here combines them
            // or checks them against each other.
            OAG_NextWorkingDay = Convert.ToBoolean(dr["OAG_NextWorkingDay"]);
            OAG_NextWorkingDayPickupDate = Convert.ToBoolean(dr["OAG_NextWorkingDayPickupDate"]);
            OAG_NextWorkingDayDeliveryDate = Convert.ToBoolean(dr["OAG_NextWorkingDayDeliveryDate"]);
            OAG_NextWorkingDayExtraDays = Convert.ToBoolean(dr["OAG_NextWorkingDayExtraDays"]);
            OAG_HandleEdifactSpecialCharacters = Convert.ToBoolean(dr["OAG_HandleEdifactSpecialCharacters"]);
            OAG_ConvertTimesFromUTC = Convert.ToBoolean(dr["OAG_ConvertTimesFromUTC"]);
            OAG_ConvertTimesToUTC = Convert.ToBoolean(dr["OAG_ConvertTimesToUTC"]);
            OAG_SetTimeByOpeningHours = Convert.ToBoolean(dr["OAG_SetTimeByOpeningHours"]);
            OAG_SetDateByNextOpeningHours = Convert.ToBoolean(dr["OAG_SetDateByNextOpeningHours"]);
            // The extra-days count sits next to its flag but is read on its own with
            // Convert.ToInt32, so it must not be null even when the flag is false.
            OAG_SetDateByNextOpeningHoursExtraDays = Convert.ToInt32(dr["OAG_SetDateByNextOpeningHoursExtraDays"]);
            OAG_SetDeliveryStatusOnFirstArrivalScan = Convert.ToBoolean(dr["OAG_SetDeliveryStatusOnFirstArrivalScan"]);
            // Nullable, unlike the bool flags on either side of it, so it goes through the
            // nullable helper.
            OAG_NoTerminalEDI = Util.CheckForNullableBool(dr["OAG_NoTerminalEDI"]);
            OAG_NoUpdateOriginalValuesPackageWeightCorrections = Convert.ToBoolean(dr["OAG_NoUpdateOriginalValuesPackageWeightCorrections"]);
            OAG_UpdateShipmentStatusSubcontractorMissing = Convert.ToBoolean(dr["OAG_UpdateShipmentStatusSubcontractorMissing"]);
            OAG_UseShipmentServiceTypeAsServiceType = Convert.ToBoolean(dr["OAG_UseShipmentServiceTypeAsServiceType"]);
            OAG_IncludeDeliveredPackageWeightCorrections = Convert.ToBoolean(dr["OAG_IncludeDeliveredPackageWeightCorrections"]);
            OAG_GetMessageCounters = Convert.ToBoolean(dr["OAG_GetMessageCounters"]);
            OAG_UseMainPrice = Convert.ToBoolean(dr["OAG_UseMainPrice"]);
            OAG_AllowSaveOrderWithoutPriceFromEDI = Convert.ToBoolean(dr["OAG_AllowSaveOrderWithoutPriceFromEDI"]);
            // The last nullable flag. It is read before the image block, so a failure in the image
            // cast still leaves this value already set.
            OAG_CurrentTimeEarliestAutoDispatchTime = Util.CheckForNullableBool(dr["OAG_CurrentTimeEarliestAutoDispatchTime"]);

            // Casting DBNull to byte[] throws InvalidCastException, so the image is only assigned
            // when the column holds data. On a null column the property is reset to null.
            if (dr["OAG_DefaultPodSignatureImage"] != DBNull.Value)
            {
                OAG_DefaultPodSignatureImage = (byte[])dr["OAG_DefaultPodSignatureImage"];
            }
            else
            {
                OAG_DefaultPodSignatureImage = null;
            }

            // Default and Active go into inherited members and are read with Convert.ToBoolean, so
            // both columns must be non-null.
            OAG_Default = Convert.ToBoolean(dr["OAG_Default"]);
            OAG_Active = Convert.ToBoolean(dr["OAG_Active"]);

            // Object.ToString on the column value gives an empty string for DBNull. These two
            // fields are assigned directly and so raise no change notification, unlike every OAG_
            // property above.
            PCA_Prefix = dr["PCA_Prefix"].ToString();
            PCA_Suffix = dr["PCA_Suffix"].ToString();
        }
        #endregion

    }
}
