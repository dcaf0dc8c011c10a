/*
 * Copies, creates, splits, merges, loads and synchronises Delivery orders and their child records,
 * and formats the old and new values of recorded shipment changes for display. Copy is the core: a
 * CopyMode decides, group by group, which fields and children move from the source delivery to the
 * target, and office defaults fill any per-delivery keep setting left null. CreateNew,
 * GenerateScheduledOrder and CreateConsolidation build orders from new instances or copies, while
 * the split and merge helpers load a delivery by shipment id, change it and save it. The
 * UpdateList overloads reconcile in-memory collections with model lists, creating wrappers through
 * the lazily resolved factories injected into the constructor. Copy, CreateNew and
 * CreateConsolidation suspend the delivery's worker timer tasks while they build it, and Copy and
 * CreateNew resume them before returning.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Concurrent;
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Specialized;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Order;
using Cyritia.Main.Order.ResourceCrediting.CreditingCorrectionHelper;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Server;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using DeliveryLooseItemBalance = Cyritia.Main.Model.Order.DeliveryLooseItemBalance;
using ProofOfDelivery = Cyritia.Main.Model.Order.ProofOfDelivery;
using PriceItem = Cyritia.Main.Model.Order.PriceItem;
using PriceAddService = Cyritia.Main.Model.Order.PriceAddService;
using ShipmentSyncAction = Cyritia.Main.Model.Order.ShipmentSyncAction;
using DeliveryCreateType = Cyritia.Main.Model.Tables.DCT_DeliveryCreateType;
using ExternalDataTransfer = Cyritia.Main.Common.CacheItems.SelectableItems.ExternalDataTransfer;
using InternetOrderSetting = Cyritia.Main.Common.CacheItems.SelectableItems.InternetOrderSetting;
using LooseItemType = Cyritia.Main.Common.CacheItems.SelectableItems.LooseItemType;
using Office = Cyritia.Main.Common.CacheItems.SelectableItems.Office;
using ShipmentType = Cyritia.Main.Common.CacheItems.SelectableItems.ShipmentType;
using TimeFailureReason = Cyritia.Main.Common.CacheItems.SelectableItems.TimeFailureReason;
using ShipmentChangeElement = Cyritia.Main.Model.Tables.SCE_ShipmentChangeElement;

namespace Cyritia.Main.Order.Data
{
    /// <summary>
    /// No method here writes to the fields after construction. Each call works only on the
    /// deliveries and collections passed in or loaded during that call, so nothing carries over
    /// from one call to the next.
    /// </summary>
    public class DeliveryHelperImplementation : IDeliveryHelper
    {
        /// <summary>
        /// Each factory is wrapped in Lazy, so it is created on the first read of .Value rather
        /// than at construction. Most are read only by the matching branch of UpdateList&lt;M,
        /// VM&gt;. deliveryFactory, shipmentFactory, addressFactory and
        /// deliveryLooseItemBalanceFactory also serve the create, load and formatting methods.
        /// </summary>
        private Lazy<ICreditingCorrectionFactory> creditingCorrectionFactory;
        private Lazy<IAddressFactory> addressFactory;
        private Lazy<IAddServiceFactory> addServiceFactory;
        private Lazy<IAttachmentFactory> attachmentFactory;
        private Lazy<IConsignedAddressFactory> consignedAddressFactory;
        private Lazy<IConsignmentAddressFactory> consignmentAddressFactory;
        private Lazy<IContainerItemFactory> containerItemFactory;
        private Lazy<ICorrectionCreditingUnitFactory> correctionCreditingUnitFactory;
        private Lazy<IDamageFactory> damageFactory;
        private Lazy<IGoodsItemFactory> goodsItemFactory;
        private Lazy<IDamageAttachmentFactory> damageAttachmentFactory;
        private Lazy<IDamagePackageFactory> damagePackageFactory;
        private Lazy<IDangerousGoodsFactory> dangerousGoodsFactory;
        private Lazy<IDangerousGoodsPackageFactory> dangerousGoodsPackageFactory;
        private Lazy<IDeliveryFactory> deliveryFactory;
        private Lazy<IDeliveryCapacityFactory> deliveryCapacityFactory;
        private Lazy<IDeliveryCorrectionFactory> deliveryCorrectionFactory;
        private Lazy<IDeliveryDeliveryOptionFactory> deliveryDeliveryOptionFactory;
        private Lazy<IDeliveryDimensionLogFactory> deliveryDimensionLogFactory;
        private Lazy<IDeliveryExternalFieldFactory> deliveryExternalFieldFactory;
        private Lazy<IDeliveryLooseItemBalanceFactory> deliveryLooseItemBalanceFactory;
        private Lazy<IDeliveryMergedExternalIdFactory> deliveryMergedExternalIdFactory;
        private Lazy<IDeliveryProductFactory> deliveryProductFactory;
        private Lazy<IDeliveryQueryFactory> deliveryQueryFactory;
        private Lazy<IDeliveryRouteOptimizationLogFactory> deliveryRouteOptimizationLogFactory;
        private Lazy<IDirectExpenseFactory> directExpenseFactory;
        private Lazy<IExpenseFactory> expenseFactory;
        private Lazy<IExternalCreditDataFactory> externalCreditDataFactory;
        private Lazy<IFreightBillScanFactory> freightBillScanFactory;
        private Lazy<ILoadCarrierFactory> loadCarrierFactory;
        private Lazy<ILockFactory> lockFactory;
        private Lazy<INotificationLogFactory> notificationLogFactory;
        private Lazy<INotificationRequestFactory> notificationRequestFactory;
        private Lazy<INotificationRequestSelectionFactory> notificationRequestSelectionFactory;
        private Lazy<IPackageFactory> packageFactory;
        private Lazy<IPackagePODFactory> packagePODFactory;
        private Lazy<IPackageScanFactory> packageScanFactory;
        private Lazy<IPackageWeightCorrectionFactory> packageWeightCorrectionFactory;
        private Lazy<IPODFactory> podFactory;
        private Lazy<IPriceItemFactory> priceItemFactory;
        private Lazy<IProofOfDeliveryAttachmentFactory> proofOfDeliveryAttachmentFactory;
        private Lazy<IQueryReplyFactory> queryReplyFactory;
        private Lazy<IResourceCreditingUnitFactory> resourceCreditingUnitFactory;
        private Lazy<IShipmentFactory> shipmentFactory;
        private Lazy<IShipmentExtraResourceFactory> shipmentExtraResourceFactory;
        private Lazy<IShipmentSyncActionFactory> shipmentSyncActionFactory;
        private Lazy<IHomeDeliveryInformationFactory> homeDeliveryInformationFactory;
        private Lazy<IDeliveryInvoiceInformationFactory> deliveryInvoiceInformationFactory;
        private Lazy<IDeliverySupplierBillInformationFactory> deliverySupplierBillInformationFactory;
        private Lazy<IDeliveryReceiptInformationFactory> deliveryReceiptInformationFactory;
        private Lazy<IDeliverySalaryInformationFactory> deliverySalaryInformationFactory;
        private Lazy<IExternalDataLogFactory> externalDataLogFactory;
        private Lazy<IDeliveryCustomsInformationFactory> deliveryCustomsInformationFactory;
        /// <summary>
        /// Source of raw order models for MultiLoadOrders, the only method here that reads it.
        /// </summary>
        private IOrderDataStructure serverOrderDataStructure;
        /// <summary>
        /// Receives the per-order exceptions that MultiLoadOrders catches. It also receives the
        /// message UpdateList&lt;M, VM&gt; logs when no factory branch matches the wrapper type.
        /// </summary>
        private ICyritiaLogger cyritiaLogger;
        /// <summary>
        /// Gives the system user id for an office. SplitShipment runs worker tasks under it, and
        /// the GenerateScheduledOrder overload without a user id acts as that user.
        /// </summary>
        private Lazy<ISystemUser> systemUser;
        /// <summary>
        /// Cached lookup tables. Offices supply the copy and create defaults, while consolidation
        /// types, loose item types, time failure reasons and material sites serve
        /// CreateConsolidation and the change formatting methods.
        /// </summary>
        private ICache cache;
        /// <summary>
        /// Supplies OFF_Id_Default, the office id MultiLoadOrders passes when it fetches orders.
        /// </summary>
        private IGlobalData globalData;

        /// <summary>
        /// Only stores its arguments. No factory's Value is read here, so each factory is created
        /// on its first use in a method. The customs information factory comes last in the
        /// parameter list, unlike its place among the fields.
        /// </summary>
        public DeliveryHelperImplementation(
      Lazy<ICreditingCorrectionFactory> creditingCorrectionFactory,
      Lazy<IAddressFactory> addressFactory,
      Lazy<IAddServiceFactory> addServiceFactory,
      Lazy<IAttachmentFactory> attachmentFactory,
      Lazy<IConsignedAddressFactory> consignedAddressFactory,
      Lazy<IConsignmentAddressFactory> consignmentAddressFactory,
      Lazy<IContainerItemFactory> containerItemFactory,
      Lazy<ICorrectionCreditingUnitFactory> correctionCreditingUnitFactory,
      Lazy<IDamageFactory> damageFactory,
      Lazy<IGoodsItemFactory> goodsItemFactory,
      Lazy<IDamageAttachmentFactory> damageAttachmentFactory,
      Lazy<IDamagePackageFactory> damagePackageFactory,
      Lazy<IDangerousGoodsFactory> dangerousGoodsFactory,
      Lazy<IDangerousGoodsPackageFactory> dangerousGoodsPackageFactory,
      Lazy<IDeliveryFactory> deliveryFactory,
      Lazy<IDeliveryCapacityFactory> deliveryCapacityFactory,
      Lazy<IDeliveryCorrectionFactory> deliveryCorrectionFactory,
      Lazy<IDeliveryDeliveryOptionFactory> deliveryDeliveryOptionFactory,
      Lazy<IDeliveryDimensionLogFactory> deliveryDimensionLogFactory,
      Lazy<IDeliveryExternalFieldFactory> deliveryExternalFieldFactory,
      Lazy<IDeliveryLooseItemBalanceFactory> deliveryLooseItemBalanceFactory,
      Lazy<IDeliveryMergedExternalIdFactory> deliveryMergedExternalIdFactory,
      Lazy<IDeliveryProductFactory> deliveryProductFactory,
      Lazy<IDeliveryQueryFactory> deliveryQueryFactory,
      Lazy<IDeliveryRouteOptimizationLogFactory> deliveryRouteOptimizationLogFactory,
      Lazy<IDirectExpenseFactory> directExpenseFactory,
      Lazy<IExpenseFactory> expenseFactory,
      Lazy<IExternalCreditDataFactory> externalCreditDataFactory,
      Lazy<IFreightBillScanFactory> freightBillScanFactory,
      Lazy<ILoadCarrierFactory> loadCarrierFactory,
      Lazy<ILockFactory> lockFactory,
      Lazy<INotificationLogFactory> notificationLogFactory,
      Lazy<INotificationRequestFactory> notificationRequestFactory,
      Lazy<INotificationRequestSelectionFactory> notificationRequestSelectionFactory,
      Lazy<IPackageFactory> packageFactory,
      Lazy<IPackagePODFactory> packagePODFactory,
      Lazy<IPackageScanFactory> packageScanFactory,
      Lazy<IPackageWeightCorrectionFactory> packageWeightCorrectionFactory,
      Lazy<IPODFactory> podFactory,
      Lazy<IPriceItemFactory> priceItemFactory,
      Lazy<IProofOfDeliveryAttachmentFactory> proofOfDeliveryAttachmentFactory,
      Lazy<IQueryReplyFactory> queryReplyFactory,
      Lazy<IResourceCreditingUnitFactory> resourceCreditingUnitFactory,
      Lazy<IShipmentFactory> shipmentFactory,
      Lazy<IShipmentExtraResourceFactory> shipmentExtraResourceFactory,
      Lazy<IShipmentSyncActionFactory> shipmentSyncActionFactory,
      Lazy<IHomeDeliveryInformationFactory> homeDeliveryInformationFactory,
      Lazy<IDeliveryInvoiceInformationFactory> deliveryInvoiceInformationFactory,
      Lazy<IDeliverySupplierBillInformationFactory> deliverySupplierBillInformationFactory,
      Lazy<IDeliveryReceiptInformationFactory> deliveryReceiptInformationFactory,
      Lazy<IDeliverySalaryInformationFactory> deliverySalaryInformationFactory,
      Lazy<IExternalDataLogFactory> externalDataLogFactory,
      IOrderDataStructure serverOrderDataStructure,
      ICyritiaLogger cyritiaLogger,
      Lazy<ISystemUser> systemUser,
      ICache cache,
      IGlobalData globalData,
      Lazy<IDeliveryCustomsInformationFactory> deliveryCustomsInformationFactory)
        {
            this.creditingCorrectionFactory = creditingCorrectionFactory;
            this.addressFactory = addressFactory;
            this.addServiceFactory = addServiceFactory;
            this.attachmentFactory = attachmentFactory;
            this.consignedAddressFactory = consignedAddressFactory;
            this.consignmentAddressFactory = consignmentAddressFactory;
            this.containerItemFactory = containerItemFactory;
            this.correctionCreditingUnitFactory = correctionCreditingUnitFactory;
            this.damageFactory = damageFactory;
            this.goodsItemFactory = goodsItemFactory;
            this.damageAttachmentFactory = damageAttachmentFactory;
            this.damagePackageFactory = damagePackageFactory;
            this.dangerousGoodsFactory = dangerousGoodsFactory;
            this.dangerousGoodsPackageFactory = dangerousGoodsPackageFactory;
            this.deliveryFactory = deliveryFactory;
            this.deliveryCapacityFactory = deliveryCapacityFactory;
            this.deliveryCorrectionFactory = deliveryCorrectionFactory;
            this.deliveryDeliveryOptionFactory = deliveryDeliveryOptionFactory;
            this.deliveryDimensionLogFactory = deliveryDimensionLogFactory;
            this.deliveryExternalFieldFactory = deliveryExternalFieldFactory;
            this.deliveryLooseItemBalanceFactory = deliveryLooseItemBalanceFactory;
            this.deliveryMergedExternalIdFactory = deliveryMergedExternalIdFactory;
            this.deliveryProductFactory = deliveryProductFactory;
            this.deliveryQueryFactory = deliveryQueryFactory;
            this.deliveryRouteOptimizationLogFactory = deliveryRouteOptimizationLogFactory;
            this.directExpenseFactory = directExpenseFactory;
            this.expenseFactory = expenseFactory;
            this.externalCreditDataFactory = externalCreditDataFactory;
            this.freightBillScanFactory = freightBillScanFactory;
            this.loadCarrierFactory = loadCarrierFactory;
            this.lockFactory = lockFactory;
            this.notificationLogFactory = notificationLogFactory;
            this.notificationRequestFactory = notificationRequestFactory;
            this.notificationRequestSelectionFactory = notificationRequestSelectionFactory;
            this.packageFactory = packageFactory;
            this.packagePODFactory = packagePODFactory;
            this.packageScanFactory = packageScanFactory;
            this.packageWeightCorrectionFactory = packageWeightCorrectionFactory;
            this.podFactory = podFactory;
            this.priceItemFactory = priceItemFactory;
            this.proofOfDeliveryAttachmentFactory = proofOfDeliveryAttachmentFactory;
            this.queryReplyFactory = queryReplyFactory;
            this.resourceCreditingUnitFactory = resourceCreditingUnitFactory;
            this.shipmentFactory = shipmentFactory;
            this.shipmentExtraResourceFactory = shipmentExtraResourceFactory;
            this.shipmentSyncActionFactory = shipmentSyncActionFactory;
            this.homeDeliveryInformationFactory = homeDeliveryInformationFactory;
            this.deliveryInvoiceInformationFactory = deliveryInvoiceInformationFactory;
            this.deliverySupplierBillInformationFactory = deliverySupplierBillInformationFactory;
            this.deliveryReceiptInformationFactory = deliveryReceiptInformationFactory;
            this.deliverySalaryInformationFactory = deliverySalaryInformationFactory;
            this.externalDataLogFactory = externalDataLogFactory;
            this.serverOrderDataStructure = serverOrderDataStructure;
            this.cyritiaLogger = cyritiaLogger;
            this.systemUser = systemUser;
            this.cache = cache;
            this.globalData = globalData;
            this.deliveryCustomsInformationFactory = deliveryCustomsInformationFactory;
        }

        #region IDeliveryHelper Members

        /// <summary>
        /// Fills the target delivery y from the source x according to mode, in this order: scalar
        /// fields, cleared child collections, addresses and shipments, customs data, goods and
        /// packages, price items and expenses, mode-specific extras, then the status flags. When a
        /// shipment s is given, it overrides distance and driving time, supplies the region and
        /// trail when those are kept, and in the single-leg modes supplies the start and end
        /// addresses. CRE_Id_Web replaces DEL_CRE_Id only in the two web modes. CNT_DEL_Id_Template
        /// matters only for Consignment toll price items.
        /// </summary>
        public void Copy
           (Delivery x, //Copy FROM
           Delivery y, //Copy TO
           CopyMode mode, //copy mode
           Shipment s, //Copy these settings to new shipment in del_copy
           int? CRE_Id_Web = null, //for copymode CopyWebMode and CopyWebTemplateMode
           int CNT_DEL_Id_Template = 0 //for copymode Consigment
           )
        {
            // Remembers whether y's worker tasks were already suspended before this call. The
            // resume at the end then runs only when this method did the suspending, so a caller
            // that suspended them first still finds them suspended when Copy returns.
            bool WorkerTasksSuspended = y.WorkerTasksSuspended;//hanterat att denna ibland låses fast på true
            // Suspended for the whole copy, so y's worker timer tasks cannot run while its fields
            // and collections are only partly rebuilt.
            y.SuspendWorkerTimerTasks(true);

            // Shared loop index reused by every for loop in the method. Each loop resets it at its
            // start, so no value carries from one loop into the next.
            int i = 0;
            // Maps each source shipment's SHI_Id to the shipment that stands for it in y. Add
            // services use it later to reattach to the right leg, and the copied addresses use it
            // to point at their copied shipments.
            Dictionary<int, Shipment> ShipmentsCopyToAndFrom = new Dictionary<int, Shipment>();
            // Office of the source delivery. Its OFF_Keep values are the defaults for any keep
            // setting that is null on x.Settings, and OFF_TRA_Id is the last fallback for the
            // trail.
            Office OFFICE = cache.Offices.GetSingle(x.OFF_Id);

            bool keepFreightBill;
            bool keepSendersRef;
            bool keepReceiversRef;
            bool keepGoodsType;
            bool keepRegion;
            bool keepTrail;
            bool keepLooseItems;
            bool keepExtraId1;
            bool keepExtraId2;
            bool keepExtraId3;
            bool keepExtraId4;
            bool keepExtraId5;

            // Each keep flag takes the per-delivery setting when it has a value and the office
            // default when it is null. For example, KeepFreigtBill null with OFF_KeepFreightBill
            // true gives true, while KeepFreigtBill false overrides the office and gives false.
            // The mode checks just below can still overwrite every result.
            keepFreightBill = x.Settings.KeepFreigtBill ?? OFFICE.OFF_KeepFreightBill;
            keepSendersRef = x.Settings.KeepSendersRef ?? OFFICE.OFF_KeepSendersRef;
            keepReceiversRef = x.Settings.KeepReceiversRef ?? OFFICE.OFF_KeepReceiversRef;
            keepGoodsType = x.Settings.KeepGoodsType ?? OFFICE.OFF_KeepGoodsType;
            keepRegion = x.Settings.KeepRegion ?? OFFICE.OFF_KeepRegion;
            keepTrail = x.Settings.KeepTrail ?? OFFICE.OFF_KeepTrail;
            keepLooseItems = x.Settings.KeepLooseItems ?? OFFICE.OFF_KeepLooseItems;
            keepExtraId1 = x.Settings.KeepExtraId1 ?? OFFICE.OFF_KeepExtraId1;
            keepExtraId2 = x.Settings.KeepExtraId2 ?? OFFICE.OFF_KeepExtraId2;
            keepExtraId3 = x.Settings.KeepExtraId3 ?? OFFICE.OFF_KeepExtraId3;
            keepExtraId4 = x.Settings.KeepExtraId4 ?? OFFICE.OFF_KeepExtraId4;
            keepExtraId5 = x.Settings.KeepExtraId5 ?? OFFICE.OFF_KeepExtraId5;

            // Scheduled and Exact copies keep every identifying field whatever the settings say.
            // Only these two modes carry DEL_POT_Id across.
            if (mode == CopyMode.Scheduled || mode == CopyMode.Exact)
            {
                y.DEL_POT_Id = x.DEL_POT_Id;
                keepFreightBill = true;
                keepSendersRef = true;
                keepReceiversRef = true;
                keepGoodsType = true;
                keepRegion = true;
                keepTrail = true;
                keepLooseItems = true;
                keepExtraId1 = true;
                keepExtraId2 = true;
                keepExtraId3 = true;
                keepExtraId4 = true;
                keepExtraId5 = true;
            }
            else if (mode == CopyMode.CopyWebMode || mode == CopyMode.CopyWebTemplateMode)
            {
                // Web copies never reuse the freight bill. The sender and receiver references
                // survive only in the template variant, and every other identifying field is
                // forced to be kept.
                keepFreightBill = false;
                keepSendersRef = mode == CopyMode.CopyWebTemplateMode;
                keepReceiversRef = mode == CopyMode.CopyWebTemplateMode;
                keepGoodsType = true;
                keepRegion = true;
                keepTrail = true;
                keepLooseItems = true;
                keepExtraId1 = true;
                keepExtraId2 = true;
                keepExtraId3 = true;
                keepExtraId4 = true;
                keepExtraId5 = true;
            }
            //*** Ekonomidata
            if (mode == CopyMode.Exact)
            {
                // Exact copies keep the source's DEL_Id together with its invoice, status,
                // scheduling, linkage and external-credit fields. y therefore stands for the same
                // order record rather than a new one.
                y.DEL_Id = x.DEL_Id;

                y.DEL_DIS_Id = x.DEL_DIS_Id;
                y.DEL_NotToBeInvoiced = x.DEL_NotToBeInvoiced;
                y.DEL_NotToBeCredited = x.DEL_NotToBeCredited;
                y.DEL_OSC_Id = x.DEL_OSC_Id;
                y.DEL_ScheduledTemplate = x.DEL_ScheduledTemplate;
                y.DEL_ScheduledDate = x.DEL_ScheduledDate;
                y.DEL_DEL_Id_Combination = x.DEL_DEL_Id_Combination;
                y.DEL_DEL_Id_CopyReferer = x.DEL_DEL_Id_CopyReferer;
                y.DEL_CombinationOrder = x.DEL_CombinationOrder;
                y.DEL_DEL_Id_SpawnParent = x.DEL_DEL_Id_SpawnParent;
                y.DEL_ExternalId = x.DEL_ExternalId;
                y.DEL_ExternalSubId = x.DEL_ExternalSubId;
                y.DEL_CUS_Id_EdiImport = x.DEL_CUS_Id_EdiImport;
                y.DEL_EDT_Id_EdiImport = x.DEL_EDT_Id_EdiImport;
                y.DEL_CreateDate = x.DEL_CreateDate;
                y.DEL_ChangedDate = x.DEL_ChangedDate;
                y.DEL_ConfirmationSentEmail = x.DEL_ConfirmationSentEmail;
                y.DEL_ConfirmationSentFax = x.DEL_ConfirmationSentFax;
                y.DEL_TFR_Id = x.DEL_TFR_Id;
                y.DEL_Trashed = x.DEL_Trashed;
                y.DEL_Missed = x.DEL_Missed;
                y.DEL_ExternalCreditDone = x.DEL_ExternalCreditDone;
                y.DEL_ExternalCreditPrice = x.DEL_ExternalCreditPrice;
                y.DEL_ExternalCreditCalculatedPrice = x.DEL_ExternalCreditCalculatedPrice;
                y.DEL_ExternalCreditNumber = x.DEL_ExternalCreditNumber;
                y.DEL_ExternalCreditDate = x.DEL_ExternalCreditDate;
                y.DEL_TimeFailureComment = x.DEL_TimeFailureComment;
            }
            else
            {
                // Every mode other than Exact yields a new, unsaved order: DEL_Id 0, not trashed,
                // not missed and marked ToBeInvoiced.
                y.DEL_Id = 0;
                y.DEL_Trashed = false;
                y.DEL_Missed = false;
                y.DEL_DIS_Id = DIS_DeliveryInvoiceStatus.ToBeInvoiced;
            }

            // Office and customer fields carry over in every mode.
            y.OFF_Id = x.OFF_Id;//alltid samma
            y.DEL_CUS_Id = x.DEL_CUS_Id;
            y.DEL_CUS_Id_Reference = x.DEL_CUS_Id_Reference;

            // Outside the two web modes DEL_CRE_Id comes from x. Inside them it is set only from
            // CRE_Id_Web, so when CRE_Id_Web is null, y keeps whatever DEL_CRE_Id it already had.
            if (mode != CopyMode.CopyWebMode && mode != CopyMode.CopyWebTemplateMode)
            {
                y.DEL_CRE_Id = x.DEL_CRE_Id;
            }
            else if (CRE_Id_Web.HasValue)
            {
                y.DEL_CRE_Id = CRE_Id_Web.Value;
            }
            y.DEL_CPR_Id = x.DEL_CPR_Id;
            y.DEL_APR_Id = x.DEL_APR_Id;
            // Scheduled copies take DEL_OSC_Id here; Exact copies already got it in the block
            // above.
            if (mode == CopyMode.Scheduled)
                y.DEL_OSC_Id = x.DEL_OSC_Id;

            y.OFF_Id = x.OFF_Id;//alltid samma
            // The new-order modes New, NewNoPrice, NewWithPrice and Consignment start with
            // DEL_STS_Id 0. All other modes keep the source's value.
            if (mode == CopyMode.New || mode == CopyMode.NewNoPrice || mode == CopyMode.NewWithPrice || mode == CopyMode.Consignment)
                y.DEL_STS_Id = 0;
            else
                y.DEL_STS_Id = x.DEL_STS_Id;
            y.DEL_DCT_Id = x.DEL_DCT_Id;
            // The collection-freight link is dropped only for New and NewNoPrice; every other mode
            // copies it.
            if (mode != CopyMode.NewNoPrice && mode != CopyMode.New)
                y.DEL_DEL_Id_CollectionFreight = x.DEL_DEL_Id_CollectionFreight;
            y.DEL_PLI_Id = x.DEL_PLI_Id;
            y.DEL_PST_Id = x.DEL_PST_Id;
            y.DEL_PVT_Id = x.DEL_PVT_Id;
            // DEL_PCO_Id, the manual price and the manual discount factor are copied only in
            // Exact, NewWithPrice, Consignment and Scheduled. Every other mode leaves y's values
            // as they were.
            switch (mode)//ny238
            {
                case CopyMode.Exact:
                case CopyMode.NewWithPrice:
                case CopyMode.Consignment:
                case CopyMode.Scheduled:
                    y.DEL_PCO_Id = x.DEL_PCO_Id;
                    y.DEL_ManualPrice = x.DEL_ManualPrice;
                    y.DEL_ManualDiscountFactor = x.DEL_ManualDiscountFactor;
                    break;
            }
            y.DEL_TAX_Id = x.DEL_TAX_Id;
            y.DEL_PAY_Id = x.DEL_PAY_Id;
            // With keepRegion, Util.GetFirstNonNullOrZero receives the supplied shipment's region
            // first and x's second. Without it, y.SetRegionFromCustomer decides, and it runs after
            // DEL_CUS_Id has been copied above.
            if (keepRegion)//ny218
            {
                y.DEL_REG_Id = Util.GetFirstNonNullOrZero(s?.SHI_REG_Id, x.DEL_REG_Id);
            }
            else
            {
                y.SetRegionFromCustomer();
            }
            if (keepTrail)
            {
                y.DEL_TRA_Id = Util.GetFirstNonNullOrZero(s?.SHI_TRA_Id, x.DEL_TRA_Id);
            }
            else
            {
                // Without keepTrail, x.Settings.TRA_Id wins unless it is 0, and then the office's
                // OFF_TRA_Id is used. For example, TRA_Id 0 and OFF_TRA_Id 4 give 4, while TRA_Id
                // 7 gives 7 whatever the office holds.
                y.DEL_TRA_Id = (x.Settings.TRA_Id != 0) ? x.Settings.TRA_Id : OFFICE.OFF_TRA_Id;
            }
            y.DEL_MAS_Id = x.DEL_MAS_Id;
            y.DEL_CNT_Id = x.DEL_CNT_Id;
            y.DEL_QUS_Id = x.DEL_QUS_Id;

            //*** Ordermottaget
            if (mode == CopyMode.CopyWebMode || mode == CopyMode.CopyWebTemplateMode)
            {
                // Web copies are dated from today rather than from the source. A past order date
                // or sender reference date is raised to today, and a current or future one is
                // kept.
                var today = Time.Now.ToNodaLocalDate();
                if (mode == CopyMode.CopyWebMode)
                {
                    // For example, a source dated three days ago yields today, while a source
                    // dated tomorrow keeps tomorrow. y.ResetManualOrderDate is called in this
                    // variant whichever date was chosen.
                    if (x.DEL_OrderDate < today)
                    {
                        y.DEL_OrderDate = today;
                    }
                    else
                    {
                        y.DEL_OrderDate = x.DEL_OrderDate;
                    }
                    y.ResetManualOrderDate();
                }
                else
                {
                    // The template variant ignores the source date. It reads y.CustomerReference
                    // after DEL_CRE_Id has been set above and adds its CRE_NumberOfDaysToAddToDate
                    // to today. With no customer reference or a null count, the offset is 0.
                    var crefc = y.CustomerReference;
                    var nrOfDaysToAdd = crefc?.CRE_NumberOfDaysToAddToDate ?? 0;
                    y.DEL_OrderDate = today.AddDays(nrOfDaysToAdd);
                    if (nrOfDaysToAdd > 0)
                    {
                        // Only a positive offset is recorded as a manual order date. For example,
                        // 2 days stores today plus 2 in both DEL_OrderDate and _manualOrderDate,
                        // while 0 leaves _manualOrderDate as it was.
                        y._manualOrderDate = y.DEL_OrderDate;
                    }
                }
                if (x.DEL_SenderReferenceDate < today)
                {
                    y.DEL_SenderReferenceDate = today;
                }
                else
                {
                    y.DEL_SenderReferenceDate = x.DEL_SenderReferenceDate;
                }
                ;
            }
            else
            {
                // Scheduled copies leave DEL_OrderDate untouched here. GenerateScheduledOrder, for
                // one, sets it to copyDate after its Scheduled copy.
                if (mode != CopyMode.Scheduled)
                {
                    y.DEL_OrderDate = x.DEL_OrderDate;
                    // With KeepOrderDateWhenCopyOrder, the source's order date also becomes y's
                    // manual order date. Otherwise y inherits x's _manualOrderDate as it stands.
                    if (x.Settings.KeepOrderDateWhenCopyOrder)
                        y._manualOrderDate = x.DEL_OrderDate;
                    else
                        y._manualOrderDate = x._manualOrderDate;
                }
                y.DEL_SenderReferenceDate = x.DEL_SenderReferenceDate;
                // The three no-auto-dispatch flags and the sender reference date are copied only
                // in this non-web branch. Web copies set the date above and leave the flags as
                // they were on y.
                y.DEL_NoAutoDispatch = x.DEL_NoAutoDispatch;
                y.DEL_NoAutoDispatchPickup = x.DEL_NoAutoDispatchPickup;
                y.DEL_NoAutoDispatchDelivery = x.DEL_NoAutoDispatchDelivery;
            }
            //*** Ekonomidata
            y.DEL_CreditConsignment = x.DEL_CreditConsignment;
            // The collection freight, expected freights, time-failure exclusion and direct invoice
            // switches copy in every mode.
            y.DEL_CollectionFreight = x.DEL_CollectionFreight;
            y.DEL_ExpectedFreights = x.DEL_ExpectedFreights;
            y.DEL_ExcludeFromTimeFailure = x.DEL_ExcludeFromTimeFailure;
            y.DEL_DirectInvoice = x.DEL_DirectInvoice;
            // New and NewNoPrice leave the fuel and currency extra switches at y's values; every
            // other mode copies them.
            switch (mode)
            {
                case CopyMode.NewNoPrice:
                case CopyMode.New:
                    break;
                default:
                    y.DEL_NoFuelExtra = x.DEL_NoFuelExtra;
                    y.DEL_NoCurrencyExtra = x.DEL_NoCurrencyExtra;
                    break;
            }
            y.DEL_NoSpawn = x.DEL_NoSpawn;

            //*** Info
            y.DEL_ProjectNumber = x.DEL_ProjectNumber;
            // The goods type follows keepGoodsType, which Scheduled, Exact and both web modes
            // force to true.
            if (keepGoodsType)
                y.DEL_GoodsType = x.DEL_GoodsType;
            // CopyWebMode alone skips DEL_Text; the template variant and all other modes copy it.
            if (mode != CopyMode.CopyWebMode)
                y.DEL_Text = x.DEL_Text;
            y.DEL_ExtraText = x.DEL_ExtraText;
            y.DEL_SenderInstruction = x.DEL_SenderInstruction;
            y.DEL_ExternalMessage = x.DEL_ExternalMessage;
            y.DEL_MissedFactor = x.DEL_MissedFactor;
            y.DEL_OffTimeFactor = x.DEL_OffTimeFactor;

            //Dimensions
            y.DEL_Volume = x.DEL_Volume;
            // Entered, calculated and weight-equivalent dimensions copy unconditionally, so y
            // starts with the same pricing inputs as x.
            y.DEL_Area = x.DEL_Area;
            y.DEL_LoadMeter = x.DEL_LoadMeter;
            y.DEL_Length = x.DEL_Length;
            y.DEL_Width = x.DEL_Width;
            y.DEL_Weight = x.DEL_Weight;
            y.DEL_EmissionForecast = x.DEL_EmissionForecast;
            y.DEL_ExtraDimension1 = x.DEL_ExtraDimension1;
            y.DEL_ExtraDimension2 = x.DEL_ExtraDimension2;
            y.DEL_ExtraDimension3 = x.DEL_ExtraDimension3;
            y.DEL_ExtraDimension4 = x.DEL_ExtraDimension4;
            y.DEL_ExtraDimension5 = x.DEL_ExtraDimension5;
            y.DEL_Packages = x.DEL_Packages;

            y.DEL_CalculatedVolume = x.DEL_CalculatedVolume;
            y.DEL_CalculatedArea = x.DEL_CalculatedArea;
            y.DEL_CalculatedLoadMeter = x.DEL_CalculatedLoadMeter;
            y.DEL_CalculatedLength = x.DEL_CalculatedLength;
            y.DEL_CalculatedWidth = x.DEL_CalculatedWidth;
            y.DEL_CalculatedWeight = x.DEL_CalculatedWeight;
            y.DEL_CalculatedEmissionForecast = x.DEL_CalculatedEmissionForecast;
            y.DEL_CalculatedExtraDimension1 = x.DEL_CalculatedExtraDimension1;
            y.DEL_CalculatedExtraDimension2 = x.DEL_CalculatedExtraDimension2;
            y.DEL_CalculatedExtraDimension3 = x.DEL_CalculatedExtraDimension3;
            y.DEL_CalculatedExtraDimension4 = x.DEL_CalculatedExtraDimension4;
            y.DEL_CalculatedExtraDimension5 = x.DEL_CalculatedExtraDimension5;
            y.DEL_CalculatedPackages = x.DEL_CalculatedPackages;

            y.DEL_VolumeWeight = x.DEL_VolumeWeight;
            y.DEL_AreaWeight = x.DEL_AreaWeight;
            y.DEL_LoadMeterWeight = x.DEL_LoadMeterWeight;
            y.DEL_LengthWeight = x.DEL_LengthWeight;
            y.DEL_PricingWeight = x.DEL_PricingWeight;
            y.DEL_ExtraDimension1Weight = x.DEL_ExtraDimension1Weight;
            y.DEL_ExtraDimension2Weight = x.DEL_ExtraDimension2Weight;
            y.DEL_ExtraDimension3Weight = x.DEL_ExtraDimension3Weight;
            y.DEL_ExtraDimension4Weight = x.DEL_ExtraDimension4Weight;
            y.DEL_ExtraDimension5Weight = x.DEL_ExtraDimension5Weight;
            y.DEL_TimeMinutes = x.DEL_TimeMinutes;
            y.DEL_CalculatedTimeMinutes = x.DEL_CalculatedTimeMinutes;

            // When a shipment s is given, its non-null distance and driving-time values win. A
            // null value on s, or no shipment at all, falls back to x's delivery-level value field
            // by field.
            y.DEL_DistanceKM = s?.SHI_DistanceKM ?? x.DEL_DistanceKM;
            y.DEL_CalculatedDistanceKM = s?.SHI_CalculatedDistanceKM ?? x.DEL_CalculatedDistanceKM;
            y.DEL_DrivingTimeMinutes = s?.SHI_DrivingTimeMinutes ?? x.DEL_DrivingTimeMinutes;
            y.DEL_CalculatedDrivingTimeMinutes = s?.SHI_CalculatedDrivingTimeMinutes ?? x.DEL_CalculatedDrivingTimeMinutes;

            // The keep flags resolved at the top decide each reference field. A false flag leaves
            // y's existing value in place rather than clearing it.
            if (keepFreightBill)
                y.DEL_FreightBill = x.DEL_FreightBill;
            if (keepSendersRef)
                y.DEL_SenderReference = x.DEL_SenderReference;
            if (keepReceiversRef)
                y.DEL_ReceiverReference = x.DEL_ReceiverReference;
            if (keepExtraId1)
                y.DEL_ExtraId1 = x.DEL_ExtraId1;
            if (keepExtraId2)
                y.DEL_ExtraId2 = x.DEL_ExtraId2;
            if (keepExtraId3)
                y.DEL_ExtraId3 = x.DEL_ExtraId3;
            if (keepExtraId4)
                y.DEL_ExtraId4 = x.DEL_ExtraId4;
            if (keepExtraId5)
                y.DEL_ExtraId5 = x.DEL_ExtraId5;

            // Cash-on-delivery fields copy in every mode.
            y.DEL_Cod = x.DEL_Cod;
            y.DEL_CodBankAccountNumber = x.DEL_CodBankAccountNumber;
            y.DEL_CodPaymentReference = x.DEL_CodPaymentReference;
            y.DEL_CodAmount = x.DEL_CodAmount;
            y.DEL_CodFreight = x.DEL_CodFreight;
            y.DEL_CodFee = x.DEL_CodFee;
            y.DEL_CodTax = x.DEL_CodTax;

            // Every child collection on y is emptied before it is rebuilt, so copying into a
            // delivery that already has children does not mix old and new items.
            y.Addresses.Clear();
            y.AddServices.Clear();
            y.DeliveryCapacities.Clear();
            y.DeliveryCorrections.Clear();
            y.DeliveryOptions.Clear();
            y.DeliveryProducts.Clear();
            y.DeliveryLooseItemBalances.Clear();
            y.DirectExpenses.Clear();
            y.PriceItems.Clear();
            y.Expenses.Clear();
            y.NotificationRequests.Clear();
            y.NotificationLog.Clear();
            y.Damages.Clear();
            y.Attachments.Clear();
            y.Packages.Clear();
            y.PODs.Clear();
            y.DangerousGoods.Clear();
            y.Shipments.Clear();
            y._shipmentsAndTerminals.Clear();
            y.Containers.Clear();

            y.ExternalCreditDatas.Clear();

            // NewWithPrice and NewNoPrice are the only modes that keep y's existing queries and
            // replies, and no later step in those modes adds to them.
            if (mode != CopyMode.NewWithPrice && mode != CopyMode.NewNoPrice)
            {
                y.DeliveryQueries.Clear();
                y.QueryReplies.Clear();
            }

            // Merged external ids and external fields are cleared in every mode. Only Exact and
            // the two spawn modes copy them back later.
            y.DeliveryMergedExternalIds.Clear();
            y.DeliveryExternalFields.Clear();

            // Consignment and both web modes collapse the order to a single leg: one start
            // address, one end address and one new shipment, however many legs x had.
            if (mode == CopyMode.Consignment || mode == CopyMode.CopyWebMode || mode == CopyMode.CopyWebTemplateMode)
            {
                #region AVSÄNDARE
                Address startAdr;
                // The start address is taken, in priority order, from s.AddressFrom, then from the
                // first entry of x.Addresses when x has no StartAddress, then from x.StartAddress.
                // The middle fallback assumes x.Addresses is not empty.
                if (s?.AddressFrom != null)
                    startAdr = s.AddressFrom.Copy(y, mode);
                else if (x.StartAddress == null)
                    startAdr = x.Addresses[0].Copy(y, mode);
                else
                    startAdr = x.StartAddress.Copy(y, mode);

                // The copy is forced to be a from-address at Order 1 with sharing factor 0 and is
                // marked as manually edited.
                startAdr.ADR_ADT_Id = ADT_AddressType.FromAddress;
                startAdr.Order = 1;
                startAdr.ADR_SharingFactor = 0;
                startAdr.ADR_ManualEdit = true;

                y.Addresses.Add(startAdr);
                y.StartAddress = startAdr;
                #endregion

                #region MOTTAGARE
                Address endAdr;
                // The end address mirrors the start: s.AddressTo, else the last entry of
                // x.Addresses when EndAddress is null, else x.EndAddress.
                if (s?.AddressTo != null)
                    endAdr = s.AddressTo.Copy(y, mode);
                else if (x.EndAddress == null)
                    endAdr = x.Addresses[x.Addresses.Count - 1].Copy(y, mode);
                else
                    endAdr = x.EndAddress.Copy(y, mode);

                // The copy is forced to be a to-address at Order 2 with sharing factor 0. Unlike
                // the start address, its ADR_ManualEdit is left as the copy made it.
                endAdr.ADR_ADT_Id = ADT_AddressType.ToAddress;
                endAdr.Order = 2;

                endAdr.ADR_SharingFactor = 0;
                y.Addresses.Add(endAdr);
                y.EndAddress = endAdr;
                #endregion

                // The new shipment links the two addresses and each address links back to it, all
                // before any time windows are applied.
                var shipment = y.CreateNewShipment(startAdr, endAdr);
                y.Shipments.Add(shipment);
                y.StartAddress.ShipmentFrom = shipment;
                y.EndAddress.ShipmentTo = shipment;
                // Only the template variant carries the source's earliest and latest times. It
                // reads them from x.StartAddress and x.EndAddress directly, so this mode needs
                // both to be set on x even when the fallbacks above were used.
                if (mode == CopyMode.CopyWebTemplateMode)
                {
                    y.StartAddress.EarliestTime = x.StartAddress.EarliestTime;
                    y.StartAddress.LatestTime = x.StartAddress.LatestTime;
                    y.EndAddress.EarliestTime = x.EndAddress.EarliestTime;
                    y.EndAddress.LatestTime = x.EndAddress.LatestTime;
                }
                // Called once the addresses and the shipment are linked, so the update sees the
                // final start, end and times.
                y.UpdateAddressAndShipmentDataAfterChanges(shipment);

                // Every source leg, active or not, maps to the one new shipment. Add services from
                // any leg therefore land on it.
                for (i = 0; i < x.Shipments.Count; i++)
                {
                    ShipmentsCopyToAndFrom[x.Shipments[i].SHI_Id] = shipment;
                }
            }
            else
            {
                #region SKAPA ADRESSER
                // Exact and Scheduled copy every address, inactive ones included; other modes copy
                // only ActiveItems.
                var thisAddresses = (mode == CopyMode.Exact || mode == CopyMode.Scheduled) ? x.Addresses : x.Addresses.ActiveItems;

                // Maps each source address to its copy, so shipments and back-references can be
                // rewired without a search.
                Dictionary<Address, Address> addressChilds = new Dictionary<Address, Address>();

                foreach (var srcAdr in thisAddresses.ToList())
                {
                    var newAdr = srcAdr.Copy(y, mode);
                    y.Addresses.Add(newAdr);
                    // Start and end are matched by reference to x's own StartAddress and
                    // EndAddress. Because of the else, an address that is both gets only the start
                    // role.
                    if (srcAdr == x.StartAddress)
                        y.StartAddress = newAdr;
                    else if (srcAdr == x.EndAddress)
                        y.EndAddress = newAdr;

                    addressChilds[srcAdr] = newAdr;
                }

                // Consignee and consignor addresses are copied separately, and only when x refers
                // to one by a non-zero id.
                if (x.DEL_ADR_Id_Consignee != 0)
                    y.ConsigneeAddress = x.ConsigneeAddress.Copy(y, mode);
                if (x.DEL_ADR_Id_Consignor != 0)
                    y.ConsignorAddress = x.ConsignorAddress.Copy(y, mode);

                #endregion

                #region SKAPA SHIPMENTS
                // Exact copies every shipment, while the other modes in this branch copy only
                // active shipments. Scheduled therefore copies inactive addresses but only active
                // shipments.
                var thisShipments = mode == CopyMode.Exact ? x.Shipments : x.Shipments.ActiveItems;
                foreach (var xShi in thisShipments.ToList())
                {
                    var copyShipment = xShi.Copy(mode, y);
                    // Every copied leg restarts as NotDone, even in Exact mode.
                    copyShipment.SHI_STS_Id = (int)ShipmentStatusType.ShipmentStatusTypes.NotDone; //ny155
                    y.Shipments.Add(copyShipment);
                    // Outside Exact, each copied shipment is pointed at the copies of its source
                    // addresses. The lookup expects each active shipment's addresses to be among
                    // those copied above, or the dictionary throws.
                    if (mode != CopyMode.Exact)
                    {
                        copyShipment.AddressFrom = addressChilds[xShi.AddressFrom];
                        copyShipment.AddressTo = addressChilds[xShi.AddressTo];
                    }
                    // Records the pairing by source SHI_Id for the address back-references and the
                    // add services.
                    ShipmentsCopyToAndFrom[xShi.SHI_Id] = copyShipment;
                }
                #endregion

                #region KOPIERA ADRESSERNAS REFERENSER TILL SHIPMENTSEN
                // Each copied address gets ShipmentFrom and ShipmentTo pointing at the copied
                // legs. A source leg that was not copied, such as an inactive one outside Exact,
                // has no entry, and that reference stays as the address copy set it.
                if (ShipmentsCopyToAndFrom.Count > 0)
                {
                    foreach (var xAddr in thisAddresses.ToList())
                    {
                        var newAdr = addressChilds[xAddr];
                        Shipment copyShipment;
                        if (xAddr.ShipmentFrom != null && ShipmentsCopyToAndFrom.TryGetValue(xAddr.ShipmentFrom.SHI_Id, out copyShipment))
                            newAdr.ShipmentFrom = copyShipment;

                        if (xAddr.ShipmentTo != null && ShipmentsCopyToAndFrom.TryGetValue(xAddr.ShipmentTo.SHI_Id, out copyShipment))
                            newAdr.ShipmentTo = copyShipment;
                    }
                }
                #endregion

                // In this multi-leg branch the promised delivery time is reset from the end
                // address's latest date and time. The single-leg branch does not touch it.
                y.DEL_PromisedDeliveryTime = y.EndAddress.LatestDateAndTime;
            }
            // Customs information is copied only when x's record has a non-zero XXX_Id.
            if (x.CustomsInformation.XXX_Id != 0)
                y.CustomsInformation = x.CustomsInformation.Copy(y);

            {
                // These maps pair each source dangerous goods item, goods item and package with
                // its copy. They are used below to rebuild the cross-references inside y.
                Dictionary<DangerousGoods, DangerousGoods> dangerousGoodsDictinary = new Dictionary<DangerousGoods, DangerousGoods>();
                Dictionary<GoodsItem, GoodsItem> goodsItemDictionary = new Dictionary<GoodsItem, GoodsItem>();
                Dictionary<Package, Package> packageDictionary = new Dictionary<Package, Package>();

                // Consignment copies skip this whole block. Their single-leg
                // structure was already built above.
                if (mode != CopyMode.Consignment) //Annars redan gjort ovan
                {
                    #region KOPIERA LEVASTÄLLEN
                    // Delivery options, capacities, products, notification requests, dangerous
                    // goods and goods items copy only in Exact, NewWithPrice, Scheduled and
                    // CopyWebMode. New, NewNoPrice, CopyWebTemplateMode and the spawn modes get
                    // none of them.
                    if (mode == CopyMode.Exact || mode == CopyMode.NewWithPrice || mode == CopyMode.Scheduled || mode == CopyMode.CopyWebMode)
                    {
                        // A null set means no filter, so Exact keeps every delivery option. Other
                        // modes keep only options whose DDO_DEO_Id is in the visible set from y's
                        // PriceListHelper; a source option that set does not contain is dropped.
                        HashSet<int> validDeliveryOptionIds = mode == CopyMode.Exact ? null : y.PriceListHelper.GetVisibleDeliveryOptionIds();

                        for (i = 0; i < x.DeliveryOptions.Count; i++)
                        {
                            if (validDeliveryOptionIds == null || validDeliveryOptionIds.Contains(x.DeliveryOptions[i].DDO_DEO_Id))
                                y.DeliveryOptions.Add(x.DeliveryOptions[i].Copy(y, mode));
                        }
                        if (y.DeliveryOptions.Any())
                            y.PriceListHelper.GenerateDeliveryOptions();//denna ska bara köra om det finns nå leveransställen som gäller ny238

                        for (i = 0; i < x.DeliveryCapacities.Count; i++)
                        {
                            y.DeliveryCapacities.Add(x.DeliveryCapacities[i].Copy(y, mode));
                        }

                        for (i = 0; i < x.DeliveryProducts.Count; i++)
                        {
                            y.DeliveryProducts.Add(x.DeliveryProducts[i].Copy(y, mode));
                        }

                        for (i = 0; i < x.NotificationRequests.Count; i++)
                        {
                            y.NotificationRequests.Add(x.NotificationRequests[i].Copy(y, mode));
                        }

                        // Each dangerous goods copy is registered with its source, so its package
                        // links can be rebuilt once packages exist. The goods items loop below
                        // does the same for goods items.
                        for (i = 0; i < x.DangerousGoods.Count; i++)
                        {
                            var d = x.DangerousGoods[i].Copy(y, mode);
                            dangerousGoodsDictinary.Add(x.DangerousGoods[i], d);
                            y.DangerousGoods.Add(d);
                        }

                        for (i = 0; i < x.GoodsItems.Count; i++)
                        {
                            var d = x.GoodsItems[i].Copy(y, mode);
                            goodsItemDictionary.Add(x.GoodsItems[i], d);
                            y.GoodsItems.Add(d);
                        }
                    }
                    #endregion
                    #region KOPIERA PACKAGES, DANGEROUS GOODS OCH GOOD ITEMS
                    // Packages copy in Exact, NewNoPrice, NewWithPrice, Scheduled and both web
                    // modes. New and the spawn modes copy none here.
                    switch (mode)
                    {
                        case CopyMode.Exact:
                        case CopyMode.NewNoPrice:
                        case CopyMode.NewWithPrice:
                        case CopyMode.Scheduled:
                        case CopyMode.CopyWebMode:
                        case CopyMode.CopyWebTemplateMode:
                            {
                                // Loose item balances follow keepLooseItems, which Scheduled,
                                // Exact and both web modes force to true.
                                if (keepLooseItems)
                                {
                                    for (i = 0; i < x.DeliveryLooseItemBalances.Count; i++)
                                    {
                                        y.DeliveryLooseItemBalances.Add(x.DeliveryLooseItemBalances[i].Copy(y, mode));
                                    }
                                }

                                // Packages are copied before the relinking steps below because
                                // those steps look packages up in packageDictionary.
                                for (i = 0; i < x.Packages.Count; i++)
                                {
                                    var newP = x.Packages[i].Copy(y, mode);
                                    packageDictionary.Add(x.Packages[i], newP);
                                    y.Packages.Add(newP);
                                }

                                // Dangerous goods packages are rebuilt only for dangerous goods
                                // copied above, so NewNoPrice and CopyWebTemplateMode relink
                                // nothing. Each new link points at y's copy of both the dangerous
                                // goods item and the package. A source link to a package outside
                                // x.Packages would throw in the dictionary lookup.
                                foreach (var srcD in x.DangerousGoods)
                                {
                                    DangerousGoods destD;
                                    if (dangerousGoodsDictinary.TryGetValue(srcD, out destD))
                                    {
                                        foreach (DangerousGoodsPackage srcDgp in srcD.DangerousGoodsPackages)
                                        {
                                            var destDgp =srcDgp.Copy(y, mode);
                                            destDgp.DangerousGoods = destD;
                                            destDgp.Package = packageDictionary[srcDgp.Package];
                                            destD.DangerousGoodsPackages.Add(destDgp);
                                        }
                                    }
                                }

                                // Goods items copied above are repointed at y's copy of their
                                // package. Items without a package keep whatever their Copy set.
                                foreach (var sgi in x.GoodsItems)
                                {
                                    GoodsItem destGi;
                                    if (sgi.Package != null && goodsItemDictionary.TryGetValue(sgi, out destGi))
                                        destGi.Package = packageDictionary[sgi.Package];
                                }

                            }
                            break;
                    }
                    #endregion
                }

                // Tracks the most recent main price item, the one with PIT_PIT_Id 0. It keeps the
                // source's PIT_Id and the tmpGuid of its copy, so children can be linked to the
                // copy by guid.
                var main_pit_id = 0;
                Guid? main_pit_Guid = null;
                #region KOPIERA TILLÄGG, STANDARDKOSTNADER OCH TILLÄGGSKOSTNADER
                // Expenses, direct expenses, add services and price items copy only in Exact,
                // NewWithPrice, Scheduled and CopyWebTemplateMode, and the template variant copies
                // only the price items.
                switch (mode)
                {
                    case CopyMode.Exact:
                    case CopyMode.NewWithPrice:
                    case CopyMode.Scheduled:
                    case CopyMode.CopyWebTemplateMode:
                        {
                            if (mode != CopyMode.CopyWebTemplateMode)
                            {
                                for (i = 0; i < x.Expenses.Count; i++)
                                {
                                    y.Expenses.Add(x.Expenses[i].Copy(y, mode));
                                }
                                for (i = 0; i < x.DirectExpenses.Count; i++)
                                {
                                    y.DirectExpenses.Add(x.DirectExpenses[i].Copy(y, mode));
                                }
                                for (i = 0; i < x.AddServices.Count; i++)
                                {
                                    var temp = x.AddServices[i].Copy(y, mode);
                                    // Each add service is reattached to the copied leg for its
                                    // PAS_SHI_Id. With no mapping, it keeps the shipment its Copy
                                    // gave it.
                                    if (ShipmentsCopyToAndFrom.TryGetValue(x.AddServices[i].PAS_SHI_Id, out var shi))
                                        temp.Shipment = shi;
                                    y.AddServices.Add(temp);
                                }
                            }
                            // Exact copies every price item. Other modes copy only non-automatic
                            // items, and non-automatic toll items only in NewWithPrice. In
                            // Scheduled, for example, a manual toll item is skipped here and can
                            // return only through the toll pass below. An automatic item is never
                            // copied by this loop outside Exact.
                            for (i = 0; i < x.PriceItems.Count; i++)
                            {
                                if (mode == CopyMode.Exact || !x.PriceItems[i].AutomaticCost && (!x.PriceItems[i].TollArticle || mode == CopyMode.NewWithPrice))
                                {
                                    var pi = x.PriceItems[i].Copy(y, mode);
                                    // A main item records its id and its copy's guid, and a later
                                    // item whose PIT_PIT_Id equals that id receives the guid as
                                    // MainPriceItemGuid. Linking depends on list order: a child
                                    // listed before its main item, or after another main item, is
                                    // not linked.
                                    if (x.PriceItems[i].PIT_PIT_Id == 0)//main pricing
                                    {
                                        main_pit_id = x.PriceItems[i].PIT_Id;
                                        main_pit_Guid = pi.tmpGuid;
                                    }
                                    else if (x.PriceItems[i].PIT_PIT_Id == main_pit_id)
                                    {
                                        pi.MainPriceItemGuid = main_pit_Guid;
                                    }
                                    y.PriceItems.Add(pi);
                                }
                            }
                        }
                        break;

                }
                // Toll items get a second pass in Consignment, Scheduled and CopyWebTemplateMode.
                // If any toll item on x was manually edited, all of x's toll items are copied,
                // automatic ones included; if none was, none are copied here. In Scheduled and
                // CopyWebTemplateMode the pass above skipped toll items, so nothing is copied
                // twice.
                switch (mode)
                {
                    case CopyMode.Consignment:
                    case CopyMode.Scheduled:
                    case CopyMode.CopyWebTemplateMode:
                        {
                            var tollPriceItems = x.PriceItems.Where(qr => qr.TollArticle).ToList();
                            var hasManualEditedTollPriceItems = tollPriceItems.Any(cdr => cdr.PIT_ManualEdit);

                            if (hasManualEditedTollPriceItems)//kopiera alla ifall det finns manuellt ändrade se funktion PriceListHelper.LoadAndCalculate
                            {
                                for (i = 0; i < tollPriceItems.Count; i++)
                                {
                                    // In Consignment, toll items are copied only when
                                    // CNT_DEL_Id_Template is non-zero; the other two modes copy
                                    // them once the manual-edit check passes. main_pit_id and
                                    // main_pit_Guid carry over from the pass above, so a toll
                                    // child can link to a main item copied there.
                                    if (mode != CopyMode.Consignment || CNT_DEL_Id_Template != 0)//kopiera enbart priset om det är konsolideringslista som kopieras
                                    {
                                        var pi = tollPriceItems[i].Copy(y, mode);

                                        if (tollPriceItems[i].PIT_PIT_Id == 0)
                                        {
                                            main_pit_id = tollPriceItems[i].PIT_Id;
                                            main_pit_Guid = pi.tmpGuid;
                                        }
                                        else if (tollPriceItems[i].PIT_PIT_Id == main_pit_id)
                                        {
                                            pi.MainPriceItemGuid = main_pit_Guid;
                                        }
                                        y.PriceItems.Add(pi);
                                    }
                                }
                            }
                        }
                        break;
                }
                #endregion


                // Every mode except Exact calls UpdateInvoiceStatus and
                // UpdateShipmentsCreditingStatus on the rebuilt order. Exact keeps the status
                // values it copied.
                if (mode != CopyMode.Exact)
                {
                    y.UpdateInvoiceStatus();
                    y.UpdateShipmentsCreditingStatus();
                }

                #region KOPIERA KREDITERING, SKADOR, DOKUMENT, POD, CONTAINERS, CREDIT V4, ENHETER M.M.
                // Only Exact brings over corrections, damages, attachments, PODs, containers,
                // external credit data, queries, replies, merged external ids and external fields.
                switch (mode)
                {
                    case CopyMode.Exact:
                        for (i = 0; i < x.DeliveryCorrections.Count; i++)
                        {
                            DeliveryCorrection correction = x.DeliveryCorrections[i].Copy(y, mode);
                            y.DeliveryCorrections.Add(correction);
                        }

                        for (i = 0; i < x.Damages.Count; i++)
                        {
                            y.Damages.Add(x.Damages[i].Copy(y, mode));
                        }

                        for (i = 0; i < x.Attachments.Count; i++)
                        {
                            y.Attachments.Add(x.Attachments[i].Copy(y, mode, null));
                        }

                        for (i = 0; i < x.PODs.Count; i++)
                        {
                            y.PODs.Add(x.PODs[i].Copy(y, mode));
                        }

                        for (i = 0; i < x.Containers.Count; i++)
                        {
                            y.Containers.Add(x.Containers[i].Copy(y, mode));
                        }

                        for (i = 0; i < x.ExternalCreditDatas.Count; i++)
                        {
                            y.ExternalCreditDatas.Add(x.ExternalCreditDatas[i].Copy(y, mode));
                        }

                        for (i = 0; i < x.DeliveryQueries.Count; i++)
                        {
                            y.DeliveryQueries.Add(x.DeliveryQueries[i].Copy(y, mode));
                        }

                        for (i = 0; i < x.QueryReplies.Count; i++)
                        {
                            y.QueryReplies.Add(x.QueryReplies[i].Copy(y, mode));
                        }

                        for (i = 0; i < x.DeliveryMergedExternalIds.Count; i++)
                        {
                            y.DeliveryMergedExternalIds.Add(x.DeliveryMergedExternalIds[i].Copy(y, mode));
                        }

                        for (i = 0; i < x.DeliveryExternalFields.Count; i++)
                        {
                            y.DeliveryExternalFields.Add(x.DeliveryExternalFields[i].Copy(y, mode));
                        }

                        break;
                    // Scheduled copies carry the PODs and queries, and nothing else from this
                    // group.
                    case CopyMode.Scheduled:
                        for (i = 0; i < x.PODs.Count; i++)
                        {
                            var copyPOD = x.PODs[i].Copy(y, mode);
                            y.PODs.Add(copyPOD);
                        }
                        for (i = 0; i < x.DeliveryQueries.Count; i++)
                        {
                            y.DeliveryQueries.Add(x.DeliveryQueries[i].Copy(y, mode));
                        }
                        break;
                }
                #endregion

                // Flags are recalculated for the rebuilt order first. The keep logic below then
                // overwrites each kept flag with x's value, so a kept flag ignores the
                // recalculation.
                y.UpdateValidOrderAndSimilarFlags(Delivery.FlagsToCheck.All);

                // The second set of keep flags is resolved like the first: the per-delivery
                // setting when it has a value, else the office default.
                bool keepValidOrderFlags = x.Settings.KeepValidOrder ?? OFFICE.OFF_KeepValidOrder;
                bool keepReadyForInvoicing = x.Settings.KeepReadyForInvoicing ?? OFFICE.OFF_KeepReadyForInvoicing;
                bool keepNotToBeInvoicedFlag = x.Settings.KeepNotToBeInvoiced ?? OFFICE.OFF_KeepNotToBeInvoiced;
                bool keepNotToBeCreditedFlag = x.Settings.KeepNotToBeCredited ?? OFFICE.OFF_KeepNotToBeCredited;
                bool keepIncludeInStatisticsFlag = x.Settings.KeepIncludeInStatistics ?? OFFICE.OFF_KeepIncludeInStatistics;
                bool keepHideUntilScannedFlag = x.Settings.KeepHideUntilScanned ?? OFFICE.OFF_KeepHideUntilScanned;
                bool keepResetOrderDateOnScanFlag = x.Settings.KeepResetOrderDateOnScan ?? OFFICE.OFF_KeepResetOrderDateOnScan;
                bool keepConsolidateOnInScanFlag = x.Settings.KeepConsolidateOnInScan ?? OFFICE.OFF_KeepConsolidateOnInScan;
                bool keepDoNotExpectPODFlag = x.Settings.KeepDoNotExpectPOD ?? OFFICE.OFF_KeepDoNotExpectPOD;
                bool keepNoEDIExportToTerminalFlag = x.Settings.KeepNoEDIExportToTerminal ?? OFFICE.OFF_KeepNoEDIExportToTerminal;

                // Scheduled and Exact keep all ten flags. The web modes keep none, so they retain
                // the values just recalculated.
                if (mode == CopyMode.Scheduled || mode == CopyMode.Exact)
                {
                    keepValidOrderFlags = true;
                    keepReadyForInvoicing = true;
                    keepNotToBeInvoicedFlag = true;
                    keepNotToBeCreditedFlag = true;
                    keepIncludeInStatisticsFlag = true;
                    keepHideUntilScannedFlag = true;
                    keepResetOrderDateOnScanFlag = true;
                    keepConsolidateOnInScanFlag = true;
                    keepDoNotExpectPODFlag = true;
                    keepNoEDIExportToTerminalFlag = true;
                }
                else if (mode == CopyMode.CopyWebMode || mode == CopyMode.CopyWebTemplateMode)
                {
                    keepValidOrderFlags = false;
                    keepReadyForInvoicing = false;
                    keepNotToBeInvoicedFlag = false;
                    keepNotToBeCreditedFlag = false;
                    keepIncludeInStatisticsFlag = false;
                    keepHideUntilScannedFlag = false;
                    keepResetOrderDateOnScanFlag = false;
                    keepConsolidateOnInScanFlag = false;
                    keepDoNotExpectPODFlag = false;
                    keepNoEDIExportToTerminalFlag = false;
                }

                // POD and scan spawns never inherit ready-for-invoicing and have DEL_Packages
                // cleared. They get x's merged external ids, external fields and queries, all
                // emptied on y earlier in this method.
                if (mode == CopyMode.PODSpawn || mode == CopyMode.ScanSpawn)
                {
                    keepReadyForInvoicing = false;
                    y.DEL_ReadyForInvoicing = false;
                    y.DEL_Packages = null;

                    for (i = 0; i < x.DeliveryMergedExternalIds.Count; i++)
                    {
                        y.DeliveryMergedExternalIds.Add(x.DeliveryMergedExternalIds[i].Copy(y, mode));
                    }

                    for (i = 0; i < x.DeliveryExternalFields.Count; i++)
                    {
                        y.DeliveryExternalFields.Add(x.DeliveryExternalFields[i].Copy(y, mode));
                    }

                    for (i = 0; i < x.DeliveryQueries.Count; i++)
                    {
                        y.DeliveryQueries.Add(x.DeliveryQueries[i].Copy(y, mode));
                    }

                }


                // Each kept flag is copied together with its ManualChange companion.
                if (keepDoNotExpectPODFlag)//ns159
                {
                    y.DEL_DoNotExpectPod = x.DEL_DoNotExpectPod;
                    y.DEL_DoNotExpectPodManualChange = x.DEL_DoNotExpectPodManualChange;
                }
                // Consignment copies are always valid orders whatever keepValidOrderFlags says,
                // and in that case the manual-change companion is not copied.
                if (mode == CopyMode.Consignment)
                {
                    y.DEL_ValidOrder = true;
                }
                else if (keepValidOrderFlags)
                {
                    y.DEL_ValidOrder = x.DEL_ValidOrder;
                    y.DEL_ValidOrderManualChange = x.DEL_ValidOrderManualChange;
                }
                if (keepReadyForInvoicing)
                {
                    y.DEL_ReadyForInvoicing = x.DEL_ReadyForInvoicing;
                    y.DEL_ReadyForInvoicingManualChange = x.DEL_ReadyForInvoicingManualChange;
                }
                if (keepHideUntilScannedFlag)
                {
                    y.DEL_HideUntilScanned = x.DEL_HideUntilScanned;
                    y.DEL_HideUntilScannedManualChange = x.DEL_HideUntilScannedManualChange;
                }
                if (keepResetOrderDateOnScanFlag)
                {
                    y.DEL_ResetOrderDateOnFirstScan = x.DEL_ResetOrderDateOnFirstScan;
                    y.DEL_ResetOrderDateOnFirstScanManualChange = x.DEL_ResetOrderDateOnFirstScanManualChange;
                }
                if (keepConsolidateOnInScanFlag)
                {
                    y.DEL_ConsolidateOnInscan = x.DEL_ConsolidateOnInscan;
                    y.DEL_ConsolidateOnInscanManualChange = x.DEL_ConsolidateOnInscanManualChange;
                }
                if (keepNoEDIExportToTerminalFlag)
                {
                    y.DEL_NoTerminalEDI = x.DEL_NoTerminalEDI;
                    y.DEL_NoTerminalEDIManualChange = x.DEL_NoTerminalEDIManualChange;
                }
                if (keepNotToBeInvoicedFlag)
                {
                    y.DEL_NotToBeInvoiced = x.DEL_NotToBeInvoiced;
                    y.DEL_NotToBeInvoicedManualChange = x.DEL_NotToBeInvoicedManualChange;
                }
                if (keepNotToBeCreditedFlag)
                {
                    y.DEL_NotToBeCredited = x.DEL_NotToBeCredited;
                    y.DEL_NotToBeCreditedManualChange = x.DEL_NotToBeCreditedManualChange;
                }
                if (keepIncludeInStatisticsFlag)
                {
                    y.DEL_IncludeInStatistics = x.DEL_IncludeInStatistics;
                    y.DEL_IncludeInStatisticsManualChange = x.DEL_IncludeInStatisticsManualChange;
                }
                // Marks y as a fresh copy. Worker tasks resume only if they were running before
                // Copy suspended them.
                y._newCopy = true;
                if (!WorkerTasksSuspended)
                    y.ResumeWorkerTimerTasks();
            }
        }

        /// <summary>
        /// Loads the delivery that owns a shipment, splits that shipment at a hub with the full set
        /// of resource, region and sharing options, and saves under USR_Id. It returns false
        /// without saving when the shipment and hub offices differ, when the delivery or shipment
        /// cannot be found, or when the split fails. Otherwise it returns Save's result.
        /// </summary>
        public bool SplitShipmentAndSave(
      int SHI_OFF_Id,
      int SHI_Id,
      int HUB_OFF_Id,
      int HUB_Id,
      int USR_Id,
      bool AutomaticValues,
      bool autoDispatch,
      int PST_Id,
      int REG_Id_New_SHI,
      int REG_Id_Original_SHI,
      int OFF_Id_Resource,
      int VHC_Id,
      int VHC_Id_Trailer,
      int EMP_ID,
      int SCO_Id,
      bool multipleShipments,
      int OFF_Id_Resource_Old,
      int VHC_Id_Old,
      int VHC_Id_Trailer_Old,
      int EMP_ID_Old,
      int SCO_Id_Old,
      int WSE_Id_Old,
      decimal NextLegPercent,
      bool MakeSharingManual,
      bool OldLegIsMainShipment,
      bool NextLegIsMainShipment)
        {
            // The shipment and the hub must belong to the same office, and this is checked before
            // anything is loaded.
            if (SHI_OFF_Id != HUB_OFF_Id)
                return false;

            // Each call works on its own freshly created Delivery, so nothing is shared with other
            // calls.
            Delivery del = deliveryFactory.Value.Create();

            if (!del.LoadByShipmentId(SHI_OFF_Id, SHI_Id))
                return false;

            // The shipment is indexed by office id and shipment id, and a null result counts as
            // failure.
            Shipment shi = del.Shipments[SHI_OFF_Id, SHI_Id];
            if (shi == null)
                return false;
            bool split_success = del.SplitShipment(
              shi,
              HUB_OFF_Id,
              HUB_Id,
              USR_Id,
              AutomaticValues,
              autoDispatch,
              PST_Id,
              REG_Id_New_SHI,
              REG_Id_Original_SHI,
              OFF_Id_Resource,
              VHC_Id,
              VHC_Id_Trailer,
              EMP_ID,
              SCO_Id,
              multipleShipments,
              OFF_Id_Resource_Old,
              VHC_Id_Old,
              VHC_Id_Trailer_Old,
              EMP_ID_Old,
              SCO_Id_Old,
              WSE_Id_Old,
              NextLegPercent,
              MakeSharingManual,
              OldLegIsMainShipment,
              NextLegIsMainShipment);

            // The && short-circuits, so a failed split never reaches Save.
            return split_success && del.Save(USR_Id);
        }

        /// <summary>
        /// A plain split at a hub with default options. It checks the office match, loads by
        /// shipment and splits with the third argument false. It then marks price and sharing data
        /// as changed and runs worker tasks before saving.
        /// </summary>
        public bool SplitShipment
            (int SHI_OFF_Id,
            int SHI_Id,
            int HUB_OFF_Id,
            int HUB_Id,
            int USR_Id)
        {
            Delivery del;
            Shipment shi;

            del = deliveryFactory.Value.Create();

            if (SHI_OFF_Id != HUB_OFF_Id)
                return false;

            if (!del.LoadByShipmentId(SHI_OFF_Id, SHI_Id))
                return false;

            shi = del.Shipments[SHI_OFF_Id, SHI_Id];
            if (shi == null)
                return false;

            if (!del.SplitShipment(shi, HUB_Id, false))
                return false;

            #region UTFÖR KÖRNING E
            // Both flags are raised before PerformWorkerTimerTasks, so that call sees the changed
            // data. The call itself passes prices false and notification false.
            del.PriceDataChanged = true;
            del.SharingDataChanged = true;

            // Worker tasks run as the office's system user, while the save below is attributed to
            // the caller's USR_Id.
            del.PerformWorkerTimerTasks(
              USR_Id: systemUser.Value.GetSystemUser(del.OFF_Id, SystemUser.SystemUserType.System),
              prices: false,
              notification: false);

            return del.Save(USR_Id);
            #endregion
        }

        /// <summary>
        /// Merges a leg with a neighbour among the non-trashed legs, then recalculates the price
        /// and saves. Pickup legs prefer the next leg, and delivery and normal legs prefer the
        /// previous one; the other side is used when the preferred neighbour does not exist. shi1
        /// always ends up as the earlier leg and shi2 as the later, and toNext is true exactly when
        /// shi1 is the leg that was asked for.
        /// </summary>
        public bool MergeShipmentWithAdjacent(int OFF_Id, int SHI_Id, int USR_Id)
        {
            Delivery del = deliveryFactory.Value.Create();
            Shipment shi1;
            Shipment shi2 = null;
            List<Shipment> shipmentsList = new List<Shipment>();
            int index;
            bool toNext = false;

            if (!del.LoadByShipmentId(OFF_Id, SHI_Id))
                return false;

            shi1 = del.Shipments[OFF_Id, SHI_Id];	// aktuell etapp

            //lägg bara med aktiva etapper
            del.Shipments.Sort();
            // Works on the sorted order of del.Shipments and skips trashed legs, so neighbours are
            // the nearest active legs.
            foreach (Shipment S in del.Shipments)
            {
                if (!S.SHI_Trashed)
                {
                    shipmentsList.Add(S);
                }
            }

            // With fewer than two active legs there is nothing to merge.
            if (shipmentsList.Count < 2)//Det finns inga etapper att slå samman med
                return false;

            index = shipmentsList.IndexOf(shi1);	// aktuell etapp

            // For example, with active legs [P, A, B], merging pickup P at index 0 pairs P with A
            // and sets toNext true. A pickup that is last, such as P at index 2 of [A, B, P],
            // pairs B with P and sets toNext false.
            if (shi1.SHI_STY_Id == STY_ShipmentType.Pickup)
            {
                if (index < shipmentsList.Count - 1)
                {
                    shi2 = shipmentsList[index + 1];	//nästa etapp finns
                    toNext = true;		//hämtat leg hela body hämtas flyttas till nästa etapp, vice versa för lämnat leg
                }
                else if (index >= 1)
                {
                    shi1 = shipmentsList[index - 1];//föregående etapp så man inte ska flytta med en lastbild som slutar efter lämningen
                    shi2 = shipmentsList[index];

                    toNext = false;
                }
            }
            else if (shi1.SHI_STY_Id == STY_ShipmentType.Delivery)
            {
                // For example, with [A, D] and delivery leg D at index 1, A pairs with D and
                // toNext is false. With D at index 0 of [D, A], D pairs with A and toNext is true.
                if (index >= 1)
                {
                    shi1 = shipmentsList[index - 1]; //föregående etapp
                    shi2 = shipmentsList[index];
                    toNext = false;		//alla kolli flyttas till föregående etapp
                }
                else if (index >= 0)
                {
                    shi2 = shipmentsList[index + 1];	//nästa etapp finns
                    toNext = true;
                }
            }
            else // Normal Leg)
            {
                // Normal legs follow the same rule as delivery legs: the previous neighbour first,
                // and the next one only for the first leg.
                if (index >= 1)
                {
                    shi1 = shipmentsList[index - 1]; //föregående etapp
                    shi2 = shipmentsList[index];

                    toNext = false;		//alla kolli flyttas till föregående etapp
                }
                else if (index >= 0)
                {
                    shi2 = shipmentsList[index + 1];	//nästa etapp finns
                    toNext = true;		//hämtat leg hela body hämtas flyttas till nästa etapp, vice versa för lämnat leg
                }
            }


            if (shi1 == null || shi2 == null)
                return false;

            if (!del.MergeShipments(shi1, shi2, toNext))
                return false;

            // The price is recalculated after the merge and before Save, both under USR_Id. A
            // failed merge returns before either runs.
            del.CalculatePrice(USR_Id);
            return del.Save(USR_Id);
        }

        /// <summary>
        /// Builds a fresh, unsaved delivery for an office. It loads settings from whichever
        /// settings type is passed, fills office defaults and can add one shipment with a from and
        /// a to address. It then marks web creation types and runs PostCreateExtraActions, which
        /// receives setPriceList, previousOrder and performPendingTasks.
        /// </summary>
        public Delivery CreateNew(
            int OFF_Id,
            DeliveryCreateType DCT_Id,
            Cyritia.Main.Common.CacheItems.ImplementationV2.ICacheItemInterface settingsSource,
            bool createShipmentAndAddresses = true,
            bool setPriceList = true,
            Delivery previousOrder = null,
            bool performPendingTasks = true)
        {
            Delivery del = deliveryFactory.Value.Create();
            // Passing performPendingTasks false also sets _noAutomaticAutoDispatch on the new
            // delivery.
            if (!performPendingTasks)
                del._noAutomaticAutoDispatch = true;

            // Suspended while the defaults are written and resumed just before
            // PostCreateExtraActions.
            del.SuspendWorkerTimerTasks(true);
            // Dispatches on the runtime type of settingsSource, and the first matching type wins.
            // A source of any other type, or null, loads no settings.
            if (settingsSource is OrderSetting)
            {
                del.LoadSettings((OrderSetting)settingsSource);
            }
            else if (settingsSource is OrderCheckSettings)
            {
                del.LoadSettings((OrderCheckSettings)settingsSource);
            }
            else if (settingsSource is InternetOrderSetting)
            {
                del.LoadSettings((InternetOrderSetting)settingsSource);
            }
            else if (settingsSource is ExternalDataTransfer)
            {
                del.LoadSettings((ExternalDataTransfer)settingsSource);
            }
            else if (settingsSource is Office)
            {
                del.LoadSettings((Office)settingsSource);
            }
            // Actions and the price list helper are enabled whatever the settings source said.
            del.Settings.ApplyActions = true;
            del.Settings.ApplyPriceListHelper = true;
            // Region, trail and, below, the address country come from the office.
            Office o = cache.Offices.GetSingle(OFF_Id);
            del.OFF_Id = OFF_Id;
            del.DEL_DIS_Id = DIS_DeliveryInvoiceStatus.ToBeInvoiced;
            del.DEL_NotToBeInvoiced = false;
            del.DEL_NotToBeCredited = false;
            del.DEL_PAY_Id = PAY_Payer.Sender;
            del.DEL_DCT_Id = DCT_Id;
            del.DEL_REG_Id = o.OFF_REG_Id;
            del.DEL_TRA_Id = o.OFF_TRA_Id;
            // DontSetManualOrderDate is true only while DEL_OrderDate gets today's date and is
            // false again right after, so only this one assignment runs with it set.
            del.DontSetManualOrderDate = true;
            del.DEL_OrderDate = Time.TodayLocalDate;
            del.DontSetManualOrderDate = false;
            // The sender reference date starts empty.
            del.DEL_SenderReferenceDate = null;

            // Adds one shipment with a from-address at Order 0 and a to-address at Order 1. Both
            // are in the office's country and not marked as manually edited, and each address and
            // the shipment are linked to each other.
            if (createShipmentAndAddresses)
            {
                var shi = shipmentFactory.Value.Create(del, null);
                del.Shipments.Add(shi);

                var addrFrom = addressFactory.Value.Create(del, shi, null, null);
                addrFrom.OFF_Id = del.OFF_Id;
                addrFrom.ADR_ADT_Id = ADT_AddressType.FromAddress;
                addrFrom.Order = 0;
                addrFrom.ADR_COU_Id = cache.Offices.GetSingle(del.OFF_Id).OFF_COU_Id;
                addrFrom.ADR_ManualEdit = false;
                addrFrom.ShipmentFrom = shi;

                del.Addresses.Add(addrFrom);
                del.StartAddress = addrFrom;

                var addrTo = addressFactory.Value.Create(del, null, shi, null);
                addrTo.OFF_Id = del.OFF_Id;
                addrTo.ADR_ADT_Id = ADT_AddressType.ToAddress;
                addrTo.Order = 1;
                addrTo.ADR_COU_Id = cache.Offices.GetSingle(del.OFF_Id).OFF_COU_Id;
                addrTo.ADR_ManualEdit = false;
                addrTo.ShipmentTo = shi;

                del.EndAddress = addrTo;
                del.Addresses.Add(addrTo);

                // The shipment is pointed at its addresses after both are in del.Addresses.
                // UpdateAddressAndShipmentDataAfterChanges then runs on the fully linked leg.
                shi.AddressFrom = addrFrom;
                shi.AddressTo = addrTo;
                del.UpdateAddressAndShipmentDataAfterChanges(shi);
            }

            // SetOriginalValues runs only after the defaults, shipment and addresses are in place,
            // and the reports are cleared right after.
            del.SetOriginalValues();
            del.ClearReports();
            // Web and import creation types put the delivery in WebMode. Every other type leaves
            // WebMode as the factory created it.
            switch (DCT_Id)
            {
                case DeliveryCreateType.WebName:
                case DeliveryCreateType.WebTemplate:
                case DeliveryCreateType.WebScannedForWebBookingMode: //ny238
                case DeliveryCreateType.WebImport:
                case DeliveryCreateType.CreditorFreightBillImport:
                case DeliveryCreateType.PurchaseOrderNumberImport:
                    del.WebMode = true;
                    break;
            }

            // The price starts as NotCalculated.
            del.PriceState = PriceStates.NotCalculated;

            //NS_216
            del.ResumeWorkerTimerTasks();

            // Post-creation actions run after the worker tasks resume. ADR_ManualEdit is then
            // reset to false on every address, so any value those actions set there is cleared.
            del.PostCreateExtraActions(setPriceList, previousOrder, performPendingTasks);
            foreach (var addr in del.Addresses)
            {
                addr.ADR_ManualEdit = false;
            }


            return del;
        }

        /// <summary>
        /// A convenience overload that acts as the office's system user. Any exception reaching
        /// here becomes -1, with a message naming the office, the template id and the date.
        /// </summary>
        public int GenerateScheduledOrder(int OFF_Id, LocalDate copyDate, out string returnMessage, int DEL_Id)
        {
            try
            {
                var USR_Id = systemUser.Value.GetSystemUser(OFF_Id, SystemUser.SystemUserType.System);
                return GenerateScheduledOrder(OFF_Id, USR_Id, copyDate, out returnMessage, DEL_Id);
            }
            catch (Exception exc)
            {
                returnMessage = "Exception GenerateScheduledOrder(" + OFF_Id + ", " + DEL_Id + ", " + copyDate + "): " + exc.Message;
                return -1;
            }
        }

        /// <summary>
        /// Creates one dated order from a scheduled template and returns its new DEL_Id, or -1 with
        /// returnMessage describing the failure. The template is loaded, copied in Scheduled mode,
        /// retargeted to copyDate, run through pending worker tasks and saved. Both deliveries are
        /// disposed whatever the outcome.
        /// </summary>
        public int GenerateScheduledOrder(int OFF_Id, int USR_Id, LocalDate copyDate, out string returnMessage, int DEL_Id)
        {
            int newDEL_Id = 0;
            Delivery template = null;
            Delivery del_copy = null;

            try
            {
                template = deliveryFactory.Value.Create();
                // A false result from Load stops the method before any copying.
                if (template.Load(OFF_Id, DEL_Id, false, true) == false)
                {
                    returnMessage = "Failed to load template: " + DEL_Id;
                    return -1;
                }

                //kopiera denna
                del_copy = template.Copy(CopyMode.Scheduled, null);
                if (del_copy == null)
                {
                    returnMessage = "del_copy == null";
                    return -1;
                }

                //Anpassa del_copy..sätt datum
                del_copy.DEL_ScheduledTemplate = false;
                // Together with the line above, this makes the copy an ordinary order: no longer a
                // template, of DeliveryCreateType Normal, and stamped with the date it was
                // generated for.
                del_copy.DEL_DCT_Id = DeliveryCreateType.Normal;
                del_copy.DEL_ScheduledDate = copyDate;

                // The day offset between the template's order date and copyDate; the shipment
                // dates, the pickup and delivery windows and the promised delivery time all move
                // by it. For example, if it is 7, each of those dates moves seven days, and null
                // dates stay null.
                var offsetDays = NodaTimeExtensions.TotalDaysBetween(template.DEL_OrderDate, copyDate);

                // Shipments
                foreach (Shipment shipment in del_copy.Shipments)
                {
                    if (shipment.SHI_ShipmentDate != null)
                        shipment.SHI_ShipmentDate = shipment.SHI_ShipmentDate.Value.AddDays(offsetDays);
                }
                // The order date and sender reference date are set to copyDate itself rather than
                // shifted.
                del_copy.DEL_OrderDate = copyDate;
                del_copy.DEL_SenderReferenceDate = copyDate;

                //NS_217
                foreach (Shipment shipment in del_copy.Shipments)
                {
                    // ApplyTimeTypeMode is KeepPrevious while the four window dates are shifted
                    // and SetManualChange once they are done, so only this shift runs under
                    // KeepPrevious.
                    shipment.ApplyTimeTypeMode = Shipment.ApplyTimeTypeModes.KeepPrevious;

                    shipment.EarliestPickupDate = shipment.EarliestPickupDate?.AddDays(offsetDays);
                    shipment.LatestPickupDate = shipment.LatestPickupDate?.AddDays(offsetDays);
                    shipment.EarliestDeliveryDate = shipment.EarliestDeliveryDate?.AddDays(offsetDays);
                    shipment.LatestDeliveryDate = shipment.LatestDeliveryDate?.AddDays(offsetDays);

                    shipment.ApplyTimeTypeMode = Shipment.ApplyTimeTypeModes.SetManualChange;
                }
                del_copy.DEL_PromisedDeliveryTime = del_copy.DEL_PromisedDeliveryTime == null ? (DateTime?)null : del_copy.DEL_PromisedDeliveryTime.Value.AddDays(offsetDays);
                // Whether the copy gets an automatic freight bill number follows the office's
                // setting for scheduled orders.
                del_copy.Settings.AutoFreightBillNumber = cache.Offices.GetSingle(OFF_Id).OFF_GenerateFreightBillNumberScheduledOrders;

                //Ett nytt PackageId/Scannings ID skapas nu för schemalagda orderer
                if (cache.Offices.GetSingle(OFF_Id).OFF_GeneratePackageIdScheduledOrders)
                {
                    // Runs only when the office's OFF_GeneratePackageIdScheduledOrders is set, and
                    // then each package on the copy calls SetNewPackageIdAndSplitPackage with
                    // false.
                    foreach (Package Package in del_copy.Packages)
                    {
                        Package.SetNewPackageIdAndSplitPackage(false);
                    }
                }

                // Pending worker tasks run under USR_Id with both flags false, before the save.
                del_copy.PerformPendingWorkerTimerTasks(USR_Id, false, false);

                if (!del_copy.Save(USR_Id))
                {
                    returnMessage = "del_copy failed to save";
                    return -1;
                }

                // Returns the copy's DEL_Id as read after a successful Save.
                newDEL_Id = del_copy.DEL_Id;
                returnMessage = "success. DEL_Id" + newDEL_Id;
                return newDEL_Id;
            }
            catch (Exception exc)
            {
                returnMessage = "Exception: " + exc.Message;
                return -1;
            }
            finally
            {
                // Both deliveries are disposed on every path, including the early returns and the
                // caught exceptions.
                if (del_copy != null)
                {
                    del_copy.Dispose();
                }

                if (template != null)
                {
                    template.Dispose();
                }

                del_copy = null;
                template = null;
            }
        }

        /// <summary>
        /// Turns a sub-order into the main order of a consolidation. It copies the sub-order with
        /// prices, then strips packages, PODs, add services, options, price items, notifications,
        /// dangerous goods and products. Next it applies the consolidation type's settings and adds
        /// the sub-order. Worker tasks are suspended here and not resumed, and EndCreateNew is the
        /// method in this class that resumes them.
        /// </summary>
        public Delivery CreateConsolidation(Delivery subOrder, int OCT_Id)
        {
            Delivery del = subOrder.Copy(CopyMode.NewWithPrice);
            OrderConsolidationType oct = cache.OrderConsolidationTypes.GetSingle(subOrder.OFF_Id, OCT_Id, true);

            del.SuspendWorkerTimerTasks(true);
            // ApplyActions is turned off on the new main order.
            del.Settings.ApplyActions = false;
            del.Packages.Clear();
            del.PODs.Clear();
            del.AddServices.Clear();
            del.DeliveryOptions.Clear();
            del.PriceItems.Clear();
            del.NotificationRequests.Clear();
            del.DangerousGoods.Clear();
            del.DeliveryProducts.Clear();

            // With OCT_SummarizeDimensions set, every entered and calculated dimension on the main
            // order is nulled. Without it, the sub-order's dimensions stay.
            if (oct.OCT_SummarizeDimensions)
            {
                del.DEL_Weight = null;
                del.DEL_Volume = null;
                del.DEL_Area = null;
                del.DEL_LoadMeter = null;
                del.DEL_Length = null;
                del.DEL_Width = null;
                del.DEL_Packages = null;
                del.DEL_ExtraDimension1 = null;
                del.DEL_ExtraDimension2 = null;
                del.DEL_ExtraDimension3 = null;
                del.DEL_ExtraDimension4 = null;
                del.DEL_ExtraDimension5 = null;

                del.DEL_CalculatedWeight = null;
                del.DEL_CalculatedVolume = null;
                del.DEL_CalculatedArea = null;
                del.DEL_CalculatedLoadMeter = null;
                del.DEL_CalculatedLength = null;
                del.DEL_CalculatedWidth = null;
                del.DEL_CalculatedPackages = null;
                del.DEL_CalculatedExtraDimension1 = null;
                del.DEL_CalculatedExtraDimension2 = null;
                del.DEL_CalculatedExtraDimension3 = null;
                del.DEL_CalculatedExtraDimension4 = null;
                del.DEL_CalculatedExtraDimension5 = null;
            }
            del.DEL_CombinationOrder = true;
            del.DEL_OCT_Id = OCT_Id;
            del.DEL_DCT_Id = DeliveryCreateType.Consolidation;
            // Nullable type settings override only when set, and a null keeps the value the copy
            // carried over. The two not-to-be flags always come from the type.
            if (oct.OCT_ValidOrder != null)
                del.DEL_ValidOrder = (bool)oct.OCT_ValidOrder;
            if (oct.OCT_ReadyForInvoicingMainOrder != null)
                del.DEL_ReadyForInvoicing = (bool)oct.OCT_ReadyForInvoicingMainOrder;
            del.DEL_NotToBeInvoiced = oct.OCT_NotToBeInvoicedMainOrder;
            del.DEL_NotToBeCredited = oct.OCT_NotToBeCreditedMainOrder;

            if (oct.OCT_HideUntilScanned != null)
                del.DEL_HideUntilScanned = (bool)oct.OCT_HideUntilScanned;

            // Freight bill priority: the sub-order's own number when OCT_CopyFreightBillNumber is
            // set, else a non-empty OCT_CombinationOrderFreightBill, else a number assigned from
            // OCT_PCA_Id_FreightBill. The Length check needs that text to be non-null whenever the
            // first option is off.
            if (oct.OCT_CopyFreightBillNumber)
                del.DEL_FreightBill = subOrder.DEL_FreightBill;
            else if (oct.OCT_CombinationOrderFreightBill.Length > 0)
                del.DEL_FreightBill = oct.OCT_CombinationOrderFreightBill;
            else
                del.AssignFreightBillNumber(oct.OCT_PCA_Id_FreightBill, true);

            // The consolidation type decides whether automatic auto-dispatch is blocked on the
            // main order.
            del._noAutomaticAutoDispatch = oct.OCT_NoAutomaticAutoDispatch;

            del.DEL_ConsolidateOnInscan = false; //Viktigt ska inte gå att konsolidera om denna har kopierat detta
            del.UpdateNotificationRequests(true);

            // The sub-order is attached last, after the notification requests were updated and all
            // settings were applied.
            del.AddOrderToConsolidation(subOrder);
            return del;
        }

        /// <summary>
        /// Wraps each model in a new Delivery from the factory, in list order. A null list returns
        /// null rather than an empty list, and null entries are passed to Load as they are.
        /// </summary>
        public List<Delivery> LoadMultiple(List<Cyritia.Main.Model.Order.Delivery> models, bool skipConsignmentChildAddresses = false)
        {
            List<Delivery> list = new List<Delivery>();
            if (models == null)
                return default;
            foreach (var item in models)
            {
                var o = deliveryFactory.Value.Create();
                // Set before Load, so the load already sees the flag.
                o.SkipConsignmentChildAddresses = skipConsignmentChildAddresses;
                o.Load(item);
                list.Add(o);

            }

            return list;
        }

        /// <summary>
        /// Fetches the requested orders under the default office id and loads each into a Delivery
        /// keyed by DEL_Id. A null fetch result gives an empty dictionary. Null models are skipped,
        /// a model that fails to load is logged and left out, and among duplicate DEL_Id values the
        /// first loaded is kept.
        /// </summary>
        public ConcurrentDictionary<int, Delivery> MultiLoadOrders(List<OfficeIdAndId> deliveries)
        {
            var list = new ConcurrentDictionary<int, Delivery>();
            var orders = serverOrderDataStructure.GetOrders(globalData.OFF_Id_Default, deliveries, false) ?? new List<Cyritia.Main.Model.Order.Delivery>();

            foreach (var item in orders)
            {
                try
                {
                    if (item != null)
                    {
                        // TryAdd never overwrites, so a second model with the same DEL_Id is
                        // ignored.
                        list.TryAdd(item.DEL_Id, LoadSingle(item));
                    }
                }
                catch (Exception exc)
                {
                    cyritiaLogger.LogError(exc, "");
                }
            }

            return list;
        }

        /// <summary>
        /// The single-model form of LoadMultiple, without the consignment flag; a null model gives
        /// null.
        /// </summary>
        public Delivery LoadSingle(Cyritia.Main.Model.Order.Delivery model)
        {
            if (model == null)
                return default;
            var o = deliveryFactory.Value.Create();
            o.Load(model);
            return o;
        }

        /// <summary>
        /// Makes targets hold the same items as sources, using Contains equality. Missing items are
        /// appended, items absent from sources are removed, and existing items keep their order.
        /// For example, targets {A, B} and sources {B, C} end as {B, C}.
        /// </summary>
        public void UpdateList<VM>(ICollection<VM> sources, ICollection<VM> targets)
        {
            List<VM> removeTargets = new List<VM>();
            removeTargets.AddRange(targets);

            foreach (VM source in sources)
            {
                if (!targets.Contains(source))
                {
                    targets.Add(source);
                }
                else
                {
                    removeTargets.Remove(source);
                }
            }

            foreach (VM removeTarget in removeTargets)
            {
                targets.Remove(removeTarget);
            }
        }

        /// <summary>
        /// Syncs a model list with wrapped items and sets each item's SaveAction: Delete when its
        /// wrapper is flagged Delete, else Save when DataChanged, else Nothing. Models still in
        /// target but absent from source are marked Delete when they have an Id, and removed from
        /// the list when their Id is 0.
        /// </summary>
        public void UpdateList<M>(IEnumerable<OrderDataItem<M>> source, List<M> target)
            where M : OrderModelBase, new()
        {
            List<M> removeTargets = new List<M>(target);
            List<M> sources = source.Select(i => i.Model).ToList();
            #region List Diff
            foreach (var oldVersion in source)
            {
                var i = oldVersion.Model;
                // Delete overrides the DataChanged result because it is assigned second. For
                // example, DataChanged true with Delete true gives Delete.
                i.SaveAction = oldVersion.DataChanged ? Main.Model.ModelBase.SaveActions.Save : Main.Model.ModelBase.SaveActions.Nothing;
                i.SaveAction = oldVersion.Delete ? Main.Model.ModelBase.SaveActions.Delete : i.SaveAction;
                if (!target.Contains(i))
                {
                    target.Add(i);
                }
                removeTargets.Remove(i);
            }
            // For example, target {M1 with Id 5, M2 with Id 0} and an empty source leave M1 in the
            // list marked Delete and drop M2 entirely.
            foreach (var removeTarget in removeTargets)
            {
                if (removeTarget.Id != 0)
                {
                    removeTarget.SaveAction = Main.Model.ModelBase.SaveActions.Delete;
                }
                else
                {
                    target.Remove(removeTarget);
                }
            }

            #endregion
        }


        /// <summary>
        /// Updates a list with a merged view that can include both data from local list and a new list combined. 
        ///Can detect if targets contains a source and if it does it will remove the marking of the item from itemsToRemove.
        ///Only works on entities based on ModelBase
        /// </summary>
        /// <param name="parent">For create prupose. So Create sequence can find added parent in field when no id (parentID) is available.</param>
        public void UpdateList<M, VM>(IEnumerable<M> sources, ICollection<VM> targets, IOrderDataItem parent, params object[] extraCreateParameters)
          where M : OrderModelBase
          where VM : ModelWrapperWithParent<M>
        {
            // A copy of the current targets. Every target matched below is struck from it, and
            // whatever is left is removed at the end.
            List<VM> removeTargets = new List<VM>(targets);

            foreach (M source in sources)
            {
                bool isNewObject = false;

                // A source matches a target when their non-zero Id or non-zero IdentityId agree. A
                // source with both at 0 never matches and always gets a new wrapper. Every
                // matching target is reloaded, not just the first.
                foreach (VM target in targets)
                {
                    if (source.Id != 0 && source.Id == target.Model.Id ||
                        source.IdentityId != 0 && source.IdentityId == target.Model.IdentityId)
                    {
                        target.Load(source);
                        // isNewObject is set true on a match, so the creation branch below runs
                        // only when nothing matched.
                        isNewObject = true;
                        removeTargets.Remove(target);
                    }
                }

                // New wrappers are added only after the inner loop has finished, so targets is not
                // modified while it is being enumerated.
                if (isNewObject == false)
                {
                    // Creation picks a factory by the exact wrapper type VM. parent is cast to
                    // Shipment for crediting corrections and extra resources and to Delivery for
                    // most other types, and it is ignored for Delivery itself. A parent of the
                    // wrong type throws InvalidCastException.
                    if (typeof(VM) == typeof(ResourceCrediting.CreditingCorrectionHelper.CreditingCorrection))
                    {
                        Cyritia.Main.Model.Order.CreditingCorrection creditingCorrection = (Cyritia.Main.Model.Order.CreditingCorrection)(object)source;

                        var new_vm = creditingCorrectionFactory.Value.Create((Shipment)(object)parent, creditingCorrection);
                        new_vm.Load(creditingCorrection);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(Address))
                    {
                        Cyritia.Main.Model.Order.Address address = (Cyritia.Main.Model.Order.Address)(object)source;

                        var new_vm = addressFactory.Value.Create((Delivery)(object)parent, null, null, address);
                        new_vm.Load(address);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(AddService))
                    {
                        PriceAddService priceAddService = (PriceAddService)(object)source;

                        var new_vm = addServiceFactory.Value.Create((Delivery)(object)parent, priceAddService);
                        new_vm.Load(priceAddService);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(Attachment))
                    {
                        DeliveryAttachment deliveryAttachment = (DeliveryAttachment)(object)source;

                        var new_vm = attachmentFactory.Value.Create((Delivery)(object)parent, deliveryAttachment);
                        new_vm.Load(deliveryAttachment);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(ConsignedAddress))
                    {
                        Cyritia.Main.Model.Order.Address address = (Cyritia.Main.Model.Order.Address)(object)source;

                        // Needs the two shipments in extraCreateParameters[0] and [1]. Crediting
                        // units, locks, package scans and weight corrections instead read a
                        // DeliveryCorrection, an Address or a Package from slot 0.
                        var new_vm = consignedAddressFactory.Value.Create((Delivery)(object)parent, (Shipment)extraCreateParameters[0], (Shipment)extraCreateParameters[1]);
                        new_vm.Load(address);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(ConsignmentAddress))
                    {
                        Cyritia.Main.Model.Order.ConsignmentAddress consignmentAddress = (Cyritia.Main.Model.Order.ConsignmentAddress)(object)source;

                        var new_vm = consignmentAddressFactory.Value.Create((Delivery)(object)parent, null, consignmentAddress);
                        new_vm.Load(consignmentAddress);
                        targets.Add((VM)(object)new_vm);
                        // The consignment address wrapper's model SaveAction is reset to Nothing
                        // after loading and adding, so adding it here does not by itself mark it
                        // for saving.
                        new_vm.Model.SaveAction = Main.Model.ModelBase.SaveActions.Nothing;
                    }
                    else if (typeof(VM) == typeof(ContainerItem))
                    {
                        Cyritia.Main.Model.Order.ContainerItem containerItem = (Cyritia.Main.Model.Order.ContainerItem)(object)source;

                        var new_vm = containerItemFactory.Value.Create((Delivery)(object)parent, containerItem);
                        new_vm.Load(containerItem);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(CorrectionCreditingUnit))
                    {
                        Cyritia.Main.Model.Order.CorrectionCreditingUnit correctionCreditingUnit = (Cyritia.Main.Model.Order.CorrectionCreditingUnit)(object)source;

                        var new_vm = correctionCreditingUnitFactory.Value.Create((Delivery)(object)parent, (DeliveryCorrection)extraCreateParameters[0], correctionCreditingUnit);
                        new_vm.Load(correctionCreditingUnit);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(Damage))
                    {
                        Cyritia.Main.Model.Order.Damage damage = (Cyritia.Main.Model.Order.Damage)(object)source;

                        var new_vm = damageFactory.Value.Create((Delivery)(object)parent, damage);
                        new_vm.Load(damage);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(GoodsItem))
                    {
                        Cyritia.Main.Model.Order.GoodsItem goodsItem = (Cyritia.Main.Model.Order.GoodsItem)(object)source;

                        var new_vm = goodsItemFactory.Value.Create((Delivery)(object)parent, goodsItem);
                        new_vm.Load(goodsItem);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(DamageAttachment))
                    {
                        Cyritia.Main.Model.Order.DamageAttachment damageAttachment = (Cyritia.Main.Model.Order.DamageAttachment)(object)source;

                        var new_vm = damageAttachmentFactory.Value.Create((Delivery)(object)parent, damageAttachment);
                        new_vm.Load(damageAttachment);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(DamagePackage))
                    {
                        Cyritia.Main.Model.Order.DamagePackage damagePackage = (Cyritia.Main.Model.Order.DamagePackage)(object)source;

                        var new_vm = damagePackageFactory.Value.Create((Delivery)(object)parent, damagePackage);
                        new_vm.Load(damagePackage);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(DangerousGoods))
                    {
                        Cyritia.Main.Model.Order.DangerousGoods dangerousGoods = (Cyritia.Main.Model.Order.DangerousGoods)(object)source;

                        var new_vm = dangerousGoodsFactory.Value.Create((Delivery)(object)parent, dangerousGoods);
                        new_vm.Load(dangerousGoods);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(DangerousGoodsPackage))
                    {
                        Cyritia.Main.Model.Order.DangerousGoodsPackage dangerousGoodsPackage = (Cyritia.Main.Model.Order.DangerousGoodsPackage)(object)source;

                        var new_vm = dangerousGoodsPackageFactory.Value.Create((Delivery)(object)parent, dangerousGoodsPackage);
                        new_vm.Load(dangerousGoodsPackage);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(Delivery))
                    {
                        Cyritia.Main.Model.Order.Delivery delivery = (Cyritia.Main.Model.Order.Delivery)(object)source;

                        // Delivery wrappers are created from the model's own OFF_Id rather than
                        // from parent.
                        var new_vm = deliveryFactory.Value.Create(delivery.OFF_Id);
                        new_vm.Load(delivery);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(DeliveryCapacity))
                    {
                        Cyritia.Main.Model.Order.DeliveryCapacity deliveryCapacity = (Cyritia.Main.Model.Order.DeliveryCapacity)(object)source;

                        var new_vm = deliveryCapacityFactory.Value.Create((Delivery)(object)parent, deliveryCapacity);
                        new_vm.Load(deliveryCapacity);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(DeliveryCorrection))
                    {
                        Cyritia.Main.Model.Order.DeliveryCorrection deliveryCorrection = (Cyritia.Main.Model.Order.DeliveryCorrection)(object)source;

                        var new_vm = deliveryCorrectionFactory.Value.Create((Delivery)(object)parent, deliveryCorrection);
                        new_vm.Load(deliveryCorrection);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(DeliveryDeliveryOption))
                    {
                        Cyritia.Main.Model.Order.DeliveryDeliveryOption deliveryDeliveryOption = (Cyritia.Main.Model.Order.DeliveryDeliveryOption)(object)source;

                        var new_vm = deliveryDeliveryOptionFactory.Value.Create((Delivery)(object)parent, deliveryDeliveryOption);
                        new_vm.Load(deliveryDeliveryOption);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(DeliveryDimensionLog))
                    {
                        Cyritia.Main.Model.Order.DeliveryDimensionLog deliveryDimensionLog = (Cyritia.Main.Model.Order.DeliveryDimensionLog)(object)source;

                        var new_vm = deliveryDimensionLogFactory.Value.Create((Delivery)(object)parent, deliveryDimensionLog);
                        new_vm.Load(deliveryDimensionLog);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(DeliveryExternalField))
                    {
                        Cyritia.Main.Model.Order.DeliveryExternalField deliveryExternalField = (Cyritia.Main.Model.Order.DeliveryExternalField)(object)source;

                        var new_vm = deliveryExternalFieldFactory.Value.Create((Delivery)(object)parent, deliveryExternalField);
                        new_vm.Load(deliveryExternalField);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(DeliveryLooseItemBalance))
                    {
                        Cyritia.Main.Model.Order.DeliveryLooseItemBalance deliveryLooseItemBalance = (Cyritia.Main.Model.Order.DeliveryLooseItemBalance)(object)source;

                        var new_vm = deliveryLooseItemBalanceFactory.Value.Create((Delivery)(object)parent, deliveryLooseItemBalance);
                        new_vm.Load(deliveryLooseItemBalance);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(DeliveryMergedExternalId))
                    {
                        Cyritia.Main.Model.Order.DeliveryMergedExternalId deliveryMergedExternalId = (Cyritia.Main.Model.Order.DeliveryMergedExternalId)(object)source;

                        var new_vm = deliveryMergedExternalIdFactory.Value.Create((Delivery)(object)parent, deliveryMergedExternalId);
                        new_vm.Load(deliveryMergedExternalId);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(DeliveryProduct))
                    {
                        DeliveryDeliveryProduct deliveryDeliveryProduct = (DeliveryDeliveryProduct)(object)source;

                        var new_vm = deliveryProductFactory.Value.Create((Delivery)(object)parent, deliveryDeliveryProduct);
                        new_vm.Load(deliveryDeliveryProduct);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(DeliveryQuery))
                    {
                        Cyritia.Main.Model.Order.DeliveryQuery deliveryQuery = (Cyritia.Main.Model.Order.DeliveryQuery)(object)source;

                        var new_vm = deliveryQueryFactory.Value.Create((Delivery)(object)parent, deliveryQuery);
                        new_vm.Load(deliveryQuery);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(DeliveryRouteOptimizationLog))
                    {
                        Cyritia.Main.Model.Order.DeliveryRouteOptimizationLog deliveryRouteOptimizationLog = (Cyritia.Main.Model.Order.DeliveryRouteOptimizationLog)(object)source;

                        var new_vm = deliveryRouteOptimizationLogFactory.Value.Create((Delivery)(object)parent, deliveryRouteOptimizationLog);
                        new_vm.Load(deliveryRouteOptimizationLog);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(DirectExpense))
                    {
                        Cyritia.Main.Model.Order.DirectExpense directExpense = (Cyritia.Main.Model.Order.DirectExpense)(object)source;

                        var new_vm = directExpenseFactory.Value.Create((Delivery)(object)parent, directExpense);
                        new_vm.Load(directExpense);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(Expense))
                    {
                        PriceExpense priceExpense = (PriceExpense)(object)source;

                        var new_vm = expenseFactory.Value.Create((Delivery)(object)parent, priceExpense);
                        new_vm.Load(priceExpense);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(ExternalCreditData))
                    {
                        Cyritia.Main.Model.Order.ExternalCreditData externalCreditData = (Cyritia.Main.Model.Order.ExternalCreditData)(object)source;

                        var new_vm = externalCreditDataFactory.Value.Create((Delivery)(object)parent, externalCreditData);
                        new_vm.Load(externalCreditData);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(FreightBillScan))
                    {
                        Cyritia.Main.Model.Order.FreightBillScan freightBillScan = (Cyritia.Main.Model.Order.FreightBillScan)(object)source;

                        var new_vm = freightBillScanFactory.Value.Create((Delivery)(object)parent, freightBillScan);
                        new_vm.Load(freightBillScan);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(LoadCarrier))
                    {
                        Cyritia.Main.Model.Order.LoadCarrier loadCarrier = (Cyritia.Main.Model.Order.LoadCarrier)(object)source;

                        var new_vm = loadCarrierFactory.Value.Create((Delivery)(object)parent, loadCarrier);
                        new_vm.Load(loadCarrier);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(Lock))
                    {
                        Cyritia.Main.Model.Order.Lock lockModel = (Cyritia.Main.Model.Order.Lock)(object)source;

                        var new_vm = lockFactory.Value.Create((Delivery)(object)parent, (Address)extraCreateParameters[0], lockModel);
                        new_vm.Load(lockModel);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(NotificationLog))
                    {
                        Cyritia.Main.Model.Specialized.NotificationLog notificationLog = (Cyritia.Main.Model.Specialized.NotificationLog)(object)source;

                        var new_vm = notificationLogFactory.Value.Create((Delivery)(object)parent, notificationLog);
                        new_vm.Load(notificationLog);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(NotificationRequest))
                    {
                        Cyritia.Main.Model.Order.NotificationRequest notificationRequest = (Cyritia.Main.Model.Order.NotificationRequest)(object)source;

                        var new_vm = notificationRequestFactory.Value.Create((Delivery)(object)parent, notificationRequest);
                        new_vm.Load(notificationRequest);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(NotificationRequestSelection))
                    {
                        Cyritia.Main.Model.Order.NotificationRequestSelection notificationRequestSelection = (Cyritia.Main.Model.Order.NotificationRequestSelection)(object)source;

                        var new_vm = notificationRequestSelectionFactory.Value.Create((Delivery)(object)parent, notificationRequestSelection);
                        new_vm.Load(notificationRequestSelection);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(Package))
                    {
                        Cyritia.Main.Model.Order.Package package = (Cyritia.Main.Model.Order.Package)(object)source;

                        var new_vm = packageFactory.Value.Create((Delivery)(object)parent, package);
                        new_vm.Load(package);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(PackagePOD))
                    {
                        PackageProofOfDelivery packageProofOfDelivery = (PackageProofOfDelivery)(object)source;

                        var new_vm = packagePODFactory.Value.Create((Delivery)(object)parent, packageProofOfDelivery);
                        new_vm.Load(packageProofOfDelivery);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(PackageScan))
                    {
                        Cyritia.Main.Model.Order.PackageScan packageScan = (Cyritia.Main.Model.Order.PackageScan)(object)source;

                        var new_vm = packageScanFactory.Value.Create((Delivery)(object)parent, (Package)extraCreateParameters[0], packageScan);
                        new_vm.Load(packageScan);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(PackageWeightCorrection))
                    {
                        Cyritia.Main.Model.Order.PackageWeightCorrection packageWeightCorrection = (Cyritia.Main.Model.Order.PackageWeightCorrection)(object)source;

                        var new_vm = packageWeightCorrectionFactory.Value.Create((Delivery)(object)parent, (Package)extraCreateParameters[0], packageWeightCorrection);
                        new_vm.Load(packageWeightCorrection);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(POD))
                    {
                        ProofOfDelivery proofOfDelivery = (ProofOfDelivery)(object)source;

                        var new_vm = podFactory.Value.Create((Delivery)(object)parent, proofOfDelivery);
                        new_vm.Load(proofOfDelivery);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(PriceItem))
                    {
                        Cyritia.Main.Model.Order.PriceItem priceItem = (Cyritia.Main.Model.Order.PriceItem)(object)source;

                        var new_vm = priceItemFactory.Value.Create((Delivery)(object)parent, null, priceItem);
                        new_vm.Load(priceItem);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(ProofOfDeliveryAttachment))
                    {
                        Cyritia.Main.Model.Order.ProofOfDeliveryAttachment proofOfDeliveryAttachment = (Cyritia.Main.Model.Order.ProofOfDeliveryAttachment)(object)source;

                        var new_vm = proofOfDeliveryAttachmentFactory.Value.Create((Delivery)(object)parent, proofOfDeliveryAttachment);
                        new_vm.Load(proofOfDeliveryAttachment);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(QueryReply))
                    {
                        Cyritia.Main.Model.Order.QueryReply queryReply = (Cyritia.Main.Model.Order.QueryReply)(object)source;

                        var new_vm = queryReplyFactory.Value.Create((Delivery)(object)parent, queryReply);
                        new_vm.Load(queryReply);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(ResourceCreditingUnit))
                    {
                        Cyritia.Main.Model.Order.ResourceCreditingUnit resourceCreditingUnit = (Cyritia.Main.Model.Order.ResourceCreditingUnit)(object)source;

                        var new_vm = resourceCreditingUnitFactory.Value.Create((Delivery)(object)parent, resourceCreditingUnit);
                        new_vm.Load(resourceCreditingUnit);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(Shipment))
                    {
                        Cyritia.Main.Model.Order.Shipment shipment = (Cyritia.Main.Model.Order.Shipment)(object)source;

                        var new_vm = shipmentFactory.Value.Create((Delivery)(object)parent, shipment);
                        new_vm.Load(shipment);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(ShipmentExtraResource))
                    {
                        Cyritia.Main.Model.Order.ShipmentExtraResource shipmentExtraResource = (Cyritia.Main.Model.Order.ShipmentExtraResource)(object)source;

                        var new_vm = shipmentExtraResourceFactory.Value.Create((Shipment)(object)parent, shipmentExtraResource);
                        new_vm.Load(shipmentExtraResource);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(ShipmentSyncAction))
                    {
                        Cyritia.Main.Model.Order.ShipmentSyncAction shipmentSyncAction = (Cyritia.Main.Model.Order.ShipmentSyncAction)(object)source;

                        var new_vm = shipmentSyncActionFactory.Value.Create((Delivery)(object)parent, shipmentSyncAction);
                        new_vm.Load(shipmentSyncAction);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(HomeDeliveryInformation))
                    {
                        Cyritia.Main.Model.Order.HomeDeliveryInformation homeDeliveryInformation = (Cyritia.Main.Model.Order.HomeDeliveryInformation)(object)source;

                        var new_vm = homeDeliveryInformationFactory.Value.Create((Delivery)(object)parent, homeDeliveryInformation);
                        new_vm.Load(homeDeliveryInformation);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(DeliveryInvoiceInformation))
                    {
                        Cyritia.Main.Model.Order.DeliveryInvoiceInformation deliveryInvoiceInformation = (Cyritia.Main.Model.Order.DeliveryInvoiceInformation)(object)source;

                        var new_vm = deliveryInvoiceInformationFactory.Value.Create((Delivery)(object)parent, deliveryInvoiceInformation);
                        new_vm.Load(deliveryInvoiceInformation);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(DeliverySupplierBillInformation))
                    {
                        Cyritia.Main.Model.Order.DeliverySupplierBillInformation deliverySupplierBillInformation = (Cyritia.Main.Model.Order.DeliverySupplierBillInformation)(object)source;

                        var new_vm = deliverySupplierBillInformationFactory.Value.Create((Delivery)(object)parent, deliverySupplierBillInformation);
                        new_vm.Load(deliverySupplierBillInformation);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(DeliveryReceiptInformation))
                    {
                        Cyritia.Main.Model.Order.DeliveryReceiptInformation deliveryReceiptInformation = (Cyritia.Main.Model.Order.DeliveryReceiptInformation)(object)source;

                        var new_vm = deliveryReceiptInformationFactory.Value.Create((Delivery)(object)parent, deliveryReceiptInformation);
                        new_vm.Load(deliveryReceiptInformation);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(DeliverySalaryInformation))
                    {
                        Cyritia.Main.Model.Order.DeliverySalaryInformation deliverySalaryInformation = (Cyritia.Main.Model.Order.DeliverySalaryInformation)(object)source;

                        var new_vm = deliverySalaryInformationFactory.Value.Create((Delivery)(object)parent, deliverySalaryInformation);
                        new_vm.Load(deliverySalaryInformation);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(ExternalDataLog))
                    {
                        Cyritia.Main.Model.Order.ExternalDataLog externalDataLog = (Cyritia.Main.Model.Order.ExternalDataLog)(object)source;

                        var new_vm = externalDataLogFactory.Value.Create((Delivery)(object)parent, externalDataLog);
                        new_vm.Load(externalDataLog);
                        targets.Add((VM)(object)new_vm);
                    }
                    else if (typeof(VM) == typeof(DeliveryCustomsInformation))
                    {
                        Cyritia.Main.Model.Order.DeliveryCustomsInformation deliveryCustomsInformation = (Cyritia.Main.Model.Order.DeliveryCustomsInformation)(object)source;

                        var new_vm = deliveryCustomsInformationFactory.Value.Create((Delivery)(object)parent, deliveryCustomsInformation);
                        new_vm.Load(deliveryCustomsInformation);
                        targets.Add((VM)(object)new_vm);
                    }
                    else
                    {
                        // An unhandled wrapper type is only logged, and that source gets no
                        // wrapper in targets.
                        cyritiaLogger.LogError(null, "Factory implementation missing for " + typeof(VM).FullName + " in DeliveryHelperImplementation");
                    }
                }
            }

            // Targets that no source matched are removed last, after all additions.
            foreach (VM removeTarget in removeTargets)
            {
                targets.Remove(removeTarget);
            }
        }

        /// <summary>
        /// Loads the delivery and passes the active shipment with SHI_Id to its
        /// CreateAddAndSaveNewAddService. If no active shipment has that id, null is passed on.
        /// Returns false when the delivery does not load.
        /// </summary>
        public bool CreateAddAndSaveNewAddService(int OFF_Id, int DEL_Id, int SHI_Id, int PAT_Id, int USR_Id, int OFF_Id_Resource,
          int EMP_Id, int VHC_Id, int SCO_Id, decimal PAS_Quantity, string PAS_Descr)
        {
            Delivery del = deliveryFactory.Value.Create();
            if (!del.Load(OFF_Id, DEL_Id, false, true))
            {
                return false;
            }

            // Only ActiveItems are searched, so a trashed or inactive leg with that id is not
            // found.
            Shipment shi = del.Shipments.ActiveItems.FirstOrDefault(s => s.SHI_Id == SHI_Id);
            return del.CreateAddAndSaveNewAddService(shi, PAT_Id, USR_Id, OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id, PAS_Quantity, PAS_Descr);
        }

        /// <summary>
        /// Loads the delivery behind shipmentChange's shipment and applies the change. It returns
        /// the delivery on success and null when loading or applying fails, and nothing here saves
        /// it.
        /// </summary>
        public Delivery LoadAndApplyShipmentChanges(ShipmentChange shipmentChange, int USR_Id)
        {
            Delivery del = deliveryFactory.Value.Create();
            // ApplyActions is enabled before loading.
            del.Settings.ApplyActions = true;

            if (del.LoadByShipmentId(shipmentChange.OFF_Id, shipmentChange.SCA_SHI_Id) == false)
                return null;

            if (del.ApplyShipmentChanges(shipmentChange, USR_Id))
                return del;
            return null;
        }

        /// <summary>
        /// Returns, as display text, the current value of the field that a recorded shipment change
        /// targets. The related address, price item, package, damage or loose item balance is
        /// resolved only when the change carries a non-zero id for it. A missing one makes its
        /// cases return an empty string.
        /// </summary>
        public string GetFormattedChangeExistingValue(Delivery del, ShipmentChangeValue scv, int SHI_Id)
        {
            Address adr = null;
            PriceItem pi = null;
            Package pack = null;
            Damage dam = null;
            DeliveryLooseItemBalance dlb = null;
            // Only the address index, distance and time cases read shi.
            var shi = del.Shipments[scv.OFF_Id, SHI_Id];

            if (scv.SCV_ADR_Id != 0)
                adr = del.Addresses[scv.OFF_Id, scv.SCV_ADR_Id];

            if (scv.SCV_PIT_Id != 0)
                pi = del.PriceItems[scv.OFF_Id, scv.SCV_PIT_Id];

            if (scv.SCV_PAC_Id != 0)
                pack = del.Packages[scv.OFF_Id, scv.SCV_PAC_Id];

            if (scv.SCV_DAM_Id != 0)
                dam = del.Damages[scv.OFF_Id, scv.SCV_DAM_Id];

            if (scv.SCV_DLB_Id != 0)
                dlb = del.DeliveryLooseItemBalances[scv.OFF_Id, scv.SCV_DLB_Id];

            // Numbers go through Util.CheckForNullDecimalTwoDecimalsStr and minutes through
            // Util.MinutesToString, the same formatters GetFormattedChangeNewValue uses for the
            // new value.
            switch ((ShipmentChangeElement)scv.SCV_SCE_Id)
            {
                case ShipmentChangeElement.ADR_AddrLine1:
                    if (adr != null)
                    {
                        return adr.ADR_AddrLine1;
                    }
                    break;
                case ShipmentChangeElement.ADR_AddrLine2:
                    if (adr != null)
                    {
                        return adr.ADR_AddrLine2;
                    }
                    break;
                case ShipmentChangeElement.ADR_AddrLine3:
                    if (adr != null)
                    {
                        return adr.ADR_AddrLine3;
                    }
                    break;
                case ShipmentChangeElement.ADR_Company:
                    if (adr != null)
                    {
                        return adr.ADR_Company;
                    }
                    break;
                case ShipmentChangeElement.ADR_Street:
                    if (adr != null)
                    {
                        return adr.ADR_Street;
                    }
                    break;
                case ShipmentChangeElement.ADR_StreetNo:
                    if (adr != null)
                    {
                        return adr.ADR_StreetNo;
                    }
                    break;
                case ShipmentChangeElement.ADR_ZipCode:
                    if (adr != null)
                    {
                        return adr.ADR_ZipCode;
                    }
                    break;
                case ShipmentChangeElement.ADR_City:
                    if (adr != null)
                    {
                        return adr.ADR_City;
                    }
                    break;
                case ShipmentChangeElement.ADR_State:
                    if (adr != null)
                    {
                        return adr.ADR_State;
                    }
                    break;
                case ShipmentChangeElement.ADR_EntreCode:
                    if (adr != null)
                    {
                        return adr.ADR_EntreCode;
                    }
                    break;
                case ShipmentChangeElement.ADR_Phone:
                    if (adr != null)
                    {
                        return adr.ADR_Phone;
                    }
                    break;
                case ShipmentChangeElement.ADR_Fax:
                    if (adr != null)
                    {
                        return adr.ADR_Fax;
                    }
                    break;
                case ShipmentChangeElement.ADR_EmailAddress:
                    if (adr != null)
                    {
                        return adr.ADR_EmailAddress;
                    }
                    break;
                case ShipmentChangeElement.ADR_Info:
                    if (adr != null)
                    {
                        return adr.ADR_Info;
                    }
                    break;
                case ShipmentChangeElement.DEL_OrderDate:
                    return del.DEL_OrderDate.ToShortDateString();
                case ShipmentChangeElement.DEL_FreightBill:
                    return del.DEL_FreightBill;
                case ShipmentChangeElement.DEL_ProjectNumber:
                    return del.DEL_ProjectNumber;
                case ShipmentChangeElement.CPR_Name:
                    return del.CPR_Name;
                case ShipmentChangeElement.DEL_GoodsType:
                    return del.DEL_GoodsType;
                case ShipmentChangeElement.SHI_AddressIndexFrom:
                    return shi.SHI_AddressIndexFrom.GetValueOrDefault().ToString();
                case ShipmentChangeElement.SHI_AddressIndexTo:
                    return shi.SHI_AddressIndexTo.GetValueOrDefault().ToString();
                case ShipmentChangeElement.DEL_DistanceKm:
                    // Distance is the leg's when the price service type summarises distance per
                    // shipment, or when the order is a consignment not summarised per order.
                    // Otherwise it is the order total. For example, a consignment whose PST_PDS_Id
                    // is Order shows DEL_DistanceKM.
                    if (del.PriceServiceType.PST_PDS_Id == PDS_PriceDistanceSummarising.Shipment || (del.IsConsignment && del.PriceServiceType.PST_PDS_Id != PDS_PriceDistanceSummarising.Order))
                        return Util.CheckForNullDecimalTwoDecimalsStr(shi.SHI_DistanceKM);
                    else
                        return Util.CheckForNullDecimalTwoDecimalsStr(del.DEL_DistanceKM);
                case ShipmentChangeElement.DEL_TimeMinutes:
                    // Time uses the leg's minutes only when time is summarised per shipment; no
                    // consignment exception applies here.
                    if (del.PriceServiceType.PST_PTS_Id == PTS_PriceTimeSummarising.Shipment)
                        return Util.MinutesToString(shi.SHI_TimeMinutes);
                    else
                        return Util.MinutesToString(del.DEL_TimeMinutes);
                case ShipmentChangeElement.DEL_Volume:
                    return Util.CheckForNullDecimalTwoDecimalsStr(del.DEL_Volume);
                case ShipmentChangeElement.DEL_Area:
                    return Util.CheckForNullDecimalTwoDecimalsStr(del.DEL_Area);
                case ShipmentChangeElement.DEL_LoadMeter:
                    return Util.CheckForNullDecimalTwoDecimalsStr(del.DEL_LoadMeter);
                case ShipmentChangeElement.DEL_Weight:
                    return Util.CheckForNullDecimalTwoDecimalsStr(del.DEL_Weight);
                case ShipmentChangeElement.DEL_ExtraDimension1:
                    return Util.CheckForNullDecimalTwoDecimalsStr(del.DEL_ExtraDimension1);
                case ShipmentChangeElement.DEL_ExtraDimension2:
                    return Util.CheckForNullDecimalTwoDecimalsStr(del.DEL_ExtraDimension2);
                case ShipmentChangeElement.DEL_ExtraDimension3:
                    return Util.CheckForNullDecimalTwoDecimalsStr(del.DEL_ExtraDimension3);
                case ShipmentChangeElement.DEL_ExtraDimension4:
                    return Util.CheckForNullDecimalTwoDecimalsStr(del.DEL_ExtraDimension4);
                case ShipmentChangeElement.DEL_ExtraDimension5:
                    return Util.CheckForNullDecimalTwoDecimalsStr(del.DEL_ExtraDimension5);
                case ShipmentChangeElement.DEL_Packages:
                    return Util.CheckForNullDecimalTwoDecimalsStr(del.DEL_Packages);
                case ShipmentChangeElement.DEL_ExternalMessage:
                    return del.DEL_ExternalMessage;
                case ShipmentChangeElement.DEL_ExtraId1:
                    return del.DEL_ExtraId1;
                case ShipmentChangeElement.DEL_ExtraId2:
                    return del.DEL_ExtraId2;
                case ShipmentChangeElement.DEL_ExtraId3:
                    return del.DEL_ExtraId3;
                case ShipmentChangeElement.DEL_ExtraId4:
                    return del.DEL_ExtraId4;
                case ShipmentChangeElement.DEL_ExtraId5:
                    return del.DEL_ExtraId5;
                case ShipmentChangeElement.DEL_Text:
                    return del.DEL_Text;
                case ShipmentChangeElement.DEL_SenderInstruction:
                    return del.DEL_SenderInstruction;
                case ShipmentChangeElement.DEL_ExtraText:
                    return del.DEL_ExtraText;
                case ShipmentChangeElement.PIT_Quantity:
                    if (pi != null)
                        return Util.CheckForNullDecimalTwoDecimalsStr(pi.PIT_Quantity);
                    break;
                case ShipmentChangeElement.PIT_Unit1Quantity:
                    if (pi != null)
                        return Util.CheckForNullDecimalTwoDecimalsStr(pi.PIT_Unit1Quantity);
                    break;
                case ShipmentChangeElement.PIT_Unit2Quantity:
                    if (pi != null)
                        return Util.CheckForNullDecimalTwoDecimalsStr(pi.PIT_Unit2Quantity);
                    break;
                case ShipmentChangeElement.PIT_ExtraId1:
                    if (pi != null)
                        return pi.PIT_ExtraId1;
                    break;
                case ShipmentChangeElement.PIT_ExtraId2:
                    if (pi != null)
                        return pi.PIT_ExtraId2;
                    break;
                case ShipmentChangeElement.PIT_ExtraId3:
                    if (pi != null)
                        return pi.PIT_ExtraId3;
                    break;
                case ShipmentChangeElement.PIT_ExtraId4:
                    if (pi != null)
                        return pi.PIT_ExtraId4;
                    break;
                case ShipmentChangeElement.PIT_ExtraId5:
                    if (pi != null)
                        return pi.PIT_ExtraId5;
                    break;
                case ShipmentChangeElement.PIT_ExtraId6:
                    if (pi != null)
                        return pi.PIT_ExtraId6;
                    break;
                case ShipmentChangeElement.PIT_ExtraId7:
                    if (pi != null)
                        return pi.PIT_ExtraId7;
                    break;
                case ShipmentChangeElement.PIT_ExtraId8:
                    if (pi != null)
                        return pi.PIT_ExtraId8;
                    break;
                case ShipmentChangeElement.PIT_Descr:
                    if (pi != null)
                        return pi.PIT_Descr;
                    break;
                case ShipmentChangeElement.PIT_PCC_Id:
                    if (pi != null)
                        return pi.PCC_Code + " " + pi.PCC_Name;
                    break;
                case ShipmentChangeElement.PAC_Quantity:
                    if (pack != null)
                        return pack.PAC_Quantity.ToString();
                    break;
                case ShipmentChangeElement.PAC_Weight:
                    if (pack != null)
                        return Util.CheckForNullDecimalTwoDecimalsStr(pack.PAC_Weight);
                    break;
                case ShipmentChangeElement.PAC_Area:
                    if (pack != null)
                        return Util.CheckForNullDecimalTwoDecimalsStr(pack.PAC_Area);
                    break;
                case ShipmentChangeElement.PAC_Volume:
                    if (pack != null)
                        return Util.CheckForNullDecimalTwoDecimalsStr(pack.PAC_Volume);
                    break;
                case ShipmentChangeElement.PAC_LoadMeter:
                    if (pack != null)
                        return Util.CheckForNullDecimalTwoDecimalsStr(pack.PAC_LoadMeter);
                    break;
                case ShipmentChangeElement.PAC_Width:
                    if (pack != null)
                        return Util.CheckForNullDecimalTwoDecimalsStr(pack.PAC_Width);
                    break;
                case ShipmentChangeElement.PAC_Height:
                    if (pack != null)
                        return Util.CheckForNullDecimalTwoDecimalsStr(pack.PAC_Height);
                    break;
                case ShipmentChangeElement.PAC_Depth:
                    if (pack != null)
                        return Util.CheckForNullDecimalTwoDecimalsStr(pack.PAC_Depth);
                    break;
                case ShipmentChangeElement.PAC_ExtraDimension1:
                    if (pack != null)
                        return Util.CheckForNullDecimalTwoDecimalsStr(pack.PAC_ExtraDimension1);
                    break;
                case ShipmentChangeElement.PAC_ExtraDimension2:
                    if (pack != null)
                        return Util.CheckForNullDecimalTwoDecimalsStr(pack.PAC_ExtraDimension2);
                    break;
                case ShipmentChangeElement.PAC_ExtraDimension3:
                    if (pack != null)
                        return Util.CheckForNullDecimalTwoDecimalsStr(pack.PAC_ExtraDimension3);
                    break;
                case ShipmentChangeElement.PAC_ExtraDimension4:
                    if (pack != null)
                        return Util.CheckForNullDecimalTwoDecimalsStr(pack.PAC_ExtraDimension4);
                    break;
                case ShipmentChangeElement.PAC_ExtraDimension5:
                    if (pack != null)
                        return Util.CheckForNullDecimalTwoDecimalsStr(pack.PAC_ExtraDimension5);
                    break;
                case ShipmentChangeElement.PAC_Text:
                    if (pack != null)
                        return pack.PAC_Text;
                    break;
                case ShipmentChangeElement.PAC_PackageType:
                    if (pack != null)
                        return pack.PAC_PackageType;
                    break;
                case ShipmentChangeElement.PAC_GoodsType:
                    if (pack != null)
                        return pack.PAC_GoodsType;
                    break;
                case ShipmentChangeElement.PAC_PackageId:
                    if (pack != null)
                        return pack.PAC_PackageId;
                    break;
                case ShipmentChangeElement.PAC_ExtraId1:
                    if (pack != null)
                        return pack.PAC_ExtraId1;
                    break;
                case ShipmentChangeElement.PAC_ExtraId2:
                    if (pack != null)
                        return pack.PAC_ExtraId2;
                    break;
                case ShipmentChangeElement.PAC_ExtraId3:
                    if (pack != null)
                        return pack.PAC_ExtraId3;
                    break;
                case ShipmentChangeElement.PAC_ExtraId4:
                    if (pack != null)
                        return pack.PAC_ExtraId4;
                    break;
                case ShipmentChangeElement.PAC_ExtraId5:
                    if (pack != null)
                        return pack.PAC_ExtraId5;
                    break;
                case ShipmentChangeElement.DAM_DAT_Id:
                    if (dam != null)
                        return dam.DAM_DAT_Id.ToString();
                    break;
                case ShipmentChangeElement.DAM_Comment:
                    if (dam != null)
                        return dam.DAM_Comment;
                    break;
                // The loose item balance cases return an empty string at once when no balance was
                // resolved, instead of falling through.
                case ShipmentChangeElement.DLB_LIT_Id:
                    if (dlb != null)
                    {
                        return dlb.LIT_Name;
                    }
                    else
                    {
                        return "";
                    }
                case ShipmentChangeElement.DLB_StartingQuantity:
                    if (dlb != null)
                    {
                        return dlb.DLB_StartingQuantity.ToString();
                    }
                    else
                    {
                        return "";
                    }
                case ShipmentChangeElement.DLB_EndingQuantitiy:
                    if (dlb != null)
                    {
                        return dlb.DLB_EndingQuantity.ToString();
                    }
                    else
                    {
                        return "";
                    }
                case ShipmentChangeElement.SHI_TFR_Id:
                    // The time failure reason name is shown only for a positive DEL_TFR_Id. Both
                    // time failure cases read the delivery rather than the shipment.
                    if (del.DEL_TFR_Id > 0)
                    {
                        return del.TimeFailureReason.Name.ToString();
                    }
                    else
                    {
                        return "";
                    }
                case ShipmentChangeElement.SHI_TimeFailureComment:
                    if (!string.IsNullOrEmpty(del.DEL_TimeFailureComment))
                    {
                        return del.DEL_TimeFailureComment;
                    }
                    else
                    {
                        return "";
                    }
                default://InvoiceAmount, InvoiceFreightAmount, InvoiceCostSAmount, InvoiceTollAmount, InvoiceStandardCost, InvoiceAddServiceAmount, CodFreight, CodAmount, CodTax, CodFeeAmount
                    return "";
            }
            // Reached when an entity case found no matching record and broke out of the switch.
            return "";
        }

        /// <summary>
        /// Formats the proposed value of a shipment change for display. A null value and any
        /// exception both give an empty string. Otherwise the element type chooses plain text, a
        /// parsed date or time, a two-decimal number, minutes, or a name looked up in the cache.
        /// </summary>
        public string GetFormattedChangeNewValue(ShipmentChangeValue scv)
        {
            string rv;

            try
            {
                if (scv.SCV_Value == null)
                {
                    rv = "";
                }
                else
                {
                    DateTime dt;
                    DeliveryLooseItemBalance dlb;
                    LooseItemType lit;
                    int i;
                    TimeFailureReason timeFailureReason;
                    // Plain text elements, the address indexes included, print the raw value with
                    // ToString.
                    switch ((ShipmentChangeElement)scv.SCV_SCE_Id)
                    {
                        case ShipmentChangeElement.ADR_AddrLine1:
                        case ShipmentChangeElement.ADR_AddrLine2:
                        case ShipmentChangeElement.ADR_AddrLine3:
                        case ShipmentChangeElement.ADR_Company:
                        case ShipmentChangeElement.ADR_Street:
                        case ShipmentChangeElement.ADR_StreetNo:
                        case ShipmentChangeElement.ADR_ZipCode:
                        case ShipmentChangeElement.ADR_City:
                        case ShipmentChangeElement.ADR_State:
                        case ShipmentChangeElement.ADR_EntreCode:
                        case ShipmentChangeElement.ADR_Phone:
                        case ShipmentChangeElement.ADR_Fax:
                        case ShipmentChangeElement.ADR_EmailAddress:
                        case ShipmentChangeElement.ADR_Info:
                        case ShipmentChangeElement.DEL_FreightBill:
                        case ShipmentChangeElement.DEL_ProjectNumber:
                        case ShipmentChangeElement.CPR_Name:
                        case ShipmentChangeElement.DEL_GoodsType:
                        case ShipmentChangeElement.DEL_ExternalMessage:
                        case ShipmentChangeElement.DEL_Text:
                        case ShipmentChangeElement.DEL_SenderInstruction:
                        case ShipmentChangeElement.DEL_ExtraText:
                        case ShipmentChangeElement.PIT_Descr:
                        case ShipmentChangeElement.PIT_ExtraId1:
                        case ShipmentChangeElement.PIT_ExtraId2:
                        case ShipmentChangeElement.PIT_ExtraId3:
                        case ShipmentChangeElement.PIT_ExtraId4:
                        case ShipmentChangeElement.PIT_ExtraId5:
                        case ShipmentChangeElement.PIT_ExtraId6:
                        case ShipmentChangeElement.PIT_ExtraId7:
                        case ShipmentChangeElement.PIT_ExtraId8:
                        case ShipmentChangeElement.PriceItemUnit1:
                        case ShipmentChangeElement.PriceItemUnit2:
                        case ShipmentChangeElement.PAC_Text:
                        case ShipmentChangeElement.PAC_PackageType:
                        case ShipmentChangeElement.PAC_GoodsType:
                        case ShipmentChangeElement.PAC_PackageId:
                        case ShipmentChangeElement.PAC_ExtraId1:
                        case ShipmentChangeElement.PAC_ExtraId2:
                        case ShipmentChangeElement.PAC_ExtraId3:
                        case ShipmentChangeElement.PAC_ExtraId4:
                        case ShipmentChangeElement.PAC_ExtraId5:
                        case ShipmentChangeElement.DEL_ExtraId1:
                        case ShipmentChangeElement.DEL_ExtraId2:
                        case ShipmentChangeElement.DEL_ExtraId3:
                        case ShipmentChangeElement.DEL_ExtraId4:
                        case ShipmentChangeElement.DEL_ExtraId5:
                        case ShipmentChangeElement.SHI_AddressIndexFrom:
                        case ShipmentChangeElement.SHI_AddressIndexTo:
                            rv = scv.SCV_Value.ToString();
                            break;

                        case ShipmentChangeElement.DEL_OrderDate:
                        case ShipmentChangeElement.SenderReferenceDate:
                            // Dates parse with DateTime.TryParse under the current culture and
                            // print as a short date; a value that does not parse is shown raw.
                            if (DateTime.TryParse(scv.SCV_Value.ToString(), out dt))
                                rv = dt.ToShortDateString();
                            else
                                rv = scv.SCV_Value.ToString();
                            break;

                        case ShipmentChangeElement.AddressEarliestTime:
                        case ShipmentChangeElement.AddressLatestTime:
                            // Earliest and latest times print as a short time when they parse, and
                            // raw otherwise.
                            if (DateTime.TryParse(scv.SCV_Value.ToString(), out dt))
                                rv = dt.ToShortTimeString();
                            else
                                rv = scv.SCV_Value.ToString();
                            break;
                        
                        case ShipmentChangeElement.DLB_LIT_Id:
                            // The loose item type id is printed as it is, while
                            // GetFormattedChangeExistingValue shows the type's name.
                            rv = scv.SCV_Value.ToString();
                            break;
                        
                        case ShipmentChangeElement.DLB_StartingQuantity:
                        case ShipmentChangeElement.DLB_EndingQuantitiy:
                            // Quantities load the balance by SCV_DLB_Id to find its loose item
                            // type, then prefix the type name. For example, type name Pallet with
                            // value 3 gives "Pallet 3". If the type is not cached, only the value
                            // is shown.
                            dlb = deliveryLooseItemBalanceFactory.Value.Create(null, null);
                            dlb.Load(scv.OFF_Id, scv.SCV_DLB_Id);
                            lit = cache.LooseItemTypes.GetSingle(scv.OFF_Id, dlb.DLB_LIT_Id, true);
                            rv = (lit == null) ? scv.SCV_Value.ToString() : lit.LIT_Name + " " + scv.SCV_Value.ToString();
                            break;
                        case ShipmentChangeElement.SHI_TimeFailureComment:
                            rv = scv.SCV_Value.ToString();
                            break;
                        case ShipmentChangeElement.SHI_TFR_Id:
                            // An id that does not parse becomes 0. A reason that cannot be found
                            // throws on TFR_Name, and the catch then returns an empty string.
                            int.TryParse(scv.SCV_Value.ToString(), out i);
                            timeFailureReason = cache.TimeFailureReasons.GetSingle(scv.OFF_Id, i, true);
                            rv = timeFailureReason.TFR_Name.ToString();
                            break;

                        case ShipmentChangeElement.PIT_Quantity:
                        case ShipmentChangeElement.PIT_Unit1Quantity:
                        case ShipmentChangeElement.PIT_Unit2Quantity:
                        case ShipmentChangeElement.DEL_DistanceKm:
                        case ShipmentChangeElement.DEL_Volume:
                        case ShipmentChangeElement.DEL_Area:
                        case ShipmentChangeElement.DEL_LoadMeter:
                        case ShipmentChangeElement.DEL_Weight:
                        case ShipmentChangeElement.DEL_Packages:
                        case ShipmentChangeElement.DEL_ExtraDimension1:
                        case ShipmentChangeElement.DEL_ExtraDimension2:
                        case ShipmentChangeElement.DEL_ExtraDimension3:
                        case ShipmentChangeElement.DEL_ExtraDimension4:
                        case ShipmentChangeElement.DEL_ExtraDimension5:
                            // Decimal-valued elements share the two-decimal formatter with
                            // GetFormattedChangeExistingValue.
                            rv = Util.CheckForNullDecimalTwoDecimalsStr(scv.SCV_Value);
                            break;
                        case ShipmentChangeElement.PAC_Quantity:
                        case ShipmentChangeElement.PAC_Weight:
                        case ShipmentChangeElement.PAC_Area:
                        case ShipmentChangeElement.PAC_LoadMeter:
                        case ShipmentChangeElement.PAC_Width:
                        case ShipmentChangeElement.PAC_Height:
                        case ShipmentChangeElement.PAC_Depth:
                        case ShipmentChangeElement.PAC_Volume:
                        case ShipmentChangeElement.PAC_ExtraDimension1:
                        case ShipmentChangeElement.PAC_ExtraDimension2:
                        case ShipmentChangeElement.PAC_ExtraDimension3:
                        case ShipmentChangeElement.PAC_ExtraDimension4:
                        case ShipmentChangeElement.PAC_ExtraDimension5:
                            rv = Util.CheckForNullDecimalTwoDecimalsStr(scv.SCV_Value);
                            break;
                        // The price code text comes from the change's own PCC_Code_Value and
                        // PCC_Name_Value, not from SCV_Value.
                        case ShipmentChangeElement.PIT_PCC_Id:
                            rv = scv.PCC_Code_Value + " " + scv.PCC_Name_Value;
                            break;
                        case ShipmentChangeElement.DEL_TimeMinutes:
                            // Convert.ToDecimal throws on a non-numeric value, and the catch turns
                            // that into an empty string.
                            rv = Util.MinutesToString(Convert.ToDecimal(scv.SCV_Value));
                            break;
                        case ShipmentChangeElement.PIT_Remove:
                            // A removal shows the SPI_TXT_RemovePriceItem terminology text
                            // followed by the value.
                            rv = TerminologyProvider.GetTerminology("SPI_TXT_RemovePriceItem") + " " + scv.SCV_Value.ToString();
                            break;
                        case ShipmentChangeElement.PIT_MAS_Id:
                            // An unknown material site yields a single space, because both null
                            // parts print as empty on either side of the separator.
                            int.TryParse(scv.SCV_Value.ToString(), out int mas_id);
                            var mas = cache.MaterialSites.GetSingle(scv.OFF_Id, mas_id, true);
                            rv = mas?.MAS_Code + " " + mas?.MAS_Name;
                            break;
                        case ShipmentChangeElement.DAM_DAT_Id:
                        case ShipmentChangeElement.DAM_Comment:
                        default:
                            // Damage elements and any element not listed have no new-value text.
                            rv = "";
                            break;
                    }
                }
            }
            catch
            {
                // Any failure in formatting, parsing or a lookup yields an empty string rather
                // than an exception.
                rv = "";
            }

            return rv;
        }

        /// <summary>
        /// Resumes worker tasks on a delivery whose creation left them suspended, such as the main
        /// order that CreateConsolidation returns.
        /// </summary>
        public void EndCreateNew(Delivery del)
        {
            del.ResumeWorkerTimerTasks();
        }


        #endregion


    }
}
