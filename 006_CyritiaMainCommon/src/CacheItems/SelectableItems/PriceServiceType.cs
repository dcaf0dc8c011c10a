/*
 * Wraps one cached price service type model as a bindable item. Each PST_ property reads or writes
 * either a field of the held model or a base member (Id, ParentId, Order, Code, Name, Default,
 * Active), and raises a change notice only when the new value differs. GetData fetches models for
 * an office and a list of ids, and Load copies one model into the properties. Related records
 * (service list, emission factors, delivery life cycle, home delivery setting) are looked up in
 * the shared ICache on every read. The price service times and the time-group map are built on
 * first read and kept until their Clear methods run. Load does not reset those two, so after a
 * Load that changes OFF_Id or PST_Id the Clear methods must be called to drop lists built for the
 * old keys.
 */
using Microsoft.Maui.Graphics;
using NodaTime;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Text;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class PriceServiceType : CacheItem<Model.Cache.PriceServiceType>
    {
        /// <summary>
        /// Shared cache that every related-record property queries on each read; nothing fetched
        /// through it is stored here except the two memoised collections below.
        /// </summary>
        protected readonly ICache _cache;
        /// <summary>
        /// Supplies the comparison that fixes the order of PriceServiceTimes; it is only consulted
        /// when that list is first built.
        /// </summary>
        protected readonly IPriceServiceTimeHelper _priceServiceTimeHelper;
        private readonly Lazy<IFilteredListFactory> _implementationV2FilteredListFactory;

        /// <summary>
        /// Memo for PriceServiceTimes. Null means it has not been built yet, and also stays null
        /// when the cache returns null, so in that case the cache is asked again on every read.
        /// </summary>
        private List<PriceServiceTimeServiceType>? _priceServiceTimes = null;
        /// <summary>
        /// Memo for PriceServiceTimesForTimeGroups. Once built, even as an empty map, it is reused
        /// until ClearPriceServiceTimesForTimeGroupsCache sets it back to null.
        /// </summary>
        private Dictionary<int, bool>? _priceServiceTimesForTimeGroups = null;

        /// <summary>
        /// Stored in the base Id. The setter is private, so only Load changes it. Assigning the
        /// same id again raises no notice, so reloading an unchanged model stays silent.
        /// </summary>
        public int PST_Id
        {
            get { return Id; }
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(PST_Id));
                }
            }
        }
        /// <summary>
        /// Stored in the base ParentId and used as the key for the ServiceList lookup, so changing
        /// it changes what every SEL_ property returns.
        /// </summary>
        public int PST_SEL_Id
        {
            get { return ParentId; }
            private set
            {
                if (ParentId != value)
                {
                    ParentId = value;
                    OnPropertyChanged(nameof(PST_SEL_Id));
                }
            }
        }
        /// <summary>
        /// Key for the DeliveryLifeCycle lookup further down.
        /// </summary>
        public int PST_DLC_Id
        {
            get { return _model.PST_DLC_Id; }
            private set
            {
                if (_model.PST_DLC_Id != value)
                {
                    _model.PST_DLC_Id = value;
                    OnPropertyChanged(nameof(PST_DLC_Id));
                }
            }
        }
        /// <summary>
        /// The model holds a plain int, and this property casts it to the enum and back without a
        /// range check. An int with no matching enum member passes through unchanged as an unnamed
        /// enum value.
        /// </summary>
        public PTS_PriceTimeSummarising PST_PTS_Id
        {
            get { return (PTS_PriceTimeSummarising)_model.PST_PTS_Id; }
            private set
            {
                if (_model.PST_PTS_Id != (int)value)
                {
                    _model.PST_PTS_Id = (int)value;
                    OnPropertyChanged(nameof(PST_PTS_Id));
                }
            }
        }
        /// <summary>
        /// Same int-to-enum cast as PST_PTS_Id, applied to the model's distance summarising field.
        /// </summary>
        public PDS_PriceDistanceSummarising PST_PDS_Id
        {
            get { return (PDS_PriceDistanceSummarising)_model.PST_PDS_Id; }
            private set
            {
                if (_model.PST_PDS_Id != (int)value)
                {
                    _model.PST_PDS_Id = (int)value;
                    OnPropertyChanged(nameof(PST_PDS_Id));
                }
            }
        }
        /// <summary>
        /// Shares the enum type with PST_PDS_Id but is kept in its own model field, so the two can
        /// hold different values.
        /// </summary>
        public PDS_PriceDistanceSummarising PST_PDS_Id_Toll
        {
            get { return (PDS_PriceDistanceSummarising)_model.PST_PDS_Id_Toll; }
            private set
            {
                if (_model.PST_PDS_Id_Toll != (int)value)
                {
                    _model.PST_PDS_Id_Toll = (int)value;
                    OnPropertyChanged(nameof(PST_PDS_Id_Toll));
                }
            }
        }
        public int PST_WCA_Id
        {
            get { return _model.PST_WCA_Id; }
            private set
            {
                if (_model.PST_WCA_Id != value)
                {
                    _model.PST_WCA_Id = value;
                    OnPropertyChanged(nameof(PST_WCA_Id));
                }
            }
        }
        public int PST_ROG_Id
        {
            get { return _model.PST_ROG_Id; }
            private set
            {
                if (_model.PST_ROG_Id != value)
                {
                    _model.PST_ROG_Id = value;
                    OnPropertyChanged(nameof(PST_ROG_Id));
                }
            }
        }
        /// <summary>
        /// Key for the HomeDeliverySetting lookup further down.
        /// </summary>
        public int PST_HSE_Id
        {
            get { return _model.PST_HSE_Id; }
            private set
            {
                if (_model.PST_HSE_Id != value)
                {
                    _model.PST_HSE_Id = value;
                    OnPropertyChanged(nameof(PST_HSE_Id));
                }
            }
        }
        public int PST_PCA_Id_FreightBill
        {
            get { return _model.PST_PCA_Id_FreightBill; }
            private set
            {
                if (_model.PST_PCA_Id_FreightBill != value)
                {
                    _model.PST_PCA_Id_FreightBill = value;
                    OnPropertyChanged(nameof(PST_PCA_Id_FreightBill));
                }
            }
        }
        public int PST_PCA_Id_PackageId
        {
            get { return _model.PST_PCA_Id_PackageId; }
            private set
            {
                if (_model.PST_PCA_Id_PackageId != value)
                {
                    _model.PST_PCA_Id_PackageId = value;
                    OnPropertyChanged(nameof(PST_PCA_Id_PackageId));
                }
            }
        }
        /// <summary>
        /// Kept in the base Order rather than in a model field; Load fills it from model.Order.
        /// </summary>
        public int PST_Order
        {
            get { return Order; }
            private set
            {
                if (Order != value)
                {
                    Order = value;
                    OnPropertyChanged(nameof(PST_Order));
                }
            }
        }
        public decimal PST_EmissionFactor
        {
            get { return _model.PST_EmissionFactor; }
            private set
            {
                if (_model.PST_EmissionFactor != value)
                {
                    _model.PST_EmissionFactor = value;
                    OnPropertyChanged(nameof(PST_EmissionFactor));
                }
            }
        }
        public string PST_Code
        {
            get { return Code; }
            private set
            {
                if (Code != value)
                {
                    Code = value;
                    OnPropertyChanged(nameof(PST_Code));
                }
            }
        }
        public string PST_Name
        {
            get { return Name; }
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged(nameof(PST_Name));
                }
            }
        }
        public Color PST_Color
        {
            get { return _model.PST_Color; }
            private set
            {
                if (_model.PST_Color != value)
                {
                    _model.PST_Color = value;
                    OnPropertyChanged(nameof(PST_Color));
                }
            }
        }
        public Color PST_BackgroundColor
        {
            get { return _model.PST_BackgroundColor; }
            private set
            {
                if (_model.PST_BackgroundColor != value)
                {
                    _model.PST_BackgroundColor = value;
                    OnPropertyChanged(nameof(PST_BackgroundColor));
                }
            }
        }
        public bool PST_AvailInternet
        {
            get { return _model.PST_AvailInternet; }
            private set
            {
                if (_model.PST_AvailInternet != value)
                {
                    _model.PST_AvailInternet = value;
                    OnPropertyChanged(nameof(PST_AvailInternet));
                }
            }
        }
        public bool PST_AutoDispatchEnabled
        {
            get { return _model.PST_AutoDispatchEnabled; }
            private set
            {
                if (_model.PST_AutoDispatchEnabled != value)
                {
                    _model.PST_AutoDispatchEnabled = value;
                    OnPropertyChanged(nameof(PST_AutoDispatchEnabled));
                }
            }
        }
        public bool PST_AutoDispatchSingleLeg
        {
            get { return _model.PST_AutoDispatchSingleLeg; }
            private set
            {
                if (_model.PST_AutoDispatchSingleLeg != value)
                {
                    _model.PST_AutoDispatchSingleLeg = value;
                    OnPropertyChanged(nameof(PST_AutoDispatchSingleLeg));
                }
            }
        }
        public bool PST_OffTimeIntermediate
        {
            get { return _model.PST_OffTimeIntermediate; }
            private set
            {
                if (_model.PST_OffTimeIntermediate != value)
                {
                    _model.PST_OffTimeIntermediate = value;
                    OnPropertyChanged(nameof(PST_OffTimeIntermediate));
                }
            }
        }
        public bool PST_OffTimePickup
        {
            get { return _model.PST_OffTimePickup; }
            private set
            {
                if (_model.PST_OffTimePickup != value)
                {
                    _model.PST_OffTimePickup = value;
                    OnPropertyChanged(nameof(PST_OffTimePickup));
                }
            }
        }
        public bool PST_OffTimeDelivery
        {
            get { return _model.PST_OffTimeDelivery; }
            private set
            {
                if (_model.PST_OffTimeDelivery != value)
                {
                    _model.PST_OffTimeDelivery = value;
                    OnPropertyChanged(nameof(PST_OffTimeDelivery));
                }
            }
        }
        /// <summary>
        /// Nullable, so null, true and false are three distinct states; a change from null to false
        /// counts as a change and raises a notice.
        /// </summary>
        public bool? PST_ValidOrder
        {
            get { return _model.PST_ValidOrder; }
            private set
            {
                if (_model.PST_ValidOrder != value)
                {
                    _model.PST_ValidOrder = value;
                    OnPropertyChanged(nameof(PST_ValidOrder));
                }
            }
        }
        public bool? PST_CyritiaDriverAllowAddPackage
        {
            get { return _model.PST_CyritiaDriverAllowAddPackage; }
            private set
            {
                if (_model.PST_CyritiaDriverAllowAddPackage != value)
                {
                    _model.PST_CyritiaDriverAllowAddPackage = value;
                    OnPropertyChanged(nameof(PST_CyritiaDriverAllowAddPackage));
                }
            }
        }
        public bool? PST_ReadyForInvoicing
        {
            get { return _model.PST_ReadyForInvoicing; }
            private set
            {
                if (_model.PST_ReadyForInvoicing != value)
                {
                    _model.PST_ReadyForInvoicing = value;
                    OnPropertyChanged(nameof(PST_ReadyForInvoicing));
                }
            }
        }
        public bool? PST_NotToBeInvoiced
        {
            get { return _model.PST_NotToBeInvoiced; }
            private set
            {
                if (_model.PST_NotToBeInvoiced != value)
                {
                    _model.PST_NotToBeInvoiced = value;
                    OnPropertyChanged(nameof(PST_NotToBeInvoiced));
                }
            }
        }
        public bool PST_ConstructionService
        {
            get { return _model.PST_ConstructionService; }
            private set
            {
                if (_model.PST_ConstructionService != value)
                {
                    _model.PST_ConstructionService = value;
                    OnPropertyChanged(nameof(PST_ConstructionService));
                }
            }
        }
        public bool PST_SkipApprovalForChanges
        {
            get { return _model.PST_SkipApprovalForChanges; }
            private set
            {
                if (_model.PST_SkipApprovalForChanges != value)
                {
                    _model.PST_SkipApprovalForChanges = value;
                    OnPropertyChanged(nameof(PST_SkipApprovalForChanges));
                }
            }
        }
        public bool PST_NoAutoConsolidation
        {
            get { return _model.PST_NoAutoConsolidation; }
            private set
            {
                if (_model.PST_NoAutoConsolidation != value)
                {
                    _model.PST_NoAutoConsolidation = value;
                    OnPropertyChanged(nameof(PST_NoAutoConsolidation));
                }
            }
        }
        public bool PST_NoAutoConsignment
        {
            get { return _model.PST_NoAutoConsignment; }
            private set
            {
                if (_model.PST_NoAutoConsignment != value)
                {
                    _model.PST_NoAutoConsignment = value;
                    OnPropertyChanged(nameof(PST_NoAutoConsignment));
                }
            }
        }
        public bool PST_NoLoadInDispatchScanningOnly
        {
            get { return _model.PST_NoLoadInDispatchScanningOnly; }
            private set
            {
                if (_model.PST_NoLoadInDispatchScanningOnly != value)
                {
                    _model.PST_NoLoadInDispatchScanningOnly = value;
                    OnPropertyChanged(nameof(PST_NoLoadInDispatchScanningOnly));
                }
            }
        }
        public bool PST_TollCalculationEnabled
        {
            get { return _model.PST_TollCalculationEnabled; }
            private set
            {
                if (_model.PST_TollCalculationEnabled != value)
                {
                    _model.PST_TollCalculationEnabled = value;
                    OnPropertyChanged(nameof(PST_TollCalculationEnabled));
                }
            }
        }
        public bool PST_TollLocalCurrency
        {
            get { return _model.PST_TollLocalCurrency; }
            private set
            {
                if (_model.PST_TollLocalCurrency != value)
                {
                    _model.PST_TollLocalCurrency = value;
                    OnPropertyChanged(nameof(PST_TollLocalCurrency));
                }
            }
        }
        public bool PST_TollConsiderVehicleDimensions
        {
            get { return _model.PST_TollConsiderVehicleDimensions; }
            private set
            {
                if (_model.PST_TollConsiderVehicleDimensions != value)
                {
                    _model.PST_TollConsiderVehicleDimensions = value;
                    OnPropertyChanged(nameof(PST_TollConsiderVehicleDimensions));
                }
            }
        }
        public bool PST_TollCalculateRoundTrip
        {
            get { return _model.PST_TollCalculateRoundTrip; }
            private set
            {
                if (_model.PST_TollCalculateRoundTrip != value)
                {
                    _model.PST_TollCalculateRoundTrip = value;
                    OnPropertyChanged(nameof(PST_TollCalculateRoundTrip));
                }
            }
        }
        public bool PST_AllowToRecalculateETAAutomatically
        {
            get { return _model.PST_AllowToRecalculateETAAutomatically; }
            private set
            {
                if (_model.PST_AllowToRecalculateETAAutomatically != value)
                {
                    _model.PST_AllowToRecalculateETAAutomatically = value;
                    OnPropertyChanged(nameof(PST_AllowToRecalculateETAAutomatically));
                }
            }
        }
        public bool PST_AllowToRecalculateRouteAutomatically
        {
            get { return _model.PST_AllowToRecalculateRouteAutomatically; }
            private set
            {
                if (_model.PST_AllowToRecalculateRouteAutomatically != value)
                {
                    _model.PST_AllowToRecalculateRouteAutomatically = value;
                    OnPropertyChanged(nameof(PST_AllowToRecalculateRouteAutomatically));
                }
            }
        }
        /// <summary>
        /// Null and 0 are different values here: the comparison treats a move from null to 0 as a
        /// change.
        /// </summary>
        public int? PST_ServiceTimeFirstStopSeconds
        {
            get { return _model.PST_ServiceTimeFirstStopSeconds; }
            private set
            {
                if (_model.PST_ServiceTimeFirstStopSeconds != value)
                {
                    _model.PST_ServiceTimeFirstStopSeconds = value;
                    OnPropertyChanged(nameof(PST_ServiceTimeFirstStopSeconds));
                }
            }
        }
        public int? PST_ServiceTimeAdditionalStopSeconds
        {
            get { return _model.PST_ServiceTimeAdditionalStopSeconds; }
            private set
            {
                if (_model.PST_ServiceTimeAdditionalStopSeconds != value)
                {
                    _model.PST_ServiceTimeAdditionalStopSeconds = value;
                    OnPropertyChanged(nameof(PST_ServiceTimeAdditionalStopSeconds));
                }
            }
        }
        public bool PST_DisallowSaveOrderWithoutPriceOnInternet
        {
            get { return _model.PST_DisallowSaveOrderWithoutPriceOnInternet; }
            private set
            {
                if (_model.PST_DisallowSaveOrderWithoutPriceOnInternet != value)
                {
                    _model.PST_DisallowSaveOrderWithoutPriceOnInternet = value;
                    OnPropertyChanged(nameof(PST_DisallowSaveOrderWithoutPriceOnInternet));
                }
            }
        }
        public bool PST_AllowSaveOrderWithoutPriceFromEDI
        {
            get { return _model.PST_AllowSaveOrderWithoutPriceFromEDI; }
            private set
            {
                if (_model.PST_AllowSaveOrderWithoutPriceFromEDI != value)
                {
                    _model.PST_AllowSaveOrderWithoutPriceFromEDI = value;
                    OnPropertyChanged(nameof(PST_AllowSaveOrderWithoutPriceFromEDI));
                }
            }
        }
        public bool PST_UseEmissionPricingWeight
        {
            get { return _model.PST_UseEmissionPricingWeight; }
            private set
            {
                if (_model.PST_UseEmissionPricingWeight != value)
                {
                    _model.PST_UseEmissionPricingWeight = value;
                    OnPropertyChanged(nameof(PST_UseEmissionPricingWeight));
                }
            }
        }
        /// <summary>
        /// NodaTime LocalTime is a time of day with no date or time zone; null stays distinct from
        /// midnight.
        /// </summary>
        public LocalTime? PST_EarliestSMSTime
        {
            get { return _model.PST_EarliestSMSTime; }
            private set
            {
                if (_model.PST_EarliestSMSTime != value)
                {
                    _model.PST_EarliestSMSTime = value;
                    OnPropertyChanged(nameof(PST_EarliestSMSTime));
                }
            }
        }
        public LocalTime? PST_LatestSMSTime
        {
            get { return _model.PST_LatestSMSTime; }
            private set
            {
                if (_model.PST_LatestSMSTime != value)
                {
                    _model.PST_LatestSMSTime = value;
                    OnPropertyChanged(nameof(PST_LatestSMSTime));
                }
            }
        }
        /// <summary>
        /// Backed by the base Default; Load fills it from the model's IsDefault.
        /// </summary>
        public bool PST_Default
        {
            get { return Default; }
            private set
            {
                if (Default != value)
                {
                    Default = value;
                    OnPropertyChanged(nameof(PST_Default));
                }
            }
        }
        /// <summary>
        /// Backed by the base Active; Load fills it from the model's IsActive.
        /// </summary>
        public bool PST_Active
        {
            get { return Active; }
            private set
            {
                if (Active != value)
                {
                    Active = value;
                    OnPropertyChanged(nameof(PST_Active));
                }
            }
        }

        /// <summary>
        /// Only OFF_Id and ids reach the data source; parentIds is accepted for the override
        /// signature but not passed on.
        /// </summary>
        public override List<ResultContainer> GetData(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetPriceServiceTypes(OFF_Id, ids);
        }

        /// <summary>
        /// Copies a model field by field through the private setters, so only values that actually
        /// differ raise notices. OFF_Id is set first, so that any lookup triggered by a notice runs
        /// against the new office.
        /// </summary>
        public override void Load(Model.Cache.PriceServiceType model)
        {
            OFF_Id = model.OFF_Id;
            PST_Id = model.Id;
            PST_SEL_Id = model.ParentId;
            PST_DLC_Id = model.PST_DLC_Id;
            // The model's int is cast to the enum here, and the setter casts it back to int before
            // comparing with the stored value.
            PST_PTS_Id = (PTS_PriceTimeSummarising)model.PST_PTS_Id;
            PST_PDS_Id = (PDS_PriceDistanceSummarising)model.PST_PDS_Id;
            PST_PDS_Id_Toll = (PDS_PriceDistanceSummarising)model.PST_PDS_Id_Toll;
            PST_WCA_Id = model.PST_WCA_Id;
            PST_ROG_Id = model.PST_ROG_Id;
            PST_HSE_Id = model.PST_HSE_Id;
            PST_PCA_Id_FreightBill = model.PST_PCA_Id_FreightBill;
            PST_PCA_Id_PackageId = model.PST_PCA_Id_PackageId;
            PST_EmissionFactor = model.PST_EmissionFactor;
            PST_Order = model.Order;
            PST_Code = model.Code;
            PST_Name = model.Name;
            PST_Color = model.PST_Color;
            PST_BackgroundColor = model.PST_BackgroundColor;
            PST_AvailInternet = model.PST_AvailInternet;
            PST_AutoDispatchEnabled = model.PST_AutoDispatchEnabled;
            PST_AutoDispatchSingleLeg = model.PST_AutoDispatchSingleLeg;
            PST_OffTimeIntermediate = model.PST_OffTimeIntermediate;
            PST_OffTimePickup = model.PST_OffTimePickup;
            PST_OffTimeDelivery = model.PST_OffTimeDelivery;
            PST_ValidOrder = model.PST_ValidOrder;
            PST_ReadyForInvoicing = model.PST_ReadyForInvoicing;
            PST_NotToBeInvoiced = model.PST_NotToBeInvoiced;
            PST_ConstructionService = model.PST_ConstructionService;
            PST_SkipApprovalForChanges = model.PST_SkipApprovalForChanges;
            PST_NoAutoConsolidation = model.PST_NoAutoConsolidation;
            PST_NoAutoConsignment = model.PST_NoAutoConsignment;
            PST_NoLoadInDispatchScanningOnly = model.PST_NoLoadInDispatchScanningOnly;
            PST_TollCalculationEnabled = model.PST_TollCalculationEnabled;
            PST_TollLocalCurrency = model.PST_TollLocalCurrency;
            PST_TollConsiderVehicleDimensions = model.PST_TollConsiderVehicleDimensions;
            PST_TollCalculateRoundTrip = model.PST_TollCalculateRoundTrip;
            PST_AllowToRecalculateRouteAutomatically = model.PST_AllowToRecalculateRouteAutomatically;
            PST_AllowToRecalculateETAAutomatically = model.PST_AllowToRecalculateETAAutomatically;
            PST_ServiceTimeFirstStopSeconds = model.PST_ServiceTimeFirstStopSeconds;
            PST_ServiceTimeAdditionalStopSeconds = model.PST_ServiceTimeAdditionalStopSeconds;
            PST_DisallowSaveOrderWithoutPriceOnInternet = model.PST_DisallowSaveOrderWithoutPriceOnInternet;
            PST_UseEmissionPricingWeight = model.PST_UseEmissionPricingWeight;
            PST_AllowSaveOrderWithoutPriceFromEDI = model.PST_AllowSaveOrderWithoutPriceFromEDI;
            PST_EarliestSMSTime = model.PST_EarliestSMSTime;
            PST_LatestSMSTime = model.PST_LatestSMSTime;
            PST_CyritiaDriverAllowAddPackage = model.PST_CyritiaDriverAllowAddPackage;
            // The model exposes IsDefault and IsActive, which map onto the base Default and Active
            // through PST_Default and PST_Active.
            PST_Default = model.IsDefault;
            PST_Active = model.IsActive;
        }

        /// <summary>
        /// Looked up anew on every read, keyed by office and PST_SEL_Id, and can be null when no
        /// matching service list is found.
        /// </summary>
        public ServiceList? ServiceList
        {
            get { return _cache.ServiceLists.GetSingle(OFF_Id, PST_SEL_Id, true); }
        }

        /// <summary>
        /// Prefixes the name with the service list code in parentheses. For example, list code
        /// "EXP" and name "Overnight" give "(EXP) Overnight"; with no service list the result is
        /// just "Overnight".
        /// </summary>
        public string SEL_Code_PST_Name
        {
            get
            {
                // Read once into a local so that the null check and the Code read use the same
                // lookup result.
                var serviceList = this.ServiceList;
                if (serviceList != null)
                {
                    var sb = new StringBuilder();
                    sb.Append('(');
                    sb.Append(serviceList.Code);
                    sb.Append(") ");
                    sb.Append(PST_Name);
                    return sb.ToString();
                }
                else
                {
                    return PST_Name;
                }
            }
        }

        /// <summary>
        /// Each of these three properties calls ServiceList again, so each read is a separate cache
        /// lookup. SEL_Id and SEL_Order fall back to 0 and SEL_Name to null when there is no list.
        /// </summary>
        public int SEL_Id => ServiceList?.SEL_Id ?? 0;

        public string? SEL_Name => ServiceList?.Name;

        public int SEL_Order => ServiceList?.SEL_Order ?? 0;

        /// <summary>
        /// Keyed by this type's PST_Id rather than by the service list, and fetched on every read.
        /// </summary>
        public List<EmissionFactor> EmissionFactors => _cache.EmissionFactors.GetAll(OFF_Id, PST_Id);

        public DeliveryLifeCycle? DeliveryLifeCycle => _cache.DeliveryLifeCycles.GetSingle(OFF_Id, PST_DLC_Id, true);

        public HomeDeliverySetting? HomeDeliverySetting => _cache.HomeDeliverySettings.GetSingle(OFF_Id, PST_HSE_Id, true);

        /// <summary>
        /// On first read, fetches the service times for this office and type, sorts them with the
        /// helper's comparison and keeps the result. Later reads return that same list instance, so
        /// changes made to it by a caller persist until ClearPriceServiceTimes is called.
        /// </summary>
        public List<PriceServiceTimeServiceType>? PriceServiceTimes
        {
            get
            {
                if (_priceServiceTimes == null)
                {
                    var priceServiceTimes = _cache.PriceServiceTimesServiceType.GetAll(OFF_Id, PST_Id);
                    if (priceServiceTimes != null)
                    {
                        // Sorts the list returned by the cache in place; List.Sort is not stable,
                        // so entries the helper ranks as equal may end up in any relative order.
                        priceServiceTimes.Sort((a, b) => { return _priceServiceTimeHelper.ComparePriceServiceTimeModels(a, b); });
                    }
                    _priceServiceTimes = priceServiceTimes;
                }
                return _priceServiceTimes;
            }
        }

        /// <summary>
        /// Forces the next PriceServiceTimes read to fetch and sort again; needed after the
        /// underlying service times or this item's keys change.
        /// </summary>
        public void ClearPriceServiceTimes()
        {
            _priceServiceTimes = null;
        }

        /// <summary>
        /// Builds, once, a map whose keys are the STP_PSM_Id values of this type's service time
        /// service types and whose values are always true, so in practice it works as a set. For
        /// example, rows with STP_PSM_Id 4, 7 and 4 give {4: true, 7: true}.
        /// </summary>
        public Dictionary<int, bool> PriceServiceTimesForTimeGroups 
        { 
            get 
            {
                if (_priceServiceTimesForTimeGroups == null)
                {
                    Dictionary<int, bool> result = new Dictionary<int, bool>();
                    // With OFF_Id or PST_Id still 0, for instance before Load, the map stays
                    // empty, and that empty map is memoised until it is cleared.
                    if (OFF_Id != 0 && PST_Id != 0)
                    {
                        foreach (var serviceTimeServiceType in _cache.ServiceTimeServiceTypes.GetAll(OFF_Id, PST_Id))
                        {
                            // Indexer assignment rather than Add, so a repeated STP_PSM_Id
                            // overwrites the existing entry instead of throwing.
                            result[serviceTimeServiceType.STP_PSM_Id] = true;
                        }
                    }

                    _priceServiceTimesForTimeGroups = result;
                }
                return _priceServiceTimesForTimeGroups; 
            } 
        }

        /// <summary>
        /// Resets the time-group map so the next read rebuilds it from the cache.
        /// </summary>
        public void ClearPriceServiceTimesForTimeGroupsCache()
        {
            _priceServiceTimesForTimeGroups = null;
        }

        /// <summary>
        /// Takes only dependencies and no model; field values arrive through Load, and the cached
        /// collections are built lazily on first read.
        /// </summary>
        public PriceServiceType(ICache cache, IPriceServiceTimeHelper priceServiceTimeHelper, Lazy<IFilteredListFactory> cacheListFactory) 
        {
            _cache = cache;
            _priceServiceTimeHelper = priceServiceTimeHelper;
            _implementationV2FilteredListFactory = cacheListFactory;
        }

    }
}
