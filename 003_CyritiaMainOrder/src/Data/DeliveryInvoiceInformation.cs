/*
 * Wraps an order-delivery invoice-information model as a bindable object. Each property reads and
 * writes straight through to the wrapped model, and each setter raises PropertyChanged only when
 * the value actually changes. A lookup cache supplied at construction resolves the invoice-period
 * type name. The Type property classifies the record by which of its INR_ reference ids is
 * non-zero. Instances are built with a parent Delivery and either an existing model, taken over
 * through Load, or a freshly created empty one.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using NodaTime;
using System;
using System.ComponentModel;

namespace Cyritia.Main.Order.Data
{
    [ClassAccess(AOB_AccessObject.Order)]
    public class DeliveryInvoiceInformation : ModelWrapperWithParent<Model.Order.DeliveryInvoiceInformation>, INotifyPropertyChanged
    {
        /// <summary>
        /// Held for the object's lifetime; IPT_Name is its only reader here and looks the name up
        /// on every get.
        /// </summary>
        protected readonly Common.ICache _cache;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Passes this object, the current handler list and the property name to the shared client
        /// helper; every setter below calls it after writing the model.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            Common.ClientUtil.ClientUtil.HandleOnPropertyChanged(this, this.PropertyChanged, propertyName);
        }

        /// <summary>
        /// Every setter follows this pattern: it compares with the model value first, so assigning
        /// an equal value neither writes nor raises PropertyChanged.
        /// </summary>
        public int OFF_Id
        {
            get { return _model.OFF_Id; }
            set
            {
                if (_model.OFF_Id != value)
                {
                    _model.OFF_Id = value;
                    this.OnPropertyChanged(nameof(OFF_Id));
                }
            }
        }

        public int INH_Id
        {
            get { return _model.INH_Id; }
            set
            {
                if (_model.INH_Id != value)
                {
                    _model.INH_Id = value;
                    this.OnPropertyChanged(nameof(INH_Id));
                }
            }
        }

        public int INH_USR_Id
        {
            get { return _model.INH_USR_Id; }
            set
            {
                if (_model.INH_USR_Id != value)
                {
                    _model.INH_USR_Id = value;
                    this.OnPropertyChanged(nameof(INH_USR_Id));
                }
            }
        }

        public int INH_InvoiceNo
        {
            get { return _model.INH_InvoiceNo; }
            set
            {
                if (_model.INH_InvoiceNo != value)
                {
                    _model.INH_InvoiceNo = value;
                    this.OnPropertyChanged(nameof(INH_InvoiceNo));
                }
            }
        }

        /// <summary>
        /// For strings, != compares contents, so setting an equal string, or null over null, raises
        /// nothing.
        /// </summary>
        public string INH_ExternalInvoiceNo
        {
            get { return _model.INH_ExternalInvoiceNo; }
            set
            {
                if (_model.INH_ExternalInvoiceNo != value)
                {
                    _model.INH_ExternalInvoiceNo = value;
                    this.OnPropertyChanged(nameof(INH_ExternalInvoiceNo));
                }
            }
        }

        public string INH_OCRNumber
        {
            get { return _model.INH_OCRNumber; }
            set
            {
                if (_model.INH_OCRNumber != value)
                {
                    _model.INH_OCRNumber = value;
                    this.OnPropertyChanged(nameof(INH_OCRNumber));
                }
            }
        }

        /// <summary>
        /// A NodaTime LocalDate holds a calendar date with no time of day or zone, unlike
        /// INH_CreateDate below.
        /// </summary>
        public LocalDate INH_InvoiceDate
        {
            get { return _model.INH_InvoiceDate; }
            set
            {
                if (_model.INH_InvoiceDate != value)
                {
                    _model.INH_InvoiceDate = value;
                    this.OnPropertyChanged(nameof(INH_InvoiceDate));
                }
            }
        }

        public DateTime INH_CreateDate
        {
            get { return _model.INH_CreateDate; }
            set
            {
                if (_model.INH_CreateDate != value)
                {
                    _model.INH_CreateDate = value;
                    this.OnPropertyChanged(nameof(INH_CreateDate));
                }
            }
        }

        public bool INP_Complete
        {
            get { return _model.INP_Complete; }
            set
            {
                if (_model.INP_Complete != value)
                {
                    _model.INP_Complete = value;
                    this.OnPropertyChanged(nameof(INP_Complete));
                }
            }
        }

        public int INP_IPT_Id
        {
            get { return _model.INP_IPT_Id; }
            set
            {
                if (_model.INP_IPT_Id != value)
                {
                    _model.INP_IPT_Id = value;
                    this.OnPropertyChanged(nameof(INP_IPT_Id));
                    // IPT_Name is computed from this id, so its change is announced as well and
                    // bindings on the name re-read it.
                    this.OnPropertyChanged(nameof(IPT_Name));
                }
            }
        }

        public int INR_DCO_Id
        {
            get { return _model.INR_DCO_Id; }
            set
            {
                if (_model.INR_DCO_Id != value)
                {
                    _model.INR_DCO_Id = value;
                    this.OnPropertyChanged(nameof(INR_DCO_Id));
                }
            }
        }

        public int INR_DEX_Id
        {
            get { return _model.INR_DEX_Id; }
            set
            {
                if (_model.INR_DEX_Id != value)
                {
                    _model.INR_DEX_Id = value;
                    this.OnPropertyChanged(nameof(INR_DEX_Id));
                }
            }
        }

        public int INR_PAS_Id
        {
            get { return _model.INR_PAS_Id; }
            set
            {
                if (_model.INR_PAS_Id != value)
                {
                    _model.INR_PAS_Id = value;
                    this.OnPropertyChanged(nameof(INR_PAS_Id));
                }
            }
        }

        public int INR_PIT_Id
        {
            get { return _model.INR_PIT_Id; }
            set
            {
                if (_model.INR_PIT_Id != value)
                {
                    _model.INR_PIT_Id = value;
                    this.OnPropertyChanged(nameof(INR_PIT_Id));
                }
            }
        }

        public int INR_PEX_Id
        {
            get { return _model.INR_PEX_Id; }
            set
            {
                if (_model.INR_PEX_Id != value)
                {
                    _model.INR_PEX_Id = value;
                    this.OnPropertyChanged(nameof(INR_PEX_Id));
                }
            }
        }
        /// <summary>
        /// Computed on each read from the cache, keyed by OFF_Id and INP_IPT_Id; nothing is stored
        /// on this object.
        /// </summary>
        public string IPT_Name => _cache.InvoicePeriodTypes.GetName(OFF_Id, INP_IPT_Id);

        /// <summary>
        /// Stores the cache and then always throws, so this overload never yields an instance;
        /// usable objects come only from the constructor that takes a parent Delivery.
        /// </summary>
        public DeliveryInvoiceInformation(Common.ICache cache) : base(null)
        {
            _cache = cache;
            throw new Exception("Do not use, only to allow generic");
        }

        public DeliveryInvoiceInformation(
            Common.ICache cache,
            Delivery parent,
            Model.Order.DeliveryInvoiceInformation model = null
        ) : base(parent)
        {
            _cache = cache;

            // When a model is given, Load adopts that same instance, so later property writes go
            // into the caller's model object.
            if (model != null)
            {
                this.Load(model);
            }
            else
            {
                // Without a model, an empty one is created so the getters always have an object to
                // read.
                _model = new();
            }
        }

        /// <summary>
        /// Replaces the wrapped model by reference and raises no PropertyChanged, so subscribers
        /// are not told that every property may now differ.
        /// </summary>
        internal override void Load(Cyritia.Main.Model.Order.DeliveryInvoiceInformation model)
        {
            this._model = model;
        }

        /// <summary>
        /// Derived on every read. The checks run in a fixed precedence, not in enum order, and the
        /// first non-zero id wins. For example, INR_PEX_Id = 5 and INR_PAS_Id = 7 gives Expense,
        /// because PEX is tested before PAS; if INR_DCO_Id were also set, the result would be
        /// Correction.
        /// </summary>
        public InvoiceInformationTypes Type
        {
            get
            {
                if (INR_DCO_Id != 0)
                {
                    return InvoiceInformationTypes.Correction;
                }
                else if (INR_DEX_Id != 0)
                {
                    return InvoiceInformationTypes.DirectExpense;
                }
                else if (INR_PEX_Id != 0)
                {
                    return InvoiceInformationTypes.Expense;
                }
                else if (INR_PAS_Id != 0)
                {
                    return InvoiceInformationTypes.AddService;
                }
                else if (INR_PIT_Id != 0)
                {
                    return InvoiceInformationTypes.PriceItem;
                }
                else
                {
                    // Reached only when all five INR_ ids are zero.
                    return InvoiceInformationTypes.Delivery;
                }
            }
        }

        /// <summary>
        /// Explicit values start at 1, so default(InvoiceInformationTypes), which is 0, matches
        /// none of these members; Type never returns it.
        /// </summary>
        public enum InvoiceInformationTypes
        {
            Delivery = 1,
            Correction = 2,
            DirectExpense = 3,
            Expense = 4,
            PriceItem = 5,
            AddService = 6,
        }
    }
}
