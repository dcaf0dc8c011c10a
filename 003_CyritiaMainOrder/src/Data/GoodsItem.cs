/*
 * A bindable goods line that belongs to a `Delivery` and keeps its data in a
 * `Model.Order.GoodsItem` record. Each `GOI_` setter writes to `_model`, marks `DataChanged` and
 * raises its own change notice. The package is held as a separate reference whose setter keeps
 * `GOI_PAC_Id` in step, and whose presence decides which fields the view model may edit. `Load`
 * fills the object from `GetGoodsItem`, `SaveToDB` sends the fields with the parent delivery's id
 * and reads back `GOI_Id`, and `DeleteFromDB` and `PerformDelete` remove the row. `Copy` creates a
 * new item under a target delivery through the factory.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;


namespace Cyritia.Main.Order.Data
{
    /// <summary>
    /// This file contains all database method's and Properties for a GoodsItem
    /// GOI_ prefix for fields properties
    /// _ prefix for internal properties
    /// </summary>
    /// 

    [ClassAccess(AOB_AccessObject.OPL_Package_1)]
    public class GoodsItem : OrderDataItem<Model.Order.GoodsItem>
    {
        /// <summary>
        /// Used only by `Copy` to build the target item.
        /// </summary>
        protected readonly IGoodsItemFactory _dataGoodsItemFactory;
        /// <summary>
        /// Receives the load, save and delete calls.
        /// </summary>
        protected readonly IOrderDataStructure _orderDataStructureDataSource;

        /// <summary>
        /// The package is held apart from the model and is not copied; setting it also sets
        /// GOI_PAC_Id, the package id that is saved.
        /// </summary>
        private Package _package = null;


        /// <summary>
        /// The cast yields null when there is no parent or the parent is not a `Delivery`.
        /// `SaveToDB` then sends 0 as the delivery id.
        /// </summary>
        public Delivery Delivery { get => (Parent as Delivery); set => this.Parent = value; }

        public Package Package
        {
            get
            {
                return _package;
            }
            set
            {
                if (_package != value)
                {
                    _package = value;
                    // A null package stores 0. Example: a package with `PAC_Id` 7 sets
                    // `GOI_PAC_Id` to 7, which raises "GOI_PAC_Id" before "Package".
                    GOI_PAC_Id = value?.PAC_Id ?? 0;
                    DataChanged = true;
                    OnPropertyChanged("Package");
                }
            }
        }

        public override int XXX_Id { get => (GOI_Id); set => GOI_Id = value; }

        #region Call back from VM

        /// <summary>
        /// "Package" is always editable. Every other property is read-only while no package is
        /// assigned. Example: with `Package` null, `IsPropertyReadOnly("GOI_Description")` returns
        /// true.
        /// </summary>
        public bool IsPropertyReadOnly(string propertyName)
        {
            // This way the VM can fire properly when it is set
            if (propertyName == "Package")
                return false;

            return Package == null;
        }

        #endregion


        /// <summary>
        /// Get/Set OFF_Id, only used internally since OFF_Id is needed for Updates and deletes
        /// Not exposed to MVVM, so to make it readonly, remove the set a this should be fine
        /// </summary>
        public override int OFF_Id
        {
            // Unlike the scan's `OFF_Id`, this raises only "OFF_Id".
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
        /// Every `GOI_` setter follows one pattern: compare, write to `_model`, set `DataChanged`,
        /// notify. Assigning the value already held changes nothing.
        /// </summary>
        public int GOI_Id
        {
            get
            {
                return _model.GOI_Id;
            }
            set
            {
                if (_model.GOI_Id != value)
                {
                    _model.GOI_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("GOI_Id");
                }
            }
        }
        public int GOI_DEL_Id 
        {
            get
            {
                return _model.GOI_DEL_Id;
            }
            set
            {
                if (_model.GOI_DEL_Id != value)
                {
                    _model.GOI_DEL_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("GOI_DEL_Id");
                }
            }
        }
        /// <summary>
        /// Setting this id directly does not touch `_package`, so the id and the package reference
        /// can differ. `Copy` and `Load` both set the id this way.
        /// </summary>
        public int GOI_PAC_Id
        {
            get
            {
                return _model.GOI_PAC_Id;
            }
            set
            {
                if (_model.GOI_PAC_Id != value)
                {
                    _model.GOI_PAC_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("GOI_PAC_Id");
                }
            }
        }
        public string GOI_CommodityCode
        {
            get
            {
                return _model.GOI_CommodityCode;
            }
            set
            {
                if (_model.GOI_CommodityCode != value)
                {
                    _model.GOI_CommodityCode = value;
                    DataChanged = true;
                    OnPropertyChanged("GOI_CommodityCode");
                }
            }
        }
        public string GOI_Description
        {
            get
            {
                return _model.GOI_Description;
            }
            set
            {
                if (_model.GOI_Description != value)
                {
                    _model.GOI_Description = value;
                    DataChanged = true;
                    OnPropertyChanged("GOI_Description");
                }
            }
        }
        public decimal GOI_NetWeight
        {
            get
            {
                return _model.GOI_NetWeight;
            }
            set
            {
                if (_model.GOI_NetWeight != value)
                {
                    _model.GOI_NetWeight = value;
                    DataChanged = true;
                    OnPropertyChanged("GOI_NetWeight");
                }
            }
        }
        public decimal GOI_GrossWeight
        {
            get
            {
                return _model.GOI_GrossWeight;
            }
            set
            {
                if (_model.GOI_GrossWeight != value)
                {
                    _model.GOI_GrossWeight = value;
                    DataChanged = true;
                    OnPropertyChanged("GOI_GrossWeight");
                }
            }
        }
        public string GOI_Marking
        {
            get
            {
                return _model.GOI_Marking;
            }
            set
            {
                if (_model.GOI_Marking != value)
                {
                    _model.GOI_Marking = value;
                    DataChanged = true;
                    OnPropertyChanged("GOI_Marking");
                }
            }
        }
        public decimal GOI_Amount
        {
            get
            {
                return _model.GOI_Amount;
            }
            set
            {
                if (_model.GOI_Amount != value)
                {
                    _model.GOI_Amount = value;
                    DataChanged = true;
                    OnPropertyChanged("GOI_Amount");
                }
            }
        }
        public string GOI_Currency
        {
            get
            {
                return _model.GOI_Currency;
            }
            set
            {
                if (_model.GOI_Currency != value)
                {
                    _model.GOI_Currency = value;
                    DataChanged = true;
                    OnPropertyChanged("GOI_Currency");
                }
            }
        }
        public string GOI_CountryOfOrigin
        {
            get
            {
                return _model.GOI_CountryOfOrigin;
            }
            set
            {
                if (_model.GOI_CountryOfOrigin != value)
                {
                    _model.GOI_CountryOfOrigin = value;
                    DataChanged = true;
                    OnPropertyChanged("GOI_CountryOfOrigin");
                }
            }
        }
        public int GOI_Quantity
        {
            get
            {
                return _model.GOI_Quantity;
            }
            set
            {
                if (_model.GOI_Quantity != value)
                {
                    _model.GOI_Quantity = value;
                    DataChanged = true;
                    OnPropertyChanged("GOI_Quantity");
                }
            }
        }

        /// <summary>
        /// This constructor always throws, so it yields no object.
        /// </summary>
        public GoodsItem() : base(null, null)
        {
            throw new System.InvalidOperationException("Do not use, only to allow generic");
        }

        /// <summary>
        /// This one also always throws after storing its dependencies; `GoodsItemFactory.Create()`
        /// with no arguments ends here.
        /// </summary>
        public GoodsItem(IGoodsItemFactory dataGoodsItemFactory,
                         IOrderDataStructure orderDataStructureDataSource,
                         ICyritiaLogger cyritiaLogger) : base(cyritiaLogger, null)
        {
            _dataGoodsItemFactory = dataGoodsItemFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            throw new System.Exception("Do not use, only to allow generic");
        }

        /// <summary>
        /// `OFF_Id` is first taken from the parent. If a model is passed, `Load` then replaces
        /// `_model`, so the model's own `OFF_Id` wins over the parent's. The object ends clean
        /// either way when a model is given.
        /// </summary>
        public GoodsItem(IGoodsItemFactory dataGoodsItemFactory,
                         IOrderDataStructure orderDataStructureDataSource,
                         ICyritiaLogger cyritiaLogger,
                         Delivery parent,
                         Model.Order.GoodsItem? model = null) : base(cyritiaLogger, parent)
        {
            _dataGoodsItemFactory = dataGoodsItemFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;

            if (parent != null)
            {
                OFF_Id = parent.OFF_Id;
            }

            if (model != null)
            {
                Load(model);
                DataChanged = false;
            }
        }

        /// <summary>
        /// Create a copy of this item, either for a new package or a child item
        /// </summary>
        /// <returns>New item copy</returns>
        public GoodsItem Copy(Delivery target, CopyMode mode)
        {
            // The target is created under the target delivery with no model.
            GoodsItem y = _dataGoodsItemFactory.Create(target);

            Copy(this, y, mode);

            return y;
        }

        public static void Copy(GoodsItem x, GoodsItem y, CopyMode mode)
        {
            // `NoActions` stays true for the whole field copy and is cleared at the end.
            y.NoActions = true;

            // Ids
            if (mode == CopyMode.Exact)
            {
                y.GOI_Id = x.GOI_Id;
                y.GOI_DEL_Id = x.GOI_DEL_Id;
                y.GOI_PAC_Id = x.GOI_PAC_Id;
            }
            else
            {
                // In any mode other than `Exact`, all three ids start at 0. The package reference
                // is never copied, so the copy has no `Package` in either mode.
                y.GOI_Id = 0;
                y.GOI_DEL_Id = 0;
                y.GOI_PAC_Id = 0;
            }

            // Copy all the fields
            y.OFF_Id = x.OFF_Id;
            // Because `_package` stays null on the copy, `IsPropertyReadOnly` reports these fields
            // as read-only on it until a package is set.
            y.GOI_CommodityCode = x.GOI_CommodityCode;
            y.GOI_Description = x.GOI_Description;
            y.GOI_NetWeight = x.GOI_NetWeight;
            y.GOI_GrossWeight = x.GOI_GrossWeight;
            y.GOI_Marking = x.GOI_Marking;
            y.GOI_Amount = x.GOI_Amount;
            y.GOI_Currency = x.GOI_Currency;
            y.GOI_CountryOfOrigin = x.GOI_CountryOfOrigin;
            y.GOI_Quantity = x.GOI_Quantity;

            y.NoActions = false;
        }

        /// <summary>
        /// Load this object from the database on the server
        /// </summary>
        /// <param name="OFF_Id">Office id of this item</param>
        /// <param name="GOI_Id">Item Id of this item</param>
        /// <returns></returns>
        public bool Load(int OFF_Id, int GOI_Id)
        {
            // Save changes to the database storage and return results
            var ds = _orderDataStructureDataSource.GetGoodsItem(OFF_Id, GOI_Id);

            // An empty result returns false and leaves the object unchanged.
            if (Util.DataSetEmpty(ds))
            {
                return false;
            }

            // A fresh model is filled from the first row of the first table. `Load(model)` then
            // swaps it in, records the id and clears `DataChanged`.
            Model.Order.GoodsItem model = new();

            model.Load(ds.Tables[0].Rows[0]);

            Load(model);

            return true;
        }

        /// <summary>
        /// Set memory variables to those in the in the model passed
        /// </summary> 
        /// <param name="model"></param>
        internal override void Load(Model.Order.GoodsItem model)
        {
            // Only `_model` is replaced; `_package` keeps its old reference even if the loaded
            // `GOI_PAC_Id` differs.
            _model = model;

            XXX_Id_Database = XXX_Id;

            // Loaded data counts as unchanged, so a just-loaded item is not dirty.
            DataChanged = false;
        }

        /// <summary>
        /// Save the current object to the database
        /// This can be called from external systems also so can be used to just save quickly without any viewmodel
        /// </summary>
        [Model.MethodAccess(ACL_AccessLevel.ACL_Update_2)]
        internal void SaveToDB()
        {
            // The delivery id comes from the parent `Delivery` and not from `GOI_DEL_Id`, which is
            // not sent. With no parent delivery, 0 is sent.
            int DEL_Id = Delivery?.DEL_Id ?? 0;

            // Save changes to the database storage and return results
            var ds = _orderDataStructureDataSource.SaveGoodsItem(OFF_Id, GOI_Id, DEL_Id, GOI_PAC_Id, GOI_CommodityCode, GOI_Description, GOI_NetWeight,
                GOI_GrossWeight, GOI_Marking, GOI_Amount, GOI_Currency, GOI_CountryOfOrigin, GOI_Quantity);

            // An empty result set throws with `true` as the first argument, while a zero id below
            // throws with `false`.
            if (Util.DataSetEmpty(ds))
            {
                throw new ErrorSavingException(true, "SaveGoodsItem");
            }

            System.Data.DataRow dr = ds.Tables[0].Rows[0];

            // Only `GOI_Id` is read back from the saved row; `OFF_Id` keeps the value that was
            // sent.
            GOI_Id = System.Convert.ToInt32(dr["GOI_Id"]);

            if (GOI_Id == 0)
            {
                throw new ErrorSavingException(false, "SaveGoodsItem");
            }
        }

        /// <summary>
        /// Delete the current object in the database
        /// </summary>
        [Model.MethodAccess(ACL_AccessLevel.ACL_Delete_3)]
        public void DeleteFromDB()
        { 
            // Save changes to the database storage and return results
            if (!_orderDataStructureDataSource.DeleteGoodsItem(OFF_Id, GOI_Id))
            {
                // The data source is called with whatever ids the item holds, including a `GOI_Id`
                // of 0. A false result throws.
                throw new ErrorSavingException(true, "DeleteGoodsItem");
            }
        }

        /// <summary>
        /// Only `ErrorSavingException` is caught and logged, giving false; other exceptions pass to
        /// the caller.
        /// </summary>
        public bool PerformDelete()
        {
            try
            {
                this.DeleteFromDB();

                return true;
            }
            catch (ErrorSavingException ex)
            {
                _cyritiaLogger.LogError(ex, "");

                // Not 100% sure we want to go this far, or handle in UI layer
                // If can't save could undo all the setting of memory vars to show user before save
                return false;
            }
        }

        /// <summary>
        /// This raises the package and the editable fields only. The ids and `OFF_Id` are not
        /// included.
        /// </summary>
        public override void NotifyAllFields()
        {
            OnPropertyChanged("Package");
            OnPropertyChanged("GOI_CommodityCode");
            OnPropertyChanged("GOI_Description");
            OnPropertyChanged("GOI_NetWeight");
            OnPropertyChanged("GOI_GrossWeight");
            OnPropertyChanged("GOI_Marking");
            OnPropertyChanged("GOI_Amount");
            OnPropertyChanged("GOI_Currency");
            OnPropertyChanged("GOI_CountryOfOrigin");
            OnPropertyChanged("GOI_Quantity");
        }

    }
}
