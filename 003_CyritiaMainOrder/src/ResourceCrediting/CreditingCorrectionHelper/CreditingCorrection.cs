/*
 * Wraps one crediting correction row for a shipment, which takes an amount off one resource
 * crediting unit and gives it to another. Property setters write into the model, set DataChanged
 * and raise change notifications. The constructor links the parent shipment and makes sure both
 * units exist, and Load attaches units that are already in the shipment's collection. Save writes
 * each editable unit through SaveCreditingUnit, which prices it with CreatePrice, and then saves
 * the correction row. If that save fails for a new correction, the units it wrote are deleted; if
 * it succeeds, they are registered with the shipment and the delivery is recalculated.
 */
using System;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using Cyritia.Main.Common;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Order.Price;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using Cyritia.Main.Order.DispatchV2.Action;
using System.Collections.Generic;
using Delivery = Cyritia.Main.Order.Data.Delivery;
using Shipment = Cyritia.Main.Order.Data.Shipment;

namespace Cyritia.Main.Order.ResourceCrediting.CreditingCorrectionHelper
{
    public class CreditingCorrection : OrderDataItem<Cyritia.Main.Model.Order.CreditingCorrection>
    {
        protected readonly IResourcePriceFactory _priceResourcePriceFactory;
        protected readonly IPriceObjectFactory _pricePriceObjectFactory;
        protected readonly IResourceCreditingUnitFactory _resourceCreditingUnitFactory;
        protected readonly IShipmentAction _shipmentAction;
        protected readonly ICache _cache;
        protected readonly IOrderDataStructure _orderDataStructureDataSource;
        protected readonly IResourceCrediting _resourceCreditingDataSource;
        protected readonly ICreditingCorrection _creditingCorrectionDataSource;
        protected readonly ICustomerPriceHelperFactory _customerPriceHelperFactory;

        #region Properties

        /// <summary>
        /// Set to true by Load when either linked unit is locked; Load never sets it back to false.
        /// </summary>
        private bool _locked;
        public bool Locked
        {
            get
            {
                return _locked;
            }

            set
            {
                if (_locked != value)
                {
                    _locked = value;
                    DataChanged = true;
                    OnPropertyChanged("Locked");
                }
            }
        }
        
        /// <summary>
        /// Unit objects for the two sides. The model keeps only their ids, in CCO_RCU_Id_Take and
        /// CCO_RCU_Id_Give, and Save copies each unit's saved id back into those fields.
        /// </summary>
        private ResourceCreditingUnit _RCU_Take;
        private ResourceCreditingUnit _RCU_Give;

