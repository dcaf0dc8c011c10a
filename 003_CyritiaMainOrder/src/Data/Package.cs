/*
 * Wraps one package of a delivery as an editable object that raises change notifications. Each
 * property writes through to the underlying model and marks the item as changed; size and weight
 * fields also mark it as needing weight recalculation. Notifications go to the web or the desktop
 * channel depending on the parent delivery's mode. Each dimension has a manual-change flag that
 * records user edits: code that sets values itself first raises _performingNonManualChange so
 * those flags stay as they are, and the nullable Visual* properties send blank input to
 * ClearDimensionWithoutManualChange. The same object saves and deletes itself through the order
 * data structure source, copies itself into other deliveries, splits packages with a quantity
 * above 1, and records weight corrections that can re-price the whole delivery. Its scan history
 * is merged with proof-of-delivery entries into a newest-first list that feeds two status texts.
 */
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.CalculateWeights;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using Product = Cyritia.Main.Common.CacheItems.SelectableItems.Product;

namespace Cyritia.Main.Order.Data
{
    /// <summary>
    /// Edits one package under a Delivery parent. Load replaces the model in _model wholesale, so
    /// defaults written in the constructor only survive when no model is passed or loaded.
    /// </summary>
    [ClassAccess(AOB_AccessObject.Order)]
    public class Package : OrderDataItem<Cyritia.Main.Model.Order.Package>
    {
        /// <summary>
        /// Injected dependencies, stored by the full constructor before it builds the child lists,
        /// because _packageScanListFactory and _listBaseFactory are needed to create _packageScans
        /// and _packageWeightCorrections.
        /// </summary>
        protected readonly IPackageScanListFactory _packageScanListFactory;
        protected readonly IAddServiceFactory _dataAddServiceFactory;
        protected readonly IPackageWeightCorrectionFactory _packageWeightCorrectionFactory;
        protected readonly IPackageScanFactory _dataPackageScanFactory;
        protected readonly IPackageHelperFactory _packageHelperFactory;
        protected readonly IPackageFactory _dataOrderPackageFactory;
        protected readonly IListBaseFactory _listBaseFactory;
        protected readonly IPackageAction _packageAction;
        protected readonly ICache _cache;
        protected readonly IOrder _orderDataSource;
        protected readonly IOrderDataStructure _orderDataStructureDataSource;

        /// <summary>
        /// Child lists are created once in the constructor with the parent delivery as their
        /// parent. Dispose clears both and detaches their events, and HandleIdAfterSave walks both
        /// after a save.
        /// </summary>
        private readonly PackageScanList _packageScans;
        private readonly ListBase<PackageWeightCorrection> _packageWeightCorrections;

        /// <summary>
        /// When true, the value setters leave the matching ManualChange flag alone and do not clear
        /// the warning texts, so writes made by code are not recorded as user edits. Copy,
        /// ClearDimensionWithoutManualChange and DivideAllPackageDimensions raise it around their
        /// writes.
        /// </summary>
        private bool _performingNonManualChange;
        /// <summary>
        /// Raises the web notification when the parent delivery is in web mode, otherwise the
        /// ordinary PropertyChanged, with the same property name in both cases.
        /// </summary>
        public void OnPropertyChangedWebIfNeeded(string propertyName)
        {
            if (IsInWebMode)
            {
                OnPropertyChangedWeb(propertyName);
            }
            else
            {
                OnPropertyChanged(propertyName);
            }
        }
        /// <summary>
        /// False when there is no parent delivery, so a detached package always takes the desktop
        /// notification path.
        /// </summary>
        public bool IsInWebMode => Delivery?.WebMode ?? false;

        /// <summary>
        /// Lets outside callers wrap a batch of writes made by code. The caller must reset it to
        /// false afterwards, otherwise later user edits stop setting the manual-change flags.
        /// </summary>
        public void SetPerformingNonManualChange(bool value)
        {
            _performingNonManualChange = value;
        }

        /// <summary>
        /// Typed view of Parent: null when the parent is not a Delivery, and setting it replaces
        /// Parent directly.
        /// </summary>
        public Delivery Delivery { get => Parent as Delivery; set => Parent = value; }

        /// <summary>
        /// Looks the carrier up in the delivery's collection by office id and PAC_LCA_Id. Delivery
        /// is not checked for null, so reading this on a detached package throws.
        /// </summary>
        public LoadCarrier LoadCarrier => Delivery.LoadCarriers[OFF_Id, PAC_LCA_Id];
        /// <summary>
        /// Null whenever LoadCarrier yields null.
        /// </summary>
        public string PAC_LoadCarrierReferenceId => LoadCarrier?.LCA_ReferenceId;

        /// <summary>
        /// Builds a new list on every read: the delivery's active dangerous goods that have at
        /// least one package link whose Package compares equal (==) to this package.
        /// </summary>
        public List<DangerousGoods> DangerousGoods => Delivery.DangerousGoods.ActiveItems.ToList()
            .Where(dgo => dgo.DangerousGoodsPackages.Any(dgp => dgp.Package == this)).ToList();

        /// <summary>
        /// Identity assigned in the constructor. SplitPackageAndAddThemToDelivery compares it to
        /// find and skip this package in the list returned by the split helper.
        /// </summary>
        public Guid tmpGuid;
        public int PrintPackageNumber;

        /// <summary>
        /// While NoActions is set, the setter does nothing; Copy relies on this to suppress the
        /// change marks its many property writes would otherwise produce. Setting true also sets
        /// the model's SaveAction to Save, while setting false leaves SaveAction as it was.
        /// </summary>
        public override bool DataChanged
        {
            get => base.DataChanged;

            set
            {
                if (NoActions) return;

                base.DataChanged = value;
                _model.SaveAction = value ? Cyritia.Main.Model.ModelBase.SaveActions.Save : _model.SaveAction;
            }
        }
        /// <summary>
        /// Unlike DataChanged, this setter has no NoActions guard. Setting true switches the
        /// model's SaveAction to Delete; setting false keeps whatever SaveAction was already there,
        /// so clearing Delete does not by itself go back to Save.
        /// </summary>
        public override bool Delete
        {
            get => base.Delete;

            set
            {
                base.Delete = value;
                _model.SaveAction = value ? Cyritia.Main.Model.ModelBase.SaveActions.Delete : _model.SaveAction;
            }
        }
        /// <summary>
        /// Ignored while NoActions is set, in the same way as DataChanged.
        /// </summary>
        public override bool WeightDataChanged
        {
            get => base.WeightDataChanged;
            set
            {
                if (NoActions) return;

                base.WeightDataChanged = value;
            }
        }

        /// <summary>
        /// Generic id used by the base class, mapped onto PAC_Id; Load copies its value into
        /// XXX_Id_Database.
        /// </summary>
        public override int XXX_Id
        {
            get => PAC_Id;
            set => PAC_Id = value;
        }



