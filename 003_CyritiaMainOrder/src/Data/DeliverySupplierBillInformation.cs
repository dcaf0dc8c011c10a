/*
 * Wraps supplier bill information for a Delivery, exposing its model fields as properties that
 * raise PropertyChanged on a real change without flagging anything for saving. SPT_Name is
 * resolved through the cache from OFF_Id and SBP_SPT_Id, so changing the period type id also
 * notifies the name. DeliverySupplierBillInformationFactory creates instances with the shared
 * cache.
 */
using System;
using System.ComponentModel;
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.ClientUtil;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data
{
	[ClassAccess(AOB_AccessObject.Order)]
	public class DeliverySupplierBillInformation : ModelWrapperWithParent<Model.Order.DeliverySupplierBillInformation>, INotifyPropertyChanged
	{
		protected readonly ICache _cache;

		#region INotifyPropertyChanged

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raising is delegated to ClientUtil with this object as the sender.
		/// </summary>
		public void OnPropertyChanged(string propertyName)
		{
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

		public int RCU_Id
		{
			get { return _model.RCU_Id; }
			set
			{
				if (_model.RCU_Id != value)
				{
					_model.RCU_Id = value;
					OnPropertyChanged(nameof(RCU_Id));
				}
			}
		}

		/// <summary>
		/// Read-only here; it comes from the model as loaded.
		/// </summary>
		public int SHI_Id { get { return _model.SHI_Id; } }

		public int SBI_Id
		{
			get { return _model.SBI_Id; }
			set
			{
				if (_model.SBI_Id != value)
				{
					_model.SBI_Id = value;
					OnPropertyChanged(nameof(SBI_Id));
				}
			}
		}

		public int SBI_USR_Id
		{
			get { return _model.SBI_USR_Id; }
			set
			{
				if (_model.SBI_USR_Id != value)
				{
					_model.SBI_USR_Id = value;
					OnPropertyChanged(nameof(SBI_USR_Id));
				}
			}
		}

		public int SBI_BillNo
		{
			get { return _model.SBI_BillNo; }
			set
			{
				if (_model.SBI_BillNo != value)
				{
					_model.SBI_BillNo = value;
					OnPropertyChanged(nameof(SBI_BillNo));
				}
			}
		}

		public LocalDate SBI_BillDate
		{
			get { return _model.SBI_BillDate; }
			set
			{
				if (_model.SBI_BillDate != value)
				{
					_model.SBI_BillDate = value;
					OnPropertyChanged(nameof(SBI_BillDate));
				}
			}
		}

		public DateTime SBI_CreateDate
		{
			get { return _model.SBI_CreateDate; }
			set
			{
				if (_model.SBI_CreateDate != value)
				{
					_model.SBI_CreateDate = value;
					OnPropertyChanged(nameof(SBI_CreateDate));
				}
			}
		}

		public bool SBP_Closed
		{
			get { return _model.SBP_Closed; }
			set
			{
				if (_model.SBP_Closed != value)
				{
					_model.SBP_Closed = value;
					OnPropertyChanged(nameof(SBP_Closed));
				}
			}
		}

		public int SBP_SPT_Id
		{
			get { return _model.SBP_SPT_Id; }
			set
			{
				if (_model.SBP_SPT_Id != value)
				{
					_model.SBP_SPT_Id = value;
					OnPropertyChanged(nameof(SBP_SPT_Id));
					// SPT_Name depends on this id, so bound views are told to refresh it too.
					OnPropertyChanged(nameof(SPT_Name));
				}
			}
		}
		#endregion

		#region navigation properties
		/// <summary>
		/// Resolved on each read, so it follows later changes to OFF_Id or SBP_SPT_Id.
		/// </summary>
		public string SPT_Name => _cache.SupplierBillPeriodTypes.GetName(OFF_Id, SBP_SPT_Id);
		#endregion

		public DeliverySupplierBillInformation(ICache cache)
			: base(null)
		{
			_cache = cache;
			// Always throws; as its message says, this overload exists only for generic use.
			throw new Exception("Do not use, only to allow generic");
		}

		public DeliverySupplierBillInformation(ICache cache, Delivery parent, Model.Order.DeliverySupplierBillInformation model = null)
			: base(parent)
		{
			_cache = cache;
			// Without a model an empty one is created, so the properties can be read on a new
			// instance.
			if (model != null)
				Load(model);
			else
				_model = new Model.Order.DeliverySupplierBillInformation();
		}

		internal override void Load(Model.Order.DeliverySupplierBillInformation model)
		{
			_model = model;
		}
	}

	public class DeliverySupplierBillInformationFactory : IDeliverySupplierBillInformationFactory
    {
        private readonly ICache _cache;

        /// <summary>
        /// Shares one cache with every instance it creates.
        /// </summary>
        public DeliverySupplierBillInformationFactory(ICache cache)
        {
            _cache = cache;
        }

		public DeliverySupplierBillInformation Create(Delivery parent, Model.Order.DeliverySupplierBillInformation model = null)
			=> new DeliverySupplierBillInformation(_cache, parent, model);
    }
}