        public override int OFF_Id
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
                }
            }
        }

        /// <summary>
        /// Exposes CCO_Id under the base class's generic id name. The CCO_Id setter raises
        /// notifications for both names, so this setter raises none of its own.
        /// </summary>
        public override int XXX_Id
        {
            get
            {
                return CCO_Id;
            }

            set
            {
                CCO_Id = value;
            }
        }

        public int CCO_Id
        {
            get
            {
                return _model.CCO_Id;
            }

            set
            {
                if (_model.CCO_Id != value)
                {
                    _model.CCO_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("CCO_Id");
                    OnPropertyChanged("XXX_Id");
                }
            }
        }

        /// <summary>
        /// Also notifies CCT_Name, because that name is read from the cache through this id and has
        /// no setter of its own.
        /// </summary>
        public int CCO_CCT_Id
        {
            get
            {
                return _model.CCO_CCT_Id;
            }

            set
            {
                if (_model.CCO_CCT_Id != value)
                {
                    _model.CCO_CCT_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("CCO_CCT_Id");
                    OnPropertyChanged("CCT_Name");
                }
            }
        }

        public int CCO_USR_Id
        {
            get
            {
                return _model.CCO_USR_Id;
            }

            set
            {
                if (_model.CCO_USR_Id != value)
                {
                    _model.CCO_USR_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("CCO_USR_Id");
                }
            }
        }

        public int CCO_DCS_Id
        {
            get
            {
                return _model.CCO_DCS_Id;
            }

            set
            {
                if (_model.CCO_DCS_Id != value)
                {
                    _model.CCO_DCS_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("CCO_DCS_Id");
                }
            }
        }

        public int CCO_SHI_Id
        {
            get
            {
                return _model.CCO_SHI_Id;
            }

            set
            {
                if (_model.CCO_SHI_Id != value)
                {
                    _model.CCO_SHI_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("CCO_SHI_Id");
                }
            }
        }

        public int CCO_RCU_Id_Take
        {
            get
            {
                return _model.CCO_RCU_Id_Take;
            }

            set
            {
                if (_model.CCO_RCU_Id_Take != value)
                {
                    _model.CCO_RCU_Id_Take = value;
                    DataChanged = true;
                    OnPropertyChanged("CCO_RCU_Id_Take");
                }
            }
        }

        public int CCO_RCU_Id_Give
        {
            get
            {
                return _model.CCO_RCU_Id_Give;
            }

            set
            {
                if (_model.CCO_RCU_Id_Give != value)
                {
                    _model.CCO_RCU_Id_Give = value;
                    DataChanged = true;
                    OnPropertyChanged("CCO_RCU_Id_Give");
                }
            }
        }


        public DateTime CCO_Date
        {
            get
            {
                return _model.CCO_Date;
            }

            set
            {
                if (_model.CCO_Date != value)
                {
                    _model.CCO_Date = value;
                    DataChanged = true;
                    OnPropertyChanged("CCO_Date");
                }
            }
        }

        public decimal CCO_Amount_Take
        {
            get
            {
                return _model.CCO_Amount_Take;
            }

            set
            {
                if (_model.CCO_Amount_Take != value)
                {
                    _model.CCO_Amount_Take = value;
                    DataChanged = true;
                    OnPropertyChanged("CCO_Amount_Take");
                }
            }
        }

        public decimal CCO_Amount_Give
        {
            get
            {
                return _model.CCO_Amount_Give;
            }

            set
            {
                if (_model.CCO_Amount_Give != value)
                {
                    _model.CCO_Amount_Give = value;
                    DataChanged = true;
                    OnPropertyChanged("CCO_Amount_Give");
                }
            }
        }

        public string CCO_Descr
        {
            get
            {
                return _model.CCO_Descr;
            }

            set
            {
                if (_model.CCO_Descr != value)
                {
                    _model.CCO_Descr = value;
                    DataChanged = true;
                    OnPropertyChanged("CCO_Descr");
                }
            }
        }        

        /// <summary>
        /// Read from the cache on every access by office and type id, so it follows later changes
        /// to OFF_Id or CCO_CCT_Id without storing a copy.
        /// </summary>
        public string CCT_Name
        {
            get
            {
                return _cache.CorrectionCommentTypes.GetName(OFF_Id, CCO_CCT_Id);
            }
        }

        public string USR_UserId
        {
            get
            {
                return _cache.ApplicationUsers.GetName(OFF_Id, CCO_USR_Id);
            }
        }

        public ResourceCreditingUnit RCU_Take
        {
            get
            {
                return _RCU_Take;
            }

            set
            {
                if (_RCU_Take != value)
                {
                    _RCU_Take = value;
                    DataChanged = true;
                    OnPropertyChanged("RCU_Take");
                }
            }
        }

        public ResourceCreditingUnit RCU_Give
        {
            get
            {
                return _RCU_Give;
            }

            set
            {
                if (_RCU_Give != value)
                {
                    _RCU_Give = value;
                    DataChanged = true;
                    OnPropertyChanged("RCU_Give");
                }
            }
        }

        /// <summary>
        /// Setting the shipment raises no notification and leaves DataChanged alone. Delivery,
        /// Load, Save and CreatePrice all reach through it, so Save needs a shipment that has a
        /// delivery.
        /// </summary>
        private Shipment mShipment;
        public Shipment Shipment
        {
            get
            {
                return mShipment;
            }
            set
            {
                mShipment = value;
            }
        }

        /// <summary>
        /// Null when no shipment is set; NewCredUnit passes the null on as is.
        /// </summary>
        private Delivery Delivery
        {
            get
            {
                if (mShipment != null)
                {
                    return mShipment.Delivery;
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion Properties

        /// <summary>
        /// Always throws after storing the dependencies, so this overload never yields a usable
        /// object. Real instances come from the overload that takes a parent shipment.
        /// </summary>
        public CreditingCorrection(
            ICyritiaLogger cyritiaLogger, IResourcePriceFactory priceResourcePriceFactory, IPriceObjectFactory pricePriceObjectFactory
            , IResourceCreditingUnitFactory resourceCreditingUnitFactory, ICreditingCorrection creditingCorrectionDataSource
            , ICustomerPriceHelperFactory customerPriceHelperFactory, IResourceCrediting resourceCreditingDataSource
            , IOrderDataStructure orderDataStructureDataSource, IShipmentAction shipmentAction, ICache cache) : base(cyritiaLogger, null)
        {
            _priceResourcePriceFactory = priceResourcePriceFactory;
            _pricePriceObjectFactory = pricePriceObjectFactory;
            _resourceCreditingUnitFactory = resourceCreditingUnitFactory;
            _creditingCorrectionDataSource = creditingCorrectionDataSource;
            _customerPriceHelperFactory = customerPriceHelperFactory;
            _resourceCreditingDataSource = resourceCreditingDataSource;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _shipmentAction = shipmentAction;
            _cache = cache;
            throw new Exception("Do not use, only to allow generic");
        }
        /// <summary>
        /// Order matters here. The shipment is set first so that Delivery resolves, and OFF_Id is
        /// then copied from the delivery. Next, Load, when a model is given, replaces _model
        /// wholesale, so the model's own OFF_Id wins over the one just copied. Only after that are
        /// missing units created, so NewCredUnit stamps them with the final OFF_Id. By the end both
        /// units are filled in, and Save reads them without null checks.
        /// </summary>
        public CreditingCorrection(
            ICyritiaLogger cyritiaLogger, IResourcePriceFactory priceResourcePriceFactory, IPriceObjectFactory pricePriceObjectFactory
            , IResourceCreditingUnitFactory resourceCreditingUnitFactory, ICreditingCorrection creditingCorrectionDataSource
            , ICustomerPriceHelperFactory customerPriceHelperFactory, IResourceCrediting resourceCreditingDataSource
            , IOrderDataStructure orderDataStructureDataSource, IShipmentAction shipmentAction, ICache cache
            , Shipment parent, Cyritia.Main.Model.Order.CreditingCorrection model = null) : base(cyritiaLogger, parent)
        {
            _priceResourcePriceFactory = priceResourcePriceFactory;
            _pricePriceObjectFactory = pricePriceObjectFactory;
            _resourceCreditingUnitFactory = resourceCreditingUnitFactory;
            _creditingCorrectionDataSource = creditingCorrectionDataSource;
            _customerPriceHelperFactory = customerPriceHelperFactory;
            _resourceCreditingDataSource = resourceCreditingDataSource;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _shipmentAction = shipmentAction;
            _cache = cache;

            Shipment = parent;
            if (Shipment != null && Shipment.Delivery != null)
            {
                OFF_Id = Delivery.OFF_Id;
            }
            if (model != null)
            {
                Load(model);
            }
            // Reached when no model was given, when the model links no take unit, or when Load
            // left the unit null.
            if (RCU_Take == null)
            {
                RCU_Take = NewCredUnit();
            }
            if (RCU_Give == null)
            {
                RCU_Give = NewCredUnit();
            }
        }

        /// <summary>
        /// Creates an unsaved unit for the current delivery, with RCU_RCT_Id and RCU_RCS_Id both
        /// set to 2. Save writes only units whose RCU_RCS_Id is 2, so every unit made here is
        /// written on the next Save.
        /// </summary>
        private ResourceCreditingUnit NewCredUnit()
        {
            var rcu = _resourceCreditingUnitFactory.Create(Delivery);
            rcu.OFF_Id = OFF_Id;
            rcu.RCU_RCT_Id = 2;
            rcu.RCU_RCS_Id = 2;

            return rcu;
        }

        /// <summary>
        /// An id of 0 leaves the current unit in place. A non-zero id is looked up in the
        /// shipment's unit collection by office and unit id, so Shipment must already be set.
        /// Either side being locked locks the whole correction.
        /// </summary>
        internal override void Load(Cyritia.Main.Model.Order.CreditingCorrection model)
        {
            _model = model;
            if (model.CCO_RCU_Id_Take != 0)
            {
                RCU_Take = Shipment.ResourceCreditingUnits[model.OFF_Id, model.CCO_RCU_Id_Take];
            }
            if (model.CCO_RCU_Id_Give != 0)
            {
                RCU_Give = Shipment.ResourceCreditingUnits[model.OFF_Id, model.CCO_RCU_Id_Give];
            }
            if (RCU_Take != null && RCU_Take.Locked)
            {
                Locked = true;
            }
            if (RCU_Give != null && RCU_Give.Locked)
            {
                Locked = true;
            }
        }

        /// <summary>
        /// Returns the correction's id from the data source, or 0 when that save fails. A side is
        /// written only when its unit has RCU_RCS_Id 2; any other unit keeps its existing link. The
        /// take side is saved with its amount negated, so CCO_Amount_Take 150 and CCO_Amount_Give
        /// 150 give unit prices of -150 and 150. Unit ids go into CCO_RCU_Id_Take and
        /// CCO_RCU_Id_Give before the correction row is saved, because that row stores them.
        /// </summary>
        [MethodAccess(ACL_AccessLevel.Write)]
        public int Save()
        {
            int ret = 0;
            if (RCU_Take.RCU_RCS_Id == 2)
            {
                // The correction's office, shipment and delivery are copied onto the unit first,
                // because SaveCreditingUnit writes the unit and CreatePrice copies its delivery
                // and shipment ids into the price.
                RCU_Take.OFF_Id = OFF_Id;
                RCU_Take.RCU_SHI_Id = CCO_SHI_Id;
                RCU_Take.RCU_DEL_Id = Delivery.DEL_Id;
                CCO_RCU_Id_Take = SaveCreditingUnit(RCU_Take, CCO_Amount_Take * -1);
                // 0 means the unit was not kept, because it was never written or was deleted. A
                // deleted unit also leaves the shipment's collection. A fresh unit replaces it so
                // the next Save starts clean, and 0 is stored as the link.
                if (CCO_RCU_Id_Take == 0)
                {
                    Shipment.ResourceCreditingUnits.Remove(RCU_Take);
                    RCU_Take = NewCredUnit();
                }
            }
            if (RCU_Give.RCU_RCS_Id == 2)
            {
                RCU_Give.OFF_Id = OFF_Id;
                RCU_Give.RCU_SHI_Id = CCO_SHI_Id;
                RCU_Give.RCU_DEL_Id = Delivery.DEL_Id;
                CCO_RCU_Id_Give = SaveCreditingUnit(RCU_Give, CCO_Amount_Give);
                if (CCO_RCU_Id_Give == 0)
                {
                    Shipment.ResourceCreditingUnits.Remove(RCU_Give);
                    RCU_Give = NewCredUnit();
                }
            }
            // The row is saved with whatever unit ids the steps above left, including 0 for a side
            // that was dropped.
            ret = _creditingCorrectionDataSource.Save(OFF_Id, CCO_Id, CCO_CCT_Id, CCO_DCS_Id, CCO_USR_Id, CCO_SHI_Id, CCO_RCU_Id_Take
                , CCO_RCU_Id_Give, CCO_Date, CCO_Amount_Take, CCO_Amount_Give, CCO_Descr);
            if (ret == 0)
            {
                // Cleanup happens only for a correction that had no id yet; when an existing
                // correction fails to save, the units written above stay as they are. Each written
                // unit is deleted and replaced by a fresh one, and the fresh unit's id is copied
                // into the link field.
                if (CCO_Id == 0)
                {
                    // If the save was unsuccessfull, remove the ResourceCreditingUnits that might been added
                    if (RCU_Take.RCU_Id != 0)
                    {
                        _resourceCreditingDataSource.DeleteManualResourceCreditingUnit(RCU_Take.OFF_Id, RCU_Take.RCU_Id);
                        RCU_Take = NewCredUnit();
                        CCO_RCU_Id_Take = RCU_Take.RCU_Id;
                    }
                    if (RCU_Give.RCU_Id != 0)
                    {
                        _resourceCreditingDataSource.DeleteManualResourceCreditingUnit(RCU_Give.OFF_Id, RCU_Give.RCU_Id);
                        RCU_Give = NewCredUnit();
                        CCO_RCU_Id_Give = RCU_Give.RCU_Id;
                    }
                }
            }
            else
            {
                // On success, a unit that has an id but is not yet in the shipment's collection is
                // added, which lets Load find it by id later.
                if (!Shipment.ResourceCreditingUnits.Contains(RCU_Take) && RCU_Take.RCU_Id != 0)
                {
                    Shipment.ResourceCreditingUnits.Add(RCU_Take, false);
                }

                if (!Shipment.ResourceCreditingUnits.Contains(RCU_Give) && RCU_Give.RCU_Id != 0)
                {
                    Shipment.ResourceCreditingUnits.Add(RCU_Give, false);
                }

                // Income and cost are recalculated only after both units and their prices are
                // stored.
                Delivery.CalculateIncomeAndCost();
                Delivery.SaveLookupValuesAndNotify();

                // Set last, so a new correction takes the id that the data source returned.
                CCO_Id = ret;
            }

            return ret;
        }

        /// <summary>
        /// Returns the unit's id, or 0 when the unit is not kept. A unit is dropped when the amount
        /// is 0, when it has no employee, vehicle or subcontractor, or when the resource has no
        /// pricing settings, and a unit already stored is then deleted. For example, a unit with
        /// RCU_Id 17 and amount 0 is deleted and 0 is returned. Otherwise the unit is written, and
        /// if that gives it an id, a single fixed price for the amount is built, saved for the unit
        /// and placed in its in-memory price list.
        /// </summary>
        [MethodAccess(ACL_AccessLevel.Write)]
        private int SaveCreditingUnit(ResourceCreditingUnit rcu, decimal amount)
        {
            var PriceObj = _pricePriceObjectFactory.Create();
            var rp = _priceResourcePriceFactory.Create();
            if (
                amount == 0
                || (rcu.RCU_EMP_Id == 0 && rcu.RCU_VHC_Id == 0 && rcu.RCU_SCO_Id == 0)
                || rp.GetPricingSettings(rcu.RCU_OFF_Id_Resource, rcu.RCU_EMP_Id, rcu.RCU_VHC_Id, rcu.RCU_SCO_Id) == null
            )
            {
                if (rcu.RCU_Id != 0)
                {
                    _resourceCreditingDataSource.DeleteManualResourceCreditingUnit(rcu.OFF_Id, rcu.RCU_Id);
                }
                return 0;
            }

            rcu.SaveToDB();

            if (rcu.RCU_Id != 0)
            {
                // The guard above has already checked that this unit's pricing settings exist,
                // which CreatePrice needs.
                PriceObj = CreatePrice(rp, rcu, amount);
                _orderDataStructureDataSource.SaveCreditingUnitPrices(OFF_Id, rcu.RCU_Id, new List<Cyritia.Main.Model.Order.Price>() { PriceObj.Model });
                // I don't like this, but without it it's SAVE in stead of INSERT, the problem is in InsertPrices.
                rcu.ResourcePrice.Clear();
                rcu.ResourcePrice.InsertPrices(new PriceObject[] { PriceObj });
            }

            return rcu.RCU_Id;
        }

        /// <summary>
        /// Builds one fixed resource cost price in which Amount serves as both the price list price
        /// and the standard price. Returns null when the resource has no pricing settings.
        /// </summary>
        private PriceObject CreatePrice(ResourcePrice rp, ResourceCreditingUnit rcu, decimal Amount)
        {
            var PriceObj = _pricePriceObjectFactory.Create();
            var PriceListId = 0;
            var pSetting = rp.GetPricingSettings(rcu.RCU_OFF_Id_Resource, rcu.RCU_EMP_Id, rcu.RCU_VHC_Id, rcu.RCU_SCO_Id);
            if (pSetting == null)
            {
                return null;
            }

            // Uses the resource's price list for the unit's office; a value of 0 falls back to the
            // delivery's price list.
            PriceListId = pSetting.PLI_Id(rcu.OFF_Id);
            if (PriceListId == 0)
            {
                PriceListId = mShipment.Delivery.DEL_PLI_Id;
            }

            PriceObj.PRI_PTY_Id = PTY_PriceType.ResourceCost;
            PriceObj.PRI_PPT_Id = PPT_PricePriceType.TransportCost;
            PriceObj.PRI_PMO_Id = PMO_PriceMode.Fixed;
            PriceObj.PRI_RPC_Id = RPC_ResourcePriceCopyMode.None;
            PriceObj.PRI_PCC_Id = 0;
            PriceObj.PRI_NoFuelExtra = false;
            PriceObj.PRI_NoCurrencyExtra = false;
            PriceObj.tmp_ExemptFromDiscount = true;
            PriceObj.PRI_PFactorOffTime = 1;
            PriceObj.PRI_Price_Pricelist = Amount;
            // The price list currency comes from the settings' price list, or from the office
            // currency when there is none.
            PriceObj.PRI_CUR_Id_Pricelist = pSetting.Pricelist(rcu.OFF_Id)?.PLI_CUR_Id ?? _cache.Offices.GetSingle(rcu.OFF_Id).OFF_CUR_Id;
            PriceObj.PRI_Price_Standard = Amount;
            PriceObj.PRI_CUR_Id_Standard = _cache.Offices.GetSingle(rcu.OFF_Id).OFF_CUR_Id;

            PriceObj.OFF_Id = rcu.OFF_Id;
            PriceObj.PRI_DEL_Id = rcu.RCU_DEL_Id;
            PriceObj.PRI_PAS_Id = rcu.RCU_PAS_Id;
            PriceObj.PRI_SHI_Id = rcu.RCU_SHI_Id;
            PriceObj.PRI_USR_Id = CCO_USR_Id;
            PriceObj.PRI_PLI_Id = PriceListId;
            PriceObj.PRI_RCU_Id = rcu.RCU_Id;

            // The default tax id is the first non-zero value among destination hub, origin hub,
            // destination country and origin country. For example, hub ids of 0 (to) and 4 (from)
            // give tax 4. If all four are zero, PRI_TAX_Id keeps its initial value.
            if (mShipment.AddressTo.HUB_TAX_Id != 0)
            {
                PriceObj.PRI_TAX_Id = mShipment.AddressTo.HUB_TAX_Id;
            }
            else if (mShipment.AddressFrom.HUB_TAX_Id != 0)
            {
                PriceObj.PRI_TAX_Id = mShipment.AddressFrom.HUB_TAX_Id;
            }
            else if (mShipment.AddressTo.COU_TAX_Id != 0)
            {
                PriceObj.PRI_TAX_Id = mShipment.AddressTo.COU_TAX_Id;
            }
            else if (mShipment.AddressFrom.COU_TAX_Id != 0)
            {
                PriceObj.PRI_TAX_Id = mShipment.AddressFrom.COU_TAX_Id;
            }

            // Always use Customer settings
            if (pSetting.GetAlwaysUseCustomerVAT(rcu.OFF_Id))
            {
                // When the settings call for customer VAT, tax is left to the customer price
                // helper for the unit's delivery instead of the resource settings.
                var priceHelper = _customerPriceHelperFactory.Create();
                priceHelper.ApplyTax(rcu.Delivery, new PriceObject[] { PriceObj });
            }
            // Use the option from resource settings
            else if (pSetting.TAX_Id(rcu.OFF_Id) != 0)
            {
                // A tax id in the resource settings overrides the address-based default, and its
                // rate is read again below through the same id.
                PriceObj.PRI_TAX_Id = pSetting.TAX_Id(rcu.OFF_Id);
                PriceObj.PRI_TaxRate = _cache.TaxRates.GetSingle(PriceObj.OFF_Id, pSetting.TAX_Id(rcu.OFF_Id),true).TAX_TaxRate;
            }

            // Whatever tax id is set by this point, whether from addresses, the helper or the
            // settings, gets its rate from the cache.
            if (PriceObj.PRI_TAX_Id != 0)
            {
                PriceObj.PRI_TaxRate = _cache.TaxRates.GetSingle(PriceObj.OFF_Id, PriceObj.PRI_TAX_Id,true).TAX_TaxRate;
            }

            // The customer currency starts as the office currency. A subcontractor on the unit, or
            // else the supplier of its vehicle or employee, replaces it when that party has a
            // positive currency id.
            PriceObj.PRI_CUR_Id_Customer = _cache.Offices.GetSingle(rcu.OFF_Id).OFF_CUR_Id;

            // The employee's supplier is used only when the vehicle part yields null; if neither
            // gives a value, the result is 0.
            var supplierId = rcu.Vehicle?.VHC_SUP_Id ?? rcu.Employee?.EMP_SUP_Id ?? 0;

            if (rcu.RCU_SCO_Id > 0)
            {
                var subcontractorCurrencyId = _cache.Subcontractors.GetSingle(PriceObj.OFF_Id, rcu.RCU_SCO_Id, true)?.SCO_CUR_Id;
                // A missing subcontractor or a currency id of 0 fails the > 0 test, because a
                // comparison with null is false. The currency then falls back to the standard
                // currency, which is the office currency.
                PriceObj.PRI_CUR_Id_Customer = subcontractorCurrencyId > 0 ? subcontractorCurrencyId.Value : PriceObj.PRI_CUR_Id_Standard;
            }
            else if (supplierId > 0)
            {
                var supplierCurrencyId = _cache.Suppliers.GetSingle(PriceObj.OFF_Id, supplierId, true)?.SUP_CUR_Id;
                PriceObj.PRI_CUR_Id_Customer = supplierCurrencyId > 0 ? supplierCurrencyId.Value : PriceObj.PRI_CUR_Id_Standard;
            }

            PriceObj.FillPricelistTaxData();
            // The currency date is the delivery's order date, set before
            // FillNonPriceListCurrencies runs. FillPricelistTaxData runs only after all currency
            // and tax fields are set.
            PriceObj.PRI_CurrencyDate = Delivery.DEL_OrderDate;
            PriceObj.FillNonPriceListCurrencies();

            return PriceObj;
        }
    }
}
