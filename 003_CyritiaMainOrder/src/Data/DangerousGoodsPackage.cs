/*
 * Represents one link between a dangerous-goods item and a package of the same delivery. It is
 * backed by a model record holding its own key DGP_Id plus the keys of the package and the
 * dangerous-goods item, and its setters write to _model and set DataChanged only on a real change.
 * SaveToDB sends the three keys and the office id through the order data source and reads back the
 * stored OFF_Id and DGP_Id; Save wraps it and turns a save failure into false. Copy keeps or
 * zeroes the keys depending on the mode.
 */
#nullable disable
using System;
using System.Data;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data
{
    [ClassAccess(AOB_AccessObject.Order)]
    public class DangerousGoodsPackage : OrderDataItem<Model.Order.DangerousGoodsPackage>, IComparable
    {
        #region dependency injection

        protected readonly IDangerousGoodsPackageFactory _dangerousGoodsPackageFactory;
        protected readonly IOrderDataStructure _orderDataStructureDataSource;
        
        #endregion

        #region fields

        /// <summary>
        /// Object references kept beside the model keys; setting Package or DangerousGoods does not
        /// update DGP_PAC_Id or DGP_DGO_Id, and SaveToDB sends only those id fields.
        /// </summary>
        private Package _package;
        private DangerousGoods _dangerousGoods;

        #endregion

        #region methods

        public Delivery Delivery
        {
            get { return Parent as Delivery; }
        
            set { Parent = value; }
        }

        public Package Package
        {
            get { return _package; }
            set { _package = value; }
        }

        public DangerousGoods DangerousGoods
        {
            get { return _dangerousGoods; }
            set { _dangerousGoods = value; }
        }

        public override int XXX_Id
        {
            get => this.DGP_Id;
            set => this.DGP_Id = value;
        }

        /// <summary>
        /// Unlike DangerousGoods, this setter raises only its own notification, as there is no
        /// Office property here.
        /// </summary>
        public override int OFF_Id
        {
            get { return _model.OFF_Id; }

            set
            {
                if (_model.OFF_Id != value)
                {
                    _model.OFF_Id = value;
                    this.DataChanged = true;
                    OnPropertyChanged(nameof(OFF_Id));
                }
            }
        }

        public int DGP_Id
        {
            get { return _model.DGP_Id; }

            set
            {
                if (_model.DGP_Id != value)
                {
                    _model.DGP_Id = value;
                    this.DataChanged = true;
                    OnPropertyChanged(nameof(this.DGP_Id));
                }
            }
        }

        public int DGP_PAC_Id
        {
            get { return _model.DGP_PAC_Id; }

            set
            {
                if (_model.DGP_PAC_Id != value)
                {
                    _model.DGP_PAC_Id = value;
                    this.DataChanged = true;
                    OnPropertyChanged(nameof(this.DGP_PAC_Id));
                }
            }
        }

        public int DGP_DGO_Id
        {
            get { return _model.DGP_DGO_Id; }

            set
            {
                if (_model.DGP_DGO_Id != value)
                {
                    _model.DGP_DGO_Id = value;
                    this.DataChanged = true;
                    OnPropertyChanged(nameof(this.DGP_DGO_Id));
                }
            }
        }

        #endregion


        #region constructors

        /// <summary>
        /// Use when building DangerousGoodsPackage in a DangerousGoodsPackageList!
        /// </summary>
        public DangerousGoodsPackage(IDangerousGoodsPackageFactory dangerousGoodsPackageFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger)
            : base(cyritiaLogger, null)
        {
            _dangerousGoodsPackageFactory = dangerousGoodsPackageFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;

            throw new Exception("Do not use, only to allow generic");
        }

        /// <summary>
        /// The parent goes to the base, while Package and DangerousGoods stay null until they are
        /// assigned.
        /// </summary>
        public DangerousGoodsPackage(IDangerousGoodsPackageFactory dangerousGoodsPackageFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, Delivery parent, Model.Order.DangerousGoodsPackage model = null)
            : base(cyritiaLogger, parent)
        {
            _dangerousGoodsPackageFactory = dangerousGoodsPackageFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;

            if (model != null)
            {
                this.Load(model);
            }
        }

        #endregion


        #region Load

        /// <summary>
        /// Replaces the backing model as a whole without marking the entry changed or raising
        /// notifications.
        /// </summary>
        internal override void Load(Model.Order.DangerousGoodsPackage model)
        {
            _model = model;

            // Merke eventuell geänderte PK
            XXX_Id_Database = XXX_Id;
        }

        #endregion


        #region Save

        /// <summary>
        /// Only ErrorSavingException is turned into false, after logging; any other exception from
        /// SaveToDB reaches the caller.
        /// </summary>
        public bool Save()
        {
            try
            {
                SaveToDB();
                return true;
            }
            catch (ErrorSavingException exception)
            {
                _cyritiaLogger.LogError(exception, "");
                return false;
            }
        }

        [MethodAccess(ACL_AccessLevel.Update)]
        internal void SaveToDB()
        {
            // The data source returns the stored values, and the first row of the first result
            // table is read back below.
            DataSet returnDataSet = _orderDataStructureDataSource.SaveDangerousGoodsPackage(OFF_Id, DGP_Id, DGP_DGO_Id, DGP_PAC_Id);

            // An empty result raises ErrorSavingException with true, and a zero DGP_Id after
            // reading raises it with false; Save logs either one.
            if (true == Cyritia.Main.Utility.Util.DataSetEmpty(returnDataSet))
            {
                throw new ErrorSavingException(true, "SaveDangererousGoodsPackage");
            }

            DataRow resultData = returnDataSet.Tables[0].Rows[0];
            // Writing through the properties marks the entry changed and raises notifications
            // whenever the returned values differ from the ones sent.
            this.OFF_Id = Convert.ToInt32(resultData[nameof(this.OFF_Id)]);
            this.DGP_Id = Convert.ToInt32(resultData[nameof(this.DGP_Id)]);

            if (this.DGP_Id == 0)
            {
                throw new ErrorSavingException(false, "SaveDangererousGoodsPackage");
            }
        }

        #endregion


        #region Copy

        /// <summary>
        /// Creates the copy under target through the factory; the Package and DangerousGoods
        /// references are not copied.
        /// </summary>
        public DangerousGoodsPackage Copy(Delivery target, CopyMode mode)
        {
            DangerousGoodsPackage data = _dangerousGoodsPackageFactory.Create(target);
            DangerousGoodsPackage.Copy(this, data, mode);
            return data;
        }

        /// <summary>
        /// If Mode == Create, Referenzen und IDs werden bereinigt.
        /// </summary>
        public static void Copy(DangerousGoodsPackage x, DangerousGoodsPackage y, CopyMode mode)
        {
            y.NoActions = true;

            // Exact keeps all three keys; any other mode sets them to 0, so the copy refers to no
            // stored package or dangerous-goods record until new ids are assigned.
            if (mode == CopyMode.Exact)
            {
                y.DGP_Id = x.DGP_Id;
                y.DGP_DGO_Id = x.DGP_DGO_Id;
                y.DGP_PAC_Id = x.DGP_PAC_Id;
            }

            else
            {
                // Do not change parent
                y.DGP_Id = 0;
                y.DGP_DGO_Id = 0;
                y.DGP_PAC_Id = 0;
            }
            
            y.OFF_Id = x.OFF_Id;

            y.NoActions = false;
        }

        #endregion

        #region CheckChanges

        /// <summary>
        /// Returns a SyncChanges with nothing set, so changes to an entry never raise a sync flag.
        /// </summary>
        internal static SyncChanges CheckChanges()
        {
            SyncChanges syncChanges = new SyncChanges();

            return (syncChanges);
        }

        #endregion

        #region IComparable Members

        /// <summary>
        /// Every pair of entries compares as equal, so sorting by this comparison gives no defined
        /// order.
        /// </summary>
        public int CompareTo(object obj)
        {
            return 0;
        }
        #endregion
    }
}
