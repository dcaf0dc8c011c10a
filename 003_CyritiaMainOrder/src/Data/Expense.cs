/*
 * Wraps one priced expense row of a delivery as an editable order item. Its setters write to the
 * model, flag DataChanged and notify the property along with its dependent lookups, such as
 * expense type name, user names and currency. Cached lookups are keyed by OFF_Id. Invoice and
 * receipt details are read lazily from the parent Delivery once per instance. Construction links a
 * new price container and snapshots the model's values; CheckChanges later compares against that
 * snapshot to flag pricing-relevant edits. Save, PerformDelete and Copy follow the same flow as
 * direct expenses but carry the extra type, tax and charge-customer fields.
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
using PriceExpenseType = Cyritia.Main.Common.CacheItems.SelectableItems.PriceExpenseType;

namespace Cyritia.Main.Order.Data
{
    [ClassAccess(AOB_AccessObject.Order_Processing_Pricing_Price_Container_Expense)]
    public class Expense : OrderDataItem<PriceExpense>
    {
        /// <summary>
        /// Used by Copy to create the target item through the full constructor.
        /// </summary>
        protected readonly IExpenseFactory _dataExpenseFactory;

        /// <summary>
        /// Used once in the constructor to build Price.
        /// </summary>
        protected readonly IExpensePriceContainerFactory _expensePriceContainerFactory;
        protected readonly ICache _cache;
        /// <summary>
        /// Carries every save and delete for this item to the database.
        /// </summary>
        protected readonly IOrderDataStructure _orderDataStructureDataSource;

        /// <summary>
        /// Regenerated for every instance, copies included; it is not part of what SaveToDB sends.
        /// </summary>
        public Guid tmpGuid;

        /// <summary>
        /// Null when Parent is not a Delivery; several members below call the Delivery directly.
        /// </summary>
        public Delivery Delivery { get => Parent as Delivery; set => Parent = value; } 
        /// <summary>
        /// Gets a back-reference to this item in the constructor.
        /// </summary>
        public ExpensePriceContainer Price;

        #region Properties
        /// <summary>
        /// Changes only on a real difference, then flags DataChanged and notifies. Every cache
        /// lookup in this class is keyed by this office id.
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

        /// <summary>
        /// The getter reads the model directly, while the setter goes through PEX_Id, so generic id
        /// writes are change-tracked like direct ones.
        /// </summary>
        public override int XXX_Id
        {
            get => _model.PEX_Id;
            set => PEX_Id = value;
        }

        public int PEX_Id
        {
            get => _model.PEX_Id;
            set
            {
                if (_model.PEX_Id != value)
                {
                    _model.PEX_Id = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(PEX_Id));
                }
            }
        }

        /// <summary>
        /// The type name and PriceExpenseType are both looked up from this id, so both are notified
        /// when it changes.
        /// </summary>
        public int PEX_PET_Id
        {
            get => _model.PEX_PET_Id;
            set
            {
                if (_model.PEX_PET_Id != value)
                {
                    _model.PEX_PET_Id = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(PEX_PET_Id));
                    OnPropertyChanged(nameof(PET_Name));
                    OnPropertyChanged(nameof(PriceExpenseType));
                }
            }
        }

        public int PEX_DEL_Id
        {
            get => _model.PEX_DEL_Id;
            set
            {
                if (_model.PEX_DEL_Id != value)
                {
                    _model.PEX_DEL_Id = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(PEX_DEL_Id));
                }
            }
        }

        /// <summary>
        /// The employee names and UserCreated derive from this user id and are notified with it.
        /// </summary>
        public int PEX_USR_Id
        {
            get => _model.PEX_USR_Id;
            set
            {
                if (_model.PEX_USR_Id != value)
                {
                    _model.PEX_USR_Id = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(PEX_USR_Id));
                    OnPropertyChanged(nameof(EMP_FirstName));
                    OnPropertyChanged(nameof(EMP_LastName));
                    OnPropertyChanged(nameof(UserCreated));
                }
            }
        }

        /// <summary>
        /// Currency is notified because it is resolved from this id.
        /// </summary>
        public int PEX_CUR_Id
        {
            get => _model.PEX_CUR_Id;
            set
            {
                if (_model.PEX_CUR_Id != value)
                {
                    _model.PEX_CUR_Id = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(PEX_CUR_Id));
                    OnPropertyChanged(nameof(Currency));
                }
            }
        }

        /// <summary>
        /// Stored as an int in the model and cast to the enum on read; the change check compares
        /// the int values.
        /// </summary>
        public DIS_DeliveryInvoiceStatus PEX_DIS_Id
        {
            get => (DIS_DeliveryInvoiceStatus)_model.PEX_DIS_Id;
            set
            {
                if (_model.PEX_DIS_Id != (int)value)
                {
                    _model.PEX_DIS_Id = (int)value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(PEX_DIS_Id));
                    OnPropertyChanged(nameof(DeliveryInvoiceStatus));
                }
            }
        }

        public string PEX_Descr
        {
            get => _model.PEX_Descr;
            set
            {
                if (_model.PEX_Descr != value)
                {
                    _model.PEX_Descr = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(PEX_Descr));
                }
            }
        }

        /// <summary>
        /// Changing this marks pricing in CheckChanges, while a change to PEX_ExpenseTax does not.
        /// </summary>
        public decimal PEX_Expense
        {
            get => _model.PEX_Expense;
            set
            {
                if (_model.PEX_Expense != value)
                {
                    _model.PEX_Expense = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(PEX_Expense));
                }
            }
        }

        public decimal PEX_ExpenseTax
        {
            get => _model.PEX_ExpenseTax;
            set
            {
                if (_model.PEX_ExpenseTax != value)
                {
                    _model.PEX_ExpenseTax = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(PEX_ExpenseTax));
                }
            }
        }

        /// <summary>
        /// Copied and saved with the other fields.
        /// </summary>
        public bool PEX_ChargeCustomer
        {
            get => _model.PEX_ChargeCustomer;
            set
            {
                if (_model.PEX_ChargeCustomer != value)
                {
                    _model.PEX_ChargeCustomer = value;
                    DataChanged = true;
                    OnPropertyChanged(nameof(PEX_ChargeCustomer));
                }
            }
        }

        /// <summary>
        /// Read-only; it is not sent by SaveToDB.
        /// </summary>
        public DateTime PEX_CreateDate
        {
            get => _model.PEX_CreateDate;
        }
        #endregion
        #region Lookup Values 
        /// <summary>
        /// Resolved from the cache by office and expense type on every read.
        /// </summary>
        public string PET_Name
        {
            get => _cache.PriceExpenseTypes.GetName(OFF_Id, PEX_PET_Id);
        }
        #endregion
        #region Linked Information
        private DeliveryInvoiceInformation _firstInvoice;
        private bool _firstInvoiceLoaded = false;
        /// <summary>
        /// Queried from the parent Delivery by this expense's id on first access; after that, the
        /// cached result, even null, is returned until the instance is discarded.
        /// </summary>
        public DeliveryInvoiceInformation InvoiceInformation
        {
            get
            {
                if (!_firstInvoiceLoaded)
                {
                    _firstInvoice = Delivery.GetFirstInvoiceInformation(null, PEX_Id, null, null, null);
                    _firstInvoiceLoaded = true;
                }

                return _firstInvoice;
            }
        }

        private DeliveryReceiptInformation _firstReceipt;
        private bool _firstReceiptLoaded = false;
        /// <summary>
        /// Same one-time loading as InvoiceInformation; SetDirectPaymentDone clears the flag so the
        /// next access queries again.
        /// </summary>
        public DeliveryReceiptInformation ReceiptInformation
        {
            get
            {
                if (!_firstReceiptLoaded)
                {
                    _firstReceipt = Delivery.GetFirstReceiptInformation(null, PEX_Id, null, null);
                    _firstReceiptLoaded = true;
                }

                return _firstReceipt;
            }
        }

        /// <summary>
        /// 0 when no invoice information exists.
        /// </summary>
        public int INH_InvoiceNo => InvoiceInformation?.INH_InvoiceNo ?? 0;
        /// <summary>
        /// A Direct_Payment_Done status wins first, then any receipt, then the invoice's completion
        /// flag. An expense with status New, a receipt id of 12 and an incomplete invoice counts as
        /// closed because of the receipt.
        /// </summary>
        public bool InvoiceClosed
        {
            get
            {
                if (PEX_DIS_Id == DIS_DeliveryInvoiceStatus.Direct_Payment_Done)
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
        /// Reading this loads the receipt on first use; 0 means none.
        /// </summary>
        public int REC_Id => ReceiptInformation?.REC_Id ?? 0;
        /// <summary>
        /// 0 when there is no parent Delivery.
        /// </summary>
        public int PLI_Id
        {
            get => Delivery?.DEL_PLI_Id ?? 0;
        }
        #endregion
        #region Lookup Values
        /// <summary>
        /// Falls back to an empty string when the user or employee is missing.
        /// </summary>
        public string EMP_FirstName => UserCreated?.Employee?.EMP_FirstName ?? "";
        public string EMP_LastName => UserCreated?.Employee?.EMP_LastName ?? "";
        #endregion
        #region Select Items
        public Office Office
        {
            get => _cache.Offices.GetSingle(OFF_Id);
        }

        /// <summary>
        /// Resolved per read from the cache by office and expense type.
        /// </summary>
        public PriceExpenseType PriceExpenseType
        {
            get => _cache.PriceExpenseTypes.GetSingle(OFF_Id, PEX_PET_Id, true);
        }

        public ApplicationUser UserCreated
        {
            get => _cache.ApplicationUsers.GetSingle(OFF_Id, PEX_USR_Id, true);
        }

        public Currency Currency
        {
            get => _cache.Currencies.GetSingle(OFF_Id, PEX_CUR_Id, true);
        }

        public DeliveryInvoiceStatus DeliveryInvoiceStatus
        {
            get => _cache.DeliveryInvoiceStatuses.GetSingle(OFF_Id, (int)PEX_DIS_Id, true);
        }

        #endregion

        #region Linked Data

        /// <summary>
        /// Swaps in the given model and records its id as the database id.
        /// </summary>
        internal override void Load(PriceExpense model)
        {
            _model = model;
            XXX_Id_Database = XXX_Id;
        }

        #endregion

        #region Save

        /// <summary>
        /// Catches only ErrorSavingException, logs it and returns false; other exceptions
        /// propagate.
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
            // Sends every editable field, with the status converted to its int value.
            int id = _orderDataStructureDataSource.SaveExpense(
                OFF_Id,
                PEX_Id,
                PEX_PET_Id,
                PEX_DEL_Id,
                PEX_USR_Id,
                PEX_CUR_Id,
                Convert.ToInt32(PEX_DIS_Id),
                PEX_Descr,
                PEX_Expense,
                PEX_ExpenseTax,
                PEX_ChargeCustomer);
            // A positive result is taken as the saved id. It is assigned before DataChanged is
            // cleared, because the PEX_Id setter would otherwise leave the item marked changed
            // after receiving a new id.
            if(id > 0)
            {
                PEX_Id = id;
                DataChanged = false;
            }
            else
                throw new ErrorSavingException(true, "SaveExpense");
        }

        /// <summary>
        /// Recalculation and saving on the Delivery run only after a successful delete; a failed
        /// delete throws before them and is logged.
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
            // A false result from the data source becomes an ErrorSavingException, which
            // PerformDelete catches.
            if (!_orderDataStructureDataSource.DeleteDeliveryExpense(OFF_Id, PEX_Id))
                throw new ErrorSavingException(true, "DeleteDeliveryExpense");
        }

        #endregion

        #region Init

        /// <summary>
        /// Always throws after assigning the services; usable items come from the overload with a
        /// parent.
        /// </summary>
        public Expense(
            IExpenseFactory dataExpenseFactory,
            IExpensePriceContainerFactory expensePriceContainerFactory, 
            IOrderDataStructure orderDataStructureDataSource,
            ICyritiaLogger cyritiaLogger,
            ICache cache) : base(cyritiaLogger, null)
        {
            _dataExpenseFactory = dataExpenseFactory;
            _expensePriceContainerFactory = expensePriceContainerFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cache = cache;

             throw new Exception("Do not use, only to allow generic");
        }

        public Expense(
            IExpenseFactory dataExpenseFactory,
            IExpensePriceContainerFactory expensePriceContainerFactory,
            IOrderDataStructure orderDataStructureDataSource,
            ICyritiaLogger cyritiaLogger,
            ICache cache,
            Delivery parent,
            PriceExpense model = null) : base(cyritiaLogger, parent)
        {
            _dataExpenseFactory = dataExpenseFactory;
            _expensePriceContainerFactory = expensePriceContainerFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cache = cache;

            // The container is created before any field is set and is linked back to this item.
            Price = _expensePriceContainerFactory.Create();
            Price.Expense = this;

            tmpGuid = Guid.NewGuid();

            // Default status for new items; Load replaces it when a model is given.
            PEX_DIS_Id = DIS_DeliveryInvoiceStatus.New;

            if (model != null)
                Load(model);

            // The baseline for GetChanges is taken after Load, so the loaded values count as
            // unchanged.
            _model.SetOriginalValues<PriceExpense>(null);
        }

        /// <summary>
        /// Builds the copy under the target delivery through the factory, then fills its fields
        /// with the static Copy.
        /// </summary>
        public Expense Copy(Delivery target, CopyMode mode)
        {
            Expense copy = _dataExpenseFactory.Create(target, null);
            Copy(this, copy, mode);
            return copy;
        }

        public static void Copy(Expense x, Expense y, CopyMode mode)
        {
            // Raised on the target for the duration of the copy and lowered at the end.
            y.NoActions = true;

            // Exact keeps id, delivery id and status; other modes reset them to 0, 0 and New, so
            // the copy is not tied to the source's row or delivery.
            if (mode == CopyMode.Exact)
            {
                y.PEX_Id = x.PEX_Id;
                y.PEX_DEL_Id = x.PEX_DEL_Id;
                y.PEX_DIS_Id = x.PEX_DIS_Id;
            }
            else
            {
                y.PEX_Id = 0;
                y.PEX_DEL_Id = 0;
                y.PEX_DIS_Id = DIS_DeliveryInvoiceStatus.New;
            }

            // These fields are copied whatever the mode.
            y.OFF_Id = x.OFF_Id;
            y.PEX_PET_Id = x.PEX_PET_Id;
            y.PEX_USR_Id = x.PEX_USR_Id;
            y.PEX_CUR_Id = x.PEX_CUR_Id;
            y.PEX_Descr = x.PEX_Descr;
            y.PEX_Expense = x.PEX_Expense;
            y.PEX_ExpenseTax = x.PEX_ExpenseTax;
            y.PEX_ChargeCustomer = x.PEX_ChargeCustomer;

            y.NoActions = false;
        }

        /// <summary>
        /// Sets Pricing when the expense type, description or amount differs from the construction
        /// snapshot. For example, changing only PEX_ExpenseTax or PEX_ChargeCustomer returns a
        /// result with Pricing unset.
        /// </summary>
        internal SyncChanges CheckChanges()
        {
            var p = new SyncChanges();
            List<ModelDataChange> changes = _model.GetChanges<PriceExpense>();
            foreach (var change in changes)
            {
                switch (change.Name)
                {
                    case nameof(PEX_PET_Id):
                    case nameof(PEX_Descr):
                    case nameof(PEX_Expense):
                        p.Pricing = true;
                        break;
                }
            }

            return p;
        }

        #endregion

        /// <summary>
        /// Clears the receipt cache so REC_Id is re-read. Passing restore as true sets the status
        /// back to New, and false sets Direct_Payment_Done.
        /// </summary>
        public void SetDirectPaymentDone(int REC_Id, bool restore)
        {
            _firstReceiptLoaded = false;
            if (restore)
                PEX_DIS_Id = DIS_DeliveryInvoiceStatus.New;
            else
                PEX_DIS_Id = DIS_DeliveryInvoiceStatus.Direct_Payment_Done;
        }
    }
}
