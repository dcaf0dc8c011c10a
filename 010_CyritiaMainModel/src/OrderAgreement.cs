/*
 * Holds an order agreement's settings: many ids, day counts, texts and on/off flags, plus 28 child
 * lists of related settings. The constructor gives the text fields empty strings and marks the
 * agreement active. LoadAsSearchResult reads only the few columns a result list needs, and Load
 * reads every scalar column from one DataRow. The child lists start empty and grow only through
 * the Add methods, each of which turns one DataRow into one child object through that child's own
 * Load. OAG_Default and OAG_Active hold no value themselves but forward to the inherited IsDefault
 * and IsActive.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model;


public class OrderAgreement : ModelBase
{
    public int OAG_Id { get; set; }
    public int OAG_PLI_Id { get; set; }
    public int OAG_PCC_Id { get; set; }
    /// <summary>
    /// This is the only id here that Load reads with a direct cast, so its column must hold a
    /// non-null int. The other ids go through CheckForNullInteger.
    /// </summary>
    public int OAG_OFF_Id_Resource { get; set; }
    public int OAG_VHC_Id { get; set; }
    public int OAG_EMP_Id { get; set; }
    public int OAG_SCO_Id { get; set; }
    public int OAG_PCA_Id { get; set; }
    public int OAG_PIE_Id { get; set; }
    public int OAG_HUB_Id_AutoPrintPackageLabel { get; set; }
    public int OAG_HUB_Id_AutoPrintSortLabel { get; set; }
    public int OAG_HUB_Id_AutoPrintFreightBill { get; set; }
    public int OAG_TPP_Id_AutoPrintPackageLabel { get; set; }
    public int OAG_TPP_Id_AutoPrintSortLabel { get; set; }
    public int OAG_TPP_Id_AutoPrintFreightBill { get; set; }
    /// <summary>
    /// The four day counts are not set by the constructor, so they start at the int default of 0.
    /// Load casts each directly, so their columns must never be DBNull.
    /// </summary>
    public int OAG_ExtraDaysOrderDate { get; set; }
    public int OAG_ExtraDaysPickupDate { get; set; }
    public int OAG_ExtraDaysDeliveryDate { get; set; }
    public int OAG_SetDateByNextOpeningHoursExtraDays { get; set; }
    /// <summary>
    /// The constructor sets all five texts to empty strings, so a new instance has no null text.
    /// Load casts each column to string, so a DBNull there throws InvalidCastException.
    /// </summary>
    public string OAG_Code { get; set; }
    public string OAG_Name { get; set; }
    public string OAG_Descr { get; set; }
    public string OAG_CustomerCodeSender { get; set; }
    public string OAG_CustomerCodeReceiver { get; set; }
    public bool OAG_AutoCreateFreightBillNumbers { get; set; }
    public bool OAG_AutoCreatePackageIds { get; set; }
    /// <summary>
    /// A nullable flag like this one can stay null. Load reads these through CheckForNullableBool,
    /// while the plain bool flags are unboxed directly and need a bool in every row.
    /// </summary>
    public bool? OAG_Validate { get; set; }
    public bool OAG_OverrideCustomerPriceList { get; set; }
    public bool OAG_PickupDateAsOrderDate { get; set; }
    public bool OAG_DeliveryDateAsOrderDate { get; set; }
    public bool OAG_ConvertToUpperCase { get; set; }
    public bool OAG_NoAutoDispatch { get; set; }
    public bool OAG_NoSpawn { get; set; }
    public bool OAG_CopyCustomerCodeToPurchaser { get; set; }
    public bool OAG_TrashRevokedOrders { get; set; }
    public bool OAG_HandleMissedOrders { get; set; }
    public bool OAG_UseInternalMessageAsSendersInstruction { get; set; }
    public bool OAG_UseHubAddressAsAddress { get; set; }
    public bool OAG_UseCalculatedDimensions { get; set; }
    /// <summary>
    /// OAG_ValidOrder through OAG_ConsolidateOnInscan form a run of nullable flags, each read with
    /// CheckForNullableBool in Load; a new instance leaves them null.
    /// </summary>
    public bool? OAG_ValidOrder { get; set; }
    public bool? OAG_ReadyForInvoicing { get; set; }
    public bool? OAG_NotToBeInvoiced { get; set; }
    public bool? OAG_NotToBeCredited { get; set; }
    public bool? OAG_HideUntilScanned { get; set; }
    public bool? OAG_ResetOrderDateOnFirstScan { get; set; }
    public bool? OAG_ConsolidateOnInscan { get; set; }
    public bool OAG_NoFuelExtra { get; set; }
    public bool OAG_NoCurrencyExtra { get; set; }
    public bool OAG_CreateNewCustomer { get; set; }
    public bool OAG_OnlyExportAffectedShipment { get; set; }
    public bool OAG_ConnectUnknownAttachments { get; set; }
    public bool OAG_ConnectUnknownPackageScans { get; set; }
    public bool OAG_ConnectUnknownPackageWeightCorrections { get; set; }
    public bool OAG_NextWorkingDay { get; set; }
    public bool OAG_NextWorkingDayPickupDate { get; set; }
    public bool OAG_NextWorkingDayDeliveryDate { get; set; }
    public bool OAG_NextWorkingDayExtraDays { get; set; }
    public bool OAG_HandleEdifactSpecialCharacters { get; set; }
    public bool OAG_ConvertTimesFromUTC { get; set; }
    public bool OAG_ConvertTimesToUTC { get; set; }
    public bool OAG_SetTimeByOpeningHours { get; set; }
    public bool OAG_SetDateByNextOpeningHours { get; set; }
    public bool OAG_SetDeliveryStatusOnFirstArrivalScan { get; set; }
    /// <summary>
    /// A nullable flag set among plain bools; Load reads it with the nullable helper as well.
    /// </summary>
    public bool? OAG_NoTerminalEDI { get; set; }
    public bool OAG_NoUpdateOriginalValuesPackageWeightCorrections { get; set; }
    public bool OAG_UpdateShipmentStatusSubcontractorMissing { get; set; }
    public bool OAG_UseShipmentServiceTypeAsServiceType { get; set; }
    public bool OAG_IncludeDeliveredPackageWeightCorrections { get; set; }
    public bool OAG_GetMessageCounters { get; set; }
    public bool OAG_UseMainPrice { get; set; }
    public bool OAG_AllowSaveOrderWithoutPriceFromEDI { get; set; }
    /// <summary>
    /// The last nullable flag. Like the others, it is null on a new instance until Load runs.
    /// </summary>
    public bool? OAG_CurrentTimeEarliestAutoDispatchTime { get; set; }

    /// <summary>
    /// Has no storage of its own. It reads and writes the inherited IsDefault, so a change through
    /// either name shows in the other.
    /// </summary>
    public bool OAG_Default
    {
        get => this.IsDefault;
        set => this.IsDefault = value;
    }
    /// <summary>
    /// Forwards to the inherited IsActive in the same way, which is why the constructor's
    /// OAG_Active assignment makes a new agreement active.
    /// </summary>
    public bool OAG_Active
    {
        get => this.IsActive;
        set => this.IsActive = value;
    }

    /// <summary>
    /// These initializers run before the constructor body, so every list is empty and non-null on a
    /// new instance. Neither LoadAsSearchResult nor Load fills them; only the matching Add method
    /// appends to each.
    /// </summary>
    public List<OrderAgreementAddServiceType> AddServiceTypes { get; set; } = new List<OrderAgreementAddServiceType>();
    public List<OrderAgreementAttachmentFileType> AttachmentFileTypes { get; set; } = new List<OrderAgreementAttachmentFileType>();
    public List<OrderAgreementCapacityType> CapacityTypes { get; set; } = new List<OrderAgreementCapacityType>();
    public List<OrderAgreementCustomerReference> CustomerReferences { get; set; } = new List<OrderAgreementCustomerReference>();
    public List<OrderAgreementDamageType> DamageTypes { get; set; } = new List<OrderAgreementDamageType>();
    public List<OrderAgreementDeliveryOption> DeliveryOptions { get; set; } = new List<OrderAgreementDeliveryOption>();
    public List<OrderAgreementExpenseType> ExpenseTypes { get; set; } = new List<OrderAgreementExpenseType>();
    public List<OrderAgreementHub> Hubs { get; set; } = new List<OrderAgreementHub>();
    public List<OrderAgreementNotificationType> NotificationTypes { get; set; } = new List<OrderAgreementNotificationType>();
    public List<OrderAgreementPodType> PodTypes { get; set; } = new List<OrderAgreementPodType>();
    public List<OrderAgreementPriceItem> PriceItems { get; set; } = new List<OrderAgreementPriceItem>();
    public List<OrderAgreementProduct> Products { get; set; } = new List<OrderAgreementProduct>();
    public List<OrderAgreementRegion> Regions { get; set; } = new List<OrderAgreementRegion>();
    public List<OrderAgreementServiceType> ServiceTypes { get; set; } = new List<OrderAgreementServiceType>();
    public List<OrderAgreementStatus> Statuses { get; set; } = new List<OrderAgreementStatus>();
    public List<OrderAgreementTrail> Trails { get; set; } = new List<OrderAgreementTrail>();
    public List<OrderAgreementVehicleType> VehicleTypes { get; set; } = new List<OrderAgreementVehicleType>();
    public List<OrderAgreementZipCode> ZipCodes { get; set; } = new List<OrderAgreementZipCode>();
    /// <summary>
    /// QuerySets and Queries are separate lists, and AddQuerySet and AddQuery each append only to
    /// their own.
    /// </summary>
    public List<OrderAgreementQuerySet> QuerySets { get; set; } = new List<OrderAgreementQuerySet>();
    public List<OrderAgreementQuery> Queries { get; set; } = new List<OrderAgreementQuery>();
    public List<OrderAgreementScanType> ScanTypes { get; set; } = new List<OrderAgreementScanType>();
    public List<OrderAgreementTimeFailure> TimeFailures { get; set; } = new List<OrderAgreementTimeFailure>();
    public List<OrderAgreementMaterialSite> MaterialSites { get; set; } = new List<OrderAgreementMaterialSite>();
    public List<OrderAgreementRoute> Routes { get; set; } = new List<OrderAgreementRoute>();
    public List<OrderAgreementResponseType> ResponseTypes { get; set; } = new List<OrderAgreementResponseType>();
    public List<OrderAgreementMessageType> MessageTypes { get; set; } = new List<OrderAgreementMessageType>();
    public List<OrderAgreementConsignmentType> ConsignmentTypes { get; set; } = new List<OrderAgreementConsignmentType>();
    public List<OrderAgreementLooseItemType> LooseItemTypes { get; set; } = new List<OrderAgreementLooseItemType>();

    // CONSTRUCTOR
    public OrderAgreement()
    {
        // Empty strings rather than null for every text field, so reading one from a new instance
        // yields "" instead of null.
        this.OAG_Code = "";
        this.OAG_Name = "";
        this.OAG_Descr = "";
        this.OAG_CustomerCodeSender = "";
        this.OAG_CustomerCodeReceiver = "";
        // These zero assignments repeat the default value of int, so a new instance would hold the
        // same ids without them.
        this.OAG_PLI_Id = 0;
        this.OAG_PCC_Id = 0;
        this.OAG_OFF_Id_Resource = 0;
        this.OAG_VHC_Id = 0;
        this.OAG_EMP_Id = 0;
        this.OAG_SCO_Id = 0;
        this.OAG_PCA_Id = 0;
        this.OAG_PIE_Id = 0;
        this.OAG_HUB_Id_AutoPrintPackageLabel = 0;
        this.OAG_HUB_Id_AutoPrintSortLabel = 0;
        this.OAG_HUB_Id_AutoPrintFreightBill = 0;
        this.OAG_TPP_Id_AutoPrintPackageLabel = 0;
        this.OAG_TPP_Id_AutoPrintSortLabel = 0;
        this.OAG_TPP_Id_AutoPrintFreightBill = 0;
        // Goes through the OAG_Active wrapper into IsActive, so every new agreement starts active
        // until a load or caller changes it.
        this.OAG_Active = true;
    }

    // METHODS
    public void LoadAsSearchResult(DataRow dr)
    {
        // A light load for result lists. It reads only the office id, the id, the name and the two
        // flags, so every other field keeps its constructor value and no child list is filled. The
        // name uses ToString, which turns DBNull into an empty string instead of throwing as the
        // string cast in Load does.
        this.OFF_Id = (int)dr["OFF_Id"];
        this.OAG_Id = (int)dr["OAG_Id"];
        this.OAG_Name = dr["OAG_Name"].ToString();
        // These assignments write IsDefault and IsActive through the wrappers; a DBNull in either
        // column throws InvalidCastException when unboxed.
        this.OAG_Default = (bool)dr["OAG_Default"];
        this.OAG_Active = (bool)dr["OAG_Active"];
    }

    /// <summary>
    /// Fully loads every scalar column from one row, overwriting all constructor values. The child
    /// lists are untouched, so children added before a call stay in place. Columns are read in
    /// order, so a missing column (ArgumentException) or a DBNull in a directly cast column
    /// (InvalidCastException) stops the load part-way, with the fields before it already set.
    /// </summary>
    public void Load(DataRow dr)
    {
        // OFF_Id and OAG_Id are cast directly and must be present and non-null.
        this.OFF_Id = (int)dr["OFF_Id"];
        this.OAG_Id = (int)dr["OAG_Id"];
        // From here most ids go through CheckForNullInteger instead of a cast, so a DBNull in
        // these columns never reaches an int unboxing.
        this.OAG_PLI_Id = dr["OAG_PLI_Id"].CheckForNullInteger();
        this.OAG_PCC_Id = dr["OAG_PCC_Id"].CheckForNullInteger();
        this.OAG_OFF_Id_Resource = (int)dr["OAG_OFF_Id_Resource"];
        this.OAG_VHC_Id = dr["OAG_VHC_Id"].CheckForNullInteger();
        this.OAG_EMP_Id = dr["OAG_EMP_Id"].CheckForNullInteger();
        this.OAG_SCO_Id = dr["OAG_SCO_Id"].CheckForNullInteger();
        this.OAG_PCA_Id = dr["OAG_PCA_Id"].CheckForNullInteger();
        this.OAG_PIE_Id = dr["OAG_PIE_Id"].CheckForNullInteger();
        this.OAG_HUB_Id_AutoPrintPackageLabel = dr["OAG_HUB_Id_AutoPrintPackageLabel"].CheckForNullInteger();
        this.OAG_HUB_Id_AutoPrintSortLabel = dr["OAG_HUB_Id_AutoPrintSortLabel"].CheckForNullInteger();
        this.OAG_HUB_Id_AutoPrintFreightBill = dr["OAG_HUB_Id_AutoPrintFreightBill"].CheckForNullInteger();
        this.OAG_TPP_Id_AutoPrintPackageLabel = dr["OAG_TPP_Id_AutoPrintPackageLabel"].CheckForNullInteger();
        this.OAG_TPP_Id_AutoPrintSortLabel = dr["OAG_TPP_Id_AutoPrintSortLabel"].CheckForNullInteger();
        this.OAG_TPP_Id_AutoPrintFreightBill = dr["OAG_TPP_Id_AutoPrintFreightBill"].CheckForNullInteger();
        // The day counts are unboxed with no null fallback, unlike the ids above.
        this.OAG_ExtraDaysOrderDate = (int)dr["OAG_ExtraDaysOrderDate"];
        this.OAG_ExtraDaysPickupDate = (int)dr["OAG_ExtraDaysPickupDate"];
        this.OAG_ExtraDaysDeliveryDate = (int)dr["OAG_ExtraDaysDeliveryDate"];
        this.OAG_SetDateByNextOpeningHoursExtraDays = (int)dr["OAG_SetDateByNextOpeningHoursExtraDays"];
        // These are direct string casts, so a DBNull code, name or description throws here,
        // although LoadAsSearchResult tolerates a DBNull name.
        this.OAG_Code = (string)dr["OAG_Code"];
        this.OAG_Name = (string)dr["OAG_Name"];
        this.OAG_Descr = (string)dr["OAG_Descr"];
        this.OAG_CustomerCodeSender = (string)dr["OAG_CustomerCodeSender"];
        this.OAG_CustomerCodeReceiver = (string)dr["OAG_CustomerCodeReceiver"];
        // Plain bool flags are unboxed directly, so each column must hold a bool; the nullable
        // flags mixed in below, starting with OAG_Validate, use CheckForNullableBool instead.
        this.OAG_AutoCreateFreightBillNumbers = (bool)dr["OAG_AutoCreateFreightBillNumbers"];
        this.OAG_AutoCreatePackageIds = (bool)dr["OAG_AutoCreatePackageIds"];
        this.OAG_Validate = dr["OAG_Validate"].CheckForNullableBool();
        this.OAG_OverrideCustomerPriceList = (bool)dr["OAG_OverrideCustomerPriceList"];
        this.OAG_PickupDateAsOrderDate = (bool)dr["OAG_PickupDateAsOrderDate"];
        this.OAG_DeliveryDateAsOrderDate = (bool)dr["OAG_DeliveryDateAsOrderDate"];
        this.OAG_ConvertToUpperCase = (bool)dr["OAG_ConvertToUpperCase"];
        this.OAG_NoAutoDispatch = (bool)dr["OAG_NoAutoDispatch"];
        this.OAG_NoSpawn = (bool)dr["OAG_NoSpawn"];
        this.OAG_CopyCustomerCodeToPurchaser = (bool)dr["OAG_CopyCustomerCodeToPurchaser"];
        this.OAG_TrashRevokedOrders = (bool)dr["OAG_TrashRevokedOrders"];
        this.OAG_HandleMissedOrders = (bool)dr["OAG_HandleMissedOrders"];
        this.OAG_UseInternalMessageAsSendersInstruction = (bool)dr["OAG_UseInternalMessageAsSendersInstruction"];
        this.OAG_UseHubAddressAsAddress = (bool)dr["OAG_UseHubAddressAsAddress"];
        this.OAG_UseCalculatedDimensions = (bool)dr["OAG_UseCalculatedDimensions"];
        // Seven consecutive nullable flags keep a null column as null instead of forcing true or
        // false.
        this.OAG_ValidOrder = dr["OAG_ValidOrder"].CheckForNullableBool();
        this.OAG_ReadyForInvoicing = dr["OAG_ReadyForInvoicing"].CheckForNullableBool();
        this.OAG_NotToBeInvoiced = dr["OAG_NotToBeInvoiced"].CheckForNullableBool();
        this.OAG_NotToBeCredited = dr["OAG_NotToBeCredited"].CheckForNullableBool();
        this.OAG_HideUntilScanned = dr["OAG_HideUntilScanned"].CheckForNullableBool();
        this.OAG_ResetOrderDateOnFirstScan = dr["OAG_ResetOrderDateOnFirstScan"].CheckForNullableBool();
        this.OAG_ConsolidateOnInscan = dr["OAG_ConsolidateOnInscan"].CheckForNullableBool();
        this.OAG_NoFuelExtra = (bool)dr["OAG_NoFuelExtra"];
        this.OAG_NoCurrencyExtra = (bool)dr["OAG_NoCurrencyExtra"];
        this.OAG_CreateNewCustomer = (bool)dr["OAG_CreateNewCustomer"];
        this.OAG_OnlyExportAffectedShipment = (bool)dr["OAG_OnlyExportAffectedShipment"];
        this.OAG_ConnectUnknownAttachments = (bool)dr["OAG_ConnectUnknownAttachments"];
        this.OAG_ConnectUnknownPackageScans = (bool)dr["OAG_ConnectUnknownPackageScans"];
        this.OAG_ConnectUnknownPackageWeightCorrections = (bool)dr["OAG_ConnectUnknownPackageWeightCorrections"];
        this.OAG_NextWorkingDay = (bool)dr["OAG_NextWorkingDay"];
        this.OAG_NextWorkingDayPickupDate = (bool)dr["OAG_NextWorkingDayPickupDate"];
        this.OAG_NextWorkingDayDeliveryDate = (bool)dr["OAG_NextWorkingDayDeliveryDate"];
        this.OAG_NextWorkingDayExtraDays = (bool)dr["OAG_NextWorkingDayExtraDays"];
        this.OAG_HandleEdifactSpecialCharacters = (bool)dr["OAG_HandleEdifactSpecialCharacters"];
        this.OAG_ConvertTimesFromUTC = (bool)dr["OAG_ConvertTimesFromUTC"];
        this.OAG_ConvertTimesToUTC = (bool)dr["OAG_ConvertTimesToUTC"];
        this.OAG_SetTimeByOpeningHours = (bool)dr["OAG_SetTimeByOpeningHours"];
        this.OAG_SetDateByNextOpeningHours = (bool)dr["OAG_SetDateByNextOpeningHours"];
        this.OAG_SetDeliveryStatusOnFirstArrivalScan = (bool)dr["OAG_SetDeliveryStatusOnFirstArrivalScan"];
        // This nullable flag is read with the helper even though its neighbours are cast directly.
        this.OAG_NoTerminalEDI = dr["OAG_NoTerminalEDI"].CheckForNullableBool();
        this.OAG_NoUpdateOriginalValuesPackageWeightCorrections = (bool)dr["OAG_NoUpdateOriginalValuesPackageWeightCorrections"];
        this.OAG_UpdateShipmentStatusSubcontractorMissing = (bool)dr["OAG_UpdateShipmentStatusSubcontractorMissing"];
        this.OAG_UseShipmentServiceTypeAsServiceType = (bool)dr["OAG_UseShipmentServiceTypeAsServiceType"];
        this.OAG_IncludeDeliveredPackageWeightCorrections = (bool)dr["OAG_IncludeDeliveredPackageWeightCorrections"];
        this.OAG_GetMessageCounters = (bool)dr["OAG_GetMessageCounters"];
        this.OAG_UseMainPrice = (bool)dr["OAG_UseMainPrice"];
        this.OAG_AllowSaveOrderWithoutPriceFromEDI = (bool)dr["OAG_AllowSaveOrderWithoutPriceFromEDI"];
        this.OAG_CurrentTimeEarliestAutoDispatchTime = dr["OAG_CurrentTimeEarliestAutoDispatchTime"].CheckForNullableBool();
        // Set last, through the wrappers, so the row's values end up in IsDefault and IsActive.
        this.OAG_Default = (bool)dr["OAG_Default"];
        this.OAG_Active = (bool)dr["OAG_Active"];
    }

    /// <summary>
    /// Builds one child from the row through the child's own Load, then appends it. There is no
    /// duplicate check, so adding the same row twice gives two entries. If the child's Load throws,
    /// nothing is appended. Every Add method below follows this pattern with its own type and list.
    /// </summary>
    public void AddAddServiceType(DataRow dr)
    {
        OrderAgreementAddServiceType obj = new OrderAgreementAddServiceType();
        obj.Load(dr);
        this.AddServiceTypes.Add(obj);
    }
    /// <summary>
    /// Entries keep call order, so the order of rows passed in is the order of AttachmentFileTypes.
    /// </summary>
    public void AddAttachmentFileType(DataRow dr)
    {
        OrderAgreementAttachmentFileType obj = new OrderAgreementAttachmentFileType();
        obj.Load(dr);
        this.AttachmentFileTypes.Add(obj);
    }
    public void AddCapacityType(DataRow dr)
    {
        OrderAgreementCapacityType obj = new OrderAgreementCapacityType();
        obj.Load(dr);
        this.CapacityTypes.Add(obj);
    }
    public void AddCustomerReference(DataRow dr)
    {
        OrderAgreementCustomerReference obj = new OrderAgreementCustomerReference();
        obj.Load(dr);
        this.CustomerReferences.Add(obj);
    }
    public void AddDamageType(DataRow dr)
    {
        OrderAgreementDamageType obj = new OrderAgreementDamageType();
        obj.Load(dr);
        this.DamageTypes.Add(obj);
    }
    public void AddDeliveryOption(DataRow dr)
    {
        OrderAgreementDeliveryOption obj = new OrderAgreementDeliveryOption();
        obj.Load(dr);
        this.DeliveryOptions.Add(obj);
    }
    public void AddExpenseType(DataRow dr)
    {
        OrderAgreementExpenseType obj = new OrderAgreementExpenseType();
        obj.Load(dr);
        this.ExpenseTypes.Add(obj);
    }
    /// <summary>
    /// Hubs fills independently of the three OAG_HUB_Id_AutoPrint ids, which Load takes from the
    /// agreement's own row.
    /// </summary>
    public void AddHub(DataRow dr)
    {
        OrderAgreementHub obj = new OrderAgreementHub();
        obj.Load(dr);
        this.Hubs.Add(obj);
    }
    public void AddNotificationType(DataRow dr)
    {
        OrderAgreementNotificationType obj = new OrderAgreementNotificationType();
        obj.Load(dr);
        this.NotificationTypes.Add(obj);
    }
    public void AddPodType(DataRow dr)
    {
        OrderAgreementPodType obj = new OrderAgreementPodType();
        obj.Load(dr);
        this.PodTypes.Add(obj);
    }
    /// <summary>
    /// PriceItems is filled apart from OAG_PLI_Id, which Load reads from the agreement's row;
    /// nothing here compares the two.
    /// </summary>
    public void AddPriceItem(DataRow dr)
    {
        OrderAgreementPriceItem obj = new OrderAgreementPriceItem();
        obj.Load(dr);
        this.PriceItems.Add(obj);
    }
    public void AddProduct(DataRow dr)
    {
        OrderAgreementProduct obj = new OrderAgreementProduct();
        obj.Load(dr);
        this.Products.Add(obj);
    }
    public void AddRegion(DataRow dr)
    {
        OrderAgreementRegion obj = new OrderAgreementRegion();
        obj.Load(dr);
        this.Regions.Add(obj);
    }
    /// <summary>
    /// Not to be confused with AddAddServiceType above: this method fills ServiceTypes, while that
    /// one fills AddServiceTypes.
    /// </summary>
    public void AddServiceType(DataRow dr)
    {
        OrderAgreementServiceType obj = new OrderAgreementServiceType();
        obj.Load(dr);
        this.ServiceTypes.Add(obj);
    }
    public void AddStatus(DataRow dr)
    {
        OrderAgreementStatus obj = new OrderAgreementStatus();
        obj.Load(dr);
        this.Statuses.Add(obj);
    }
    public void AddTrail(DataRow dr)
    {
        OrderAgreementTrail obj = new OrderAgreementTrail();
        obj.Load(dr);
        this.Trails.Add(obj);
    }
    public void AddVehicleType(DataRow dr)
    {
        OrderAgreementVehicleType obj = new OrderAgreementVehicleType();
        obj.Load(dr);
        this.VehicleTypes.Add(obj);
    }
    public void AddZipCode(DataRow dr)
    {
        OrderAgreementZipCode obj = new OrderAgreementZipCode();
        obj.Load(dr);
        this.ZipCodes.Add(obj);
    }
    /// <summary>
    /// Fills QuerySets only. Queries are appended to their own flat list by AddQuery, and no link
    /// between a query set and its queries is made here.
    /// </summary>
    public void AddQuerySet(DataRow dr)
    {
        OrderAgreementQuerySet obj = new OrderAgreementQuerySet();
        obj.Load(dr);
        this.QuerySets.Add(obj);
    }
    public void AddQuery(DataRow dr)
    {
        OrderAgreementQuery obj = new OrderAgreementQuery();
        obj.Load(dr);
        this.Queries.Add(obj);
    }
    public void AddScanType(DataRow dr)
    {
        OrderAgreementScanType obj = new OrderAgreementScanType();
        obj.Load(dr);
        this.ScanTypes.Add(obj);
    }
    public void AddTimeFailure(DataRow dr)
    {
        OrderAgreementTimeFailure obj = new OrderAgreementTimeFailure();
        obj.Load(dr);
        this.TimeFailures.Add(obj);
    }
    public void AddMaterialSite(DataRow dr)
    {
        OrderAgreementMaterialSite obj = new OrderAgreementMaterialSite();
        obj.Load(dr);
        this.MaterialSites.Add(obj);
    }
    /// <summary>
    /// Each call creates a fresh child object, so later calls never change routes already in the
    /// list.
    /// </summary>
    public void AddRoute(DataRow dr)
    {
        OrderAgreementRoute obj = new OrderAgreementRoute();
        obj.Load(dr);
        this.Routes.Add(obj);
    }
    public void AddResponseType(DataRow dr)
    {
        OrderAgreementResponseType obj = new OrderAgreementResponseType();
        obj.Load(dr);
        this.ResponseTypes.Add(obj);
    }
    public void AddMessageType(DataRow dr)
    {
        OrderAgreementMessageType obj = new OrderAgreementMessageType();
        obj.Load(dr);
        this.MessageTypes.Add(obj);
    }
    public void AddConsignmentType(DataRow dr)
    {
        OrderAgreementConsignmentType obj = new OrderAgreementConsignmentType();
        obj.Load(dr);
        this.ConsignmentTypes.Add(obj);
    }
    /// <summary>
    /// The list grows in call order, so the order of rows passed here becomes the order of
    /// LooseItemTypes.
    /// </summary>
    public void AddLooseItemType(DataRow dr)
    {
        OrderAgreementLooseItemType obj = new OrderAgreementLooseItemType();
        obj.Load(dr);
        this.LooseItemTypes.Add(obj);
    }
}
