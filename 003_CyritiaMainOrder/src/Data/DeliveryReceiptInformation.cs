/*
 * Wraps receipt information attached to a Delivery and exposes its model fields as properties that
 * raise PropertyChanged only when a value actually changes. None of the setters mark the item for
 * saving. Type is derived from which of the RRO link ids is nonzero, and BankAccount is looked up
 * in the cache from OFF_Id and REC_BAA_Id. DeliveryReceiptInformationFactory builds instances with
 * the shared cache.
 */
using System;
using System.ComponentModel;
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.ClientUtil;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using BankAccount = Cyritia.Main.Common.CacheItems.SelectableItems.BankAccount;

namespace Cyritia.Main.Order.Data
{
	[ClassAccess(AOB_AccessObject.Order)]
	public class DeliveryReceiptInformation : ModelWrapperWithParent<Model.Order.DeliveryReceiptInformation>, INotifyPropertyChanged
	{
		/// <summary>
		/// Only Delivery has an explicit value; the rest follow as 2 to 5.
		/// </summary>
		public enum ReceiptInformationTypes { Delivery = 1, DirectExpense, Expense, PriceItem, AddService }

		protected readonly ICache _cache;

		/// <summary>
		/// Kept in its own field and set from the constructor's parent; assigning it only raises a
		/// notification.
		/// </summary>
		private Delivery _delivery;
		public Delivery Delivery
		{
			get { return _delivery; }
			set
			{
				if (_delivery != value)
				{
					_delivery = value;
					OnPropertyChanged(nameof(Delivery));
				}
			}
		}

		#region INotifyPropertyChanged

		public event PropertyChangedEventHandler PropertyChanged;

		public void OnPropertyChanged(string propertyName)
		{
			// Raising is delegated to ClientUtil with this object as the sender.
			ClientUtil.HandleOnPropertyChanged(this, PropertyChanged, propertyName);
		}

		#endregion

		#region properties

		public int OFF_Id
		{
			get { return _model.OFF_Id; }
			set
			{
				if (_model.OFF_Id != value)
				{
					_model.OFF_Id = value;
					OnPropertyChanged(nameof(OFF_Id));
				}
			}
		}

		public int REC_Id
		{
			get { return _model.REC_Id; }
			set
			{
				if (_model.REC_Id != value)
				{
					_model.REC_Id = value;
					OnPropertyChanged(nameof(REC_Id));
				}
			}
		}

		public int REC_BAA_Id
		{
			get { return _model.REC_BAA_Id; }
			set
			{
				if (_model.REC_BAA_Id != value)
				{
					_model.REC_BAA_Id = value;
					OnPropertyChanged(nameof(REC_BAA_Id));
					// BankAccount is derived from this id, so listeners are told it changed as
					// well.
					OnPropertyChanged(nameof(BankAccount));
				}
			}
		}

		public decimal REC_Amount
		{
			get { return _model.REC_Amount; }
			set
			{
				if (_model.REC_Amount != value)
				{
					_model.REC_Amount = value;
					OnPropertyChanged(nameof(REC_Amount));
				}
			}
		}

		public DateTime REC_CreateDate
		{
			get { return _model.REC_CreateDate; }
			set
			{
				if (_model.REC_CreateDate != value)
				{
					_model.REC_CreateDate = value;
					OnPropertyChanged(nameof(REC_CreateDate));
				}
			}
		}

		public LocalDate REC_PaymentDate
		{
			get { return _model.REC_PaymentDate; }
			set
			{
				if (_model.REC_PaymentDate != value)
				{
					_model.REC_PaymentDate = value;
					OnPropertyChanged(nameof(REC_PaymentDate));
				}
			}
		}

		public int RRO_DEX_Id
		{
			get { return _model.RRO_DEX_Id; }
			set
			{
				if (_model.RRO_DEX_Id != value)
				{
					_model.RRO_DEX_Id = value;
					OnPropertyChanged(nameof(RRO_DEX_Id));
				}
			}
		}

		public int RRO_PAS_Id
		{
			get { return _model.RRO_PAS_Id; }
			set
			{
				if (_model.RRO_PAS_Id != value)
				{
					_model.RRO_PAS_Id = value;
					OnPropertyChanged(nameof(RRO_PAS_Id));
				}
			}
		}

		public int RRO_PIT_Id
		{
			get { return _model.RRO_PIT_Id; }
			set
			{
				if (_model.RRO_PIT_Id != value)
				{
					_model.RRO_PIT_Id = value;
					OnPropertyChanged(nameof(RRO_PIT_Id));
				}
			}
		}

		public int RRO_PEX_Id
		{
			get { return _model.RRO_PEX_Id; }
			set
			{
				if (_model.RRO_PEX_Id != value)
				{
					_model.RRO_PEX_Id = value;
					OnPropertyChanged(nameof(RRO_PEX_Id));
				}
			}
		}

		#endregion

		#region navigation properties
		public BankAccount BankAccount => _cache.BankAccounts.GetSingle(OFF_Id, REC_BAA_Id, true);

		public ReceiptInformationTypes Type
        {
			get
            {
                // Checked in a fixed order, so the first nonzero id wins: with RRO_PEX_Id 7 and
                // RRO_PIT_Id 3 the type is Expense. With all four ids at 0 the receipt counts as a
                // Delivery receipt.
                if (RRO_DEX_Id != 0) return ReceiptInformationTypes.DirectExpense;
                if (RRO_PEX_Id != 0) return ReceiptInformationTypes.Expense;
                if (RRO_PAS_Id != 0) return ReceiptInformationTypes.AddService;
				if (RRO_PIT_Id != 0) return ReceiptInformationTypes.PriceItem;
				return ReceiptInformationTypes.Delivery;
            }
        }

		#endregion

        public DeliveryReceiptInformation(ICache cache)
            : base(null)
        {
            _cache = cache;
            // Always throws; as its message says, this overload exists only for generic use.
            throw new Exception("Do not use, only to allow generic");
        }

		public DeliveryReceiptInformation(ICache cache, Delivery parent, Model.Order.DeliveryReceiptInformation model = null)
			: base(parent)
		{
            _cache = cache;
            _delivery = parent;
			// Without a model an empty one is created, so the properties can be read on a new
			// instance.
			if (model != null)
				Load(model);
            else
                _model = new Model.Order.DeliveryReceiptInformation();
        }

		internal override void Load(Model.Order.DeliveryReceiptInformation model)
		{
			_model = model;
		}
	}

	public class DeliveryReceiptInformationFactory : IDeliveryReceiptInformationFactory
	{
		private readonly ICache _cache;

        /// <summary>
        /// Shares one cache with every instance it creates.
        /// </summary>
        public DeliveryReceiptInformationFactory(ICache cache)
		{
            _cache = cache;
        }

        public DeliveryReceiptInformation Create()
            => new DeliveryReceiptInformation(_cache);

		public DeliveryReceiptInformation Create(Delivery parent, Model.Order.DeliveryReceiptInformation model = null)
			=> new DeliveryReceiptInformation(_cache, parent, model);
	}
}
