/*
 * Represents a crediting correction on a shipment: an amount taken from one resource crediting
 * unit and an amount given to another, each backed by a unit record and a manual credit price.
 * Property setters write through to the wrapped model, set DataChanged and raise change
 * notifications only when the value differs. The constructor loads both units from the shipment's
 * unit collection by id and creates a fresh unit where none was found. Save stores each unit that
 * is still new together with its price, then stores the correction itself. If a brand-new
 * correction fails to save, it deletes the units just written; on success it adds them to the
 * shipment and recalculates the shipment cost.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.Price;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.ServerProxy.Interfaces.Economy.SupplierBills;
using Cyritia.Main.ServerProxy.Interfaces.Orders;
using System;
using Tables = Cyritia.Main.Model.Tables;
using Cache = Cyritia.Main.Common.Cache;
using CacheItems = Cyritia.Main.Common.CacheItems;
using System.Linq;
using Cyritia.Main.Utility;
using ResourcePricingSetting = Cyritia.Main.Common.CacheItems.SelectableItems.ResourcePricingSetting;

namespace Cyritia.Main.Order.ResourceCrediting
{
    public class CreditingCorrectionHelper
    {
        public class CreditingCorrection : OrderDataItem<Cyritia.Main.Model.Order.CreditingCorrection>
        {
            #region properties invoiced data

            /// <summary>
            /// Each instance creates its own server proxies through ServerProxyFactory when it is
            /// constructed.
            /// </summary>
            private readonly IOrderDataStructure
                _orderDataStructureDataSource = ServerProxyFactory.CreateOrdersOrderDataStructureObject();
            private readonly IResourceCrediting _resourceCreditingDataSource =
                ServerProxyFactory.CreateEconomySupplierBillsResourceCreditingObject();
            private readonly ICreditingCorrection _creditingCorrectionDataSource =
                ServerProxyFactory.CreateOrdersCreditingCorrectionObject();

            private bool _locked;

            /// <summary>
            /// Load sets this to true when either unit is locked; nothing in this class sets it
            /// back to false.
            /// </summary>
            public bool Locked
            {
                get { return _locked; }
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

            public override int OFF_Id
            {
                get { return _model.OFF_Id; }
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
            /// Alias for CCO_Id. The CCO_Id setter raises notifications for both names, so bindings
            /// on either name refresh.
            /// </summary>
            public override int XXX_Id
            {
                get { return CCO_Id; }
                set { CCO_Id = value; }
            }

            public int CCO_Id
            {
                get { return _model.CCO_Id; }
                set { if (_model.CCO_Id != value) { _model.CCO_Id = value; DataChanged = true; OnPropertyChanged("CCO_Id"); OnPropertyChanged("XXX_Id"); } }
            }

            public int CCO_CCT_Id
            {
                // A null in the model reads as 0. Setting 0 while the model holds null counts as
                // no change, so the model keeps null. The same applies to the other nullable id
                // properties below.
                get { return _model.CCO_CCT_Id.GetValueOrDefault(); }
                // CCT_Name is derived from this id, so it gets its own notification.
                set { if (_model.CCO_CCT_Id.GetValueOrDefault() != value) { _model.CCO_CCT_Id = value; DataChanged = true; OnPropertyChanged("CCO_CCT_Id"); OnPropertyChanged("CCT_Name"); } }
            }

            public int CCO_USR_Id
            {
                get { return _model.CCO_USR_Id; }
                set { if (_model.CCO_USR_Id != value) { _model.CCO_USR_Id = value; DataChanged = true; OnPropertyChanged("CCO_USR_Id"); } }
            }

            public int CCO_DCS_Id
            {
                get { return _model.CCO_DCS_Id.GetValueOrDefault(); }
                set { if (_model.CCO_DCS_Id.GetValueOrDefault() != value) { _model.CCO_DCS_Id = value; DataChanged = true; OnPropertyChanged("CCO_DCS_Id");} }
            }

            public int CCO_SHI_Id
            {
                get { return _model.CCO_SHI_Id; }
                set { if (_model.CCO_SHI_Id != value) { _model.CCO_SHI_Id = value; DataChanged = true; OnPropertyChanged("CCO_SHI_Id"); } }
            }

            public int CCO_RCU_Id_Take
            {
                get { return _model.CCO_RCU_Id_Take.GetValueOrDefault(); }
                set { if (_model.CCO_RCU_Id_Take.GetValueOrDefault() != value) { _model.CCO_RCU_Id_Take = value; DataChanged = true; OnPropertyChanged("CCO_RCU_Id_Take");} }
            }

            public int CCO_RCU_Id_Give
            {
                get { return _model.CCO_RCU_Id_Give.GetValueOrDefault(); }
                set { if (_model.CCO_RCU_Id_Give.GetValueOrDefault() != value) { _model.CCO_RCU_Id_Give = value; DataChanged = true; OnPropertyChanged("CCO_RCU_Id_Give"); } }
            }

            public DateTime CCO_Date
            {
                get { return _model.CCO_Date; }
                set
                {
                    if (_model.CCO_Date != value)
                    {
                        _model.CCO_Date = value;
                        DataChanged = true; OnPropertyChanged("CCO_Date");

                    }
                }
            }
            public decimal CCO_Amount_Take
            {
                get { return _model.CCO_Amount_Take; }
                set { if (_model.CCO_Amount_Take != value) { _model.CCO_Amount_Take = value; DataChanged = true; OnPropertyChanged("CCO_Amount_Take"); } }
            }

            public decimal CCO_Amount_Give
            {
                get { return _model.CCO_Amount_Give; }
                set { if (_model.CCO_Amount_Give != value) { _model.CCO_Amount_Give = value; DataChanged = true; OnPropertyChanged("CCO_Amount_Give"); } }
            }

            public string CCO_Descr
            {
                get { return _model.CCO_Descr; }
                set { if (_model.CCO_Descr != value) { _model.CCO_Descr = value; DataChanged = true; OnPropertyChanged("CCO_Descr"); } }
            }

            public string CCT_Name
            {
                get
                {
                    return Cache.CorrectionCommentTypes.GetName(OFF_Id, this.CCO_CCT_Id);
                }
            }

            public string USR_UserId
            {
                get
                {
                    // An id of 0 means no user is set, so the cache is not queried.
                    if (CCO_USR_Id == 0)
                    {
                        return "";
                    }
                    return Cache.ApplicationUsers.GetName(OFF_Id, CCO_USR_Id);
                }
            }

            private ResourceCreditingUnit _RCU_Take;

            public ResourceCreditingUnit RCU_Take
            {
                get
                {
                    return this._RCU_Take;
                }
                set
                {
                    if (this._RCU_Take != value)
                    {
                        this._RCU_Take = value;
                        DataChanged = true; 
                        OnPropertyChanged("RCU_Take");
                    }
                }
            }
            private ResourceCreditingUnit _RCU_Give;

            public ResourceCreditingUnit RCU_Give
            {
                get
                {
                    return this._RCU_Give;
                }
                set
                {
                    if (this._RCU_Give != value)
                    {
                        this._RCU_Give = value;
                        DataChanged = true;
                        OnPropertyChanged("RCU_Give");
                    }
                }
            }

            #endregion

            /// <summary>
            /// Always throws, so any code that creates this type through the parameterless
            /// constructor fails at once; working instances come from the shipment constructor.
            /// </summary>
            public CreditingCorrection() : base(null)
            {
                throw new Exception("Do not use, only to allow generic");
            }

            public CreditingCorrection(Shipment parent, Cyritia.Main.Model.Order.CreditingCorrection model = null)
                : base(parent)
            {
                // Shipment must be assigned first, because the Delivery property used on the next
                // lines reads through it.
                Shipment = parent;
                if (Shipment != null)
                {
                    if (Shipment.Delivery != null)
                    {
                        this.OFF_Id = Delivery.OFF_Id;
                    }
                }
                if (model != null)
                {
                    // Load replaces the model, so the office id set above is overwritten by the
                    // model's own OFF_Id.
                    Load(model);
                }
                // A unit that Load did not find is set to a fresh unsaved one.
                if (RCU_Take == null)
                {
                    RCU_Take = this.NewCredUnit();
                }
                if (RCU_Give == null)
                {
                    RCU_Give = this.NewCredUnit();
                }
            }

            /// <summary>
            /// The new unit is bound to the current delivery and office and gets RCU_RCT_Id and
            /// RCU_RCS_Id of 2. Save writes a unit to the database only while its RCU_RCS_Id is
            /// still 2.
            /// </summary>
            private ResourceCreditingUnit NewCredUnit()
            {
                return new ResourceCreditingUnit(Delivery)
                {
                    OFF_Id = this.OFF_Id,
                    RCU_RCT_Id = 2,
                    RCU_RCS_Id = 2
                };
            }

            private Shipment mShipment;
            public Shipment Shipment
            {
                get { return mShipment; }
                set { mShipment = value; }
            }
            /// <summary>
            /// This is null when no shipment is set. Save and CreatePrice read DEL_Id and
            /// DEL_OrderDate through it, so they need a shipment that has a delivery.
            /// </summary>
            private Delivery Delivery
            {
                get
                {
                    if (mShipment != null)
                    {
                        return mShipment.Delivery;
                    }
                    return null;
                }
            }

            /// <summary>
            /// This needs Shipment to be set, because it looks the units up in
            /// Shipment.ResourceCreditingUnits by office and unit id. A null or 0 unit id skips the
            /// lookup and leaves that unit as it was.
            /// </summary>
            internal override void Load(Cyritia.Main.Model.Order.CreditingCorrection model)
            {
                this._model = model;
                if (model.CCO_RCU_Id_Take.GetValueOrDefault() != 0)
                {
                    RCU_Take = Shipment.ResourceCreditingUnits[model.OFF_Id, model.CCO_RCU_Id_Take.Value];
                }
                if (model.CCO_RCU_Id_Give.GetValueOrDefault() != 0)
                {
                    RCU_Give = Shipment.ResourceCreditingUnits[model.OFF_Id, model.CCO_RCU_Id_Give.Value];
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

            public int Save()
            {
                return Save(_orderDataStructureDataSource);
            }

            /// <summary>
            /// Returns the id the server gives the saved correction; 0 means it was not saved.
            /// </summary>
            public int Save(IOrderDataStructure ods)
            {
                int result = 0;
                // Only a unit that still has the RCU_RCS_Id set by NewCredUnit is written. Office,
                // shipment and delivery ids are copied onto it first so the stored unit points at
                // this correction's shipment.
                if (this.RCU_Take.RCU_RCS_Id == 2)
                {
                    this.RCU_Take.OFF_Id = this.OFF_Id;
                    this.RCU_Take.RCU_SHI_Id = this.CCO_SHI_Id;
                    this.RCU_Take.RCU_DEL_Id = this.Delivery.DEL_Id;
                    // The take amount is stored negated: taking 100 writes a unit price of -100,
                    // while the give amount below keeps its sign.
                    this.CCO_RCU_Id_Take = this.SaveCreditingUnit(ods, this.RCU_Take, this.CCO_Amount_Take * -1);
                    // A result of 0 means SaveCreditingUnit skipped or deleted the unit, so a
                    // fresh unsaved unit takes its place.
                    if (this.CCO_RCU_Id_Take == 0)
                    {
                        this.RCU_Take = this.NewCredUnit();
                    }
                }

                if (this.RCU_Give.RCU_RCS_Id == 2)
                {
                    this.RCU_Give.OFF_Id = this.OFF_Id;
                    this.RCU_Give.RCU_SHI_Id = this.CCO_SHI_Id;
                    this.RCU_Give.RCU_DEL_Id = this.Delivery.DEL_Id;
                    this.CCO_RCU_Id_Give = this.SaveCreditingUnit(ods, this.RCU_Give, this.CCO_Amount_Give);
                    if (this.CCO_RCU_Id_Give == 0)
                    {
                        this.RCU_Give = this.NewCredUnit();
                    }
                }

                // The correction is saved after both units so it carries their newly assigned ids.
                result = this._creditingCorrectionDataSource.Save(this.OFF_Id, this.CCO_Id, this.CCO_CCT_Id,
                                                                  this.CCO_DCS_Id, CCO_USR_Id, this.CCO_SHI_Id,
                                                                  this.CCO_RCU_Id_Take, this.CCO_RCU_Id_Give, this.CCO_Date,
                                                                  this.CCO_Amount_Take, this.CCO_Amount_Give, this.CCO_Descr);
                if (result == 0)
                {
                    // Only a correction that was never stored rolls back its units; an existing
                    // correction that fails to save keeps them.
                    if (this.CCO_Id == 0)
                    {
                        if (this.RCU_Take.RCU_Id != 0)
                        {
                            this._resourceCreditingDataSource.DeleteManualResourceCreditingUnit(this.RCU_Take.OFF_Id, this.RCU_Take.RCU_Id);
                            this.RCU_Take = this.NewCredUnit();
                            // The fresh unit's id replaces the deleted unit's id in the model.
                            this.CCO_RCU_Id_Take = this.RCU_Take.RCU_Id;
                        }
                        if (this.RCU_Give.RCU_Id != 0)
                        {
                            this._resourceCreditingDataSource.DeleteManualResourceCreditingUnit(this.RCU_Give.OFF_Id, this.RCU_Give.RCU_Id);
                            this.RCU_Give = this.NewCredUnit();
                            this.CCO_RCU_Id_Give = this.RCU_Give.RCU_Id;
                        }
                    }
                }
                else
                {
                    // A unit is added to the shipment's collection only when it has a database id
                    // and is not already there.
                    if (!Shipment.ResourceCreditingUnits.Contains(RCU_Take))
                    {
                        if (RCU_Take.RCU_Id != 0)
                        {
                            Shipment.ResourceCreditingUnits.Add(RCU_Take);
                        }
                    }
                    if (!Shipment.ResourceCreditingUnits.Contains(RCU_Give))
                    {
                        if (RCU_Give.RCU_Id != 0)
                        {
                            Shipment.ResourceCreditingUnits.Add(RCU_Give);
                        }
                    }

                    // Shipment cost is recalculated after the units are in place. Assigning CCO_Id
                    // then also raises the XXX_Id notification.
                    ods.CalculateShipmentCost(OFF_Id, CCO_SHI_Id);
                    CCO_Id = result;
                }
                return result;
            }
            /// <summary>
            /// Returns the saved unit's id, or 0 when the unit should not exist. A zero amount, no
            /// employee, vehicle or RCU_SCO_Id, or no pricing settings for the resource each delete
            /// an already stored unit and return 0. For example, amount 0 on unit 15 deletes unit
            /// 15 and returns 0.
            /// </summary>
            private int SaveCreditingUnit(IOrderDataStructure ods, ResourceCreditingUnit rcu, decimal amount)
            {
                PriceObject p = new PriceObject();
                ResourcePrice rp = new ResourcePrice();
                if (amount == 0 || (rcu.RCU_EMP_Id==0 && rcu.RCU_VHC_Id==0 && rcu.RCU_SCO_Id==0) || rp.GetPricingSettings(rcu.RCU_OFF_Id_Resource, rcu.RCU_EMP_Id, rcu.RCU_VHC_Id, rcu.RCU_SCO_Id) == null)
                {
                    if (rcu.RCU_Id != 0)
                    {
                        _resourceCreditingDataSource.DeleteManualResourceCreditingUnit(rcu.OFF_Id, rcu.RCU_Id);
                    }
                    return 0;
                }

                rcu.SaveToDB(ods);
                // A non-zero id after SaveToDB means the unit was stored. Older manual prices for
                // it are archived before the new credit price is saved, and the unit's price list
                // is replaced with that one price.
                if (rcu.RCU_Id != 0)
                {
                    _resourceCreditingDataSource.ArchiveManualPricesForCreditingUnit(this.OFF_Id, rcu.RCU_Id);
                    // CreatePrice repeats the pricing-settings lookup that the guard above already
                    // required to be non-null.
                    p = CreatePrice(rp, rcu, amount);
                    p.Save(ods, Tables.PTY_PriceType.CreditAmount);
                    rcu.ResourcePrice.Clear();
                    rcu.ResourcePrice.InsertPrices(new PriceObject[] { p });
                    // A price tied to a price add service recalculates that service's cost;
                    // otherwise a shipment price recalculates the shipment cost.
                    if (p.IsPriceAddServicePrice())
                    {
                        DispatchV2.Action.Shipment.CalculatePriceAddServiceCost(p.OFF_Id, p.PRI_PAS_Id);
                    }
                    else if (p.IsShipmentPrice())
                    {
                        DispatchV2.Action.Shipment.CalculateShipmentCost(p.OFF_Id, p.PRI_SHI_Id);
                    }
                }

                // The signed amount is recorded on the unit even when the save produced no id.
                rcu.PRI_PriceStandard = amount;

                return rcu.RCU_Id;
            }
            /// <summary>
            /// Builds a manual correction credit price for a unit. The pricelist comes from the
            /// resource's pricing settings for the unit's office, or from the delivery's pricelist
            /// when the settings give 0. Returns null when the resource has no pricing settings.
            /// </summary>
            private PriceObject CreatePrice(ResourcePrice rp, ResourceCreditingUnit rcu, decimal Amount)
            {
                PriceObject p = new PriceObject();
                int pli_id = 0;
                ResourcePricingSetting rps = rp.GetPricingSettings(rcu.RCU_OFF_Id_Resource, rcu.RCU_EMP_Id, rcu.RCU_VHC_Id, rcu.RCU_SCO_Id);
                if (rps == null)
                {
                    return null;
                }
                pli_id = rps.PLI_Id(rcu.OFF_Id);
                if (pli_id == 0)
                {
                    pli_id = this.mShipment.Delivery.DEL_PLI_Id;
                }
                p.PRI_PPT_Id = Tables.PPT_PricePriceType.CorrectionsManualCredits;
                p.PRI_PMO_Id = Tables.PMO_PriceMode.Manual;
                p.PRI_RPC_Id = Tables.RPC_ResourcePriceCopyMode.SumCostItemsNoExtras;
                p.PRI_PCC_Id = 0;
                p.PRI_NoFuelExtra = false;
                p.PRI_NoCurrencyExtra = false;
                p.tmp_ExemptFromDiscount = true; 
                p.PRI_PFactorOffTime = 1;
                p.PRI_Price_Pricelist = Amount;
                // Uses the currency of the settings' pricelist, and falls back to the office
                // currency when the settings return no pricelist.
                p.PRI_CUR_Id_Pricelist = rps.Pricelist(rcu.OFF_Id)?.PLI_CUR_Id ?? Cache.Offices.GetSingle(rcu.OFF_Id).OFF_CUR_Id;
                p.PRI_Price_Standard = Amount;
                p.PRI_CUR_Id_Standard = Cache.Offices.GetSingle(rcu.OFF_Id).OFF_CUR_Id;
                p.OFF_Id = rcu.OFF_Id;

                p.PRI_DEL_Id = rcu.RCU_DEL_Id;
                p.PRI_PAS_Id = rcu.RCU_PAS_Id;
                p.PRI_SHI_Id = rcu.RCU_SHI_Id;
                p.PRI_USR_Id = this.CCO_USR_Id;

                p.PRI_PLI_Id = pli_id;
                p.PRI_RCU_Id = rcu.RCU_Id;

                // Takes the first non-zero tax id from destination hub, origin hub, destination
                // country, then origin country. A tax id on the resource settings overrides all of
                // them. Example: destination hub 0, origin hub 7 and settings tax 0 give 7.
                if (this.Shipment.AddressTo.HUB_TAX_Id != 0)
                {
                    p.PRI_TAX_Id = this.Shipment.AddressTo.HUB_TAX_Id;
                }
                else if (this.Shipment.AddressFrom.HUB_TAX_Id != 0)
                {
                    p.PRI_TAX_Id = this.Shipment.AddressFrom.HUB_TAX_Id;
                }
                else if (this.Shipment.AddressTo.COU_TAX_Id != 0)
                {
                    p.PRI_TAX_Id = this.Shipment.AddressTo.COU_TAX_Id;
                }
                else if (this.Shipment.AddressFrom.COU_TAX_Id != 0)
                {
                    p.PRI_TAX_Id = this.Shipment.AddressFrom.COU_TAX_Id;
                }
                if (rps.TAX_Id(rcu.OFF_Id) != 0)
                {
                    p.PRI_TAX_Id = rps.TAX_Id(rcu.OFF_Id);
                    p.PRI_TaxRate = Cache.TaxRates.GetSingle(p.OFF_Id, rps.TAX_Id(rcu.OFF_Id), true).TAX_TaxRate;
                }

                // The rate is read again for the final tax id; when the settings supplied the id,
                // this repeats the same lookup.
                if (p.PRI_TAX_Id != 0)
                {
                    p.PRI_TaxRate = Cache.TaxRates.GetSingle(p.OFF_Id, p.PRI_TAX_Id, true).TAX_TaxRate;
                }

                p.PRI_CUR_Id_Customer = Cache.Offices.GetSingle(rcu.OFF_Id).OFF_CUR_Id;
                p.FillPricelistTaxData();
                // The currency ids and date are set before the two Fill calls that use them.
                p.PRI_CurrencyDate = Delivery.DEL_OrderDate;
                p.FillNonPriceListCurrencies();

                return p;
            }

        }
    }
}
