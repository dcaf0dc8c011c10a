/*
 * Builds Shipment objects, copies one shipment onto another, and assigns resources (office,
 * driver, vehicle, subcontractor, working session and trailer) and routes to a shipment inside its
 * delivery. The working constructor stores the injected factories and data sources, creates the
 * shipment's owned collections through them, and only then loads an optional model. Copy fills a
 * target made by the shipment factory, holding NoActions on while it writes fields, resource
 * crediting units and extra resources. SetDriver, SetVehicle and SetSubcontractor pass ids through
 * SetResource, which updates crediting units, toll price items and add services. Those three and
 * SetTrailer may then repeat the choice on the next shipment by SHI_Order when the destination
 * address belongs to a hub configured for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Report;
using Cyritia.Main.Common;
using System.Data;
using Cyritia.Main.Message.Server;
using Cyritia.Main.Model;
using Cyritia.Main.Logic;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Order.ResourceCrediting;
using Cyritia.Main.Order.Price;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Order.ResourceCrediting.CreditingCorrectionHelper;
using CreditingCorrection = Cyritia.Main.Order.ResourceCrediting.CreditingCorrectionHelper.CreditingCorrection;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Server.Interfaces.Prices;
using ICache = Cyritia.Main.Common.ICache;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.Data
{
    public partial class Shipment : OrderDataItem<Model.Order.Shipment>, IComparable, IComparable<Data.Shipment>
    {
        /// <summary>
        /// Public mutable field that starts as an empty string rather than null, so callers can
        /// append to or compare it without a null check.
        /// </summary>
        public string _creditNotes = "";

        /// <summary>
        /// One lock object per shipment, created with the instance and never replaced because it is
        /// readonly.
        /// </summary>
        private readonly System.Threading.Lock _indirectEmissionCalculateLock = new();

        /// <summary>
        /// Readonly, so the list reference stays fixed for the shipment's lifetime; only its
        /// contents can change.
        /// </summary>
        private readonly List<ConsignmentSibling> _consignmentSiblings = new();

        /// <summary>
        /// Parameterless-parent constructor: it stores every dependency and then always throws an
        /// exception whose message forbids its use, so no shipment is ever obtained through it; it
        /// passes null as parent to the base constructor.
        /// </summary>
        public Shipment(
            IResourceCreditingUnitListFactory resourceCreditingUnitListFactory,
            IShipmentExtraResourceFactory shipmentExtraResourceFactory,
            ICreditingCorrectionFactory creditingCorrectionFactory,
            Common.CacheItems.Implementation.IFilteredListFactory implementationFilteredListFactory,
            IResourcePriceFactory priceResourcePriceFactory,
            IConsignmentInformationFactory consignmentInformationFactory,
            IResourceCreditingUnitManagerFactory resourceCreditingUnitManagerFactory,
            IWorkingSessionFactory dataWorkingSessionFactory,
            IPriceObjectFactory pricePriceObjectFactory,
            IShipmentFactory dataShipmentFactory,
            IResourceHelperFactory resourceHelperFactory,
            IObservableCollectionExFactory observableCollectionExFactory,
            IListBaseFactory listBaseFactory,
            Common.CacheItems.ImplementationV2.IFilteredListFactory implementationV2FilteredListFactory,
            Report.Items.IReportItemBarCodeFactory reportItemBarCodeFactory,
            IAddressFactory dataAddressFactory,
            IOrderDataStructure orderDataStructureDataSource,
            IPrice priceDataSource,
            ICreditingCorrection creditingCorrectionDataSource,
            IOrder orderDataSource,
            ICyritiaLogger cyritiaLogger,
            IDriverMessageAction driverMessageAction,
            ICache cache,
            IGlobalData globalData,
            IDeliveryFactory deliveryFactory) : base(cyritiaLogger, null)
        {
            _resourceCreditingUnitListFactory = resourceCreditingUnitListFactory;
            _shipmentExtraResourceFactory = shipmentExtraResourceFactory;
            _creditingCorrectionFactory = creditingCorrectionFactory;
            _implementationFilteredListFactory = implementationFilteredListFactory;
            _priceResourcePriceFactory = priceResourcePriceFactory;
            _consignmentInformationFactory = consignmentInformationFactory;
            _resourceCreditingUnitManagerFactory = resourceCreditingUnitManagerFactory;
            _dataWorkingSessionFactory = dataWorkingSessionFactory;
            _pricePriceObjectFactory = pricePriceObjectFactory;
            _dataShipmentFactory = dataShipmentFactory;
            _resourceHelperFactory = resourceHelperFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _listBaseFactory = listBaseFactory;
            _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
            _reportItemBarCodeFactory = reportItemBarCodeFactory;
            _dataAddressFactory = dataAddressFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _priceDataSource = priceDataSource;
            _creditingCorrectionDataSource = creditingCorrectionDataSource;
            _orderDataSource = orderDataSource;
            _driverMessageAction = driverMessageAction;
            _cache = cache;
            _globalData = globalData;
            _dataOrderDeliveryFactory = deliveryFactory;
            throw new Exception("Do not use, only to allow generic");
        }
        /// <summary>
        /// Working constructor. The parent delivery supplies the office id, and the order of steps
        /// matters: the collections are created before SetTimesIfNull, NewCreditingCorrection and
        /// Load, so those calls find the lists already in place.
        /// </summary>
        public Shipment(
            IResourceCreditingUnitListFactory resourceCreditingUnitListFactory,
            IShipmentExtraResourceFactory shipmentExtraResourceFactory,
            ICreditingCorrectionFactory creditingCorrectionFactory,
            Common.CacheItems.Implementation.IFilteredListFactory implementationFilteredListFactory,
            IResourcePriceFactory priceResourcePriceFactory,
            IConsignmentInformationFactory consignmentInformationFactory,
            IResourceCreditingUnitManagerFactory resourceCreditingUnitManagerFactory,
            IWorkingSessionFactory dataWorkingSessionFactory,
            IPriceObjectFactory pricePriceObjectFactory,
            IShipmentFactory dataShipmentFactory,
            IResourceHelperFactory resourceHelperFactory,
            IObservableCollectionExFactory observableCollectionExFactory,
            IListBaseFactory listBaseFactory,
            Common.CacheItems.ImplementationV2.IFilteredListFactory implementationV2FilteredListFactory,
            Report.Items.IReportItemBarCodeFactory reportItemBarCodeFactory,
            IAddressFactory dataAddressFactory,
            IOrderDataStructure orderDataStructureDataSource,
            IPrice priceDataSource,
            ICreditingCorrection creditingCorrectionDataSource,
            IOrder orderDataSource,
            ICyritiaLogger cyritiaLogger,
            IDriverMessageAction driverMessageAction,
            ICache cache,
            IGlobalData globalData,
            IDeliveryFactory deliveryFactory,
            Delivery parent,
            Model.Order.Shipment model = null) : base(cyritiaLogger, parent)
        {
            _resourceCreditingUnitListFactory = resourceCreditingUnitListFactory;
            _shipmentExtraResourceFactory = shipmentExtraResourceFactory;
            _creditingCorrectionFactory = creditingCorrectionFactory;
            _implementationFilteredListFactory = implementationFilteredListFactory;
            _priceResourcePriceFactory = priceResourcePriceFactory;
            _consignmentInformationFactory = consignmentInformationFactory;
            _resourceCreditingUnitManagerFactory = resourceCreditingUnitManagerFactory;
            _dataWorkingSessionFactory = dataWorkingSessionFactory;
            _pricePriceObjectFactory = pricePriceObjectFactory;
            _dataShipmentFactory = dataShipmentFactory;
            _resourceHelperFactory = resourceHelperFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _listBaseFactory = listBaseFactory;
            _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
            _reportItemBarCodeFactory = reportItemBarCodeFactory;
            _dataAddressFactory = dataAddressFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _priceDataSource = priceDataSource;
            _creditingCorrectionDataSource = creditingCorrectionDataSource;
            _orderDataSource = orderDataSource;
            _driverMessageAction = driverMessageAction;
            _cache = cache;
            _globalData = globalData;
            _dataOrderDeliveryFactory = deliveryFactory;
            // The shipment takes its office from the owning delivery, and UpdateResourceHelperData
            // and the resource helper created below depend on this value.
            OFF_Id = parent.OFF_Id;
            // A fresh Guid per instance gives each shipment an identity of its own, distinct even
            // from others that share SHI_Id 0.
            tmpGuid = Guid.NewGuid();

            // The crediting unit list is created with this shipment as its owner, while extra
            // resources below are tied to the parent delivery instead.
            _resourceCreditingUnits = _resourceCreditingUnitListFactory.Create(this);
            _extraResources = _listBaseFactory.Create<ShipmentExtraResource>(parent, null, false, false, false, false);
            _deliveryLogs = _observableCollectionExFactory.Create<DeliveryLog>();
            DeliveryRouteOptimizationLogs = _observableCollectionExFactory.Create<DeliveryRouteOptimizationLog>();
            _creditingCorrections = _observableCollectionExFactory.Create<CreditingCorrection>();

            // Default shipment type set before Load runs, so a shipment built without a model is a
            // delivery-type shipment.
            _model.SHI_STY_Id = (int)Cyritia.Main.Model.Tables.STY_ShipmentType.Delivery;

            // The resource helper is built after OFF_Id is assigned, because it receives that
            // office id at creation.
            _resourceHelper = _resourceHelperFactory.Create(OFF_Id, this);
            SetTimesIfNull();
            NewCreditingCorrection();
            if (model != null)
            {
                Load(model);
            }
            // Reset after Load, so whatever loading did to this flag, a newly constructed shipment
            // never starts with its trail marked as manually set.
            _trailManuallySet = false;
        }

        /// <summary>
        /// Creates the target through the shipment factory under the given delivery, then delegates
        /// all field copying to the static Copy.
        /// </summary>
        public Shipment Copy(CopyMode mode, Delivery del)
        {
            var copy = _dataShipmentFactory.Create(del);
            Copy(this, copy, mode);
            return copy;
        }
        /// <summary>
        /// Copies x onto y according to mode. Exact keeps database ids, address links and address
        /// indexes; every other mode zeroes the ids so y is saved as a new shipment. NoActions is
        /// on for the whole copy and is turned off only at the end, so an exception part way
        /// through leaves it on.
        /// </summary>
        public static void Copy(Shipment x, Shipment y, CopyMode mode)
        {
            y.NoActions = true;
            y.OFF_Id = x.OFF_Id;
            // Only an exact copy keeps the identity and address references; SetAddressReferences
            // relies on both deliveries listing their addresses in the same order.
            if (mode == CopyMode.Exact)
            {
                y.SHI_Id = x.SHI_Id;
                y.SHI_DEL_Id = x.SHI_DEL_Id;
                y.SHI_ADR_Id_From = x.SHI_ADR_Id_From;
                y.SHI_ADR_Id_To = x.SHI_ADR_Id_To;
                y.SHI_DEL_Id_Consignment = x.SHI_DEL_Id_Consignment;
                y.SHI_DEL_Id_StatisticsConsignment = x.SHI_DEL_Id_StatisticsConsignment;
                SetAddressReferences(x, y);
                y.SHI_ExternalId = x.SHI_ExternalId;
                y.SHI_AddressIndexFrom = x.SHI_AddressIndexFrom;
                y.SHI_AddressIndexTo = x.SHI_AddressIndexTo;
                y.SHI_AddressIndexFrom_Suggestion = x.SHI_AddressIndexFrom_Suggestion;
                y.SHI_AddressIndexTo_Suggestion = x.SHI_AddressIndexTo_Suggestion;
            }
            else
            {
                // For new copies the shipment, delivery, address and consignment ids are cleared,
                // and address references and indexes are left as y already has them.
                y.SHI_Id = 0;
                y.SHI_DEL_Id = 0;
                y.SHI_ADR_Id_From = 0;
                y.SHI_ADR_Id_To = 0;
                y.SHI_DEL_Id_Consignment = 0;
                y.SHI_DEL_Id_StatisticsConsignment = 0;
            }
            // Everything from here on is copied in every mode.
            y.SHI_STS_Id = x.SHI_STS_Id;
            y.SHI_STY_Id = x.SHI_STY_Id;
            y.SHI_OFF_Id_Resource = x.SHI_OFF_Id_Resource;
            y.SHI_EMP_Id = x.SHI_EMP_Id;
            y.SHI_WSE_Id = x.SHI_WSE_Id;
            y.SHI_SCO_Id = x.SHI_SCO_Id;
            y.SHI_VHC_Id = x.SHI_VHC_Id;
            y.SHI_VHC_Id_Trailer = x.SHI_VHC_Id_Trailer;
            y.SHI_ROU_OFF_Id = x.SHI_ROU_OFF_Id;
            y.SHI_ROU_Id = x.SHI_ROU_Id;
            y.SHI_PST_Id_ResourcePricing = x.SHI_PST_Id_ResourcePricing;
            y.SHI_REG_Id = x.SHI_REG_Id;
            y.SHI_TAX_Id = x.SHI_TAX_Id;
            y.SHI_CUR_Id = x.SHI_CUR_Id;
            y.SHI_TRA_Id = x.SHI_TRA_Id;
            y.SHI_FBO_Id = x.SHI_FBO_Id;
            y.SHI_Locked = x.SHI_Locked;
            y.SHI_Trashed = x.SHI_Trashed;
            y.SHI_Problem = x.SHI_Problem;
            y.SHI_ValidOrder = x.SHI_ValidOrder;
            y.SHI_NotToBeCredited = x.SHI_NotToBeCredited;
            y.SHI_NoFuelExtra = x.SHI_NoFuelExtra;
            y.SHI_NoCurrencyExtra = x.SHI_NoCurrencyExtra;
            y.SHI_DoNotAutoConsign = x.SHI_DoNotAutoConsign;
            y.SHI_Order = x.SHI_Order;
            y.SHI_ShipmentTypeIndex = x.SHI_ShipmentTypeIndex;
            y.SHI_Info = x.SHI_Info;
            // The manual price is not carried over in NewNoPrice, Consignment, ServiceAgreement
            // and CarLoad modes; for example a Consignment copy keeps y's existing
            // SHI_ManualPrice.
            if (mode != CopyMode.NewNoPrice && mode != CopyMode.Consignment && mode != CopyMode.ServiceAgreement && mode != CopyMode.CarLoad)
            {
                y.SHI_ManualPrice = x.SHI_ManualPrice;
            }
            y.SHI_SharingFactor = x.SHI_SharingFactor;
            y.SHI_SharingFactorManualEdit = x.SHI_SharingFactorManualEdit;
            y.SHI_CustomerManualPrice = x.SHI_CustomerManualPrice;
            y.SHI_CancellationReduction = x.SHI_CancellationReduction;
            y.SHI_ShipmentDate = x.SHI_ShipmentDate;
            // Time window values are written to the model directly instead of through the
            // shipment's own properties.
            y.Model.SHI_EarliestPickupDateTime = x.SHI_EarliestPickupDateTime;
            y.Model.SHI_LatestPickupDateTime = x.SHI_LatestPickupDateTime;
            y.Model.SHI_EarliestDeliveryDateTime = x.SHI_EarliestDeliveryDateTime;
            y.Model.SHI_LatestDeliveryDateTime = x.SHI_LatestDeliveryDateTime;
            y.SHI_TTY_Id_EarliestPickupDate = x.SHI_TTY_Id_EarliestPickupDate;
            y.SHI_TTY_Id_LatestPickupDate = x.SHI_TTY_Id_LatestPickupDate;
            y.SHI_TTY_Id_EarliestDeliveryDate = x.SHI_TTY_Id_EarliestDeliveryDate;
            y.SHI_TTY_Id_LatestDeliveryDate = x.SHI_TTY_Id_LatestDeliveryDate;
            y.SHI_TTY_Id_EarliestPickupTime = x.SHI_TTY_Id_EarliestPickupTime;
            y.SHI_TTY_Id_LatestPickupTime = x.SHI_TTY_Id_LatestPickupTime;
            y.SHI_TTY_Id_EarliestDeliveryTime = x.SHI_TTY_Id_EarliestDeliveryTime;
            y.SHI_TTY_Id_LatestDeliveryTime = x.SHI_TTY_Id_LatestDeliveryTime;
            y.SHI_TimeMinutes = x.SHI_TimeMinutes;
            y.SHI_CustomerTimeMinutes = x.SHI_CustomerTimeMinutes;
            y.SHI_CalculatedTimeMinutes = x.SHI_CalculatedTimeMinutes;
            y.SHI_CalculatedCustomerTimeMinutes = x.SHI_CalculatedCustomerTimeMinutes;
            y.SHI_DrivingTimeMinutes = x.SHI_DrivingTimeMinutes;
            y.SHI_CalculatedDrivingTimeMinutes = x.SHI_CalculatedDrivingTimeMinutes;
            y.SHI_DistanceKM = x.SHI_DistanceKM;
            y.SHI_CalculatedDistanceKM = x.SHI_CalculatedDistanceKM;
            y.SHI_CustomerDistanceKM = x.SHI_CustomerDistanceKM;
            y.SHI_CalculatedCustomerDistanceKM = x.SHI_CalculatedCustomerDistanceKM;
            y.SHI_OdometerStart = x.SHI_OdometerStart;
            y.SHI_OdometerEnd = x.SHI_OdometerEnd;
            y.SHI_FuelUsageStart = x.SHI_FuelUsageStart;
            y.SHI_FuelUsageEnd = x.SHI_FuelUsageEnd;
            y.SHI_AreaWeight = x.SHI_AreaWeight;
            y.SHI_VolumeWeight = x.SHI_VolumeWeight;
            y.SHI_LoadMeterWeight = x.SHI_LoadMeterWeight;
            y.SHI_EmissionEstimate = x.SHI_EmissionEstimate;
            y.SHI_CalculatedEmissionEstimate = x.SHI_CalculatedEmissionEstimate;
            y.SHI_ExtraDimension1Weight = x.SHI_ExtraDimension1Weight;
            y.SHI_ExtraDimension2Weight = x.SHI_ExtraDimension2Weight;
            y.SHI_ExtraDimension3Weight = x.SHI_ExtraDimension3Weight;
            y.SHI_ExtraDimension4Weight = x.SHI_ExtraDimension4Weight;
            y.SHI_ExtraDimension5Weight = x.SHI_ExtraDimension5Weight;
            y.SHI_TripCost = x.SHI_TripCost;
            y.SHI_MainShipment = x.SHI_MainShipment;
            y.SHI_MainShipmentDeductionShare = x.SHI_MainShipmentDeductionShare;
            // Change flags are copied too, so y reports the same pending price, resource, route
            // and lock changes as x.
            y.PriceChanged = x.PriceChanged;
            y.ResourceChanged = x.ResourceChanged;
            y.RouteChanged = x.RouteChanged;
            y.LockedChanged = x.LockedChanged;

            // Runs after the resource ids above are copied, so the helper mirrors y's new office,
            // employee, vehicle, subcontractor, working session and trailer.
            y.UpdateResourceHelperData();
            // y's existing crediting units are discarded and rebuilt from x's.
            y.ResourceCreditingUnits.Clear();
            for (int i = 0; i < x.ResourceCreditingUnits.Count; i++)
            {
                // Units of the three add-service crediting types are skipped unless the mode is
                // Exact; for example a Consignment copy of a shipment with one FixedPrice and one
                // AddService unit gets only the FixedPrice unit.
                if ((x.ResourceCreditingUnits[i].RCU_RCT_Id != (int)ResourceCreditingTypes.AddService
                    && x.ResourceCreditingUnits[i].RCU_RCT_Id != (int)ResourceCreditingTypes.AddServiceMileage
                    && x.ResourceCreditingUnits[i].RCU_RCT_Id != (int)ResourceCreditingTypes.AddServiceDriveTime)
                    || mode == CopyMode.Exact)
                {
                    // Each unit is copied against y's delivery, not x's, so the copy belongs to
                    // the target delivery.
                    y.ResourceCreditingUnits.Add(x.ResourceCreditingUnits[i].Copy(y.Delivery, mode), false);
                }
            }
            // Extra resources are always replaced in full, whatever the mode, each copied with y
            // as its new shipment.
            y.ExtraResources.Clear();
            for (int i = 0; i < x.ExtraResources.Count; i++)
            {
                y.ExtraResources.Add(x.ExtraResources[i].Copy(y, mode), false);
            }
            y.NoActions = false;
        }

        /// <summary>
        /// Pushes the shipment's current resource ids into the resource helper; it must run after
        /// those ids change for the helper to match them.
        /// </summary>
        private void UpdateResourceHelperData()
        {
            _resourceHelper.OFF_Id_Resource = SHI_OFF_Id_Resource;
            _resourceHelper.EMP_Id = SHI_EMP_Id;
            _resourceHelper.VHC_Id = SHI_VHC_Id;
            _resourceHelper.SCO_Id = SHI_SCO_Id;
            _resourceHelper.WSE_Id = SHI_WSE_Id;
            _resourceHelper.VHC_Id_Trailer = SHI_VHC_Id_Trailer;
        }

        public void ClearRoute()
        {
            SHI_ROU_OFF_Id = 0;
            SHI_ROU_Id = 0;
        }

        /// <summary>
        /// The parameter OFF_Id shadows the shipment's own OFF_Id, so the route office comes from
        /// the caller, not from the shipment.
        /// </summary>
        public void SetRoute(int OFF_Id, int ROU_Id)
        {
            SHI_ROU_OFF_Id = OFF_Id;
            SHI_ROU_Id = ROU_Id;
        }

        /// <summary>
        /// Clears the main resource and trailer and then every extra resource. SetTrailer gets
        /// office 0, so it does not call SetResource a second time.
        /// </summary>
        public void ClearResources(UpdateAddServiceResourceModes updateAddServiceResources)
        {
            SetResource(0, 0, 0, 0, 0, updateAddServiceResources);
            SetTrailer(0, 0);
            foreach (var extraResource in _extraResources)
            {
                extraResource.ClearResources();
            }
        }

        /// <summary>
        /// Copies this shipment's resource onto the crediting units of the add services linked to
        /// it. Disabled does nothing, Always overwrites every unit, and any other mode skips units
        /// whose resource was manually edited.
        /// </summary>
        internal void UpdateAddServices(UpdateAddServiceResourceModes updateAddServiceResources)
        {
            if (updateAddServiceResources == UpdateAddServiceResourceModes.Disabled)
            {
                return;
            }
            foreach (var addService in Delivery.AddServices)
            {
                // An add service matches by saved shipment id, or by object reference for unsaved
                // shipments whose SHI_Id is still 0, which would otherwise match every add service
                // with PAS_SHI_Id 0.
                if ((SHI_Id != 0 && SHI_Id == addService.PAS_SHI_Id) || addService.Shipment == this)
                {
                    foreach (var resourceCreditingUnit in addService.ResourceCreditingUnits)
                    {
                        if (updateAddServiceResources == UpdateAddServiceResourceModes.Always || !resourceCreditingUnit.RCU_ManualEditResource)
                        {
                            resourceCreditingUnit.SetResource(SHI_OFF_Id_Resource, SHI_EMP_Id, SHI_VHC_Id, SHI_SCO_Id, SHI_WSE_Id);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether driver and vehicle may be changed independently. Office 0 gives false; a
        /// shipment not dated today gives true; otherwise the cached office setting decides, and an
        /// office missing from the cache gives false.
        /// </summary>
        private bool AllowChangeDriverAndVehicleSeparately(int OFF_Id)
        {
            if (OFF_Id == 0)
            {
                return false;
            }
            // The shipment date wins over the delivery order date when it is set.
            if ((SHI_ShipmentDate ?? Delivery.DEL_OrderDate) != Time.TodayLocalDate)
            {
                return true;
            }
            var office = _cache.Offices.GetSingle(OFF_Id);
            if (office == null)
            {
                return false;
            }
            return office.OFF_DispatchAllowVehicleAndDriverIndependently;
        }

        /// <summary>
        /// Central setter for the resource ids; the other Set methods go through it. It can throw
        /// on subcontractor conflicts, clears the trailer when the office changes, flags emission
        /// recalculation when the vehicle changes, and raises change notifications for the derived
        /// resource properties at the end.
        /// </summary>
        public void SetResource(int OFF_Id_Resource, int EMP_Id = 0, int VHC_Id = 0, int SCO_Id = 0, int WSE_Id = 0, UpdateAddServiceResourceModes updateAddServiceResources = UpdateAddServiceResourceModes.IfNotManuallyChanged)
        {
            // The check uses the shipment's current values, before the new ids are assigned: it
            // throws when the shipment already holds a subcontractor together with an employee,
            // vehicle or working session.
            if (SHI_SCO_Id != 0)
            {
                if (SHI_EMP_Id != 0 || SHI_VHC_Id != 0 || SHI_WSE_Id != 0)
                {
                    throw new ArgumentException($"Cannot set subcontractor id combined with employee/vehicle/workingsession id. SHI_Id: {SHI_Id} SHI_DEL_Id: {SHI_DEL_Id} SCO_Id: {SCO_Id} EMP_Id: {EMP_Id} VHC_Id: {VHC_Id} WSE_Id: {WSE_Id}");
                }
            }

            // A trailer belongs to one office, so moving the resource to another office drops it;
            // SetTrailer relies on this when it changes office.
            if (SHI_OFF_Id_Resource != OFF_Id_Resource)
            {
                SHI_VHC_Id_Trailer = 0;
            }

            // Compared before assignment; only a real vehicle change marks the delivery's emission
            // estimate as stale and queues the emission task.
            if (VHC_Id != SHI_VHC_Id)
            {
                Delivery.EmissionEstimateDataChanged = true;
                Delivery.AddPendingWorkerTimerTaskTypesChange(Delivery.PendingWorkerTimerTaskTypes.Emission);
            }

            SHI_OFF_Id_Resource = OFF_Id_Resource;
            SHI_EMP_Id = EMP_Id;
            SHI_VHC_Id = VHC_Id;
            SHI_SCO_Id = SCO_Id;
            SHI_WSE_Id = WSE_Id;

            // Crediting units receive the resource when actions are not applied, or when the
            // settings explicitly ask for copying.
            if (!Delivery.Settings.ApplyActions || Delivery.Settings.CopyResourceToCreditUnits)
            {
                PropagateResourceToCreditUnits();
            }

            // With toll enabled and the price service type summarising toll the matching way,
            // FixedPrice price items whose PIT_RCU_Id is 1 get the same resource through the
            // helper without raising events; the working session id is not passed to them.
            if (Delivery.TollEnabled && Delivery.PriceServiceType?.PST_PDS_Id_Toll == PDS_PriceDistanceSummarising.PST_PDS_Id_Toll)
            {
                foreach (var priceItem in Delivery.PriceItems.Where(pi => pi.ResourceCreditingUnit.RCU_RCT_Id == (int)ResourceCreditingTypes.FixedPrice && pi.PIT_RCU_Id == 1))
                {
                    priceItem.ResourceCreditingUnit.ResourceHelper.SetResourceWithoutTriggeringEvents(OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id, false);
                }
            }

            // Add services are updated last, after the shipment's own ids are final, because
            // UpdateAddServices reads SHI_* values.
            UpdateAddServices(updateAddServiceResources);

            OnPropertyChanged("NoResource");
            OnPropertyChanged("ResourceMissing");
            OnPropertyChanged("ResourceCode");
            OnPropertyChanged("ResourceName");
            OnPropertyChanged("SecondaryResourceCode");
            OnPropertyChanged("SecondaryResourceName");
            OnPropertyChanged("DirectDispatchIsEnabled");
        }

        public void SetSubcontractor(int OFF_Id, int SCO_Id, UpdateAddServiceResourceModes updateAddServiceResources)
        {
            // A subcontractor replaces employee, vehicle and working session, all passed as 0,
            // which SetResource would not accept together with a subcontractor.
            SetResource(OFF_Id, 0, 0, SCO_Id, 0, updateAddServiceResources);
            // Update recustomer
            if (Delivery.ShipmentCount > SHI_Order && AddressTo.ADR_HUB_Id > 0 && OFF_Id > 0 && AddressTo.Hub.HUB_SameSubcontractorAfterSplittingOrAssigning)
            {
                // The next shipment is found by SHI_Order + 1, and the recursive call can continue
                // through a chain of hub shipments.
                var recu = Delivery.Shipments.FirstOrDefault(a => a.SHI_Order == SHI_Order + 1);
                // Only a next shipment with no subcontractor (id 0 or below) takes over this one,
                // so an existing choice there is kept.
                if (recu.SHI_SCO_Id <= 0)
                {
                    recu.SetSubcontractor(OFF_Id, SHI_SCO_Id, updateAddServiceResources);
                }
            }
        }
        
        /// <summary>
        /// Looks up the working session for a driver or vehicle in the database. Together with
        /// AllowChangeDriverAndVehicleSeparately, a lookup only happens for a shipment dated today
        /// whose office is missing from the cache or does not allow independent change.
        /// </summary>
        private WorkingSession GetCurrentWorkingSession(int OFF_Id,int EMP_Id,int VHC_Id)
        {
            // Nothing to look up without an office or without either a driver or a vehicle.
            if (OFF_Id == 0 || (EMP_Id == 0 && VHC_Id == 0))
            {
                return null;
            }

            if (AllowChangeDriverAndVehicleSeparately(OFF_Id))
            {
                return null;
            }
            if ((SHI_ShipmentDate ?? Delivery.DEL_OrderDate) != Time.TodayLocalDate)
            {
                return null;
            }

            DataSet dataSet;
            // An empty data set means no current session; otherwise the first row of the first
            // table is loaded into a new working session.
            if (Util.DataSetEmpty(dataSet = _orderDataSource.GetWorkingSession(OFF_Id, EMP_Id, VHC_Id)))
            {
                return null;
            }
            var wse = _dataWorkingSessionFactory.Create();
            wse.LoadFromDb(dataSet.Tables[0].Rows[0]);
            return wse;
        }
        
        /// <summary>
        /// Sets the driver and picks a matching vehicle: a current working session supplies both,
        /// and without one the manually set vehicle is used, or the original one. isSettingManually
        /// records the driver for SetVehicle to use later.
        /// </summary>
        public void SetDriver(int OFF_Id, int EMP_Id, UpdateAddServiceResourceModes updateAddServiceResources, bool isSettingManually = false)
        {
            WorkingSession wse = null;
            int VHC_Id, WSE_Id;

            // If emp is set from office different than current, clear vehicle and wsu.
            if (OFF_Id != 0 && SHI_OFF_Id_Resource != OFF_Id)
            {
                // Vehicle and working session from another office do not apply once the driver
                // comes from a new office.
                VHC_Id = 0;
                WSE_Id = 0;
            }
            else
            {
                VHC_Id = SHI_VHC_Id;
                WSE_Id = SHI_WSE_Id;
            }

            // A lookup only happens when the driver or the office actually changes; setting the
            // same driver again keeps the current vehicle and session.
            if (SHI_EMP_Id != EMP_Id || SHI_OFF_Id_Resource != OFF_Id)
            {
                wse = GetCurrentWorkingSession(OFF_Id, EMP_Id, 0);
                if (wse != null)
                {
                    WSE_Id = wse.WSE_Id;
                    VHC_Id = wse.VHC_Id;
                }
                else
                {
                    WSE_Id = 0;
                    // This fallback replaces the value chosen above even when the office changed,
                    // for example a manually set vehicle 12 is kept rather than cleared to 0.
                    VHC_Id = _manuallySetVHC_Id ?? _origSHI_VHC_Id;
                }
            }

            // The previous driver is kept so the next shipment is only updated if it had no driver
            // or shared this one's old driver.
            int tmpEMP = SHI_EMP_Id;
            // Add services are always updated in IfNotManuallyChanged mode here; the caller's mode
            // is only passed on to the next shipment.
            SetResource(OFF_Id, EMP_Id, VHC_Id, 0, WSE_Id , UpdateAddServiceResourceModes.IfNotManuallyChanged);

            if (isSettingManually)
            {
                _manuallySetEMP_Id = EMP_Id;
            }
            // Update recustomer
            if (Delivery.ShipmentCount > SHI_Order && AddressTo.ADR_HUB_Id > 0 && OFF_Id > 0 && AddressTo.Hub.HUB_SameDriverAfterSplittingOrAssigning)
            {
                var recu = Delivery.Shipments.FirstOrDefault(a => a.SHI_Order == SHI_Order + 1);
                // Example: shipment 1 changes driver 5 to 7; shipment 2 with driver 5 or 0 gets
                // driver 7, while one with driver 9 is left alone.
                if (recu.SHI_EMP_Id == 0 || recu.SHI_EMP_Id == tmpEMP)
                {
                    recu.SetDriver(OFF_Id, SHI_EMP_Id, updateAddServiceResources, isSettingManually);
                }
            }
        }

        /// <summary>
        /// Mirror of SetDriver for vehicles: a working session found for the vehicle supplies the
        /// driver, otherwise the manually set driver or the original one is used, and
        /// isSettingsManually records the vehicle for SetDriver.
        /// </summary>
        public void SetVehicle(int OFF_Id, int VHC_Id, UpdateAddServiceResourceModes updateAddServiceResources, bool isSettingsManually = false)
        {
            WorkingSession wse = null;
            int EMP_Id, WSE_Id;

            // If vhc is set from office different than current, clear driver and wsu.
            if (OFF_Id != 0 && SHI_OFF_Id_Resource != OFF_Id)
            {
                // A driver and working session from another office are dropped when the vehicle
                // comes from a new office.
                EMP_Id = 0;
                WSE_Id = 0;
            }
            else
            {
                EMP_Id = SHI_EMP_Id;
                WSE_Id = SHI_WSE_Id;
            }

            if (SHI_VHC_Id != VHC_Id || SHI_OFF_Id_Resource != OFF_Id)
            {
                wse = GetCurrentWorkingSession(OFF_Id, 0, VHC_Id);
                if (wse != null)
                {
                    WSE_Id = wse.WSE_Id;
                    EMP_Id = wse.EMP_Id;
                }
                else
                {
                    WSE_Id = 0;
                    // As in SetDriver, this fallback applies even when the office changed and the
                    // driver was cleared above.
                    EMP_Id = _manuallySetEMP_Id ?? _origSHI_EMP_Id;
                }
            }

            // The old vehicle is kept to decide whether the next shipment followed this one and
            // should follow again.
            var tmpVehicleId = SHI_VHC_Id;
            SetResource(OFF_Id, EMP_Id, VHC_Id, 0, WSE_Id, UpdateAddServiceResourceModes.IfNotManuallyChanged);
            
            if (isSettingsManually)
            {
                _manuallySetVHC_Id = VHC_Id;
            }
            // Update recustomer
            if (Delivery.ShipmentCount > SHI_Order && AddressTo.ADR_HUB_Id > 0 && AddressTo.Hub.HUB_SameVehicleAfterSplittingOrAssigning)
            {
                var recu = Delivery.Shipments.FirstOrDefault(a => a.SHI_Order == SHI_Order + 1);
                // The next shipment takes the new vehicle only if it had none or had the same
                // vehicle as this one before the change; unlike SetDriver, the hub condition here
                // does not check OFF_Id.
                if (recu.SHI_VHC_Id == 0 || recu.SHI_VHC_Id == tmpVehicleId)
                {
                    recu.SetVehicle(OFF_Id, SHI_VHC_Id, updateAddServiceResources, isSettingsManually);
                }
            }
        }

        /// <summary>
        /// Set trailer of shipment
        /// </summary>
        public void SetTrailer(int OFF_Id, int VHC_Id_Trailer)
        {
            // Moving to another office first resets the whole resource through SetResource, which
            // also clears the trailer, so the trailer id captured next is 0 in that case.
            if (OFF_Id != 0 && SHI_OFF_Id_Resource != OFF_Id)
            {
                SetResource(OFF_Id, 0, 0, 0, 0, UpdateAddServiceResourceModes.IfNotManuallyChanged);
            }
            var tmpTrailerId = SHI_VHC_Id_Trailer;
            SHI_VHC_Id_Trailer = VHC_Id_Trailer;

            // Update recustomer
            if (Delivery.ShipmentCount > SHI_Order && AddressTo.ADR_HUB_Id > 0 && AddressTo.Hub.HUB_SameTrailerAfterSplittingOrAssigning)
            {
                var recu = Delivery.Shipments.FirstOrDefault(a => a.SHI_Order == SHI_Order + 1);
                // A next shipment with no trailer, or with this shipment's previous trailer, takes
                // the new one; after an office change only a next shipment with no trailer
                // matches.
                if (recu.SHI_VHC_Id_Trailer == 0 || recu.SHI_VHC_Id_Trailer == tmpTrailerId)
                {
                    recu.SetTrailer(OFF_Id, SHI_VHC_Id_Trailer);
                }
            }
        }                                

        /// <summary>
        /// Points y's from and to addresses at the addresses in y's delivery at the same positions
        /// that x's addresses hold in x's delivery. A side whose address is not found is left
        /// unchanged, and the method always returns true.
        /// </summary>
        public static bool SetAddressReferences(Shipment x, Shipment y)
        {
            int i;
            i = x.GetAddressIndex(x.AddressFrom);
            if (i != -1)
            {
                y._addressFrom = y.Delivery.Addresses[i];
            }

            i = x.GetAddressIndex(x.AddressTo);
            if (i != -1)
            {
                y._addressTo = y.Delivery.Addresses[i];
            }

            return true;
        }

        /// <summary>
        /// Finds an address by reference, not by value, in this shipment's delivery, returning its
        /// position or -1 when it is absent; two equal-looking but separate Address objects do not
        /// match.
        /// </summary>
        private int GetAddressIndex(Address a)
        {
            int i = 0;
            for (i = 0; i < Delivery.Addresses.Count; i++)
            {
                if (Delivery.Addresses[i] == a)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
