/*
 * Wraps one direct-expense row of a delivery as an editable order item whose setters write through
 * to the underlying model, raise DataChanged and notify the property plus anything derived from
 * it. Currency, user, office and invoice-status lookups come from the shared cache, keyed by
 * OFF_Id. Invoice and receipt details are fetched lazily from the parent Delivery and kept per
 * instance. The constructor links a fresh price container and snapshots the model's original
 * values, which CheckChanges compares against. Save and PerformDelete wrap the database calls and
 * turn an ErrorSavingException into a logged false result.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Price.PriceContainers;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using Currency = Cyritia.Main.Common.CacheItems.SelectableItems.Currency;
using Office = Cyritia.Main.Common.CacheItems.SelectableItems.Office;

namespace Cyritia.Main.Order.Data
{
    [ClassAccess(AOB_AccessObject.Order_Processing_DirectExpense)]
    public class DirectExpense : OrderDataItem<Model.Order.DirectExpense>
    {
        /// <summary>
        /// Used only by Copy, so a copy is built through the same full constructor as any other new
        /// item.
        /// </summary>
        protected readonly IDirectExpenseFactory _dataDirectExpenseFactory;

        /// <summary>
        /// Used once, in the constructor, to create the Price container.
        /// </summary>
        protected readonly IDirectExpensePriceContainerFactory _directExpensePriceContainerFactory;
        protected readonly ICache _cache;
        /// <summary>
        /// The only route to the database in this class: SaveToDB writes through it and
        /// DeleteFromDB deletes through it.
        /// </summary>
        protected readonly IOrderDataStructure _orderDataStructureDataSource;

        /// <summary>
        /// A fresh Guid is set in the constructor, so every instance, copies included, gets a
        /// different one; SaveToDB does not send it.
        /// </summary>
        public Guid tmpGuid;

        /// <summary>
        /// Null when Parent is null or is not a Delivery; the PLI_Id and InvoiceInformation getters
        /// tolerate that, while PerformDelete needs a Delivery.
        /// </summary>
        public Delivery Delivery { get => Parent as Delivery; set => Parent = value; } 
        /// <summary>
        /// Created in the constructor with a back-reference to this item, so the container can read
        /// the expense it prices.
        /// </summary>
        public DirectExpensePriceContainer Price;

        #region Properties
        /// <summary>
        /// Like every setter here, it acts only when the value really differs, so assigning the
        /// same value leaves DataChanged and notifications untouched. OFF_Id is also the key for
        /// every cache lookup below.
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
                    OnPropertyChanged(nameof(OFF_Id));
                }
            }
        }

        public int DEX_Id
        {
            get => _model.DEX_Id;
            set
            {
                if (_model.DEX_Id != value)
                {
                    _model.DEX_Id = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DEX_Id));
                }
            }
        }

        public int DEX_DEL_Id
        {
            get => _model.DEX_DEL_Id;
            set
            {
                if (_model.DEX_DEL_Id != value)
                {
                    _model.DEX_DEL_Id = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DEX_DEL_Id));
                }
            }
        }

        /// <summary>
        /// The employee names and UserCreated are derived from this id, so they are notified too;
        /// bindings to them refresh without a separate call.
        /// </summary>
        public int DEX_USR_Id
        {
            get => _model.DEX_USR_Id;
            set
            {
                if (_model.DEX_USR_Id != value)
                {
                    _model.DEX_USR_Id = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DEX_USR_Id));
                    OnPropertyChanged(nameof(EMP_FirstName));
                    OnPropertyChanged(nameof(EMP_LastName));
                    OnPropertyChanged(nameof(UserCreated));
                }
            }
        }

        /// <summary>
        /// Currency is looked up from this id, so it is notified along with it.
        /// </summary>
        public int DEX_CUR_Id
        {
            get => _model.DEX_CUR_Id;
            set
            {
                if (_model.DEX_CUR_Id != value)
                {
                    _model.DEX_CUR_Id = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DEX_CUR_Id));
                    OnPropertyChanged(nameof(Currency));
                }
            }
        }

        /// <summary>
        /// The model stores the status as an int; the enum is cast on read and write, and the
        /// comparison is made on the int value.
        /// </summary>
        public DIS_DeliveryInvoiceStatus DEX_DIS_Id
        {
            get => (DIS_DeliveryInvoiceStatus)_model.DEX_DIS_Id;
            set
            {
                if (_model.DEX_DIS_Id != (int)value)
                {
                    _model.DEX_DIS_Id = (int)value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DEX_DIS_Id));
                    OnPropertyChanged(nameof(DeliveryInvoiceStatus));
                }
            }
        }

        public string DEX_Descr
        {
            get => _model.DEX_Descr;
            set
            {
                if (_model.DEX_Descr != value)
                {
                    _model.DEX_Descr = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DEX_Descr));
                }
            }
        }

        public decimal DEX_Amount
        {
            get => _model.DEX_Amount;
            set
            {
                if (_model.DEX_Amount != value)
                {
                    _model.DEX_Amount = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(DEX_Amount));
                }
            }
        }

        /// <summary>
        /// Read-only: SaveToDB does not send it, so it only reflects what was loaded into the
        /// model.
        /// </summary>
        public DateTime DEX_CreateDate
        {
            get => _model.DEX_CreateDate;
        }

        /// <summary>
        /// Routes the generic id through DEX_Id, so base-class code setting it gets the same change
        /// tracking and notifications.
        /// </summary>
        public override int XXX_Id 
        {
            get => DEX_Id;
            set => DEX_Id = value;
        }
        #endregion
        #region Participants In Delivery
        /// <summary>
        /// 0 when there is no parent Delivery.
        /// </summary>
        public int PLI_Id
        {
            get => Delivery?.DEL_PLI_Id ?? 0;
        }
        #endregion
        #region Linked Information
        private DeliveryInvoiceInformation _firstInvoice;
        private bool _firstInvoiceLoaded = false;
        /// <summary>
        /// Queried from the Delivery on first access and then cached. If Delivery is null, nothing
        /// is loaded and the next access tries again.
        /// </summary>
        public DeliveryInvoiceInformation InvoiceInformation
        {
            get
            {
                if (!_firstInvoiceLoaded && Delivery != null)
                {
                    _firstInvoice = Delivery.GetFirstInvoiceInformation(null, null, DEX_Id, null, null);
                    _firstInvoiceLoaded = true;
                }

                return _firstInvoice;
            }
        }

        private DeliveryReceiptInformation _firstReceipt;
        private bool _firstReceiptLoaded = false;
        /// <summary>
        /// Same lazy pattern as InvoiceInformation; SetDirectPaymentDone clears the loaded flag so
        /// the next read queries the Delivery again.
        /// </summary>
        public DeliveryReceiptInformation ReceiptInformation
        {
            get
            {
                if (!_firstReceiptLoaded && Delivery != null)
                {
                    _firstReceipt = Delivery.GetFirstReceiptInformation(null, null, DEX_Id, null);
                    _firstReceiptLoaded = true;
                }

                return _firstReceipt;
            }
        }

        /// <summary>
        /// 0 when no invoice information is found.
        /// </summary>
        public int INH_InvoiceNo => InvoiceInformation?.INH_InvoiceNo ?? 0;
        /// <summary>
        /// The checks run in order: a Direct_Payment_Done status wins, then any receipt, then the
        /// invoice's completion flag. With status New, no receipt and no invoice, the result is
        /// false.
        /// </summary>
        public bool InvoiceClosed
        {
            get
            {
                if (DEX_DIS_Id == DIS_DeliveryInvoiceStatus.Direct_Payment_Done)
                    return true;

                //Receipt might not be marked Complete because of a previous credit note
                if (REC_Id != 0)
                    return true;

                if (InvoiceInformation == null)
                    return false;

                return InvoiceInformation.INP_Complete;
            }
        }

        /// <summary>
        /// Reading this triggers the lazy receipt load; 0 means no receipt.
        /// </summary>
        public int REC_Id => ReceiptInformation?.REC_Id ?? 0;
        #endregion
        #region Lookup Values
        /// <summary>
        /// Null when the user or its employee is not found in the cache.
        /// </summary>
        public string EMP_FirstName => UserCreated?.Employee?.EMP_FirstName;
        public string EMP_LastName => UserCreated?.Employee?.EMP_LastName;
        #endregion
        #region Select Items
        public Office Office
        {
            get => _cache.Offices.GetSingle(OFF_Id);
        }

        public ApplicationUser UserCreated
        {
            get => _cache.ApplicationUsers.GetSingle(OFF_Id, DEX_USR_Id, true);
        }

        public Currency Currency
        {
            get => _cache.Currencies.GetSingle(OFF_Id, DEX_CUR_Id, true);
        }

        public DeliveryInvoiceStatus DeliveryInvoiceStatus
        {
            get => _cache.DeliveryInvoiceStatuses.GetSingle(OFF_Id, (int)DEX_DIS_Id, true);
        }
        #endregion

        #region Linked Data

        /// <summary>
        /// Replaces the model wholesale and records the current id as the database id.
        /// </summary>
        internal override void Load(Model.Order.DirectExpense model)
        {
            _model = model;
            XXX_Id_Database = XXX_Id;
        }

        #endregion

        #region Save

        /// <summary>
        /// Only ErrorSavingException is caught and logged, giving false; any other exception
        /// reaches the caller.
        /// </summary>
        public bool Save()
        {
            try
            {
                SaveToDB();
                return true;
            }
            catch (ErrorSavingException errorSavingException)
            {
                _cyritiaLogger.LogError(errorSavingException, "");
                return false;
            }
        }

        [MethodAccess(ACL_AccessLevel.Insert_Update)]
        public void SaveToDB()
        {
            int id = _orderDataStructureDataSource.SaveDirectExpense(
                OFF_Id,
                DEX_Id,
                DEX_DEL_Id,
                DEX_USR_Id,
                DEX_CUR_Id,
                Convert.ToInt32(DEX_DIS_Id),
                DEX_Descr,
                DEX_Amount);
            // The returned id is written before DataChanged is cleared, because the DEX_Id setter
            // sets DataChanged again when a new id arrives. For example, an item saved with id 0
            // that gets 57 back ends with DEX_Id 57 and DataChanged false.
            if (id > 0)
            {
                DEX_Id = id;
                DataChanged = false;
            }
            else
                throw new ErrorSavingException(true, "SaveDirectExpense");
        }

        /// <summary>
        /// The Delivery recalculates and saves only after the delete succeeds. A failed delete
        /// throws first, so the delivery's figures are left as they were.
        /// </summary>
        public bool PerformDelete()
        {
            try
            {
                DeleteFromDB();
                Delivery.CalculateIncomeAndCost();
                Delivery.SaveLookupValuesAndNotify();
                return true;
            }
            catch (ErrorSavingException errorSavingException)
            {
                _cyritiaLogger.LogError(errorSavingException, "");
                return false;
            }
        }

        [MethodAccess(ACL_AccessLevel.Delete)]
        protected void DeleteFromDB()
        {
            if (!_orderDataStructureDataSource.DeleteDeliveryDirectExpense(OFF_Id, DEX_Id))
                throw new ErrorSavingException(true, "DeleteDeliveryDirectExpense");
        }

        #endregion

        #region Init

        /// <summary>
        /// Assigns the services and then always throws, so a working instance comes only from the
        /// overload that takes a parent Delivery.
        /// </summary>
        public DirectExpense(
            IDirectExpenseFactory dataDirectExpenseFactory,
            IDirectExpensePriceContainerFactory directExpensePriceContainerFactory, 
            IOrderDataStructure orderDataStructureDataSource,
            ICyritiaLogger cyritiaLogger,
            ICache cache) : base(cyritiaLogger, null)
        {
            _dataDirectExpenseFactory = dataDirectExpenseFactory;
            _directExpensePriceContainerFactory = directExpensePriceContainerFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cache = cache;

             throw new Exception("Do not use, only to allow generic");
        }

        public DirectExpense(
            IDirectExpenseFactory dataDirectExpenseFactory,
            IDirectExpensePriceContainerFactory directExpensePriceContainerFactory,
            IOrderDataStructure orderDataStructureDataSource,
            ICyritiaLogger cyritiaLogger,
            ICache cache,
            Delivery parent,
            Model.Order.DirectExpense model = null) : base(cyritiaLogger, parent)
        {
            _dataDirectExpenseFactory = dataDirectExpenseFactory;
            _directExpensePriceContainerFactory = directExpensePriceContainerFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cache = cache;

            Price = _directExpensePriceContainerFactory.Create();
            Price.DirectExpense = this;

            tmpGuid = Guid.NewGuid();

            // Set before Load, so a new item starts as New, while a loaded model's own status
            // replaces it.
            DEX_DIS_Id = DIS_DeliveryInvoiceStatus.New;

            if (model != null)
                Load(model);

            // Snapshots the current model values as the baseline that GetChanges in CheckChanges
            // compares against, so the edits made by construction and Load are not reported as
            // changes.
            _model.SetOriginalValues<Model.Order.DirectExpense>(null);
        }

        /// <summary>
        /// The copy gets its own Price container and tmpGuid from the constructor, and its parent
        /// is the target delivery.
        /// </summary>
        public DirectExpense Copy(Delivery target, CopyMode mode)
        {
            DirectExpense copy = _dataDirectExpenseFactory.Create(target, null);
            Copy(this, copy, mode);
            return copy;
        }

        public static void Copy(DirectExpense x, DirectExpense y, CopyMode mode)
        {
            // The target's NoActions flag stays raised for the whole field-by-field copy and is
            // lowered at the end.
            y.NoActions = true;

            // Exact keeps the source's id, delivery id and status; any other mode clears the ids
            // and resets the status to New, so the copy carries no database identity or delivery
            // link.
            if (mode == CopyMode.Exact)
            {
                y.DEX_Id = x.DEX_Id;
                y.DEX_DEL_Id = x.DEX_DEL_Id;
                y.DEX_DIS_Id = x.DEX_DIS_Id;
            }
            else
            {
                y.DEX_Id = 0;
                y.DEX_DEL_Id = 0;
                y.DEX_DIS_Id = DIS_DeliveryInvoiceStatus.New;
            }

            // These fields are copied in every mode.
            y.OFF_Id = x.OFF_Id;
            y.DEX_USR_Id = x.DEX_USR_Id;
            y.DEX_CUR_Id = x.DEX_CUR_Id;
            y.DEX_Descr = x.DEX_Descr;
            y.DEX_Amount = x.DEX_Amount;

            y.NoActions = false;
        }

        /// <summary>
        /// Reports Pricing when the description or amount differs from the snapshot taken at
        /// construction. Changes to user, currency or status do not set it.
        /// </summary>
        internal SyncChanges CheckChanges()
        {
            var p = new SyncChanges();
            List<ModelDataChange> changes = _model.GetChanges<Model.Order.DirectExpense>();
            foreach (var change in changes)
            {
                switch (change.Name)
                {
                    // Works because GetChanges reports names that match these wrapper property
                    // names.
                    case nameof(DEX_Descr):
                    case nameof(DEX_Amount):
                        p.Pricing = true;
                        break;
                }
            }

            return p;
        }

        #endregion

        /// <summary>
        /// The receipt cache is cleared so the next REC_Id read reflects the new state. Passing
        /// restore as true returns the status to New, and false marks Direct_Payment_Done, which
        /// makes InvoiceClosed true.
        /// </summary>
        public void SetDirectPaymentDone(int REC_Id, bool restore)
        {
            _firstReceiptLoaded = false;
            if (restore)
                DEX_DIS_Id = DIS_DeliveryInvoiceStatus.New;
            else
                DEX_DIS_Id = DIS_DeliveryInvoiceStatus.Direct_Payment_Done;
        }
    }
}
