/*
 * Holds one resource crediting unit of a delivery: it wraps a model record and links it to the
 * shipment, additional service, price item, address or original unit it belongs to. Property
 * setters write to the model and raise change notifications. Most of them also mark the unit
 * dirty, and that triggers a refresh of the linked price item and any correction. Resource ids are
 * mirrored into a resource helper that resolves the employee, vehicle, subcontractor and
 * suppliers. CalculateResourcePrice fills the price container according to which parent link is
 * set. SaveToDB, DeleteFromDB and Copy move the record to storage or into another delivery.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Price;
using Cyritia.Main.Order.Price.PriceContainers;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using Employee = Cyritia.Main.Common.CacheItems.SelectableItems.Employee;
using Office = Cyritia.Main.Common.CacheItems.SelectableItems.Office;
using Subcontractor = Cyritia.Main.Common.CacheItems.SelectableItems.Subcontractor;
using Supplier = Cyritia.Main.Common.CacheItems.SelectableItems.Supplier;
using Vehicle = Cyritia.Main.Common.CacheItems.SelectableItems.Vehicle;

namespace Cyritia.Main.Order.Data
{
    [ClassAccess(AOB_AccessObject.ResourceCreditingUnit)]
    public class ResourceCreditingUnit : OrderDataItem<Model.Order.ResourceCreditingUnit>, IComparable
    {
        /// <summary>
        /// Factory dependencies are kept so that Copy can build new units and
        /// CalculateResourcePrice can get a fresh price calculator.
        /// </summary>
        protected readonly IResourcePriceContainerFactory _resourcePriceContainerFactory;
        protected readonly IResourceCreditingUnitFactory _resourceCreditingUnitFactory;
        protected readonly IResourceHelperFactory _resourceHelperFactory;
        protected readonly IResourcePriceFactory _priceResourcePriceFactory;
        protected readonly ICache _cache;
        protected readonly IOrderDataStructure _orderDataStructureDataSource;

        /// <summary>
        /// Only one parent link is expected to drive pricing; GetParentType checks them in a fixed
        /// priority order.
        /// </summary>
        private Shipment _shipment = null;
        private AddService _addService = null;
        private PriceItem _priceItem = null;
        private CorrectionCreditingUnit _correctionCreditingUnit = null;
        private Address _address = null;
        /// <summary>
        /// Price rows for this unit; the constructor creates it and links it back to this unit, and
        /// CalculateResourcePrice clears and refills it.
        /// </summary>
        public ResourcePriceContainer ResourcePrice;

        /// <summary>
        /// Only carried across by Copy; nothing in this class reads it.
        /// </summary>
        private decimal? _origPRI_PriceStandard = null;

        /// <summary>
        /// Copied by Copy; nothing in this class acts on it.
        /// </summary>
        public bool MarkedForDeletion = false;

        /// <summary>
        /// Keeps its own copy of the office, employee, vehicle and subcontractor ids, so every
        /// resource id setter and UpdateResourceHelperData must push values into it.
        /// </summary>
        private readonly IResourceHelper _resourceHelper;

        /// <summary>
        /// When set, this unit is a main shipment deduction derived from the referenced unit, and
        /// it takes priority over every other parent link.
        /// </summary>
        private ResourceCreditingUnit _mainShipmentDeductionOriginalCreditingUnit = null;

        /// <summary>
        /// Lazy caches for the first supplier bill and salary record; each loaded flag ensures the
        /// lookup runs at most once, even when it returns null.
        /// </summary>
        private DeliverySupplierBillInformation _firstSupplierBill;
        private bool _firstSupplierBillLoaded = false;
        private DeliverySalaryInformation _firstSalary;
        private bool _firstSalaryLoaded = false;

        /// <summary>
        /// Called from the DataChanged setter so a linked price item can recompute its resource
        /// crediting units after an edit; does nothing when no price item is linked.
        /// </summary>
        protected void OnResourceCreditingUnitChanged()
        {
            if (PriceItem == null)
                return;

            PriceItem.RefreshResourceCreditingUnits();
        }

        /// <summary>
        /// Returns a new array each call, so callers can reorder or resize it without touching the
        /// container's list, though the PriceObject instances are shared.
        /// </summary>
        public PriceObject[] ResourcePriceObjects
        {
            get
            {
                List<PriceObject> list = new List<PriceObject>();
                list.AddRange(ResourcePrice.Prices);
                return list.ToArray();
            }
        }

        /// <summary>
        /// The owning delivery is the base Parent; the getter yields null if Parent is some other
        /// type.
        /// </summary>
        public Delivery Delivery
        {
            get { return Parent as Delivery; }
            set { Parent = value; }
        }

        public Shipment Shipment
        {
            get { return _shipment; }
            set { _shipment = value; }
        }

        public AddService AddService
        {
            get { return _addService; }
            set { _addService = value; }
        }

        public PriceItem PriceItem
        {
            get { return _priceItem; }
            set { _priceItem = value; }
        }

        public Address Address
        {
            get { return _address; }
            set { _address = value; }
        }

        public CorrectionCreditingUnit CorrectionCreditingUnit
        {
            get { return _correctionCreditingUnit; }
            set { _correctionCreditingUnit = value; }
        }

        /// <summary>
        /// Maps the generic item id used by the base class onto RCU_Id.
        /// </summary>
        override public int XXX_Id
        {
            get { return RCU_Id; }
            set { RCU_Id = value; }
        }

        /// <summary>
        /// Also raises Office, because that lookup depends on the office id.
        /// </summary>
        override public int OFF_Id
        {
            get
            {
                return _model.OFF_Id;
            }
            set
            {
                if (_model.OFF_Id != value)
                {
                    _model.OFF_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("OFF_Id");
                    OnPropertyChanged("Office");
                }
            }
        }

        public int RCU_Id
        {
            get
            {
                return _model.RCU_Id;
            }
            set
            {
                if (_model.RCU_Id != value)
                {
                    _model.RCU_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("RCU_Id");
                }
            }
        }

        /// <summary>
        /// Also raises ResourceCreditingUnitType, whose cache lookup uses this id.
        /// </summary>
        public int RCU_RCT_Id
        {
            get
            {
                return _model.RCU_RCT_Id;
            }
            set
            {
                if (_model.RCU_RCT_Id != value)
                {
                    _model.RCU_RCT_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("RCU_RCT_Id");
                    OnPropertyChanged("ResourceCreditingUnitType");
                }
            }
        }

        /// <summary>
        /// Raises the dependent status names before marking the unit dirty, so listeners see the
        /// new status before the DataChanged refresh runs.
        /// </summary>
        public int RCU_RCS_Id
        {
            get
            {
                return _model.RCU_RCS_Id;
            }
            set
            {
                if (_model.RCU_RCS_Id != value)
                {
                    _model.RCU_RCS_Id = value;
                    OnPropertyChanged("RCU_RCS_Id");
                    OnPropertyChanged("ResourceCreditingStatus");
                    OnPropertyChanged("ResourceStatusName");
                    DataChanged = true;
                }
            }
        }

        /// <summary>
        /// The status as first loaded, taken from the model's original snapshot; 0 when no original
        /// of the model type exists.
        /// </summary>
        public int RCU_RCS_Id_Original
        {
            get
            {
                if (_model.GetOriginal() is Model.Order.ResourceCreditingUnit o)
                    return o.RCU_RCS_Id;
                return 0;
            }
        }

        /// <summary>
        /// This setter does not set DataChanged, so assigning the link alone does not trigger a
        /// price item or correction refresh.
        /// </summary>
        public int RCU_RCU_Id_MainShipmentDeductionOriginal
        {
            get
            {
                return _model.RCU_RCU_Id_MainShipmentDeductionOriginal;
            }
            set
            {
                if (_model.RCU_RCU_Id_MainShipmentDeductionOriginal != value)
                {
                    _model.RCU_RCU_Id_MainShipmentDeductionOriginal = value;
                    OnPropertyChanged("RCU_RCU_Id_MainShipmentDeductionOriginal");
                }
            }
        }

        public int RCU_STS_Id
        {
            get
            {
                return _model.RCU_STS_Id;
            }
            set
            {
                if (_model.RCU_STS_Id != value)
                {
                    _model.RCU_STS_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("RCU_STS_Id");
                    OnPropertyChanged("StatusName");
                    OnPropertyChanged("Status");
                }
            }
        }

        public int RCU_DEL_Id
        {
            get
            {
                return _model.RCU_DEL_Id;
            }
            set
            {
                if (_model.RCU_DEL_Id != value)
                {
                    _model.RCU_DEL_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("RCU_DEL_Id");
                }
            }
        }

        public int RCU_SHI_Id
        {
            get
            {
                return _model.RCU_SHI_Id;
            }
            set
            {
                if (_model.RCU_SHI_Id != value)
                {
                    _model.RCU_SHI_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("RCU_SHI_Id");
                }
            }
        }

        public int RCU_PAS_Id
        {
            get
            {
                return _model.RCU_PAS_Id;
            }
            set
            {
                if (_model.RCU_PAS_Id != value)
                {
                    _model.RCU_PAS_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("RCU_PAS_Id");
                }
            }
        }

        public int RCU_PIT_Id
        {
            get
            {
                return _model.RCU_PIT_Id;
            }
            set
            {
                if (_model.RCU_PIT_Id != value)
                {
                    _model.RCU_PIT_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("RCU_PIT_Id");
                }
            }
        }

        public int RCU_ADR_Id
        {
            get
            {
                return _model.RCU_ADR_Id;
            }
            set
            {
                if (_model.RCU_ADR_Id != value)
                {
                    _model.RCU_ADR_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("RCU_ADR_Id");
                }
            }
        }

        /// <summary>
        /// The helper is updated before the equality check, so it is synchronised even when the
        /// model already holds the value.
        /// </summary>
        public int RCU_OFF_Id_Resource
        {
            get
            {
                return _model.RCU_OFF_Id_Resource;
            }
            set
            {
                _resourceHelper.OFF_Id_Resource = value;

                if (_model.RCU_OFF_Id_Resource != value)
                {
                    _model.RCU_OFF_Id_Resource = value;
                    DataChanged = true;
                    OnPropertyChanged("RCU_OFF_Id_Resource");
                    OnPropertyChanged("ResourceName");
                    OnPropertyChanged("ResourceAndSecondaryResourceName");
                }
            }
        }

        /// <summary>
        /// Changing the employee changes the resolved resource, so every resource-derived property
        /// is announced along with Employee.
        /// </summary>
        public int RCU_EMP_Id
        {
            get
            {
                return _model.RCU_EMP_Id;
            }
            set
            {
                _resourceHelper.EMP_Id = value;

                if (_model.RCU_EMP_Id != value)
                {
                    _model.RCU_EMP_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("RCU_EMP_Id");
                    OnPropertyChanged("ResourceName");
                    OnPropertyChanged("ResourceAndSecondaryResourceName");
                    OnPropertyChanged("Resource");
                    OnPropertyChanged("SecondaryResource");
                    OnPropertyChanged("ResourceSupplier");
                    OnPropertyChanged("SecondaryResourceSupplier");
                    OnPropertyChanged("Employee");
                }
            }
        }

        /// <summary>
        /// Same pattern as RCU_EMP_Id: the helper is updated first, then the resource-derived
        /// properties are raised along with Vehicle.
        /// </summary>
        public int RCU_VHC_Id
        {
            get
            {
                return _model.RCU_VHC_Id;
            }
            set
            {
                _resourceHelper.VHC_Id = value;

                if (_model.RCU_VHC_Id != value)
                {
                    _model.RCU_VHC_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("RCU_VHC_Id");
                    OnPropertyChanged("ResourceName");
                    OnPropertyChanged("ResourceAndSecondaryResourceName");
                    OnPropertyChanged("Resource");
                    OnPropertyChanged("SecondaryResource");
                    OnPropertyChanged("ResourceSupplier");
                    OnPropertyChanged("SecondaryResourceSupplier");
                    OnPropertyChanged("Vehicle");
                }
            }
        }

        /// <summary>
        /// The automatic cost price item is looked up while the model still holds the old
        /// subcontractor, before the new id is stored.
        /// </summary>
        public int RCU_SCO_Id
        {
            get
            {
                return _model.RCU_SCO_Id;
            }
            set
            {
                _resourceHelper.SCO_Id = value;

                if (_model.RCU_SCO_Id != value)
                {
                    var autoCostPriceItem = GetAutomaticCostPriceItem();
                    if (autoCostPriceItem != null
                        && autoCostPriceItem.PIT_ContractorInvoiceDone == false
                        && autoCostPriceItem.PIT_ContractorInvoiceNo == "")
                    {
                        // If user has changed the subcontractor before saving,
                        // don't use the previous currency if it could cause a
                        // price save validation to fail.
                        autoCostPriceItem.PIT_CUR_Id = 0;
                    }

                    _model.RCU_SCO_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("RCU_SCO_Id");
                    OnPropertyChanged("ResourceName");
                    OnPropertyChanged("ResourceAndSecondaryResourceName");
                    OnPropertyChanged("Resource");
                    OnPropertyChanged("SecondaryResource");
                    OnPropertyChanged("ResourceSupplier");
                    OnPropertyChanged("SecondaryResourceSupplier");
                    OnPropertyChanged("Subcontractor");
                }
            }
        }

        public int RCU_WSE_Id
        {
            get
            {
                return _model.RCU_WSE_Id;
            }
            set
            {
                if (_model.RCU_WSE_Id != value)
                {
                    _model.RCU_WSE_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("RCU_WSE_Id");
                }
            }
        }

        public decimal RCU_CreditPart
        {
            get
            {
                return _model.RCU_CreditPart;
            }
            set
            {
                if (_model.RCU_CreditPart != value)
                {
                    _model.RCU_CreditPart = value;
                    DataChanged = true;
                    OnPropertyChanged("RCU_CreditPart");
                }
            }
        }

        public string RCU_ExportId
        {
            get
            {
                return _model.RCU_ExportId;
            }
            set
            {
                if (_model.RCU_ExportId != value)
                {
                    _model.RCU_ExportId = value;
                    DataChanged = true;
                    OnPropertyChanged("RCU_ExportId");
                }
            }
        }

        /// <summary>
        /// Any change, on or off, is also passed to the linked price item through SetManualEdit.
        /// </summary>
        public bool RCU_ManualEditResource
        {
            get
            {
                return _model.RCU_ManualEditResource;
            }
            set
            {
                if (_model.RCU_ManualEditResource != value)
                {
                    _model.RCU_ManualEditResource = value;
                    DataChanged = true;
                    OnPropertyChanged("RCU_ManualEditResource");

                    PriceItem?.SetManualEdit();
                }
            }
        }

        public bool RCU_ManualEditCreditPart
        {
            get
            {
                return _model.RCU_ManualEditCreditPart;
            }
            set
            {
                if (_model.RCU_ManualEditCreditPart != value)
                {
                    _model.RCU_ManualEditCreditPart = value;
                    DataChanged = true;
                    OnPropertyChanged("RCU_ManualEditCreditPart");
                }
            }
        }

        /// <summary>
        /// Sets the base flag directly and so skips this class's DataChanged override: the price
        /// and summary setters below mark the unit dirty without refreshing the price item or
        /// correction, which would otherwise recompute them again.
        /// </summary>
        private void MarkLookupValuesChanged()
        {
            base.DataChanged = true;
        }

        public bool RCU_HasValidPrice
        {
            get
            {
                return _model.RCU_HasValidPrice;
            }
            set
            {
                if (_model.RCU_HasValidPrice != value)
                {
                    _model.RCU_HasValidPrice = value;
                    MarkLookupValuesChanged();
                    OnPropertyChanged("RCU_HasValidPrice");
                }
            }
        }

        public decimal RCU_Income
        {
            get
            {
                return _model.RCU_Income;
            }
            set
            {
                if (_model.RCU_Income != value)
                {
                    _model.RCU_Income = value;
                    MarkLookupValuesChanged();
                    OnPropertyChanged("RCU_Income");
                }
            }
        }

        public decimal RCU_IndirectIncome
        {
            get
            {
                return _model.RCU_IndirectIncome;
            }
            set
            {
                if (_model.RCU_IndirectIncome != value)
                {
                    _model.RCU_IndirectIncome = value;
                    MarkLookupValuesChanged();
                    OnPropertyChanged("RCU_IndirectIncome");
                }
            }
        }

        public decimal RCU_Cost
        {
            get
            {
                return _model.RCU_Cost;
            }
            set
            {
                if (_model.RCU_Cost != value)
                {
                    _model.RCU_Cost = value;
                    MarkLookupValuesChanged();
                    OnPropertyChanged("RCU_Cost");
                }
            }
        }

        public decimal RCU_IndirectCost
        {
            get
            {
                return _model.RCU_IndirectCost;
            }
            set
            {
                if (_model.RCU_IndirectCost != value)
                {
                    _model.RCU_IndirectCost = value;
                    MarkLookupValuesChanged();
                    OnPropertyChanged("RCU_IndirectCost");
                }
            }
        }

        public decimal RCU_CostFuelExtra
        {
            get
            {
                return _model.RCU_CostFuelExtra;
            }
            set
            {
                if (_model.RCU_CostFuelExtra != value)
                {
                    _model.RCU_CostFuelExtra = value;
                    MarkLookupValuesChanged();
                    OnPropertyChanged("RCU_CostFuelExtra");
                }
            }
        }

        public decimal RCU_CostCurrencyExtra
        {
            get
            {
                return _model.RCU_CostCurrencyExtra;
            }
            set
            {
                if (_model.RCU_CostCurrencyExtra != value)
                {
                    _model.RCU_CostCurrencyExtra = value;
                    MarkLookupValuesChanged();
                    OnPropertyChanged("RCU_CostCurrencyExtra");
                }
            }
        }

        public decimal RCU_ResourceValue
        {
            get
            {
                return _model.RCU_ResourceValue;
            }
            set
            {
                if (_model.RCU_ResourceValue != value)
                {
                    _model.RCU_ResourceValue = value;
                    MarkLookupValuesChanged();
                    OnPropertyChanged("RCU_ResourceValue");
                }
            }
        }

        public decimal RCU_ResourceValueFuelExtra
        {
            get
            {
                return _model.RCU_ResourceValueFuelExtra;
            }
            set
            {
                if (_model.RCU_ResourceValueFuelExtra != value)
                {
                    _model.RCU_ResourceValueFuelExtra = value;
                    MarkLookupValuesChanged();
                    OnPropertyChanged("RCU_ResourceValueFuelExtra");
                }
            }
        }

        public decimal RCU_ResourceValueCurrencyExtra
        {
            get
            {
                return _model.RCU_ResourceValueCurrencyExtra;
            }
            set
            {
                if (_model.RCU_ResourceValueCurrencyExtra != value)
                {
                    _model.RCU_ResourceValueCurrencyExtra = value;
                    MarkLookupValuesChanged();
                    OnPropertyChanged("RCU_ResourceValueCurrencyExtra");
                }
            }
        }

        public bool RCU_Active
        {
            get
            {
                return _model.RCU_Active;
            }
            set
            {
                if (_model.RCU_Active != value)
                {
                    _model.RCU_Active = value;
                    DataChanged = true;
                    OnPropertyChanged("RCU_Active");
                    OnPropertyChanged("IsActive");
                }
            }
        }

        /// <summary>
        /// Supplier bill fields fall back to 0, null or false when no bill exists for this unit.
        /// </summary>
        public int SBI_Id
        {
            get
            {
                if (SupplierBillInformation == null)
                {
                    return 0;
                }
                return SupplierBillInformation.SBI_Id;
            }
        }
        public int? SBI_BillNo
        {
            get
            {
                if (SupplierBillInformation == null)
                {
                    return null;
                }
                return SupplierBillInformation.SBI_BillNo;
            }
        }
        public bool SBP_Closed
        {
            get
            {
                if (SupplierBillInformation == null)
                {
                    return false;
                }
                return SupplierBillInformation.SBP_Closed;
            }
        }

        public bool SAP_Locked
        {
            get
            {
                if (SalaryInformation == null)
                {
                    return false;
                }
                return SalaryInformation.SAP_Locked;
            }
        }

        /// <summary>
        /// The unit counts as locked in three cases: status Ready and the supplier bill period is
        /// closed; the automatic cost price item has a contractor invoice or an invoice number; or
        /// status Exportable and the salary period is locked.
        /// </summary>
        public bool Locked
        {
            get
            {
                if ((RCU_RCS_Id == (int)Main.Model.Tables.RCS_ResourceCreditingStatus.Ready) && SBP_Closed)
                {
                    return true;
                }

                var pit = GetAutomaticCostPriceItem();
                if (pit != null)
                {
                    // Compares with the empty string, so an invoice number that is null also
                    // counts as set here.
                    if (pit.PIT_ContractorInvoiceDone || pit.PIT_ContractorInvoiceNo != "")
                    {
                        return true;
                    }
                }

                if (RCU_RCS_Id == (int)Main.Model.Tables.RCS_ResourceCreditingStatus.Exportable && SAP_Locked)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// True when a nonzero bill number sits in a closed bill period, or when the unit type is
        /// OnlyRetain or OnlyOuterAdvance; otherwise false.
        /// </summary>
        public bool NoAutomaticPriceRecalculation
        {
            get
            {
                if ((SBI_BillNo ?? 0) != 0 && SBP_Closed)
                {
                    return true;
                }

                if (RCU_RCT_Id == (int)Main.Model.Tables.RCT_ResourceCreditingUnitType.OnlyRetain)
                {
                    return true;
                }

                if (RCU_RCT_Id == (int)Main.Model.Tables.RCT_ResourceCreditingUnitType.OnlyOuterAdvance)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Currency of the customer prices as reported by the price container.
        /// </summary>
        public int CUR_Id_Customer
        {
            get
            {
                return ResourcePrice.GetCUR_Id(AbstractPriceContainer.PriceCurrency.Customer);
            }
        }
        /// <summary>
        /// Formats CreditAmount in the currency that matches it: the office default currency for
        /// remote-agent-before-delivery price items, otherwise the customer price currency.
        /// </summary>
        public string CreditAndCurrency
        {
            get
            {
                Common.CacheItems.SelectableItems.Currency currency = null;

                if ((PriceItem != null) && (PriceItem.PIT_PIY_Id == PIY_PriceItemType.RemoteAgentBeforeDelivery))
                {
                    currency = _cache.Currencies.GetDefault(OFF_Id);
                }
                else
                {
                    currency = _cache.Currencies.GetSingle(OFF_Id, CUR_Id_Customer, true);
                }

                // If no currency is found, the raw number is formatted with the current culture's
                // separators instead; under an English culture 1234.5 becomes "1,234.50".
                var str = currency?.GetPriceString(CreditAmount ?? 0);
                if (str == null)
                    str = (CreditAmount ?? 0).ToString("#,##0.00");
                return str;
            }
        }
        /// <summary>
        /// For remote-agent-before-delivery price items the amount comes from the price item. The
        /// fixed resource price wins when set, else the expected contractor cost, else 0. Otherwise
        /// it is the summed customer price.
        /// </summary>
        public decimal? CreditAmount
        {
            get
            {
                if ((PriceItem != null) && (PriceItem.PIT_PIY_Id == PIY_PriceItemType.RemoteAgentBeforeDelivery))
                {
                    if (PriceItem.PIT_FixedPriceResource == null)
                    {
                        return PriceItem.PIT_ContractorExpectedCost ?? 0;
                    }
                    else
                    {
                        return PriceItem.PIT_FixedPriceResource;
                    }
                }
                else
                {
                    return PRI_PriceCustomer;
                }
            }
        }
        /// <summary>
        /// Sums of the container's prices in the standard and customer currencies; each getter
        /// recomputes on every read.
        /// </summary>
        public decimal? PRI_PriceStandard
        {
            get
            {
                return ResourcePrice.SumPrice(AbstractPriceContainer.PriceCurrency.Standard, false);
            }
        }
        public decimal? PRI_PriceCustomer
        {
            get
            {
                return ResourcePrice.SumPrice(AbstractPriceContainer.PriceCurrency.Customer, false);
            }
        }
        /// <summary>
        /// Rebuilds the prices from scratch. The container is cleared first, so if a calculation
        /// fails the unit is left with no prices rather than stale ones. The calculator chosen
        /// follows the parent link that GetParentType selects.
        /// </summary>
        public void CalculateResourcePrice()
        {
            Price.ResourcePrice priceCalculator = _priceResourcePriceFactory.Create();
            ResourcePrice.Clear();
            ParentType parentType = GetParentType();
            switch (parentType)
            {
                case ParentType.Shipment:
                    // The shipment calculation is skipped when the crediting status id is 6,
                    // leaving the container empty.
                    if (RCU_RCS_Id != 6 && priceCalculator.CalculateShipmentPrice(_shipment, RCU_OFF_Id_Resource, RCU_EMP_Id, RCU_VHC_Id, RCU_SCO_Id, RCU_CreditPart, out var mainShipmentDeductionPercent))
                    {
                        ResourcePrice.InsertPrices(priceCalculator.GetPrices());
                        // A successful shipment calculation also hands the deduction percent to
                        // the delivery so that a main shipment deduction can be created from this
                        // unit.
                        Delivery.CreateMainShipmentDeduction(this, mainShipmentDeductionPercent);
                    }
                    break;
                case ParentType.AddService:
                    if (priceCalculator.CalculateAddServicePrice(_addService, RCU_OFF_Id_Resource, RCU_EMP_Id, RCU_VHC_Id, RCU_SCO_Id, RCU_CreditPart))
                    {
                        ResourcePrice.InsertPrices(priceCalculator.GetPrices());
                    }
                    break;
                case ParentType.PriceItem:
                    // The price item path always passes a null shipment and false as its last
                    // argument.
                    Shipment shipment = null;
                    if (priceCalculator.CalculatePriceItemPrice(_priceItem, shipment, RCU_OFF_Id_Resource, RCU_EMP_Id, RCU_VHC_Id, RCU_SCO_Id, RCU_CreditPart, false))
                    {
                        ResourcePrice.InsertPrices(priceCalculator.GetPrices());
                    }
                    break;
                case ParentType.ResourceCreditingUnit:
                    // Deduction units are priced from the original unit they were derived from,
                    // with this unit as the target.
                    if (priceCalculator.CalculateMainShipmentDeductionPrice(_mainShipmentDeductionOriginalCreditingUnit, this))
                    {
                        ResourcePrice.InsertPrices(priceCalculator.GetPrices());
                    }
                    break;
                case ParentType.Address:
                    if (priceCalculator.CalculateAddressPrice(_address, RCU_OFF_Id_Resource, RCU_EMP_Id, RCU_VHC_Id, RCU_SCO_Id, RCU_CreditPart))
                    {
                        ResourcePrice.InsertPrices(priceCalculator.GetPrices());
                    }
                    break;
                default:
                    // Unreachable with the current GetParentType, which returns one of the five
                    // handled values.
                    throw new Exception($"{nameof(GetParentType)} returned unexpected value {parentType}");
            }
            // Notifies every property that reads the container, since all of them changed when it
            // was rebuilt.
            OnPropertyChanged("PRI_PriceStandard");
            OnPropertyChanged("PRI_PriceCustomer");
            OnPropertyChanged("CreditAmount");
            OnPropertyChanged("CreditAndCurrency");

            // Set whatever the calculator returned, through the setter that marks the unit dirty
            // without a price item refresh.
            RCU_HasValidPrice = true;

        }

        /// <summary>
        /// Sum of the prices in the price list currency.
        /// </summary>
        public decimal? PRI_PricePriceList
        {
            get
            {
                decimal? standardPrice = PRI_PriceStandard;
                return ResourcePrice.SumPrice(AbstractPriceContainer.PriceCurrency.PriceList, false);
            }
        }

        /// <summary>
        /// Takes the price list currency of the first price and assumes all prices share it;
        /// returns 0 when there are no prices.
        /// </summary>
        public int PRI_CUR_Id_PriceList
        {
            get
            {
                foreach (PriceObject price in ResourcePrice.GetPrices())
                {
                    return price.PRI_CUR_Id_Pricelist;
                }
                return 0;
            }
        }

        public ResourceCreditingUnit MainShipmentDeductionOriginalCreditingUnit
        {
            get
            {
                return _mainShipmentDeductionOriginalCreditingUnit;
            }
            set
            {
                if (_mainShipmentDeductionOriginalCreditingUnit != value)
                {
                    _mainShipmentDeductionOriginalCreditingUnit = value;
                    OnPropertyChanged(nameof(MainShipmentDeductionOriginalCreditingUnit));
                }
            }
        }

        public IResourceHelper ResourceHelper { get { return _resourceHelper; } }

        /// <summary>
        /// Setting true, unless PreventDataChangedEvents is on, refreshes the linked price item and
        /// then asks the correction to update its prices. Setting false only clears the flag.
        /// </summary>
        public override bool DataChanged {
            get {
                return base.DataChanged;
            }

            set {
                base.DataChanged = value;

                if (value && (PreventDataChangedEvents == false)) {
                    OnResourceCreditingUnitChanged();

                    if (CorrectionCreditingUnit != null && CorrectionCreditingUnit.Correction != null)
                    {
                        CorrectionCreditingUnit.Correction.UpdatePrices();
                    }
                }
            }
        }

        /// <summary>
        /// Display text for the parent kind from the terminology provider, using the same priority
        /// as GetParentType; the empty default is never reached with the current GetParentType.
        /// </summary>
        public string ParentName
        {
            get
            {
                string name = "";

                switch (GetParentType())
                {
                    case (ParentType.Shipment):
                        name = TerminologyProvider.GetTerminology("RCU_LVH_Apply_Shipment");
                        break;
                    case (ParentType.AddService):
                        name = TerminologyProvider.GetTerminology("RCU_LVH_Apply_AddService");
                        break;
                    case (ParentType.PriceItem):
                        name = TerminologyProvider.GetTerminology("RCU_LVH_Apply_PriceItem");
                        break;
                    case (ParentType.ResourceCreditingUnit):
                        name = TerminologyProvider.GetTerminology("RCU_LVH_Apply_ResourceCreditingUnit");
                        break;
                    case (ParentType.Address):
                        name = TerminologyProvider.GetTerminology("RCU_LVH_ApplyAddress");
                        break;
                }
                return name;
            }
        }

        public override bool IsActive
        {
            get
            {
                return RCU_Active;
            }
        }

        /// <summary>
        /// Code and name are joined with a space unless they are equal; with no resource the result
        /// is empty. For example code "V12" with name "Truck" gives "V12 Truck".
        /// </summary>
        public string ResourceName
        {
            get
            {
                ICacheItemInterface resource = Resource;
                if (resource == null)
                    return "";
                if (resource.Code == resource.Name)
                    return resource.Code;
                return resource.Code + " " + resource.Name;
            }
        }

        /// <summary>
        /// Appends the secondary resource in brackets, e.g. "V12 Truck (E7 Smith)", or "V12 Truck
        /// (Smith)" when its code equals its name; with no secondary resource it equals
        /// ResourceName.
        /// </summary>
        public string ResourceAndSecondaryResourceName
        {
            get
            {
                ICacheItemInterface resource = SecondaryResource;
                if (resource == null)
                    return ResourceName;
                if (resource.Code == resource.Name)
                    return ResourceName + " (" + resource.Name + ")";
                return $"{ResourceName} ({resource.Code} {resource.Name})";
            }
        }

        /// <summary>
        /// Status fields fall back to an empty string or order 0 when the status id is not found in
        /// the cache.
        /// </summary>
        public string STS_Name
        {
            get
            {
                if (Status == null)
                    return "";
                return Status.STS_Name;
            }
        }

        public string STS_Code
        {
            get
            {
                if (Status == null)
                    return "";
                return Status.STS_Code;
            }
        }

        public int STS_Order
        {
            get
            {
                if (Status == null)
                    return 0;
                return Status.STS_Order;
            }
        }

        /// <summary>
        /// Each lookup below resolves an id in the cache within this unit's office, so changing
        /// OFF_Id changes all of their results.
        /// </summary>
        public string StatusName
        {
            get
            {
                return _cache.Statuses.GetName(OFF_Id, RCU_STS_Id);
            }
        }

        public string ResourceTypeName
        {
            get
            {
                return _cache.ResourceCreditingUnitTypes.GetName(OFF_Id, RCU_RCT_Id);
            }
        }

        public string ResourceStatusName
        {
            get
            {
                return _cache.ResourceCreditingStatuses.GetName(OFF_Id, RCU_RCS_Id);
            }
        }
        public Office Office
        {
            get
            {
                return _cache.Offices.GetSingle(OFF_Id);
            }
        }

        public ResourceCreditingUnitType ResourceCreditingUnitType
        {
            get
            {
                return _cache.ResourceCreditingUnitTypes.GetSingle(OFF_Id, RCU_RCT_Id, true);
            }
        }

        public ResourceCreditingStatus ResourceCreditingStatus
        {
            get
            {
                return _cache.ResourceCreditingStatuses.GetSingle(OFF_Id, RCU_RCS_Id, true);
            }
        }

        public Status Status
        {
            get
            {
                return _cache.Statuses.GetSingle(OFF_Id, RCU_STS_Id, true);
            }
        }

        /// <summary>
        /// Resolved by the resource helper from the ids it was given, not read from the model.
        /// </summary>
        public ICacheItemInterface Resource
        {
            get
            {
                return ResourceHelper.Resource;
            }
        }
        public ICacheItemInterface SecondaryResource
        {
            get
            {
                return ResourceHelper.SecondaryResource;
            }
        }

        public Employee Employee
        {
            get
            {
                return ResourceHelper.Employee;
            }
        }

        public Vehicle Vehicle
        {
            get
            {
                return ResourceHelper.Vehicle;
            }
        }

        public Subcontractor Subcontractor
        {
            get
            {
                return ResourceHelper.Subcontractor;
            }
        }

        public Supplier ResourceSupplier
        {
            get
            {
                return ResourceHelper.ResourceSupplier;
            }
        }

        public Supplier SecondaryResourceSupplier
        {
            get
            {
                return ResourceHelper.SecondaryResourceSupplier;
            }
        }

        /// <summary>
        /// Loaded once from the delivery. A unit with RCU_Id 0 is not queried, but the flag is
        /// still set, so the null result stays cached for the object's life.
        /// </summary>
        public DeliverySupplierBillInformation SupplierBillInformation
        {
            get
            {
                if (_firstSupplierBillLoaded == false)
                {
                    if (RCU_Id != 0)
                    {
                        _firstSupplierBill = Delivery.GetFirstSupplierbillInformation(RCU_Id);
                    }
                    _firstSupplierBillLoaded = true;
                }
                return _firstSupplierBill;
            }
        }
        /// <summary>
        /// Unlike the supplier bill, this lookup runs even when RCU_Id is 0; its result is cached
        /// after the first read.
        /// </summary>
        public DeliverySalaryInformation SalaryInformation
        {
            get
            {
                if (!_firstSalaryLoaded)
                {
                    _firstSalary = Delivery.GetFirstSalaryInformation(RCU_Id);
                    _firstSalaryLoaded = true;
                }
                return _firstSalary;
            }
        }


        /// <summary>
        /// Always throws after storing its dependencies, so no usable instance can be built through
        /// this signature.
        /// </summary>
        public ResourceCreditingUnit(IResourcePriceContainerFactory resourcePriceContainerFactory, IResourceCreditingUnitFactory resourceCreditingUnitFactory, IResourceHelperFactory resourceHelperFactory, IResourcePriceFactory priceResourcePriceFactory,
            IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, ICache cache)
           : base(cyritiaLogger, null)
        {
            _resourcePriceContainerFactory = resourcePriceContainerFactory;
            _resourceCreditingUnitFactory = resourceCreditingUnitFactory;
            _resourceHelperFactory = resourceHelperFactory;
            _priceResourcePriceFactory = priceResourcePriceFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cache = cache;

            throw new Exception("Do not use, only to allow generic");
        }

        /// <summary>
        /// Working constructor: the price container and resource helper are created before Load, so
        /// Load can fill the helper from the model.
        /// </summary>
        public ResourceCreditingUnit(IResourcePriceContainerFactory resourcePriceContainerFactory, IResourceCreditingUnitFactory resourceCreditingUnitFactory, IResourceHelperFactory resourceHelperFactory,
            IResourcePriceFactory priceResourcePriceFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, ICache cache, Delivery parent,
            Model.Order.ResourceCreditingUnit model = null)
            : base(cyritiaLogger, parent)
        {
            _resourcePriceContainerFactory = resourcePriceContainerFactory;
            _resourceCreditingUnitFactory = resourceCreditingUnitFactory;
            _resourceHelperFactory = resourceHelperFactory;
            _priceResourcePriceFactory = priceResourcePriceFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cache = cache;

            ResourcePrice = _resourcePriceContainerFactory.Create();
            ResourcePrice.ResourceCreditingUnit = this;

            _resourceHelper = _resourceHelperFactory.Create(OFF_Id, this);
            if (model != null)
            {
                Load(model);
            }
        }

        /// <summary>
        /// Replaces the model and records its id as the database id, then copies the resource ids
        /// into the helper, because assigning _model bypasses the property setters.
        /// </summary>
        internal override void Load(Model.Order.ResourceCreditingUnit model)
        {
            _model = model;
            XXX_Id_Database = XXX_Id;
            UpdateResourceHelperData();
        }

        /// <summary>
        /// Pushes all four resource ids into the helper in one go; used after loading or copying,
        /// when the setters were not the path that changed the values.
        /// </summary>
        private void UpdateResourceHelperData()
        {
            _resourceHelper.OFF_Id_Resource = RCU_OFF_Id_Resource;
            _resourceHelper.EMP_Id = RCU_EMP_Id;
            _resourceHelper.VHC_Id = RCU_VHC_Id;
            _resourceHelper.SCO_Id = RCU_SCO_Id;
        }

        /// <summary>
        /// Save and PerformDelete turn an ErrorSavingException into a logged false result; any
        /// other exception reaches the caller.
        /// </summary>
        public bool Save()
        {
            try
            {
                SaveToDB();
                return true;
            }
            catch (ErrorSavingException e)
            {
                _cyritiaLogger.LogError(e, "");
                return false;
            }
        }

        [MethodAccessAttribute(ACL_AccessLevel.Create)]
        internal void SaveToDB()
        {
            // A unit already exported is put back to InPreparation before every save, so an edited
            // exported unit becomes pending again.
            if (RCU_RCS_Id == (int)RCS_ResourceCreditingStatus.Exported)
                RCU_RCS_Id = (int)RCS_ResourceCreditingStatus.InPreparation;

            _orderDataStructureDataSource.SaveResourceCreditingUnit(OFF_Id, Model);

        }

        public bool PerformDelete()
        {
            try
            {
                DeleteFromDB();
                return true;
            }
            catch (ErrorSavingException e)
            {
                _cyritiaLogger.LogError(e, "");
                return false;
            }
        }

        [MethodAccessAttribute(ACL_AccessLevel.Delete)]
        internal void DeleteFromDB()
        {
            // A false result from the data source is raised as ErrorSavingException, which
            // PerformDelete turns into false.
            if (!_orderDataStructureDataSource.DeleteResourceCreditingUnit(OFF_Id, RCU_Id))
                throw new ErrorSavingException(true, nameof(_orderDataStructureDataSource.DeleteResourceCreditingUnit));
        }

        /// <summary>
        /// Builds an empty unit attached to the target delivery through the factory and copies
        /// field values into it.
        /// </summary>
        public ResourceCreditingUnit Copy(Delivery target, CopyMode mode)
        {
            ResourceCreditingUnit copy = _resourceCreditingUnitFactory.Create(target, null);
            Copy(this, copy, mode);
            return copy;
        }

        /// <summary>
        /// Copies field values from x to y through the setters. Parent links, prices and the income
        /// and cost summaries are not copied. NoActions is set on y for the duration and reset to
        /// false afterwards, not restored to its old value.
        /// </summary>
        public static void Copy(ResourceCreditingUnit x, ResourceCreditingUnit y, CopyMode mode)
        {
            y.NoActions = true;

            // Exact copies keep ids, parent ids and crediting status; other modes clear them so
            // the copy saves as a new unit in preparation.
            if (mode == CopyMode.Exact)
            {
                y.RCU_Id = x.RCU_Id;
                y.RCU_DEL_Id = x.RCU_DEL_Id;
                y.RCU_SHI_Id = x.RCU_SHI_Id;
                y.RCU_PAS_Id = x.RCU_PAS_Id;
                y.RCU_PIT_Id = x.RCU_PIT_Id;
                y.RCU_ADR_Id = x.RCU_ADR_Id;
                y.RCU_RCS_Id = x.RCU_RCS_Id;
            }
            else
            {
                y.RCU_Id = 0;
                y.RCU_DEL_Id = 0;
                y.RCU_SHI_Id = 0;
                y.RCU_PAS_Id = 0;
                y.RCU_PIT_Id = 0;
                y.RCU_ADR_Id = 0;
                y.RCU_RCS_Id = (int)Cyritia.Main.Model.Tables.RCS_ResourceCreditingStatus.InPreparation;
            }

            y.OFF_Id = x.OFF_Id;
            y.RCU_RCT_Id = x.RCU_RCT_Id;
            y.RCU_OFF_Id_Resource = x.RCU_OFF_Id_Resource;
            y.RCU_EMP_Id = x.RCU_EMP_Id;
            y.RCU_VHC_Id = x.RCU_VHC_Id;
            y.RCU_SCO_Id = x.RCU_SCO_Id;
            y.RCU_STS_Id = x.RCU_STS_Id;
            y.RCU_WSE_Id = x.RCU_WSE_Id;
            y.RCU_ExportId = x.RCU_ExportId;
            y.RCU_CreditPart = x.RCU_CreditPart;
            // A Scheduled copy keeps the target's own manual resource flag instead of the
            // source's.
            if (mode != CopyMode.Scheduled)
            {
                y.RCU_ManualEditResource = x.RCU_ManualEditResource;
            }
            y.RCU_ManualEditCreditPart = x.RCU_ManualEditCreditPart;
            y.RCU_HasValidPrice = x.RCU_HasValidPrice;
            y.RCU_Active = x.RCU_Active;
            y.MarkedForDeletion = x.MarkedForDeletion;

            y._origPRI_PriceStandard = x._origPRI_PriceStandard;

            // Re-syncs the helper once after all ids are copied.
            y.UpdateResourceHelperData();
            y.NoActions = false;
        }

        /// <summary>
        /// Returns an empty change set; it does not inspect any unit.
        /// </summary>
        static internal SyncChanges CheckChanges()
        {
            return new SyncChanges();
        }

        /// <summary>
        /// Each setter zeroes one id; DataChanged is then set explicitly so that the refresh also
        /// runs when every id was already 0.
        /// </summary>
        public void ClearResource()
        {
            RCU_OFF_Id_Resource = 0;
            RCU_EMP_Id = 0;
            RCU_VHC_Id = 0;
            RCU_SCO_Id = 0;
            RCU_WSE_Id = 0;
            DataChanged = true;
        }
        /// <summary>
        /// Zeroes all income, cost and resource value summaries through setters that mark the unit
        /// dirty without a price item refresh.
        /// </summary>
        public void ClearSummaries()
        {
            RCU_Income = 0;
            RCU_IndirectIncome = 0;
            RCU_Cost = 0;
            RCU_IndirectCost = 0;
            RCU_CostFuelExtra = 0;
            RCU_CostCurrencyExtra = 0;
            RCU_ResourceValue = 0;
            RCU_ResourceValueFuelExtra = 0;
            RCU_ResourceValueCurrencyExtra = 0;
        }


        /// <summary>
        /// Returns whether the resource really changed. Passing no employee, vehicle or
        /// subcontractor counts as no change even if the office differs: office 3 with all ids 0
        /// returns false and leaves the price valid.
        /// </summary>
        public bool SetResource(int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int WSE_Id)
        {
            bool hasResourceChanged;

            if (EMP_Id == 0 && VHC_Id == 0 && SCO_Id == 0)
            {
                hasResourceChanged = false;
            }
            else
            {
                if (OFF_Id_Resource != RCU_OFF_Id_Resource || EMP_Id != RCU_EMP_Id || VHC_Id != RCU_VHC_Id || SCO_Id != RCU_SCO_Id)
                {
                    hasResourceChanged = true;
                }
                else
                {
                    hasResourceChanged = false;
                }
            }
            bool oldValue = PreventDataChangedEvents;
            try
            {
                // Suppressing events stops each setter from triggering its own price item refresh,
                // so at most one refresh happens below; the old flag is restored even if a setter
                // throws.
                PreventDataChangedEvents = true;

                RCU_OFF_Id_Resource = OFF_Id_Resource;
                RCU_EMP_Id = EMP_Id;
                RCU_VHC_Id = VHC_Id;
                RCU_SCO_Id = SCO_Id;
                RCU_WSE_Id = WSE_Id;
            }
            finally
            {
                PreventDataChangedEvents = oldValue;
            }

            // A changed resource invalidates the price, and one DataChanged then drives a single
            // refresh.
            if (hasResourceChanged)
            {
                RCU_HasValidPrice = false;
                DataChanged = true;
            }
            return hasResourceChanged;
        }

        /// <summary>
        /// Unlike SetResource, clearing all ids counts as a change here.
        /// </summary>
        public void SetResourceAndManualEditIfChanged(int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int WSE_Id)
        {
            bool hasResourceChanged = (OFF_Id_Resource != RCU_OFF_Id_Resource ||
                EMP_Id != RCU_EMP_Id ||
                VHC_Id != RCU_VHC_Id ||
                SCO_Id != RCU_SCO_Id);
            RCU_OFF_Id_Resource = OFF_Id_Resource;
            RCU_EMP_Id = EMP_Id;
            RCU_VHC_Id = VHC_Id;
            RCU_SCO_Id = SCO_Id;
            RCU_WSE_Id = WSE_Id;

            // The manual flag follows the office: any change with a nonzero office turns it on,
            // office 0 turns it off, and an unchanged resource with a nonzero office leaves it as
            // it was. For example, switching employee 5 to 8 in office 2 sets it true.
            if ((RCU_OFF_Id_Resource != 0) && hasResourceChanged)
            {
                RCU_ManualEditResource = true;
            }
            else if (RCU_OFF_Id_Resource == 0)
            {
                RCU_ManualEditResource = false;
            }
        }

        /// <summary>
        /// Orders units by status sort order; a null argument or one that is not a
        /// ResourceCreditingUnit throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            var other = (ResourceCreditingUnit)obj;
            return STS_Order - other.STS_Order;
        }
        /// <summary>
        /// Priority order: deduction original, shipment, additional service, address; PriceItem is
        /// the fallback even when no price item is linked.
        /// </summary>
        private ParentType GetParentType()
        {
            if (_mainShipmentDeductionOriginalCreditingUnit != null)
            {
                return ParentType.ResourceCreditingUnit;
            }
            else if (_shipment != null)
            {
                return ParentType.Shipment;
            }
            else if (_addService != null)
            {
                return ParentType.AddService;
            }
            else if (_address != null)
            {
                return ParentType.Address;
            }
            else
            {
                return ParentType.PriceItem;
            }
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// Office alone does not count as a resource; at least an employee, vehicle or
        /// subcontractor id must be set.
        /// </summary>
        public bool HasResource
        {
            get
            {
                return (RCU_VHC_Id != 0 || RCU_EMP_Id != 0 || RCU_SCO_Id != 0);
            }
        }

        /// <summary>
        /// Picks one automatic cost price item. A single match is returned even when flagged for
        /// deletion. Otherwise the choice goes to the first live item with a contractor invoice or
        /// invoice number, then the first live item with a manually edited expected cost, then any
        /// live item, then the first item. With none it returns null. For example, [A deleted, B
        /// manual, C invoiced] returns C.
        /// </summary>
        public PriceItem GetAutomaticCostPriceItem()
        {
            var pitList = GetAutomaticCostPriceItems();

            if (pitList.Count == 1)
                return pitList[0];

            foreach (var pit in pitList)
            {
                if (!pit.Delete)
                {
                    if (pit.PIT_ContractorInvoiceDone || pit.PIT_ContractorInvoiceNo.Length > 0)
                    {
                        return pit;
                    }
                }
            }

            foreach (var pit in pitList)
            {
                if (!pit.Delete && pit.PIT_ManualEditContractorExpectedCost)
                {
                    return pit;
                }
            }

            foreach (var pit in pitList)
            {
                if (!pit.Delete)
                {
                    return pit;
                }
            }

            if (pitList.Count > 0)
                return pitList[0];

            return null;
        }

        /// <summary>
        /// Matches automatic cost items linked by id, or by object reference for units whose RCU_Id
        /// is still 0; with no delivery or no price items the result is an empty list.
        /// </summary>
        public List<PriceItem> GetAutomaticCostPriceItems()
        {
            if (Delivery == null || Delivery.PriceItems == null)
            {
                return new List<PriceItem>();
            }
            else
            {
                return new List<PriceItem>(
                    from pit in Delivery.PriceItems
                    where (pit.AutomaticCost && ((pit.PIT_RCU_Id != 0
                                                    && pit.PIT_RCU_Id == RCU_Id)
                                                || pit.ResourceCreditingUnit == this))
                    select pit);
            }
        }

        /// <summary>
        /// Keeps only the item GetAutomaticCostPriceItem prefers, plus any that already carry a
        /// contractor invoice or invoice number, and deletes the other automatic cost items; with
        /// fewer than two items nothing changes.
        /// </summary>
        public void CleanAutomaticCostPriceItems()
        {
            List<PriceItem> apiList = GetAutomaticCostPriceItems();

            if (apiList.Count < 2)
                return;

            var preferredAPI = GetAutomaticCostPriceItem();

            for (int i = apiList.Count - 1; i >= 0; i--)
            {
                if (apiList[i] != preferredAPI
                    && !apiList[i].PIT_ContractorInvoiceDone
                    && apiList[i].PIT_ContractorInvoiceNo.Length <= 0)
                {
                    DeleteAutomaticCostPriceItem(apiList[i]);
                }
            }
        }

        /// <summary>
        /// A saved item (PIT_Id nonzero) is only flagged so the deletion can be saved later; an
        /// unsaved one is removed from the delivery's collection at once.
        /// </summary>
        private void DeleteAutomaticCostPriceItem(PriceItem pit)
        {
            if (pit.PIT_Id != 0)
            {
                pit.Delete = true;
            }
            else
            {
                Delivery.PriceItems.Delete(pit);
            }
        }

        /// <summary>
        /// Which link drives pricing; the values match the order of the switch in
        /// CalculateResourcePrice.
        /// </summary>
        public enum ParentType
        {
            Shipment = 1,
            AddService = 2,
            PriceItem = 3,
            ResourceCreditingUnit = 4,
            Address = 5
        }
    }
}