        /// <summary>
        /// Writes only when the value differs, then marks the item changed and notifies. The id
        /// setters below follow the same pattern and do not touch WeightDataChanged.
        /// </summary>
        public override int OFF_Id
        {
            get => _model.OFF_Id;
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
        /// Backing fields for PAC_LengthWeight and PAC_PricingWeight. They live on this object, not
        /// on the model, so they are neither passed to SavePackage nor covered by CheckChanges.
        /// </summary>
        private decimal _PAC_LengthWeight;
        private decimal _PAC_PricingWeight;
        public int PAC_Id
        {
            get => _model.PAC_Id;
            set
            {
                if (_model.PAC_Id != value)
                {
                    _model.PAC_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("PAC_Id");
                }
            }
        }
        public int PAC_DEL_Id
        {
            get => _model.PAC_DEL_Id;
            set
            {
                if (_model.PAC_DEL_Id != value)
                {
                    _model.PAC_DEL_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("PAC_DEL_Id");
                }
            }
        }
        public int PAC_LCA_Id
        {
            get => _model.PAC_LCA_Id;
            set
            {
                if (_model.PAC_LCA_Id != value)
                {
                    _model.PAC_LCA_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("PAC_LCA_Id");
                }
            }
        }
        /// <summary>
        /// Copy sets this to the source package's PAC_Id in the PODSpawn and ScanSpawn modes.
        /// </summary>
        public int PAC_PAC_Id_Parent
        {
            get => _model.PAC_PAC_Id_Parent;
            set
            {
                if (_model.PAC_PAC_Id_Parent != value)
                {
                    _model.PAC_PAC_Id_Parent = value;
                    DataChanged = true;
                    OnPropertyChanged("PAC_PAC_Id_Parent");
                }
            }
        }
        public int PAC_PAC_Id_Spawn
        {
            get => _model.PAC_PAC_Id_Spawn;
            set
            {
                if (_model.PAC_PAC_Id_Spawn != value)
                {
                    _model.PAC_PAC_Id_Spawn = value;
                    DataChanged = true;
                    OnPropertyChanged("PAC_PAC_Id_Spawn");
                }
            }
        }
        public int PAC_PAC_Id_Combination
        {
            get => _model.PAC_PAC_Id_Combination;
            set
            {
                if (_model.PAC_PAC_Id_Combination != value)
                {
                    _model.PAC_PAC_Id_Combination = value;
                    DataChanged = true;
                    OnPropertyChanged("PAC_PAC_Id_Combination");
                }
            }
        }
        /// <summary>
        /// Unlike the other id setters, this one also raises WeightDataChanged. RefreshPackageType
        /// writes it whenever the package type text changes outside NoActions.
        /// </summary>
        public int PAC_PRO_Id
        {
            get => _model.PAC_PRO_Id;
            set
            {
                if (_model.PAC_PRO_Id != value)
                {
                    _model.PAC_PRO_Id = value;
                    DataChanged = true;
                    WeightDataChanged = true;
                    OnPropertyChanged("PAC_PRO_Id");
                }
            }
        }
        /// <summary>
        /// The private setter means only this class changes the flag: through the PAC_Quantity
        /// setter, ClearDimensionWithoutManualChange, Copy, SetManualChanges and the constructor.
        /// It notifies but does not mark DataChanged.
        /// </summary>
        public bool PAC_QuantityManualChange
        {
            get => _model.PAC_QuantityManualChange;
            private set
            {
                if (_model.PAC_QuantityManualChange != value)
                {
                    _model.PAC_QuantityManualChange = value;
                    OnPropertyChanged("PAC_QuantityManualChange");
                }
            }
        }
        /// <summary>
        /// Any write not wrapped in _performingNonManualChange marks the quantity as a user edit.
        /// In desktop mode the notification names PAC_VisualQuantity, the nullable display
        /// property, while web mode notifies PAC_Quantity itself. Example: a user typing 4 over 1
        /// sets PAC_QuantityManualChange, DataChanged and WeightDataChanged.
        /// </summary>
        public int PAC_Quantity
        {
            get => _model.PAC_Quantity;
            set
            {
                if (_model.PAC_Quantity != value)
                {
                    if (!_performingNonManualChange)
                    {
                        PAC_QuantityManualChange = true;
                    }
                    _model.PAC_Quantity = value;
                    DataChanged = true;
                    WeightDataChanged = true;

                    if (IsInWebMode)
                    {
                        OnPropertyChangedWeb(nameof(PAC_Quantity));
                    }
                    else
                    {
                        OnPropertyChanged(nameof(PAC_VisualQuantity));
                    }
                }
            }
        }
        public bool PAC_WeightManualChange
        {
            get => _model.PAC_WeightManualChange;
            private set
            {
                if (_model.PAC_WeightManualChange != value)
                {
                    _model.PAC_WeightManualChange = value;
                    OnPropertyChanged("PAC_WeightManualChange");
                }
            }
        }
        /// <summary>
        /// When the parent delivery has a nonzero DEL_CNT_Id, reads return the delivery's
        /// calculated weight instead of the model value, or 0 when none has been calculated; a
        /// model weight of 12 with DEL_CalculatedWeight 40 reads as 40. SaveToDB,
        /// DivideAllPackageDimensions and PAC_VisualWeight all go through this getter, so in that
        /// case they see the delivery value.
        /// </summary>
        public decimal PAC_Weight
        {
            get
            {
                if (Delivery != null)
                {
                    if (Delivery.DEL_CNT_Id != 0)
                    {
                        if (Delivery.DEL_CalculatedWeight.HasValue)
                        {
                            return Delivery.DEL_CalculatedWeight.Value;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                }
                return _model.PAC_Weight;
            }
            set
            {
                // The comparison uses the stored model value, not the getter. Writing the delivery
                // weight that the getter shows therefore still stores it when the model holds
                // something different.
                if (_model.PAC_Weight != value)
                {
                    if (!_performingNonManualChange)
                    {
                        PAC_WeightManualChange = true;
                    }
                    _model.PAC_Weight = value;
                    DataChanged = true;
                    WeightDataChanged = true;
                    if (IsInWebMode)
                    {
                        OnPropertyChangedWeb(nameof(PAC_Weight));
                    }
                    else
                    {
                        OnPropertyChanged("PAC_VisualWeight");
                    }
                }
            }
        }
        /// <summary>
        /// Unlike the width, height and depth flags, this setter also marks DataChanged; the load
        /// meter, area and stackable flags do the same.
        /// </summary>
        public bool PAC_VolumeManualChange
        {
            get => _model.PAC_VolumeManualChange;
            set
            {
                if (_model.PAC_VolumeManualChange != value)
                {
                    _model.PAC_VolumeManualChange = value;
                    OnPropertyChanged("PAC_VolumeManualChange");
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// Like PAC_Weight, reads the delivery's calculated volume (0 when it is null) whenever
        /// DEL_CNT_Id is nonzero.
        /// </summary>
        public decimal PAC_Volume
        {
            get
            {
                if (Delivery != null)
                {
                    if (Delivery.DEL_CNT_Id != 0)
                    {
                        return Delivery.DEL_CalculatedVolume ?? 0;
                    }
                }
                return _model.PAC_Volume;
            }
            set
            {
                if (_model.PAC_Volume != value)
                {
                    // A manual volume entry also empties VolumeWarningText; writes made by code
                    // keep the current warning.
                    if (!_performingNonManualChange)
                    {
                        PAC_VolumeManualChange = true;
                        VolumeWarningText = "";
                    }

                    _model.PAC_Volume = value;
                    DataChanged = true;
                    WeightDataChanged = true;
                    if (IsInWebMode)
                    {
                        OnPropertyChangedWeb(nameof(PAC_Volume));
                    }
                    else
                    {
                        OnPropertyChanged(nameof(PAC_VisualVolume));
                    }
                }
            }
        }

        public bool PAC_LoadMeterManualChange
        {
            get => _model.PAC_LoadMeterManualChange;
            set
            {
                if (_model.PAC_LoadMeterManualChange != value)
                {
                    _model.PAC_LoadMeterManualChange = value;
                    OnPropertyChanged("PAC_LoadMeterManualChange");
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// A manual entry empties LoadMeterWarningText. Here the flag is set after the model value
        /// is written, which makes no difference because both happen before any notification.
        /// </summary>
        public decimal PAC_LoadMeter
        {
            get => _model.PAC_LoadMeter;
            set
            {
                if (_model.PAC_LoadMeter != value)
                {
                    _model.PAC_LoadMeter = value;
                    if (!_performingNonManualChange)
                    {
                        PAC_LoadMeterManualChange = true;
                        LoadMeterWarningText = "";
                    }
                    DataChanged = true;
                    WeightDataChanged = true;
                    if (IsInWebMode)
                    {
                        OnPropertyChangedWeb(nameof(PAC_LoadMeter));
                    }
                    else
                    {
                        OnPropertyChanged(nameof(PAC_VisualLoadMeter));
                    }
                }
            }
        }
        public bool PAC_AreaManualChange
        {
            get => _model.PAC_AreaManualChange;
            set
            {
                if (_model.PAC_AreaManualChange != value)
                {
                    _model.PAC_AreaManualChange = value;
                    OnPropertyChanged("PAC_AreaManualChange");
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// Area pairs with PalletPlaceWarningText, which a manual entry empties. The Pallet
        /// dimension in ClearDimensionWithoutManualChange maps to this property.
        /// </summary>
        public decimal PAC_Area
        {
            get => _model.PAC_Area;
            set
            {
                if (_model.PAC_Area != value)
                {
                    _model.PAC_Area = value;
                    if (!_performingNonManualChange)
                    {
                        PAC_AreaManualChange = true;
                        PalletPlaceWarningText = "";
                    }
                    DataChanged = true;
                    WeightDataChanged = true;
                    if (IsInWebMode)
                    {
                        OnPropertyChangedWeb(nameof(PAC_Area));
                    }
                    else
                    {
                        OnPropertyChanged(nameof(PAC_VisualArea));
                    }
                }
            }
        }
        /// <summary>
        /// The width, height and depth flags only notify; unlike the volume flag they do not mark
        /// DataChanged when they change.
        /// </summary>
        public bool PAC_WidthManualChange
        {
            get => _model.PAC_WidthManualChange;
            private set
            {
                if (_model.PAC_WidthManualChange != value)
                {
                    _model.PAC_WidthManualChange = value;
                    OnPropertyChanged("PAC_WidthManualChange");
                }
            }
        }
        public decimal PAC_Width
        {
            get => _model.PAC_Width;
            set
            {
                if (_model.PAC_Width != value)
                {
                    _model.PAC_Width = value;
                    if (!_performingNonManualChange)
                    {
                        PAC_WidthManualChange = true;
                    }

                    DataChanged = true;
                    WeightDataChanged = true;
                    if (IsInWebMode)
                    {
                        OnPropertyChangedWeb(nameof(PAC_Width));
                    }
                    else
                    {
                        OnPropertyChanged(nameof(PAC_VisualWidth));
                    }
                }
            }
        }
        public bool PAC_HeightManualChange
        {
            get => _model.PAC_HeightManualChange;
            set
            {
                if (_model.PAC_HeightManualChange != value)
                {
                    _model.PAC_HeightManualChange = value;
                    OnPropertyChanged("PAC_HeightManualChange");
                }
            }
        }
        public decimal PAC_Height
        {
            get => _model.PAC_Height;
            set
            {
                if (_model.PAC_Height != value)
                {
                    _model.PAC_Height = value;
                    if (!_performingNonManualChange)
                    {
                        PAC_HeightManualChange = true;
                    }
                    DataChanged = true;
                    WeightDataChanged = true;
                    if (IsInWebMode)
                    {
                        OnPropertyChangedWeb(nameof(PAC_Height));
                    }
                    else
                    {
                        OnPropertyChanged(nameof(PAC_VisualHeight));
                    }
                }
            }
        }
        public bool PAC_DepthManualChange
        {
            get => _model.PAC_DepthManualChange;
            set
            {
                if (_model.PAC_DepthManualChange != value)
                {
                    _model.PAC_DepthManualChange = value;
                    OnPropertyChanged("PAC_DepthManualChange");
                }
            }
        }
        public decimal PAC_Depth
        {
            get => _model.PAC_Depth;
            set
            {
                if (_model.PAC_Depth != value)
                {
                    _model.PAC_Depth = value;
                    if (!_performingNonManualChange)
                    {
                        PAC_DepthManualChange = true;
                    }
                    DataChanged = true;
                    WeightDataChanged = true;
                    if (IsInWebMode)
                    {
                        OnPropertyChangedWeb(nameof(PAC_Depth));
                    }
                    else
                    {
                        OnPropertyChanged(nameof(PAC_VisualDepth));
                    }
                }
            }
        }
        /// <summary>
        /// The five extra dimensions share one pattern. A write outside non-manual mode sets the
        /// matching flag, and desktop mode notifies the Visual* counterpart so bound nullable cells
        /// refresh.
        /// </summary>
        public bool PAC_ExtraDimension1ManualChange
        {
            get => _model.PAC_ExtraDimension1ManualChange;
            set
            {
                if (_model.PAC_ExtraDimension1ManualChange != value)
                {
                    _model.PAC_ExtraDimension1ManualChange = value;
                    OnPropertyChanged("PAC_ExtraDimension1ManualChange");
                }
            }
        }
        public decimal PAC_ExtraDimension1
        {
            get => _model.PAC_ExtraDimension1;
            set
            {
                if (_model.PAC_ExtraDimension1 != value)
                {
                    _model.PAC_ExtraDimension1 = value;
                    if (!_performingNonManualChange)
                    {
                        PAC_ExtraDimension1ManualChange = true;
                    }
                    DataChanged = true;
                    WeightDataChanged = true;
                    if (IsInWebMode)
                    {
                        OnPropertyChangedWeb(nameof(PAC_ExtraDimension1));
                    }
                    else
                    {
                        OnPropertyChanged(nameof(PAC_VisualExtraDimension1));
                    }
                }
            }
        }
        public bool PAC_ExtraDimension2ManualChange
        {
            get => _model.PAC_ExtraDimension2ManualChange;
            set
            {
                if (_model.PAC_ExtraDimension2ManualChange != value)
                {
                    _model.PAC_ExtraDimension2ManualChange = value;
                    OnPropertyChanged("PAC_ExtraDimension2ManualChange");
                }
            }
        }
        public decimal PAC_ExtraDimension2
        {
            get => _model.PAC_ExtraDimension2;
            set
            {
                if (_model.PAC_ExtraDimension2 != value)
                {
                    _model.PAC_ExtraDimension2 = value;
                    if (!_performingNonManualChange)
                    {
                        PAC_ExtraDimension2ManualChange = true;
                    }
                    DataChanged = true;
                    WeightDataChanged = true;
                    if (IsInWebMode)
                    {
                        OnPropertyChangedWeb(nameof(PAC_ExtraDimension2));
                    }
                    else
                    {
                        OnPropertyChanged(nameof(PAC_VisualExtraDimension2));
                    }
                }
            }
        }
        public bool PAC_ExtraDimension3ManualChange
        {
            get => _model.PAC_ExtraDimension3ManualChange;
            set
            {
                if (_model.PAC_ExtraDimension3ManualChange != value)
                {
                    _model.PAC_ExtraDimension3ManualChange = value;
                    OnPropertyChanged("PAC_ExtraDimension3ManualChange");
                }
            }
        }
        public decimal PAC_ExtraDimension3
        {
            get => _model.PAC_ExtraDimension3;
            set
            {
                if (_model.PAC_ExtraDimension3 != value)
                {
                    _model.PAC_ExtraDimension3 = value;
                    if (!_performingNonManualChange)
                    {
                        PAC_ExtraDimension3ManualChange = true;
                    }
                    DataChanged = true;
                    WeightDataChanged = true;
                    if (IsInWebMode)
                    {
                        OnPropertyChangedWeb(nameof(PAC_ExtraDimension3));
                    }
                    else
                    {
                        OnPropertyChanged(nameof(PAC_VisualExtraDimension3));
                    }
                }
            }
        }
        public bool PAC_ExtraDimension4ManualChange
        {
            get => _model.PAC_ExtraDimension4ManualChange;
            set
            {
                if (_model.PAC_ExtraDimension4ManualChange != value)
                {
                    _model.PAC_ExtraDimension4ManualChange = value;
                    OnPropertyChanged("PAC_ExtraDimension4ManualChange");
                }
            }
        }
        public decimal PAC_ExtraDimension4
        {
            get => _model.PAC_ExtraDimension4;
            set
            {
                if (_model.PAC_ExtraDimension4 != value)
                {
                    _model.PAC_ExtraDimension4 = value;
                    if (!_performingNonManualChange)
                    {
                        PAC_ExtraDimension4ManualChange = true;
                    }
                    DataChanged = true;
                    WeightDataChanged = true;
                    if (IsInWebMode)
                    {
                        OnPropertyChangedWeb(nameof(PAC_ExtraDimension4));
                    }
                    else
                    {
                        OnPropertyChanged(nameof(PAC_VisualExtraDimension4));
                    }
                }
            }
        }
        public bool PAC_ExtraDimension5ManualChange
        {
            get => _model.PAC_ExtraDimension5ManualChange;
            set
            {
                if (_model.PAC_ExtraDimension5ManualChange != value)
                {
                    _model.PAC_ExtraDimension5ManualChange = value;
                    OnPropertyChanged("PAC_ExtraDimension5ManualChange");
                }
            }
        }
        public decimal PAC_ExtraDimension5
        {
            get => _model.PAC_ExtraDimension5;
            set
            {
                if (_model.PAC_ExtraDimension5 != value)
                {
                    _model.PAC_ExtraDimension5 = value;
                    if (!_performingNonManualChange)
                    {
                        PAC_ExtraDimension5ManualChange = true;
                    }
                    DataChanged = true;
                    WeightDataChanged = true;
                    if (IsInWebMode)
                    {
                        OnPropertyChangedWeb(nameof(PAC_ExtraDimension5));
                    }
                    else
                    {
                        OnPropertyChanged(nameof(PAC_VisualExtraDimension5));
                    }
                }
            }
        }
        /// <summary>
        /// Private like the quantity flag; changed by the PAC_Text setter,
        /// ClearDimensionWithoutManualChange, Copy and SetManualChanges.
        /// </summary>
        public bool PAC_TextManualChange
        {
            get => _model.PAC_TextManualChange;
            private set
            {
                if (_model.PAC_TextManualChange != value)
                {
                    _model.PAC_TextManualChange = value;
                    OnPropertyChanged("PAC_TextManualChange");
                }
            }
        }
        /// <summary>
        /// Text changes mark DataChanged but not WeightDataChanged, and PAC_GoodsType behaves the
        /// same way. ClearDimensionWithoutManualChange also skips the weight mark for these two.
        /// </summary>
        public string PAC_Text
        {
            get => _model.PAC_Text;
            set
            {
                if (_model.PAC_Text != value)
                {
                    _model.PAC_Text = value;
                    if (!_performingNonManualChange)
                    {
                        PAC_TextManualChange = true;
                    }
                    DataChanged = true;
                    if (IsInWebMode)
                    {
                        OnPropertyChangedWeb(nameof(PAC_Text));
                    }
                    else
                    {
                        OnPropertyChanged(nameof(PAC_VisualText));
                    }
                }
            }
        }
        /// <summary>
        /// Writes the model first. Then, unless NoActions is set, it re-resolves PAC_PRO_Id by name
        /// from the delivery's price-list package types. Only the ordinary PropertyChanged is
        /// raised, even in web mode.
        /// </summary>
        public string PAC_PackageType
        {
            get => _model.PAC_PackageType;
            set
            {
                if (_model.PAC_PackageType != value)
                {
                    _model.PAC_PackageType = value;
                    PackageType_Action();
                    WeightDataChanged = true;
                    DataChanged = true;
                    OnPropertyChanged("PAC_PackageType");
                }
            }
        }
        /// <summary>
        /// Skipped during Copy because NoActions is set there, so the copied PAC_PRO_Id stays as
        /// copied and is not looked up again.
        /// </summary>
        private void PackageType_Action()
        {
            if (NoActions) return;
            RefreshPackageType();
        }
        /// <summary>
        /// A type name with no match, an empty name and a missing delivery all give PRO_Id 0.
        /// </summary>
        public void RefreshPackageType()
        {
            Product package = GetPackageType();
            PAC_PRO_Id = package?.PRO_Id ?? 0;
        }
        public bool PAC_GoodsTypeManualChange
        {
            get => _model.PAC_GoodsTypeManualChange;
            private set
            {
                if (_model.PAC_GoodsTypeManualChange != value)
                {
                    _model.PAC_GoodsTypeManualChange = value;
                    OnPropertyChanged("PAC_GoodsTypeManualChange");
                }
            }
        }
        public string PAC_GoodsType
        {
            get => _model.PAC_GoodsType;
            set
            {
                if (_model.PAC_GoodsType != value)
                {
                    _model.PAC_GoodsType = value;
                    if (!_performingNonManualChange)
                    {
                        PAC_GoodsTypeManualChange = true;
                    }
                    DataChanged = true;
                    if (IsInWebMode)
                    {
                        OnPropertyChangedWeb(nameof(PAC_GoodsType));
                    }
                    else
                    {
                        OnPropertyChanged(nameof(PAC_VisualGoodsType));
                    }
                }
            }
        }
        /// <summary>
        /// "external id" -> will never be used by the post depot lib. Could be used by the user or used in calling methods.
        /// </summary>
        public string PAC_PackageId
        {
            get => _model.PAC_PackageId;
            // Filled automatically only by SetNewPackageId, and only while it is null or empty;
            // Copy skips it in CopyWebMode.
            set
            {
                if (_model.PAC_PackageId != value)
                {
                    _model.PAC_PackageId = value;
                    DataChanged = true;
                    OnPropertyChanged("PAC_PackageId");
                }
            }
        }
        /// <summary>
        /// Read-only here; the value comes from whichever model was loaded.
        /// </summary>
        public string PAC_LookupId => _model.PAC_LookupId;
        public string PAC_AlertMessage
        {
            get => _model.PAC_AlertMessage;
            set
            {
                if (_model.PAC_AlertMessage != value)
                {
                    _model.PAC_AlertMessage = value;
                    DataChanged = true;
                    OnPropertyChanged("PAC_AlertMessage");
                }
            }
        }
        /// <summary>
        /// "internal id" in the lib. Free to set by the user. The only id that a webpack, api calling method or esend calling method must keep update or must be able to find matching packages. 
        /// </summary>
        public string PAC_ExternalId
        {
            get => _model.PAC_ExternalId;
            set
            {
                if (_model.PAC_ExternalId != value)
                {
                    _model.PAC_ExternalId = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(PAC_ExternalId));
                }
            }
        }
        public string PAC_ExtraId1
        {
            get => _model.PAC_ExtraId1;
            set
            {
                if (_model.PAC_ExtraId1 != value)
                {
                    _model.PAC_ExtraId1 = value;
                    DataChanged = true;
                    OnPropertyChanged("PAC_ExtraId1");
                }
            }
        }
        public string PAC_ExtraId2
        {
            get => _model.PAC_ExtraId2;
            set
            {
                if (_model.PAC_ExtraId2 != value)
                {
                    _model.PAC_ExtraId2 = value;
                    DataChanged = true;
                    OnPropertyChanged("PAC_ExtraId2");
                }
            }
        }
        public string PAC_ExtraId3
        {
            get => _model.PAC_ExtraId3;
            set
            {
                if (_model.PAC_ExtraId3 != value)
                {
                    _model.PAC_ExtraId3 = value;
                    DataChanged = true;
                    OnPropertyChanged("PAC_ExtraId3");
                }
            }
        }
        public string PAC_ExtraId4
        {
            get => _model.PAC_ExtraId4;
            set
            {
                if (_model.PAC_ExtraId4 != value)
                {
                    _model.PAC_ExtraId4 = value;
                    DataChanged = true;
                    OnPropertyChanged("PAC_ExtraId4");
                }
            }
        }
        public string PAC_ExtraId5
        {
            get => _model.PAC_ExtraId5;
            set
            {
                if (_model.PAC_ExtraId5 != value)
                {
                    _model.PAC_ExtraId5 = value;
                    DataChanged = true;
                    OnPropertyChanged("PAC_ExtraId5");
                }
            }
        }
        /// <summary>
        /// Besides marking DataChanged, toggling abandonment raises the base class's delete-changed
        /// notification through OnDeleteChanged.
        /// </summary>
        public bool PAC_Abandoned
        {
            get => _model.PAC_Abandoned;
            set
            {
                if (_model.PAC_Abandoned != value)
                {
                    _model.PAC_Abandoned = value;
                    DataChanged = true;
                    OnDeleteChanged();
                    OnPropertyChanged("PAC_Abandoned");
                }
            }
        }
        public bool PAC_StackableManualChange
        {
            get => _model.PAC_StackableManualChange;
            set
            {
                if (_model.PAC_StackableManualChange != value)
                {
                    _model.PAC_StackableManualChange = value;
                    OnPropertyChanged("PAC_StackableManualChange");
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// Notifies under its own name in both modes through OnPropertyChangedWebIfNeeded, and sets
        /// the change marks after notifying rather than before.
        /// </summary>
        public bool PAC_Stackable
        {
            get => _model.PAC_Stackable;
            set
            {
                if (_model.PAC_Stackable != value)
                {
                    _model.PAC_Stackable = value;
                    if (!_performingNonManualChange)
                    {
                        PAC_StackableManualChange = true;
                    }
                    OnPropertyChangedWebIfNeeded("PAC_Stackable");
                    DataChanged = true;
                    WeightDataChanged = true;
                }
            }
        }
        /// <summary>
        /// Weight that has been registered by the Main-code/lib (not the weight in webpack) for calculating price (should be equal to PRO_LengthWeight)
        /// </summary>
        public decimal PAC_LengthWeight
        {
            // Only notifies: no DataChanged and no WeightDataChanged, so setting this never marks
            // the package for saving or recalculation.
            set
            {
                if (_PAC_LengthWeight != value)
                {
                    _PAC_LengthWeight = value;

                    OnPropertyChangedWebIfNeeded("PAC_LengthWeight");
                }
            }
            get => _PAC_LengthWeight;
        }

        /// <summary>
        /// Weight that has been registered by the Main-code/lib (not the weight in webpack) for calculating price.
        /// </summary>
        public decimal PAC_PricingWeight
        {
            set
            {
                if (_PAC_PricingWeight != value)
                {
                    _PAC_PricingWeight = value;

                    OnPropertyChangedWebIfNeeded("PAC_PricingWeight");
                }
            }
            get => _PAC_PricingWeight;
        }
        /// <summary>
        /// datetime is missing since datetime - should be used with esend2
        /// </summary>
        public DateTime? PAC_MissingSince
        {
            // Copy keeps it in Exact mode and clears it to null in every other mode.
            set
            {
                if (_model.PAC_MissingSince != value)
                {
                    _model.PAC_MissingSince = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(PAC_MissingSince));
                }
            }
            get => _model.PAC_MissingSince;
        }
        /// <summary>
        /// being used in esend, where webpack can set a datetime for delivery for consignee.
        /// </summary>
        public LocalDate? PAC_DeliveryDate
        {
            // Saved by SaveToDB and tracked by CheckChanges, but Copy does not transfer it to the
            // clone.
            set
            {
                if (_model.PAC_DeliveryDate != value)
                {
                    _model.PAC_DeliveryDate = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(PAC_DeliveryDate));
                }
            }
            get => _model.PAC_DeliveryDate;
        }

        public PackageScanList PackageScans => _packageScans;

        public ListBase<PackageWeightCorrection> PackageWeightCorrections => _packageWeightCorrections;
        /// <summary>
        /// The private setter is used by Copy in Exact mode. A nonzero value switches both status
        /// texts to the spawned-order message.
        /// </summary>
        public int DEL_Id_Spawn { get => _model.DEL_Id_Spawn; private set => _model.DEL_Id_Spawn = value; }

        /// <summary>
        /// Quantity never displays as blank, because the getter always returns the number. Setting
        /// null, as from a cleared cell, resets quantity to 1 without marking it manual.
        /// </summary>
        public int? PAC_VisualQuantity
        {
            get => PAC_Quantity;
            set
            {
                if (PAC_Quantity != value)
                {
                    if (!value.HasValue)
                    {
                        ClearDimensionWithoutManualChange(IWeightFactorCalculator.Dimension.Quantity);
                    }
                    else
                    {
                        PAC_Quantity = value.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Shows null instead of 0 unless the user set the value, so an untouched area of 0
        /// displays as an empty cell while a deliberate 0 (flag true) displays as 0. A decimal
        /// compared with a null decimal? is always unequal, so assigning null always reaches the
        /// clear path.
        /// </summary>
        public decimal? PAC_VisualArea
        {
            get => PAC_Area != 0 || PAC_AreaManualChange ? PAC_Area : null;
            set
            {
                if (PAC_Area != value)
                {
                    if (!value.HasValue)
                    {
                        ClearDimensionWithoutManualChange(IWeightFactorCalculator.Dimension.Pallet);
                    }
                    else
                    {
                        PAC_Area = value.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Same display rule as PAC_VisualArea; a cleared cell resets the load meter to 0 and drops
        /// its manual flag.
        /// </summary>
        public decimal? PAC_VisualLoadMeter
        {
            get => PAC_LoadMeter != 0 || PAC_LoadMeterManualChange ? PAC_LoadMeter : null;
            set
            {
                if (PAC_LoadMeter != value)
                {
                    if (!value.HasValue)
                    {
                        ClearDimensionWithoutManualChange(IWeightFactorCalculator.Dimension.LoadMeter);
                    }
                    else
                    {
                        PAC_LoadMeter = value.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Goes through the PAC_Volume getter, so with a nonzero DEL_CNT_Id on the delivery it
        /// shows the delivery's calculated volume.
        /// </summary>
        public decimal? PAC_VisualVolume
        {
            get => PAC_Volume != 0 || PAC_VolumeManualChange ? PAC_Volume : null;
            set
            {
                if (PAC_Volume != value)
                {
                    if (!value.HasValue)
                    {
                        ClearDimensionWithoutManualChange(IWeightFactorCalculator.Dimension.Volume);
                    }
                    else
                    {
                        PAC_Volume = value.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Goes through the PAC_Weight getter: under a delivery with a nonzero DEL_CNT_Id, a
        /// calculated weight of 0 shows as blank unless the weight flag is set.
        /// </summary>
        public decimal? PAC_VisualWeight
        {
            get => PAC_Weight != 0 || PAC_WeightManualChange ? PAC_Weight : null;
            set
            {
                if (PAC_Weight != value)
                {
                    if (!value.HasValue)
                    {
                        ClearDimensionWithoutManualChange(IWeightFactorCalculator.Dimension.Weight);
                    }
                    else
                    {
                        PAC_Weight = value.Value;
                    }
                }
            }
        }

        public decimal? PAC_VisualWidth
        {
            get => PAC_Width != 0 || PAC_WidthManualChange ? PAC_Width : null;
            set
            {
                if (PAC_Width != value)
                {
                    if (!value.HasValue)
                    {
                        ClearDimensionWithoutManualChange(IWeightFactorCalculator.Dimension.Width);
                    }
                    else
                    {
                        PAC_Width = value.Value;
                    }
                }
            }
        }
        public decimal? PAC_VisualHeight
        {
            get => PAC_Height != 0 || PAC_HeightManualChange ? PAC_Height : null;
            set
            {
                if (PAC_Height != value)
                {
                    if (!value.HasValue)
                    {
                        ClearDimensionWithoutManualChange(IWeightFactorCalculator.Dimension.Height);
                    }
                    else
                    {
                        PAC_Height = value.Value;
                    }
                }
            }
        }
        public decimal? PAC_VisualDepth
        {
            get => PAC_Depth != 0 || PAC_DepthManualChange ? PAC_Depth : null;
            set
            {
                if (PAC_Depth != value)
                {
                    if (!value.HasValue)
                    {
                        ClearDimensionWithoutManualChange(IWeightFactorCalculator.Dimension.Depth);
                    }
                    else
                    {
                        PAC_Depth = value.Value;
                    }
                }
            }
        }
        public decimal? PAC_VisualExtraDimension1
        {
            get => PAC_ExtraDimension1 != 0 || PAC_ExtraDimension1ManualChange ? PAC_ExtraDimension1 : null;
            set
            {
                if (PAC_ExtraDimension1 != value)
                {
                    if (!value.HasValue)
                    {
                        ClearDimensionWithoutManualChange(IWeightFactorCalculator.Dimension.ExtraDimension1);
                    }
                    else
                    {
                        PAC_ExtraDimension1 = value.Value;
                    }
                }
            }
        }
        public decimal? PAC_VisualExtraDimension2
        {
            get => PAC_ExtraDimension2 != 0 || PAC_ExtraDimension2ManualChange ? PAC_ExtraDimension2 : null;
            set
            {
                if (PAC_ExtraDimension2 != value)
                {
                    if (!value.HasValue)
                    {
                        ClearDimensionWithoutManualChange(IWeightFactorCalculator.Dimension.ExtraDimension2);
                    }
                    else
                    {
                        PAC_ExtraDimension2 = value.Value;
                    }
                }
            }
        }
        public decimal? PAC_VisualExtraDimension3
        {
            get => PAC_ExtraDimension3 != 0 || PAC_ExtraDimension3ManualChange ? PAC_ExtraDimension3 : null;
            set
            {
                if (PAC_ExtraDimension3 != value)
                {
                    if (!value.HasValue)
                    {
                        ClearDimensionWithoutManualChange(IWeightFactorCalculator.Dimension.ExtraDimension3);
                    }
                    else
                    {
                        PAC_ExtraDimension3 = value.Value;
                    }
                }
            }
        }
        public decimal? PAC_VisualExtraDimension4
        {
            get => PAC_ExtraDimension4 != 0 || PAC_ExtraDimension4ManualChange ? PAC_ExtraDimension4 : null;
            set
            {
                if (PAC_ExtraDimension4 != value)
                {
                    if (!value.HasValue)
                    {
                        ClearDimensionWithoutManualChange(IWeightFactorCalculator.Dimension.ExtraDimension4);
                    }
                    else
                    {
                        PAC_ExtraDimension4 = value.Value;
                    }
                }
            }
        }
        public decimal? PAC_VisualExtraDimension5
        {
            get => PAC_ExtraDimension5 != 0 || PAC_ExtraDimension5ManualChange ? PAC_ExtraDimension5 : null;
            set
            {
                if (PAC_ExtraDimension5 != value)
                {
                    if (!value.HasValue)
                    {
                        ClearDimensionWithoutManualChange(IWeightFactorCalculator.Dimension.ExtraDimension5);
                    }
                    else
                    {
                        PAC_ExtraDimension5 = value.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Null or empty input is not stored as such: it goes through
        /// ClearDimensionWithoutManualChange, which writes an empty string and resets
        /// PAC_TextManualChange.
        /// </summary>
        public string PAC_VisualText
        {
            get => PAC_Text;
            set
            {
                if (PAC_Text != value)
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        ClearDimensionWithoutManualChange(IWeightFactorCalculator.Dimension.PackageText);
                    }
                    else
                    {
                        PAC_Text = value;
                    }
                }
            }
        }
        /// <summary>
        /// Same rule as PAC_VisualText: null or empty clears the goods type to an empty string and
        /// drops its manual flag.
        /// </summary>
        public string PAC_VisualGoodsType
        {
            get => PAC_GoodsType;
            set
            {
                if (PAC_GoodsType != value)
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        ClearDimensionWithoutManualChange(IWeightFactorCalculator.Dimension.PackageGoodsType);
                    }
                    else
                    {
                        PAC_GoodsType = value;
                    }
                }
            }
        }
        /// <summary>
        /// Resets one dimension to its neutral value (1 for quantity, an empty string for text and
        /// goods type, 0 for the rest) and clears its manual flag. The previous
        /// _performingNonManualChange value is saved and restored rather than forced to false, so a
        /// caller already in non-manual mode stays in it afterwards.
        /// </summary>
        private void ClearDimensionWithoutManualChange(IWeightFactorCalculator.Dimension dimension)
        {
            bool oldPerformingNonManualChange = _performingNonManualChange;
            // Raised before the writes so the setters do not turn the flag back on. The explicit
            // false written after each value also covers the case where the value was already
            // neutral and the setter did nothing.
            _performingNonManualChange = true;
            switch (dimension)
            {
                case IWeightFactorCalculator.Dimension.Width:
                    PAC_Width = 0;
                    PAC_WidthManualChange = false;
                    break;
                case IWeightFactorCalculator.Dimension.Height:
                    PAC_Height = 0;
                    PAC_HeightManualChange = false;
                    break;
                case IWeightFactorCalculator.Dimension.Depth:
                    PAC_Depth = 0;
                    PAC_DepthManualChange = false;
                    break;
                case IWeightFactorCalculator.Dimension.Quantity:
                    PAC_Quantity = 1;
                    PAC_QuantityManualChange = false;
                    break;
                case IWeightFactorCalculator.Dimension.Weight:
                    PAC_Weight = 0;
                    PAC_WeightManualChange = false;
                    break;
                case IWeightFactorCalculator.Dimension.Volume:
                    PAC_Volume = 0;
                    PAC_VolumeManualChange = false;
                    break;
                case IWeightFactorCalculator.Dimension.Pallet:
                    PAC_Area = 0;
                    PAC_AreaManualChange = false;
                    break;
                case IWeightFactorCalculator.Dimension.LoadMeter:
                    PAC_LoadMeter = 0;
                    PAC_LoadMeterManualChange = false;
                    break;
                case IWeightFactorCalculator.Dimension.ExtraDimension1:
                    PAC_ExtraDimension1 = 0;
                    PAC_ExtraDimension1ManualChange = false;
                    break;
                case IWeightFactorCalculator.Dimension.ExtraDimension2:
                    PAC_ExtraDimension2 = 0;
                    PAC_ExtraDimension2ManualChange = false;
                    break;
                case IWeightFactorCalculator.Dimension.ExtraDimension3:
                    PAC_ExtraDimension3 = 0;
                    PAC_ExtraDimension3ManualChange = false;
                    break;
                case IWeightFactorCalculator.Dimension.ExtraDimension4:
                    PAC_ExtraDimension4 = 0;
                    PAC_ExtraDimension4ManualChange = false;
                    break;
                case IWeightFactorCalculator.Dimension.ExtraDimension5:
                    PAC_ExtraDimension5 = 0;
                    PAC_ExtraDimension5ManualChange = false;
                    break;
                case IWeightFactorCalculator.Dimension.PackageText:
                    PAC_Text = "";
                    PAC_TextManualChange = false;
                    break;
                case IWeightFactorCalculator.Dimension.PackageGoodsType:
                    PAC_GoodsType = "";
                    PAC_GoodsTypeManualChange = false;
                    break;
                default:
                    break;
            }

            // Text and goods type are excluded, in line with their setters, which never set
            // WeightDataChanged. For the other dimensions the mark is set even when the value was
            // already neutral.
            if (dimension != IWeightFactorCalculator.Dimension.PackageGoodsType && dimension != IWeightFactorCalculator.Dimension.PackageText)
            {
                WeightDataChanged = true;
            }
            _performingNonManualChange = oldPerformingNonManualChange;
        }
        /// <summary>
        /// 1-based position of this instance among the delivery's active packages, found by
        /// reference. Returns 0 when there is no delivery or the package is not among the active
        /// items.
        /// </summary>
        public int PackageNumber
        {
            get
            {
                if (Delivery == null) return 0;
                for (int i = 0; i < Delivery.Packages.ActiveItems.Count; i++)
                {
                    if (ReferenceEquals(Delivery.Packages.ActiveItems.ElementAt(i), this))
                        return i + 1;
                }
                return 0;
            }
        }
        /// <summary>
        /// Set true by the constructor; Copy transfers it only in Exact mode.
        /// </summary>
        public bool IsIncludedInCurrentBatch { get; set; }
        /// <summary>
        /// Takes the first active shipment whose from-address has a hub id and whose to-address has
        /// none. It then looks for an outscan at that hub made either with no resource at all or by
        /// exactly the shipment's subcontractor, vehicle and employee. Any exception, including one
        /// from a missing delivery, is logged and reported as false.
        /// </summary>
        public bool HasOutscanForDeliveryByAnonymousOrCurrentResource
        {
            get
            {
                try
                {
                    Shipment primaryShipment = null;
                    foreach (var shipment in Delivery.Shipments.ActiveItems)
                        if (shipment.AddressFrom.ADR_HUB_Id != 0 && shipment.AddressTo.ADR_HUB_Id == 0)
                        {
                            primaryShipment = shipment;
                            break;
                        }
                    // Without such a shipment there is no hub to compare against, so no scan can
                    // qualify.
                    if (primaryShipment == null) return false;
                    foreach (var scan in PackageScans.ActiveItems)
                    {
                        if (scan.PSC_PSY_Id == PSY_PackageScanType.OUTSCAN || scan.PSC_PSY_Id == PSY_PackageScanType.OUTSCAN_USER)
                        {
                            if (scan.PSC_HUB_Id == primaryShipment.AddressFrom.ADR_HUB_Id)
                            {
                                // All three resource ids at zero counts as an anonymous scan,
                                // which qualifies whatever the shipment's assignment is.
                                if (scan.PSC_SCO_Id == 0 && scan.PSC_VHC_Id == 0 && scan.PSC_EMP_Id == 0) return true;
                                if (scan.PSC_SCO_Id == primaryShipment.SHI_SCO_Id
                                    && scan.PSC_VHC_Id == primaryShipment.SHI_VHC_Id
                                    && scan.PSC_EMP_Id == primaryShipment.SHI_EMP_Id) return true;
                            }
                        }
                    }
                    return false;
                }
                catch (Exception x)
                {
                    _cyritiaLogger.LogError(x, "");
                    return false;
                }
            }
        }

        /// <summary>
        /// Reads through to the delivery's price-list helper, so it needs a parent delivery.
        /// </summary>
        public List<Product> PackageTypes => Delivery.PriceListHelper.PackageTypes;

        /// <summary>
        /// Always throws; the message restricts this constructor to generic use.
        /// </summary>
        public Package() : base(null, null)
        {
            throw new InvalidOperationException("Do not use, only to allow generic");
        }
        /// <summary>
        /// Warning, should only be used by the dependency injection container! Use the constructor with parent as first argument for horizontal item creation!
        /// </summary>
        public Package(IPackageScanListFactory packageScanListFactory, IAddServiceFactory dataAddServiceFactory, IPackageWeightCorrectionFactory packageWeightCorrectionFactory, IPackageScanFactory dataPackageScanFactory, IPackageHelperFactory packageHelperFactory,
                IPackageFactory dataOrderPackageFactory, IListBaseFactory listBaseFactory, IOrderDataStructure orderDataStructureDataSource, IOrder orderDataSource, ICyritiaLogger cyritiaLogger,
                IPackageAction packageAction, ICache cache) :
                this(packageScanListFactory, dataAddServiceFactory, packageWeightCorrectionFactory, dataPackageScanFactory, packageHelperFactory, dataOrderPackageFactory, listBaseFactory,
                    orderDataStructureDataSource, orderDataSource, cyritiaLogger, packageAction, cache, null, null)
        {
            // Chains to the full constructor with a null parent and model, assigns the same
            // readonly fields again, and then always throws, so this overload never yields a
            // usable instance.
            _packageScanListFactory = packageScanListFactory;
            _dataAddServiceFactory = dataAddServiceFactory;
            _packageWeightCorrectionFactory = packageWeightCorrectionFactory;
            _dataPackageScanFactory = dataPackageScanFactory;
            _packageHelperFactory = packageHelperFactory;
            _dataOrderPackageFactory = dataOrderPackageFactory;
            _listBaseFactory = listBaseFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _orderDataSource = orderDataSource;
            _packageAction = packageAction;
            _cache = cache;
            throw new Exception("Do not use, only to allow generic");
        }
        /// <summary>
        /// Warning, should only be used by the dependency injection container! Use the constructor with parent as first argument for horizontal item creation!
        /// </summary>
        public Package(IPackageScanListFactory packageScanListFactory, IAddServiceFactory dataAddServiceFactory, IPackageWeightCorrectionFactory packageWeightCorrectionFactory, IPackageScanFactory dataPackageScanFactory, IPackageHelperFactory packageHelperFactory,
                IPackageFactory dataOrderPackageFactory, IListBaseFactory listBaseFactory, IOrderDataStructure orderDataStructureDataSource, IOrder orderDataSource, ICyritiaLogger cyritiaLogger,
                IPackageAction packageAction, ICache cache, Delivery parent, Cyritia.Main.Model.Order.Package model = null) : base(cyritiaLogger, parent)
        {
            // The dependencies are stored first because the child lists created below need the
            // factories.
            _packageScanListFactory = packageScanListFactory;
            _dataAddServiceFactory = dataAddServiceFactory;
            _packageWeightCorrectionFactory = packageWeightCorrectionFactory;
            _dataPackageScanFactory = dataPackageScanFactory;
            _packageHelperFactory = packageHelperFactory;
            _dataOrderPackageFactory = dataOrderPackageFactory;
            _listBaseFactory = listBaseFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _orderDataSource = orderDataSource;
            _packageAction = packageAction;
            _cache = cache;
            // New packages start in the current batch. Quantity 1 is written straight to the
            // model, so the setter's DataChanged and manual flag are not triggered.
            IsIncludedInCurrentBatch = true;
            _model.PAC_Quantity = 1;
            PAC_QuantityManualChange = false;
            // Runs after quantity 1 is written to the model, so that default is in place when the
            // original values are set; a later Load swaps in another model anyway.
            _model.SetOriginalValues<Cyritia.Main.Model.Order.Package>(null);
            tmpGuid = Guid.NewGuid();

            // Deleting or undeleting the package marks both change flags through
            // _itm_DeleteIsChanged.
            this.DeleteIsChanged += _itm_DeleteIsChanged;
            // Both child lists get the delivery as parent, not this package.
            _packageScans = _packageScanListFactory.Create(parent);
            _packageWeightCorrections = _listBaseFactory.Create<PackageWeightCorrection>(parent, null);

            // The *WarningVisible properties read Length, so the warning texts must start as empty
            // strings rather than null.
            PalletPlaceWarningText = "";
            VolumeWarningText = "";
            LoadMeterWarningText = "";

            // Web notifications are forwarded to the delivery's handler only when the parent is a
            // Delivery that is already in web mode when the package is built. Switching mode later
            // does not add the subscription.
            if (Parent != null)
            {
                if (Parent is Delivery del)
                {
                    if (del.WebMode)
                    {
                        PropertyChangedWeb += del_PropertyChangedWeb;
                    }
                }
            }


            // Loading last replaces the model, so the stored values win over the defaults set
            // above.
            if (model != null)
            {
                Load(model);
            }
        }
        /// <summary>
        /// Any delete toggle marks the package for both saving and weight recalculation; both
        /// setters still honour NoActions.
        /// </summary>
        private void _itm_DeleteIsChanged(object sender, EventArgs e)
        {
            WeightDataChanged = true;
            DataChanged = true;
        }
        /// <summary>
        /// Returns false and keeps the current model when the data source finds no package for the
        /// ids.
        /// </summary>
        public bool Load(int OFF_Id, int PAC_Id)
        {
            Cyritia.Main.Model.Order.Package model = _orderDataStructureDataSource.GetPackage(OFF_Id, PAC_Id);
            if (model == null) return false;

            Load(model);

            return true;
        }
        /// <summary>
        /// Swaps in the model and records its PAC_Id, via XXX_Id, as the database id.
        /// </summary>
        internal override void Load(Cyritia.Main.Model.Order.Package model)
        {
            _model = model;
            XXX_Id_Database = XXX_Id;
        }
        /// <summary>
        /// Turns ErrorSavingException into a logged false; any other exception propagates to the
        /// caller.
        /// </summary>
        public bool Save()
        {
            try
            {
                InnerSave();
                return true;
            }
            catch (ErrorSavingException x)
            {
                _cyritiaLogger.LogError(x, "");
                return false;
            }
        }

        /// <summary>
        /// Public entry to the internal SaveToDB; the optional EDT_Id is passed through unchanged.
        /// </summary>
        public void InnerSave(int EDT_Id = 0)
        {
            SaveToDB(EDT_Id: EDT_Id);
        }
        [MethodAccess(ACL_AccessLevel.ACL_ADDCHG)]
        internal void SaveToDB(int EDT_Id = 0)
        {
            // Sends every stored field and manual flag in one call. PAC_Weight and PAC_Volume go
            // through their getters, so under a delivery with a nonzero DEL_CNT_Id the delivery's
            // calculated values are the ones saved.
            DataSet ds = _orderDataStructureDataSource.SavePackage(OFF_Id, PAC_Id, PAC_DEL_Id, PAC_LCA_Id, PAC_PAC_Id_Spawn, PAC_PAC_Id_Combination, PAC_PRO_Id, PAC_Quantity, PAC_Weight, PAC_Volume, PAC_LoadMeter,
                PAC_Area, PAC_Width, PAC_Height, PAC_Depth, PAC_ExtraDimension1, PAC_ExtraDimension2, PAC_ExtraDimension3, PAC_ExtraDimension4, PAC_ExtraDimension5, PAC_Text,
                PAC_PackageType, PAC_GoodsType, PAC_PackageId, PAC_AlertMessage, PAC_ExternalId,
                PAC_ExtraId1, PAC_ExtraId2, PAC_ExtraId3, PAC_ExtraId4, PAC_ExtraId5, PAC_Stackable, PAC_Abandoned, PAC_VolumeManualChange, PAC_LoadMeterManualChange, PAC_AreaManualChange,
                PAC_QuantityManualChange, PAC_WeightManualChange, PAC_WidthManualChange, PAC_HeightManualChange, PAC_DepthManualChange, PAC_ExtraDimension1ManualChange, PAC_ExtraDimension2ManualChange,
                PAC_ExtraDimension3ManualChange, PAC_ExtraDimension4ManualChange, PAC_ExtraDimension5ManualChange, PAC_TextManualChange, PAC_GoodsTypeManualChange, PAC_StackableManualChange, PAC_MissingSince, PAC_DeliveryDate, EDT_Id);
            // The first row carries the ids the database assigned. Writing them back through the
            // setters marks DataChanged again when they differ, for instance when a new package
            // goes from PAC_Id 0 to its generated id.
            if (!Util.DataSetEmpty(ds))
            {
                DataRow dr = ds.Tables[0].Rows[0];

                OFF_Id = Convert.ToInt32(dr["OFF_Id"]);
                PAC_Id = Convert.ToInt32(dr["PAC_Id"]);
                // A zero id in the returned row and an empty result both count as failed saves;
                // the first ErrorSavingException argument tells them apart.
                if (PAC_Id == 0)
                {
                    throw new ErrorSavingException(false, "SavePackage");
                }
            }
            else
            {
                throw new ErrorSavingException(true, "SavePackage");
            }
        }
        [MethodAccess(ACL_AccessLevel.Delete)]
        public void DeleteFromDB(int EDT_Id = 0)
        {
            // A package that was never saved (either id 0) has nothing to delete and returns
            // without a call. A false result from the data source throws.
            if (OFF_Id != 0 & PAC_Id != 0)
            {
                if (!_orderDataStructureDataSource.DeletePackage(OFF_Id, PAC_Id, EDT_Id))
                {
                    throw new ErrorSavingException(true, "DeletePackage");
                }
            }
        }
        /// <summary>
        /// Creates the target package through the factory with the target delivery as parent, then
        /// fills it through the static Copy.
        /// </summary>
        public Package Copy(Delivery target, CopyMode mode)
        {
            Package clone = _dataOrderPackageFactory.Create(target, null);
            Copy(this, clone, mode);
            return clone;
        }
        /// <summary>
        /// Copies x onto y with NoActions and non-manual mode raised, so the many setter calls do
        /// not mark y as changed, do not set its manual flags, and do not re-resolve PAC_PRO_Id
        /// from the package type. The manual flags are copied explicitly from x instead. Once both
        /// modes are lowered, a single DataChanged = true marks y for saving.
        /// </summary>
        public static void Copy(Package x, Package y, CopyMode mode)
        {

            y.NoActions = true;
            y._performingNonManualChange = true;

            // Exact keeps x's ids, spawn link and batch membership. Every other mode gives y zero
            // ids and clears abandonment, missing-since and the external id, so y saves as a new
            // package.
            switch (mode)
            {
                case CopyMode.Exact:
                    y.PAC_Id = x.PAC_Id;
                    y.PAC_DEL_Id = x.PAC_DEL_Id;
                    y.PAC_LCA_Id = x.PAC_LCA_Id;
                    y.PAC_PAC_Id_Spawn = x.PAC_PAC_Id_Spawn;
                    y.PAC_PAC_Id_Combination = x.PAC_PAC_Id_Combination;
                    y.DEL_Id_Spawn = x.DEL_Id_Spawn;
                    y.PAC_Abandoned = x.PAC_Abandoned;
                    y.PAC_MissingSince = x.PAC_MissingSince;
                    y.PAC_ExternalId = x.PAC_ExternalId;
                    y.IsIncludedInCurrentBatch = x.IsIncludedInCurrentBatch;
                    break;
                default:
                    y.PAC_Id = 0;
                    y.PAC_DEL_Id = 0;
                    y.PAC_LCA_Id = 0;
                    y.PAC_PAC_Id_Spawn = 0;
                    y.PAC_PAC_Id_Combination = 0;
                    y.PAC_Abandoned = false;
                    y.PAC_MissingSince = null;
                    y.PAC_ExternalId = "";
                    break;
            }
            // The flags are copied before the values; the value setters that follow cannot
            // overwrite them because _performingNonManualChange is raised.
            y.PAC_QuantityManualChange = x.PAC_QuantityManualChange;
            y.PAC_WeightManualChange = x.PAC_WeightManualChange;
            y.PAC_WidthManualChange = x.PAC_WidthManualChange;
            y.PAC_HeightManualChange = x.PAC_HeightManualChange;
            y.PAC_DepthManualChange = x.PAC_DepthManualChange;
            y.PAC_VolumeManualChange = x.PAC_VolumeManualChange;
            y.PAC_LoadMeterManualChange = x.PAC_LoadMeterManualChange;
            y.PAC_AreaManualChange = x.PAC_AreaManualChange;
            y.PAC_ExtraDimension1ManualChange = x.PAC_ExtraDimension1ManualChange;
            y.PAC_ExtraDimension2ManualChange = x.PAC_ExtraDimension2ManualChange;
            y.PAC_ExtraDimension3ManualChange = x.PAC_ExtraDimension3ManualChange;
            y.PAC_ExtraDimension4ManualChange = x.PAC_ExtraDimension4ManualChange;
            y.PAC_ExtraDimension5ManualChange = x.PAC_ExtraDimension5ManualChange;
            y.PAC_GoodsTypeManualChange = x.PAC_GoodsTypeManualChange;
            y.PAC_TextManualChange = x.PAC_TextManualChange;

            // Spawn copies point back at the source package's id as their parent.
            if (mode == CopyMode.PODSpawn || mode == CopyMode.ScanSpawn)
                y.PAC_PAC_Id_Parent = x.PAC_Id;


            y.OFF_Id = x.OFF_Id;
            // PAC_PRO_Id is copied before PAC_PackageType; with NoActions set, the type setter
            // does not recompute it.
            y.PAC_PRO_Id = x.PAC_PRO_Id;
            y.PAC_Quantity = x.PAC_Quantity;
            y.PAC_Weight = x.PAC_Weight;
            y.PAC_Volume = x.PAC_Volume;
            y.PAC_LoadMeter = x.PAC_LoadMeter;
            y.PAC_Area = x.PAC_Area;
            y.PAC_Width = x.PAC_Width;
            y.PAC_Height = x.PAC_Height;
            y.PAC_Depth = x.PAC_Depth;
            y.PAC_ExtraDimension1 = x.PAC_ExtraDimension1;
            y.PAC_ExtraDimension2 = x.PAC_ExtraDimension2;
            y.PAC_ExtraDimension3 = x.PAC_ExtraDimension3;
            y.PAC_ExtraDimension4 = x.PAC_ExtraDimension4;
            y.PAC_ExtraDimension5 = x.PAC_ExtraDimension5;
            y.PAC_PackageType = x.PAC_PackageType;
            y.PAC_GoodsType = x.PAC_GoodsType;
            y.PAC_AlertMessage = x.PAC_AlertMessage;
            y.PAC_ExtraId1 = x.PAC_ExtraId1;
            y.PAC_ExtraId2 = x.PAC_ExtraId2;
            y.PAC_ExtraId3 = x.PAC_ExtraId3;
            y.PAC_ExtraId4 = x.PAC_ExtraId4;
            y.PAC_ExtraId5 = x.PAC_ExtraId5;
            y.PAC_Stackable = x.PAC_Stackable;

            // In CopyWebMode, y's text and package id stay at whatever the factory gave it.
            if (mode != CopyMode.CopyWebMode)
            {
                y.PAC_Text = x.PAC_Text;
                y.PAC_PackageId = x.PAC_PackageId;
            }

            // Lowered in reverse order. DataChanged is then set with NoActions already false, so
            // it takes effect and sets SaveAction to Save.
            y._performingNonManualChange = false;
            y.NoActions = false;
            y.DataChanged = true;
        }

        /// <summary>
        /// Delegates to the package action service with this package's office and id, and passes
        /// its boolean result back unchanged.
        /// </summary>
        public bool ReleaseFromConsignment(int DEL_Id_Consignment, int USR_Id)
        {
            return _packageAction.ResourceRemovePackageFromConsignment(OFF_Id, DEL_Id_Consignment, PAC_Id, 0, USR_Id, 0, 0, 0, 0);
        }

        /// <summary>
        /// Reports whether any of the listed model fields changed. Changes to other fields, such as
        /// the manual-change flags, PAC_PRO_Id, PAC_LCA_Id or PAC_DEL_Id, leave Package false.
        /// Several changes of listed fields only set the same flag again.
        /// </summary>
        internal SyncChanges CheckChanges()
        {
            SyncChanges changes = new SyncChanges();

            List<ModelDataChange> modelchanges = _model.GetChanges<Cyritia.Main.Model.Order.Package>();
            foreach (ModelDataChange change in modelchanges)
            {
                switch (change.Name)
                {
                    case nameof(PAC_PAC_Id_Spawn):
                    case nameof(PAC_AlertMessage):
                    case nameof(PAC_MissingSince):
                    case nameof(PAC_DeliveryDate):
                    case nameof(PAC_PAC_Id_Combination):
                    case nameof(PAC_Quantity):
                    case nameof(PAC_ExtraId1):
                    case nameof(PAC_ExtraId2):
                    case nameof(PAC_ExtraId3):
                    case nameof(PAC_ExtraId4):
                    case nameof(PAC_ExtraId5):
                    case nameof(PAC_Weight):
                    case nameof(PAC_Volume):
                    case nameof(PAC_Height):
                    case nameof(PAC_LoadMeter):
                    case nameof(PAC_GoodsType):
                    case nameof(PAC_PackageId):
                    case nameof(PAC_Abandoned):
                    case nameof(PAC_Stackable):
                    case nameof(PAC_Area):
                    case nameof(PAC_Text):
                    case nameof(PAC_Width):
                    case nameof(PAC_Depth):
                    case nameof(PAC_ExtraDimension1):
                    case nameof(PAC_ExtraDimension2):
                    case nameof(PAC_ExtraDimension3):
                    case nameof(PAC_ExtraDimension4):
                    case nameof(PAC_ExtraDimension5):
                    case nameof(PAC_PackageType):
                    case nameof(PAC_ExternalId):
                        changes.Package = true;
                        break;
                    default:
                        break;
                }
            }

            return changes;
        }



        /// <summary>
        /// With split true, the package is first split into quantity-1 packages; the package id is
        /// then requested for this package only.
        /// </summary>
        public void SetNewPackageIdAndSplitPackage(bool split)
        {
            if (split)
            {
                SplitPackageAndAddThemToDelivery(true);
            }
            // do not do anything for map mode here, it is yet not saved, the SplitPackage method does it all, and have been called before setting MSC packageid for map
            SetNewPackageId(0);
        }

        /// <summary>
        /// Splits a package with a quantity above 1 into separate packages inserted right after it
        /// in the delivery. Returns false without changes when there is no delivery or package
        /// list, or when the quantity is 1 or less.
        /// </summary>
        public bool SplitPackageAndAddThemToDelivery(bool generateNewPackageIds = true)
        {
            if (Delivery == null || Delivery?.Packages == null) return false;
            if (PAC_Quantity > 1)
            {
                PackageHelper helper = _packageHelperFactory.Create();
                List<Package> packages = helper.SplitPackageInternal(this, generateNewPackageIds);
                // The position is read before inserting, and the pre-increment puts each package
                // directly after the previous one: with this package at index 2, the others land
                // at 3, 4 and so on.
                int position = Delivery.Packages.IndexOf(this);
                // Written outside non-manual mode, so unless the caller raised
                // _performingNonManualChange this marks the quantity as manually changed.
                PAC_Quantity = 1;
                // Example: if the helper returns three packages and this one weighed 30, its
                // weight becomes 10. The inserted packages are used as the helper built them.
                if (Delivery.WeightCalculator.WCA_IgnoreQuantityCalculatingPackages)
                {
                    /* this will also change manual changes - but we know that all packages are copies! If this Delivery.Packages[0] was different like in web delis,
                     * then this would not work. Example: split shows 20 packages - but set amount to 1 in the order card, and you see
                     * that there are still 20 packages, but with total sum of a single original package - which makes sense if this DivideDimensions is done. The quantity is then
                     * overridden later to 1 (PAC_Quantity = 1;)*/


                    DivideAllPackageDimensions(packages.Count);
                }
                foreach (Package package in packages)
                {
                    // The helper's list may contain this package itself, which is already in the
                    // delivery, so it is recognised by tmpGuid and skipped.
                    if (package.tmpGuid == tmpGuid) continue;
                    Delivery.Packages.Insert(++position, package, false);
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Only fills an empty id, so a second call keeps the first one. When the data source
        /// returns its last-id sentinel text, that text is still stored and the user is asked a
        /// question through the delivery.
        /// </summary>
        public void SetNewPackageId(int PCA_Id)
        {
            if (PAC_PackageId == "" || PAC_PackageId == null)
            {
                PAC_PackageId = _orderDataSource.GetPackageId(OFF_Id, Delivery.DEL_CUS_Id, Delivery.DEL_PST_Id, PCA_Id);
                if (PAC_PackageId == "WARNING LAST PACKAGE ID PASSED")
                {
                    Delivery.OnUserQuestion(UserQuestion.QuestionTypes.DP_Delivery_PackageNameSetLastInSequence);
                }
            }
        }
        /// <summary>
        /// Divides weight, volume, load meter, area and the five extra dimensions by divider in
        /// non-manual mode, so the manual flags keep their values; width, height and depth stay as
        /// they are. A divider of 0 throws DivideByZeroException, and the mode is set to false at
        /// the end whatever it was before.
        /// </summary>
        internal void DivideAllPackageDimensions(int divider)
        {
            SetPerformingNonManualChange(true);

            // quantity will not divide
            PAC_Weight /= divider;
            PAC_Volume /= divider;
            PAC_LoadMeter /= divider;
            PAC_Area /= divider;

            PAC_ExtraDimension1 /= divider;
            PAC_ExtraDimension2 /= divider;
            PAC_ExtraDimension3 /= divider;
            PAC_ExtraDimension4 /= divider;
            PAC_ExtraDimension5 /= divider;
            SetPerformingNonManualChange(false);
        }
        /// <summary>
        /// Can be used by esend2 view for showing a quick overview, since report is no accessable for esend2
        /// </summary>
        public string PAC_LatestStatusInformation
        {
            get
            {
                // A spawned package shows only the continuation text and the spawned delivery id.
                // Otherwise the newest entry of PackageScansIncludingRelated is rendered on one
                // line: status, time, hub, the resource in parentheses, and the comment after a
                // dash. With neither, the result is empty.
                StringBuilder sb = new StringBuilder();
                if (DEL_Id_Spawn != 0)
                {
                    sb.Append(TerminologyProvider.GetTerminology("PSC_PRP_PackageContinuedInSpawnedOrder"));
                    sb.Append(' ');
                    sb.Append(DEL_Id_Spawn);
                }
                else if (PackageScansIncludingRelated.Count > 0)
                {
                    PackageScan scan = PackageScansIncludingRelated[0];
                    sb.Append(scan.Status);
                    sb.Append(' ');
                    sb.Append(scan.PSC_ScanTime.ToString());
                    sb.Append(' ');
                    sb.Append(scan.HUB_Name);
                    if (scan.Resource != null)
                    {
                        sb.Append(" (");
                        sb.Append(scan.Resource.Name);
                        sb.Append(')');
                    }

                    if (!string.IsNullOrEmpty(scan.ScanComment))
                    {
                        sb.Append(" - ");
                        sb.Append(scan.ScanComment);
                    }
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Can be used by esend2 view for showing a quick overview, since report is no accessable for esend2
        /// </summary>
        public string LastestScanInformation
        {
            get
            {
                // Same content as PAC_LatestStatusInformation, but each part goes on its own line
                // and the resource name has no parentheses.
                StringBuilder sb = new StringBuilder();
                if (DEL_Id_Spawn != 0)
                {
                    sb.Append(TerminologyProvider.GetTerminology("PSC_PRP_PackageContinuedInSpawnedOrder"));
                    sb.Append(' ');
                    sb.Append(DEL_Id_Spawn);
                }
                else if (PackageScansIncludingRelated.Count > 0)
                {
                    PackageScan scan = PackageScansIncludingRelated[0];
                    sb.AppendLine(scan.Status);
                    sb.AppendLine(scan.PSC_ScanTime.ToString());
                    sb.AppendLine(scan.HUB_Name);
                    if (scan.Resource != null)
                    {
                        sb.AppendLine(scan.Resource.Name);
                    }
                    if (!string.IsNullOrEmpty(scan.ScanComment))
                    {
                        sb.AppendLine(scan.ScanComment);
                    }
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// After the base class has handled this package, passes the id handling on to every scan
        /// and weight correction in the lists, not only the active ones.
        /// </summary>
        public override void HandleIdAfterSave(bool rollback)
        {
            base.HandleIdAfterSave(rollback);
            foreach (PackageScan scan in PackageScans)
            {
                scan.HandleIdAfterSave(rollback);
            }
            foreach (PackageWeightCorrection corr in PackageWeightCorrections)
            {
                corr.HandleIdAfterSave(rollback);
            }
        }

        /// <summary>
        /// Empties both child lists and removes their event handlers before the base disposal.
        /// </summary>
        public override void Dispose()
        {
            _packageScans.Clear();
            _packageWeightCorrections.Clear();
            _packageScans.ClearEvents();
            _packageWeightCorrections.ClearEvents();
            base.Dispose();
        }

        /// <summary>
        /// Cache of this package's own scans plus entries built from the delivery's proofs of
        /// delivery.
        /// </summary>
        private BindingList<PackageScan> _packageScansIncludingRelated;
        public BindingList<PackageScan> PackageScansIncludingRelated
        {
            get
            {
                // Built once: first the own scans that are not deleted, then at most one entry per
                // POD that is not deleted. Later reads skip this block, and nothing in this class
                // resets the field, so PODs added afterwards do not appear.
                if (_packageScansIncludingRelated == null)
                {
                    _packageScansIncludingRelated = new();
                    foreach (PackageScan scan in PackageScans)
                    {
                        if (!scan.Delete)
                        {
                            _packageScansIncludingRelated.Add(scan);
                        }
                    }

                    foreach (var pod in Delivery.PODs)
                    {
                        if (!pod.Delete)
                        {
                            if ((pod.POD_PackageCount ?? 0) > 0) // more the one pod for order, we cannot know if any package has been deliverd, only order completed/partial
                            {
                                // The entry takes its resource from the POD's subcontractor when
                                // set, otherwise from its employee; with neither, it has no
                                // resource.
                                Cyritia.Main.Model.Order.PackageScan scanModel = new Cyritia.Main.Model.Order.PackageScan()
                                {
                                    OFF_Id = pod.OFF_Id,
                                    PSC_ScanTime = pod.POD_DateTime,
                                    PSC_PSY_Id = 5,
                                };
                                if (pod.POD_SCO_Id != 0)
                                {
                                    scanModel.PSC_OFF_Id_Resource = pod.POD_SCO_OFF_Id;
                                    scanModel.PSC_SCO_Id = pod.POD_SCO_Id;
                                }
                                else if (pod.POD_EMP_Id != 0)
                                {
                                    scanModel.PSC_OFF_Id_Resource = pod.POD_EMP_OFF_Id;
                                    scanModel.PSC_EMP_Id = pod.POD_EMP_Id;
                                }
                                PackageScan newScan = _dataPackageScanFactory.Create(Delivery, this, scanModel);
                                // Complete when the POD's package count reaches the delivery's
                                // calculated package count (a missing count is treated as 0): 5 of
                                // 5 reads as complete, 3 of 5 as partial.
                                if (pod.POD_PackageCount.Value >= pod.Delivery.DEL_CalculatedPackages.GetValueOrDefault(0))
                                {
                                    newScan.SpecialStatus = TerminologyProvider.GetTerminology("PSC_PRP_CompleteOrderPod"); // Complete delivery;
                                }
                                else
                                {
                                    newScan.SpecialStatus = TerminologyProvider.GetTerminology("PSC_PRP_PartialOrderPod"); // Partial of complete delivery
                                }
                                newScan.PodReceiverName = pod.POD_Name;
                                _packageScansIncludingRelated.Add(newScan);
                            }
                            else if (pod.PackagePODs.ContainsPackage(this))
                            {
                                // Checks every link for this package; a single link with a scan id
                                // or a delete mark is enough to suppress the entry.
                                bool showRelatedPackageScans = false;
                                foreach (PackagePOD packagePod in pod.PackagePODs)
                                {
                                    if (ReferenceEquals(packagePod.Package, this))
                                    {
                                        if (packagePod.PPD_PSC_Id != 0 || packagePod.Delete)
                                        {
                                            showRelatedPackageScans = true;
                                        }
                                    }
                                }
                                if (!showRelatedPackageScans)
                                { // Hide scan if scan was performed for this package - or package has been deleted from the pod
                                    Cyritia.Main.Model.Order.PackageScan scanModel = new Cyritia.Main.Model.Order.PackageScan()
                                    {
                                        PSC_ScanTime = pod.POD_DateTime,
                                    };
                                    if (pod.POD_SCO_Id != 0)
                                    {
                                        scanModel.PSC_OFF_Id_Resource = pod.POD_SCO_OFF_Id;
                                        scanModel.PSC_SCO_Id = pod.POD_SCO_Id;
                                    }
                                    else if (pod.POD_EMP_Id != 0)
                                    {
                                        scanModel.PSC_OFF_Id_Resource = pod.POD_EMP_OFF_Id;
                                        scanModel.PSC_EMP_Id = pod.POD_EMP_Id;
                                    }
                                    PackageScan newScan = _dataPackageScanFactory.Create(Delivery, this, scanModel);
                                    // The status depends on whether the POD type is complete or
                                    // partial, and the type name is appended in parentheses after
                                    // it.
                                    if (pod.POT_Complete || pod.POT_PartialPackageType)
                                    {
                                        newScan.SpecialStatus = TerminologyProvider.GetTerminology("PSC_PRP_Delivery");
                                    }
                                    else
                                    {
                                        newScan.SpecialStatus = TerminologyProvider.GetTerminology("PSC_PRP_DeliveryAttempt");
                                    }
                                    newScan.SpecialStatus = newScan.SpecialStatus + " (" + pod.POT_Name + ")";
                                    newScan.PodReceiverName = pod.POD_Name;
                                    _packageScansIncludingRelated.Add(newScan);
                                }
                            }
                        }
                    }
                }

                // Sorted newest first on every read and wrapped in a new BindingList, so index 0
                // is the latest entry and each read returns a different list instance. Entries
                // with equal times keep their relative order, because OrderByDescending is stable.
                List<PackageScan> sortedList = _packageScansIncludingRelated.OrderByDescending(row => row.PSC_ScanTime).ToList();
                _packageScansIncludingRelated = new BindingList<PackageScan>(sortedList);

                return _packageScansIncludingRelated;
            }
        }
        /// <summary>
        /// Records a correction for this package. Unless NoUpdateOriginalValues is set, it applies
        /// the non-null values as manual edits and recalculates the delivery. If the delivery's
        /// pricing weight then exceeds the correction's original pricing weight (null counts as 0),
        /// it re-prices, may add a weight-correction fee, and saves the whole delivery; otherwise
        /// only the correction and this package are saved. False means a save failed or the
        /// delivery was changed elsewhere.
        /// </summary>
        public bool RegisterPackageWeightCorrection(int USR_Id, decimal? weight, decimal? volume, decimal? loadMeter, decimal? area, decimal? height, decimal? width, decimal? depth, int? quantity = null, bool NoUpdateOriginalValues = false)
        {
            PackageWeightCorrection orderPackageWeightCorrection = _packageWeightCorrectionFactory.Create(Delivery, this, null);
            orderPackageWeightCorrection.PWC_PAC_Id = PAC_Id;
            orderPackageWeightCorrection.PWC_USR_Id = USR_Id;
            orderPackageWeightCorrection.PWC_Weight = weight;
            orderPackageWeightCorrection.PWC_Volume = volume;
            orderPackageWeightCorrection.PWC_LoadMeter = loadMeter;
            orderPackageWeightCorrection.PWC_Area = area;
            orderPackageWeightCorrection.PWC_Height = height;
            orderPackageWeightCorrection.PWC_Width = width;
            orderPackageWeightCorrection.PWC_Depth = depth;
            // Called once the PWC fields are filled and before any package value is changed.
            orderPackageWeightCorrection.StoreOriginalValues();

            // Each non-null argument goes through the normal setter, so it sets the matching
            // manual flag unless non-manual mode is active; a null argument keeps the current
            // value.
            if (!NoUpdateOriginalValues)
            {
                if (weight.HasValue)
                { PAC_Weight = weight.Value; }
                if (volume.HasValue)
                { PAC_Volume = volume.Value; }
                if (loadMeter.HasValue)
                { PAC_LoadMeter = loadMeter.Value; }
                if (area.HasValue)
                { PAC_Area = area.Value; }
                if (height.HasValue)
                { PAC_Height = height.Value; }

                if (width.HasValue)
                { PAC_Width = width.Value; }

                if (depth.HasValue)
                { PAC_Depth = depth.Value; }

                if (quantity.HasValue)
                { PAC_Quantity = quantity.Value; }

                Delivery.DEL_Weight = null;
                Delivery.DEL_Volume = null;
                Delivery.DEL_LoadMeter = null;
                Delivery.DEL_Area = null;
                Delivery.CalculateWeights();
                // Example: original pricing weight 100 and recalculated 120 takes this branch;
                // 100, or a drop to 90, goes to the else branch and saves only the correction and
                // the package.
                if (Delivery.DEL_PricingWeight.GetValueOrDefault(0) > orderPackageWeightCorrection.PWC_OriginalOrderPricingWeight.GetValueOrDefault(0))
                {
                    Delivery.CalculatePrice(USR_Id);
                    orderPackageWeightCorrection.PWC_NewOrderPrice = Delivery.DeliveryPrice.DeliveryPrice_Standard;
                    orderPackageWeightCorrection.PWC_NewOrderPricingWeight = Delivery.DEL_PricingWeight;

                    // A fee is added only when the standard price actually rose, the office
                    // defines a weight-correction fee type (nonzero id), and no active add service
                    // of that type exists yet, so repeated corrections add the fee once.
                    if (orderPackageWeightCorrection.PWC_NewOrderPrice > orderPackageWeightCorrection.PWC_OriginalOrderPrice)
                    {
                        int weightCorrectionFeeId = _cache.Offices.GetSingle(OFF_Id).OFF_PAT_Id_WeightCorrection;
                        if (weightCorrectionFeeId != 0)
                        {
                            bool hasWcF = false;
                            foreach (AddService addservice in Delivery.AddServices.ActiveItems)
                            {
                                if (addservice.PAS_PAT_Id == weightCorrectionFeeId)
                                {
                                    hasWcF = true;
                                    break;
                                }
                            }
                            if (!hasWcF)
                            {
                                AddService weightCorrectionFee = _dataAddServiceFactory.Create(Delivery, null);
                                weightCorrectionFee.PAS_PAT_Id = weightCorrectionFeeId;
                                weightCorrectionFee.PAS_Descr = _cache.PriceAddServiceTypes.GetSingle(OFF_Id, weightCorrectionFeeId).PAT_Descr;
                                Delivery.AddServices.Add(weightCorrectionFee);

                                // The fee is attached to the first active shipment, or to none
                                // when no shipment is active, and the price is calculated again to
                                // include it.
                                weightCorrectionFee.Shipment = Delivery.Shipments.ActiveItems.FirstOrDefault();
                                Delivery.CalculatePrice(USR_Id);
                            }
                        }
                    }
                    // Compares the stored change date with the delivery's own changed date, or
                    // with its create date when it was never changed. A newer stored date returns
                    // false before either the correction or the delivery is saved.
                    if (_orderDataStructureDataSource.GetChangeDate(Delivery.OFF_Id, Delivery.DEL_Id, Delivery.DEL_ChangedDate) > Delivery.DEL_ChangedDate.GetValueOrDefault(Delivery.DEL_CreateDate))
                    {
                        return false; // another resource changed the registration before we got to it!
                    }
                    else if (!orderPackageWeightCorrection.Save())
                    {
                        return false;
                    }
                    else
                    {
                        return Delivery.Save(USR_Id); // self order or supervised order will receive the WeightCorrection with the save!
                    }
                }
                else
                {
                    if (!orderPackageWeightCorrection.Save())
                    {
                        return false;
                    }
                    else
                    {
                        return Save();
                    }
                }
            }
            else
            {
                // With NoUpdateOriginalValues, only the correction is recorded and the package
                // values stay as they are before the package save.
                if (!orderPackageWeightCorrection.Save())
                {
                    return false;
                }
                else
                {
                    return Save();
                }
            }
        }
        /// <summary>
        /// Passes the office, the given UPC_Id and this package's id to the data source; nothing is
        /// returned or checked.
        /// </summary>
        [MethodAccess(ACL_AccessLevel.ACL_ADDCHG)]
        public void UpdateUnknownPackageWeightCorrection(int UPC_Id)
        {
            _orderDataStructureDataSource.UpdateUnknownPackageWeightCorrection(OFF_Id, UPC_Id, PAC_Id);
        }
        /// <summary>
        /// Matches PAC_PackageType against the delivery's price-list package types by PRO_Name,
        /// ignoring case under the current culture, and returns the first match or null. An empty
        /// type or a missing delivery also gives null.
        /// </summary>
        public Product GetPackageType()
        {
            if (string.IsNullOrEmpty(PAC_PackageType))
                return null;
            var delivery = Delivery;
            if (delivery == null)
                return null;

            return delivery.PriceListHelper.PackageTypes.FirstOrDefault(p => PAC_PackageType.Equals(p.PRO_Name, StringComparison.CurrentCultureIgnoreCase));
        }
        /// <summary>
        /// Writes all fifteen flags as given, without touching the values or non-manual mode; the
        /// stackable flag is not among them. The volume, load meter and area flag setters also mark
        /// DataChanged when their flag changes.
        /// </summary>
        public void SetManualChanges(bool quantity, bool weight, bool width, bool height, bool depth, bool volume, bool loadmeter, bool area, bool extraDimension1, bool extraDimension2, bool extraDimension3, bool extraDimension4, bool extraDimension5, bool goodsType, bool text)
        {
            PAC_QuantityManualChange = quantity;
            PAC_WeightManualChange = weight;
            PAC_WidthManualChange = width;
            PAC_HeightManualChange = height;
            PAC_DepthManualChange = depth;
            PAC_VolumeManualChange = volume;
            PAC_LoadMeterManualChange = loadmeter;
            PAC_AreaManualChange = area;
            PAC_ExtraDimension1ManualChange = extraDimension1;
            PAC_ExtraDimension2ManualChange = extraDimension2;
            PAC_ExtraDimension3ManualChange = extraDimension3;
            PAC_ExtraDimension4ManualChange = extraDimension4;
            PAC_ExtraDimension5ManualChange = extraDimension5;
            PAC_GoodsTypeManualChange = goodsType;
            PAC_TextManualChange = text;
        }
        private string _volumeWarningText;
        /// <summary>
        /// Emptied automatically when the user enters a volume. Desktop mode also announces the
        /// image and visibility properties derived from the text; web mode announces only the text.
        /// </summary>
        public string VolumeWarningText
        {
            get => _volumeWarningText;
            set
            {
                if (_volumeWarningText != value)
                {
                    _volumeWarningText = value;
                    if (Delivery?.WebMode ?? false)
                    {
                        OnPropertyChangedWeb(nameof(VolumeWarningText));
                    }
                    else
                    {
                        OnPropertyChanged(nameof(VolumeWarningText));
                        OnPropertyChanged(nameof(VolumeWarningImage));
                        OnPropertyChanged(nameof(VolumeWarningVisible));
                    }
                }
            }
        }
        /// <summary>
        /// Whitespace-only text counts as no warning for the image.
        /// </summary>
        public object VolumeWarningImage => string.IsNullOrWhiteSpace(VolumeWarningText) ? ImagePositions.alert_16x16_NoWarning : ImagePositions.alert_16x16_ExclamationMark;

        private string _loadMeterWarningText;
        /// <summary>
        /// Emptied automatically when the user enters a load meter; it notifies in the same way as
        /// VolumeWarningText.
        /// </summary>
        public string LoadMeterWarningText
        {
            get => _loadMeterWarningText;
            set
            {
                if (_loadMeterWarningText != value)
                {
                    _loadMeterWarningText = value;
                    if (Delivery?.WebMode ?? false)
                    {
                        OnPropertyChangedWeb(nameof(LoadMeterWarningText));
                    }
                    else
                    {
                        OnPropertyChanged(nameof(LoadMeterWarningText));
                        OnPropertyChanged(nameof(LoadMeterWarningImage));
                        OnPropertyChanged(nameof(LoadMeterWarningVisible));
                    }
                }
            }
        }
        public object LoadMeterWarningImage => string.IsNullOrWhiteSpace(LoadMeterWarningText) ? ImagePositions.alert_16x16_NoWarning : ImagePositions.alert_16x16_ExclamationMark;

        private string _palletPlaceWarningText;
        /// <summary>
        /// Emptied automatically when the user enters an area; it notifies in the same way as
        /// VolumeWarningText.
        /// </summary>
        public string PalletPlaceWarningText
        {
            get => _palletPlaceWarningText;
            set
            {
                if (_palletPlaceWarningText != value)
                {
                    _palletPlaceWarningText = value;
                    if (Delivery?.WebMode ?? false)
                    {
                        OnPropertyChangedWeb(nameof(PalletPlaceWarningText));
                    }
                    else
                    {
                        OnPropertyChanged(nameof(PalletPlaceWarningText));
                        OnPropertyChanged(nameof(PalletPlaceWarningImage));
                        OnPropertyChanged(nameof(PalletPlaceWarningVisible));
                    }
                }
            }
        }
        public object PalletPlaceWarningImage => string.IsNullOrWhiteSpace(PalletPlaceWarningText) ? ImagePositions.alert_16x16_NoWarning : ImagePositions.alert_16x16_ExclamationMark;

        /// <summary>
        /// These read Length, so they depend on the constructor having set the texts to empty
        /// strings; a text set to null afterwards makes the matching property throw.
        /// </summary>
        public bool PalletPlaceWarningVisible => PalletPlaceWarningText.Length > 0;
        public bool LoadMeterWarningVisible => LoadMeterWarningText.Length > 0;
        public bool VolumeWarningVisible => VolumeWarningText.Length > 0;
    }
}
