/*
 * Wraps one dangerous-goods record of an order so it can be edited, tracked and copied. Every DGO_
 * value property writes straight through to _model, and only when the value really differs does it
 * set DataChanged and raise a change notification. Each instance belongs to a Delivery parent and
 * owns a DangerousGoodsPackageList, built in the constructor, that links it to the delivery's
 * packages; SetNewValues fills that list for a fresh record. CheckChanges turns recorded model
 * changes into a sync flag. HandleIdAfterSave and Dispose pass their work on to the package
 * entries, and Copy moves field values into a new instance created through the factory.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.Linq;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Model;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using Office = Cyritia.Main.Common.CacheItems.SelectableItems.Office;

namespace Cyritia.Main.Order.Data
{
    /// <summary>
    /// The generic base receives the model type, so _model, DataChanged, NoActions, Parent and the
    /// id bookkeeping used below are inherited from OrderDataItem rather than declared here.
    /// </summary>
    [ClassAccess(AOB_AccessObject.Order)]
    public class DangerousGoods : OrderDataItem<Model.Order.DangerousGoods>
    {
        #region dependency injection, lists

        /// <summary>
        /// Used in the constructor to build the package list tied to this item and its delivery.
        /// </summary>
        protected readonly IDangerousGoodsPackageListFactory _dangerousGoodsPackageListFactory;
        /// <summary>
        /// Passed in so Copy can create the target instance with all its dependencies and the
        /// target parent.
        /// </summary>
        protected readonly IDangerousGoodsFactory _dataDangerousGoodsFactory;
        /// <summary>
        /// Source of the Office lookup by OFF_Id.
        /// </summary>
        protected readonly ICache _cache;
        protected readonly IOrderDataStructure _orderDataStructureDataSource;

        #endregion

        #region fields

        /// <summary>
        /// Created in the constructor, but the public setter can replace it; Dispose,
        /// HandleIdAfterSave, DangerousGoodsPackageShare and package generation all work on
        /// whatever instance is stored here at that moment.
        /// </summary>
        private DangerousGoodsPackageList _dangerousGoodsPackages;

        public DangerousGoodsPackageList DangerousGoodsPackages
        {
            get { return _dangerousGoodsPackages; }
            set { _dangerousGoodsPackages = value; }
        }

        #endregion

        #region methods

        /// <summary>
        /// Typed view of Parent that returns null when the parent is not a Delivery; in that case
        /// SetNewValues does nothing.
        /// </summary>
        public Delivery Delivery
        {
            get { return Parent as Delivery; }
            set { Parent = value; }
        }

        /// <summary>
        /// Generic key used by the base class; it maps straight onto DGO_Id, so writes through it
        /// get DGO_Id's change tracking and notifications.
        /// </summary>
        public override int XXX_Id
        {
            get => this.DGO_Id;
            set => this.DGO_Id = value;
        }

        public override int OFF_Id
        {
            get { return _model.OFF_Id; }

            // Office is computed from OFF_Id and has no setter of its own, so this setter also
            // raises the notification for Office.
            set
            {
                if (_model.OFF_Id != value)
                {
                    _model.OFF_Id = value;
                    // DataChanged is set before the notifications, so handlers already see the
                    // item as changed.
                    this.DataChanged = true;
                    OnPropertyChanged(nameof(OFF_Id));
                    OnPropertyChanged(nameof(this.Office));
                }
            }
        }

        public int DGO_Id
        {
            get
            {
                return (_model.DGO_Id);
            }

            // Also notifies IsDeleteEnabled so bindings re-read it whenever the key changes.
            set
            {
                if (_model.DGO_Id != value)
                {
                    _model.DGO_Id = value;
                    this.DataChanged = true;
                    OnPropertyChanged(nameof(this.DGO_Id));
                    OnPropertyChanged(nameof(this.IsDeleteEnabled));
                }
            }
        }

        /// <summary>
        /// Key of the owning delivery record; Copy keeps it only in Exact mode and resets it to 0
        /// otherwise.
        /// </summary>
        public int DGO_DEL_Id
        {
            get { return (_model.DGO_DEL_Id); }

            set
            {
                if (_model.DGO_DEL_Id != value)
                {
                    _model.DGO_DEL_Id = value;
                    this.DataChanged = true;
                    OnPropertyChanged(nameof(this.DGO_DEL_Id));
                }
            }
        }

        /// <summary>
        /// Like every DGO_ property below, the setter compares with the stored value first, so
        /// assigning the same value leaves DataChanged untouched and raises nothing; string
        /// comparison is ordinal, so a change of letter case alone counts as a change.
        /// </summary>
        public string DGO_UnNumber
        {
            get { return (_model.DGO_UnNumber); }

            set
            {
                if (_model.DGO_UnNumber != value)
                {
                    _model.DGO_UnNumber = value;
                    this.DataChanged = true;
                    OnPropertyChanged(nameof(this.DGO_UnNumber));
                }
            }
        }

        public string DGO_ProperShippingName
        {
            get { return (_model.DGO_ProperShippingName); }

            set
            {
                if (_model.DGO_ProperShippingName != value)
                {
                    _model.DGO_ProperShippingName = value;
                    this.DataChanged = true;
                    OnPropertyChanged(nameof(this.DGO_ProperShippingName));
                }
            }
        }

        public string DGO_AlternativeProperShippingName
        {
            get { return (_model.DGO_AlternativeProperShippingName); }

            set
            {
                if (_model.DGO_AlternativeProperShippingName != value)
                {
                    _model.DGO_AlternativeProperShippingName = value;
                    this.DataChanged = true;
                    OnPropertyChanged(nameof(this.DGO_AlternativeProperShippingName));
                }
            }
        }

        public string DGO_Class
        {
            get { return (_model.DGO_Class); }

            set
            {
                if (_model.DGO_Class != value)
                {
                    _model.DGO_Class = value;
                    this.DataChanged = true;
                    OnPropertyChanged(nameof(this.DGO_Class));
                }
            }
        }

        public string DGO_SubRiskClass
        {
            get { return (_model.DGO_SubRiskClass); }

            set
            {
                if (_model.DGO_SubRiskClass != value)
                {
                    _model.DGO_SubRiskClass = value;
                    this.DataChanged = true;
                    OnPropertyChanged(nameof(this.DGO_SubRiskClass));
                }
            }
        }

        public string DGO_PackingGroup
        {
            get { return (_model.DGO_PackingGroup); }

            set
            {
                if (_model.DGO_PackingGroup != value)
                {
                    _model.DGO_PackingGroup = value;
                    this.DataChanged = true;
                    OnPropertyChanged(nameof(this.DGO_PackingGroup));
                }
            }
        }

        public string DGO_RadionuclideSymbol
        {
            get { return (_model.DGO_RadionuclideSymbol); }

            set
            {
                if (_model.DGO_RadionuclideSymbol != value)
                {
                    _model.DGO_RadionuclideSymbol = value;
                    this.DataChanged = true;
                    OnPropertyChanged(nameof(this.DGO_RadionuclideSymbol));
                }
            }
        }

        public string DGO_TransportIndex
        {
            get { return (_model.DGO_TransportIndex); }

            set
            {
                if (_model.DGO_TransportIndex != value)
                {
                    _model.DGO_TransportIndex = value;
                    this.DataChanged = true;
                    OnPropertyChanged(nameof(this.DGO_TransportIndex));
                }
            }
        }

        public string DGO_RadioactiveClass
        {
            get { return (_model.DGO_RadioactiveClass); }

            set
            {
                if (_model.DGO_RadioactiveClass != value)
                {
                    _model.DGO_RadioactiveClass = value;
                    this.DataChanged = true;
                    OnPropertyChanged(nameof(this.DGO_RadioactiveClass));
                }
            }
        }

        public string DGO_Unit
        {
            get { return (_model.DGO_Unit); }

            set
            {
                if (_model.DGO_Unit != value)
                {
                    _model.DGO_Unit = value;
                    this.DataChanged = true;
                    OnPropertyChanged(nameof(this.DGO_Unit));
                }
            }
        }

        public string DGO_BqUnit
        {
            get { return (_model.DGO_BqUnit); }

            set
            {
                if (_model.DGO_BqUnit != value)
                {
                    _model.DGO_BqUnit = value;
                    this.DataChanged = true;
                    OnPropertyChanged(nameof(this.DGO_BqUnit));
                }
            }
        }

        public string DGO_TunnelRestriction
        {
            get { return (_model.DGO_TunnelRestriction); }

            set
            {
                if (_model.DGO_TunnelRestriction != value)
                {
                    _model.DGO_TunnelRestriction = value;
                    this.DataChanged = true;
                    OnPropertyChanged(nameof(this.DGO_TunnelRestriction));
                }
            }
        }

        /// <summary>
        /// Decimal equality ignores trailing zeros, so replacing 1.0 with 1.00 records no change
        /// and raises no notification.
        /// </summary>
        public decimal DGO_Amount
        {
            get { return (_model.DGO_Amount); }

            set
            {
                if (_model.DGO_Amount != value)
                {
                    _model.DGO_Amount = value;
                    this.DataChanged = true;
                    OnPropertyChanged(nameof(this.DGO_Amount));
                }
            }
        }

        public decimal DGO_BqAmount
        {
            get { return (_model.DGO_BqAmount); }

            set
            {
                if (_model.DGO_BqAmount != value)
                {
                    _model.DGO_BqAmount = value;
                    this.DataChanged = true;
                    OnPropertyChanged(nameof(this.DGO_BqAmount));
                }
            }
        }

        public bool DGO_LQ
        {
            get { return (_model.DGO_LQ); }

            set
            {
                if (_model.DGO_LQ != value)
                {
                    _model.DGO_LQ = value;
                    this.DataChanged = true;
                    OnPropertyChanged(nameof(this.DGO_LQ));
                }
            }
        }

        public bool DGO_EQ
        {
            get { return (_model.DGO_EQ); }

            set
            {
                if (_model.DGO_EQ != value)
                {
                    _model.DGO_EQ = value;
                    this.DataChanged = true;
                    OnPropertyChanged(nameof(this.DGO_EQ));
                }
            }
        }

        public bool DGO_EnvironmentalHazardous
        {
            get { return (_model.DGO_EnvironmentalHazardous); }

            set
            {
                if (_model.DGO_EnvironmentalHazardous != value)
                {
                    _model.DGO_EnvironmentalHazardous = value;
                    this.DataChanged = true;
                    OnPropertyChanged(nameof(this.DGO_EnvironmentalHazardous));
                }
            }
        }

        public bool DGO_Radioactive
        {
            get { return (_model.DGO_Radioactive); }

            set
            {
                if (_model.DGO_Radioactive != value)
                {
                    _model.DGO_Radioactive = value;
                    this.DataChanged = true;
                    OnPropertyChanged(nameof(this.DGO_Radioactive));
                }
            }
        }


        /// <summary>
        /// The comparison is lifted to nullable: going from null to 0 is a change, while assigning
        /// null over null is not.
        /// </summary>
        public int? DGO_PackageCount
        {
            get { return _model.DGO_PackageCount; }

            set
            {
                if (_model.DGO_PackageCount != value)
                {
                    _model.DGO_PackageCount = value;
                    this.DataChanged = true;
                    OnPropertyChanged(nameof(this.DGO_PackageCount));
                }
            }
        }

        // This UniqueId is used when creating a new DangerousGoods and both the parent Delivery and the child
        // DangerousGoodsPackages.
        // Before the DangerousGoods record has been saved in the database, that Guid identifies the DangerousGoods
        // object which the DangerousGoodsPackage should link to. 
        // After the DangerousGoods record has been saved in the db, the DangerousGoods.DGO_Id can be used to identify
        // the DangerousGoods object which the DangerousGoodsPackage should link to.
        public string TmpGuid { get; set; }

        // This indicates, if at least one Dangerous Good Package for that Dangerous Good has been set manually.
        // This information does not needed to been persisted, 
        public bool PackagesManuallyChanged { get; set; }

        /// <summary>
        /// Returns null for OFF_Id 0 without touching the cache; any other id is looked up in the
        /// cache's office list on every read.
        /// </summary>
        public Office Office
        {
            get
            {
                if (OFF_Id == 0)
                {
                    return null;
                }

                return _cache.Offices.GetSingle(OFF_Id);
            }
        }

        /// <summary>
        /// Static and always true, so nothing about this item's state can disable deletion.
        /// </summary>
        public static bool IsDeleteEnabled => true;

        /// <summary>
        /// Prepares a freshly created item: the model's current values become the baseline that
        /// later change checks compare against, and then package entries are generated for the
        /// delivery. It has to run after the parent is assigned; with no Delivery, neither the
        /// baseline nor the entries are set up.
        /// </summary>
        public void SetNewValues()
        {
            // Parent must be set, otherwise ignore calling c'tor
            if (this.Delivery == null)
            {
                return;
            }

            // New object, set original values
            _model.SetOriginalValues<Model.Order.DangerousGoods>(null);
            this.CreateDangerousGoodsPackageForAllPackages();
        }

        #endregion

        #region private methods

        /// <summary>
        /// Rebuilds the package list from scratch unless a package was assigned by hand; when
        /// PackagesManuallyChanged is true, the existing entries are left exactly as they are.
        /// </summary>
        private void CreateDangerousGoodsPackageForAllPackages()
        {
            if (this.PackagesManuallyChanged == true)
            {
                return;
            }

            // Clearing happens before the Delivery check, so with no delivery the list ends up
            // empty.
            this.DangerousGoodsPackages.Clear();

            if (this.Delivery != null)
            {
                // Only add DGO to Packages which actually don't have a DGO
                this.DangerousGoodsPackages.CreateDangerousGoodsPackageForPackages(this.Delivery.GetPackagesWithoutDangerousGoodsPackage());
            }
        }

        #endregion

        #region constructors

        /// <summary>
        /// Throws InvalidOperationException on every call; it only gives the type a public
        /// parameterless constructor, and usable instances come from the constructor that takes a
        /// parent.
        /// </summary>
        public DangerousGoods()
            : base(null, null)
        {
            throw new InvalidOperationException("Do not use, only to allow generic");
        }

        /// <summary>
        /// Delegates with a null parent, so the full constructor runs first, then the fields are
        /// assigned and an Exception is thrown; no instance is ever returned from this overload.
        /// </summary>
        public DangerousGoods(IDangerousGoodsPackageListFactory dangerousGoodsPackageListFactory, IDangerousGoodsFactory dataDangerousGoodsFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, ICache cache)
            : this(dangerousGoodsPackageListFactory, dataDangerousGoodsFactory, orderDataStructureDataSource, cyritiaLogger, cache, null)
        {
            _dangerousGoodsPackageListFactory = dangerousGoodsPackageListFactory;
            _dataDangerousGoodsFactory = dataDangerousGoodsFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cache = cache;

            throw new Exception("Do not use, only to allow generic");
        }

        /// <summary>
        /// The parent is handed to the base before the package list is built, so the list factory
        /// already sees it as this.Delivery; without a model, nothing is loaded here.
        /// </summary>
        public DangerousGoods(IDangerousGoodsPackageListFactory dangerousGoodsPackageListFactory, IDangerousGoodsFactory dataDangerousGoodsFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, ICache cache, Delivery parent, Model.Order.DangerousGoods model = null)
            : base(cyritiaLogger, parent)
        {
            _dangerousGoodsPackageListFactory = dangerousGoodsPackageListFactory;
            _dataDangerousGoodsFactory = dataDangerousGoodsFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cache = cache;

            // this.Delivery reads the Parent just stored by the base constructor, so a parent that
            // is not a Delivery gives the list a null delivery.
            _dangerousGoodsPackages = _dangerousGoodsPackageListFactory.Create(this.Delivery, this);

            if (model != null)
            {
                this.Load(model);
            }
        }

        #endregion

        #region Load

        /// <summary>
        /// Replaces the backing model as a whole without setting DataChanged or raising property
        /// changes; NotifyAllFields can refresh bindings afterwards.
        /// </summary>
        internal override void Load(Model.Order.DangerousGoods model)
        {
            _model = model;

            // Merke eventuell geänderte PK
            XXX_Id_Database = XXX_Id;
        }

        #endregion

        #region Copy

        /// <summary>
        /// The new instance is created by the factory with target as its parent, so its own package
        /// list is bound to target; the source's package entries, TmpGuid and
        /// PackagesManuallyChanged are not carried over.
        /// </summary>
        public DangerousGoods Copy(Delivery target, CopyMode mode)
        {
            DangerousGoods data = _dataDangerousGoodsFactory.Create(target);
            DangerousGoods.Copy(this, data, mode);
            return data;
        }

        /// <summary>
        /// If Mode == Create, Referenzen und IDs werden bereinigt.
        /// </summary>
        public static void Copy(DangerousGoods x, DangerousGoods y, CopyMode mode)
        {
            // NoActions stays true while the fields are written and is set to false at the end,
            // whatever value y had before the copy.
            y.NoActions = true;

            // Exact keeps both keys, so y refers to the same record and delivery as x; any other
            // mode sets them to 0, so Equals can no longer match y to x by id.
            if (mode == CopyMode.Exact)
            {
                y.DGO_Id = x.DGO_Id;
                y.DGO_DEL_Id = x.DGO_DEL_Id;
            }

            else
            {
                // Do not change parent
                y.DGO_Id = 0;
                y.DGO_DEL_Id = 0;
            }

            // OFF_Id and all value fields are copied in every mode, each through its setter and
            // its change check.
            y.OFF_Id = x.OFF_Id;
            y.DGO_UnNumber = x.DGO_UnNumber;
            y.DGO_ProperShippingName = x.DGO_ProperShippingName;
            y.DGO_AlternativeProperShippingName = x.DGO_AlternativeProperShippingName;
            y.DGO_Class = x.DGO_Class;
            y.DGO_SubRiskClass = x.DGO_SubRiskClass;
            y.DGO_PackingGroup = x.DGO_PackingGroup;
            y.DGO_RadionuclideSymbol = x.DGO_RadionuclideSymbol;
            y.DGO_TransportIndex = x.DGO_TransportIndex;
            y.DGO_RadioactiveClass = x.DGO_RadioactiveClass;
            y.DGO_Unit = x.DGO_Unit;
            y.DGO_BqUnit = x.DGO_BqUnit;
            y.DGO_TunnelRestriction = x.DGO_TunnelRestriction;
            y.DGO_Amount = x.DGO_Amount;
            y.DGO_BqAmount = x.DGO_BqAmount;
            y.DGO_LQ = x.DGO_LQ;
            y.DGO_EQ = x.DGO_EQ;
            y.DGO_EnvironmentalHazardous = x.DGO_EnvironmentalHazardous;
            y.DGO_Radioactive = x.DGO_Radioactive;
            y.DGO_PackageCount = x.DGO_PackageCount;

            y.NoActions = false;
        }

        #endregion

        /// <summary>
        /// Text of the form "assigned/total": the number of distinct packages referenced by at
        /// least one non-deleted entry in this item's list, over the count of the delivery's active
        /// packages. Example: entries for packages A, A and B, with B's entry marked Delete and
        /// four active packages, give "1/4".
        /// </summary>
        public string DangerousGoodsPackageShare
        {
            get
            {
                List<Package> packages = new List<Package>();

                // List all packages which have been assigned at least one dangerousGoodsPackage
                // Double list entries must be suppressed!
                foreach (DangerousGoodsPackage dangerousGoodsPackage in this.DangerousGoodsPackages)
                {
                    // The Contains check stops a package referenced by several entries from being
                    // counted more than once.
                    if ((dangerousGoodsPackage.Delete == false) && (packages.Contains(dangerousGoodsPackage.Package) == false))
                    {
                        packages.Add(dangerousGoodsPackage.Package);
                    }
                }

                return packages.Count + "/" + this.Delivery.Packages.ActiveItems.Count;
            }
        }


        #region CheckChanges

        /// <summary>
        /// Asks the model for its changes since the baseline and sets the DangerousGoods flag if
        /// any of them is one of the listed value fields. Changes to DGO_Id, DGO_DEL_Id or OFF_Id
        /// alone return an unset SyncChanges. Example: changes to DGO_DEL_Id and DGO_Amount set the
        /// flag because of DGO_Amount.
        /// </summary>
        internal SyncChanges CheckChanges()
        {
            SyncChanges syncChanges = new SyncChanges();

            List<ModelDataChange> changes = _model.GetChanges<Model.Order.DangerousGoods>();

            foreach (ModelDataChange dataChange in changes)
            {
                // Matching is by name through nameof, so renaming a property here changes the
                // string that is compared against dataChange.Name.
                switch (dataChange.Name)
                {
                    case nameof(DGO_UnNumber):
                    case nameof(DGO_BqAmount):
                    case nameof(DGO_ProperShippingName):
                    case nameof(DGO_RadionuclideSymbol):
                    case nameof(DGO_AlternativeProperShippingName):
                    case nameof(DGO_Class):
                    case nameof(DGO_SubRiskClass):
                    case nameof(DGO_PackingGroup):
                    case nameof(DGO_PackageCount):
                    case nameof(DGO_TransportIndex):
                    case nameof(DGO_RadioactiveClass):
                    case nameof(DGO_Unit):
                    case nameof(DGO_BqUnit):
                    case nameof(DGO_Amount):
                    case nameof(DGO_TunnelRestriction):
                    case nameof(DGO_LQ):
                    case nameof(DGO_EQ):
                    case nameof(DGO_EnvironmentalHazardous):
                    case nameof(DGO_Radioactive):
                        {
                            syncChanges.DangerousGoods = true;
                            break;
                        }
                }
            }

            return (syncChanges);
        }

        #endregion

        /// <summary>
        /// The base handles this item's own id first, then every package entry receives the same
        /// rollback flag.
        /// </summary>
        public override void HandleIdAfterSave(bool rollback)
        {
            base.HandleIdAfterSave(rollback);

            // Handle DangerousGoodsPackages
            foreach (DangerousGoodsPackage dangerousGoodsPackage in this.DangerousGoodsPackages)
            {
                // Check for rollback Ids between this Dangerous Goods object and the (new) DangerousGoodsPackages
                dangerousGoodsPackage.HandleIdAfterSave(rollback);
            }
        }

        #region Dispose

        public override void Dispose()
        {
            // Entries are cleared and the list's events detached before the base disposes.
            this.DangerousGoodsPackages.Clear();
            this.DangerousGoodsPackages.ClearEvents();

            base.Dispose();
        }
        #endregion

        /// <summary>
        /// Raises change notifications for the nineteen value fields, for instance after Load has
        /// swapped the model; the keys, OFF_Id and Office are not included.
        /// </summary>
        public override void NotifyAllFields()
        {
            OnPropertyChanged(nameof(this.DGO_UnNumber));
            OnPropertyChanged(nameof(this.DGO_ProperShippingName));
            OnPropertyChanged(nameof(this.DGO_AlternativeProperShippingName));
            OnPropertyChanged(nameof(this.DGO_Class));
            OnPropertyChanged(nameof(this.DGO_SubRiskClass));
            OnPropertyChanged(nameof(this.DGO_PackingGroup));
            OnPropertyChanged(nameof(this.DGO_RadionuclideSymbol));
            OnPropertyChanged(nameof(this.DGO_TransportIndex));
            OnPropertyChanged(nameof(this.DGO_RadioactiveClass));
            OnPropertyChanged(nameof(this.DGO_Unit));
            OnPropertyChanged(nameof(this.DGO_BqUnit));
            OnPropertyChanged(nameof(this.DGO_TunnelRestriction));
            OnPropertyChanged(nameof(this.DGO_Amount));
            OnPropertyChanged(nameof(this.DGO_BqAmount));
            OnPropertyChanged(nameof(this.DGO_LQ));
            OnPropertyChanged(nameof(this.DGO_EQ));
            OnPropertyChanged(nameof(this.DGO_EnvironmentalHazardous));
            OnPropertyChanged(nameof(this.DGO_Radioactive));
            OnPropertyChanged(nameof(this.DGO_PackageCount));
        }

        /// <summary>
        /// Vergleicht zwei Dangerous Goods
        /// </summary>
        /// <param name="dangerousGoods"></param>
        /// <returns></returns>
        public bool Equals(DangerousGoods dangerousGoods)
        {

            // An equal non-zero DGO_Id decides equality at once. Otherwise, and also for two
            // unsaved items with id 0, thirteen descriptive fields are compared, while class,
            // packing group, both amounts, package count, the environmental flag and OFF_Id take
            // no part. Example: two unsaved items that differ only in DGO_Amount are equal.
            if (dangerousGoods == null)
            {
                return false;
            }

            // Wenn ID gleich ist, ist auch der Gefahrgut gleich
            if (DGO_Id != 0 && DGO_Id == dangerousGoods.DGO_Id)
            {
                return true;
            }

            // Vergleiche die einzelnen Werte
            if ((this.DGO_ProperShippingName != dangerousGoods.DGO_ProperShippingName)
                || (this.DGO_AlternativeProperShippingName != dangerousGoods.DGO_AlternativeProperShippingName)
                || (this.DGO_SubRiskClass != dangerousGoods.DGO_SubRiskClass)
                || (this.DGO_Radioactive != dangerousGoods.DGO_Radioactive)
                || (this.DGO_RadioactiveClass != dangerousGoods.DGO_RadioactiveClass)
                || (this.DGO_RadionuclideSymbol != dangerousGoods.DGO_RadionuclideSymbol)
                || (this.DGO_LQ != dangerousGoods.DGO_LQ)
                || (this.DGO_EQ != dangerousGoods.DGO_EQ)
                || (this.DGO_BqUnit != dangerousGoods.DGO_BqUnit)
                || (this.DGO_TunnelRestriction != dangerousGoods.DGO_TunnelRestriction)
                || (this.DGO_Unit != dangerousGoods.DGO_Unit)
                || (this.DGO_UnNumber != dangerousGoods.DGO_UnNumber)
                || (this.DGO_TransportIndex != dangerousGoods.DGO_TransportIndex)
            )
            {
                return false;
            }

            return true;
        }
    }
}
