/*
 * Wraps a DeliveryLooseItemBalance record so a bound view can read and edit its fields. Each
 * property reads and writes the wrapped record. A setter acts only when the value differs: it
 * raises a property-change notification and sets DataChanged. UpdateData pushes a fresh record's
 * values through those setters, so only fields that actually changed are flagged.
 */
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData
{
	public class LooseItemViewModel : SyncChangesViewModel
	{
		readonly DeliveryViewModel _parent;
		readonly DeliveryLooseItemBalance _model;

		/// <summary>
		/// Revoked lives only on this wrapper, so changing it notifies listeners but neither
		/// touches the record nor sets DataChanged.
		/// </summary>
		bool _revoked;

		/// <summary>
		/// The model instance is kept, not copied, so every setter below writes straight into the
		/// record the caller passed in.
		/// </summary>
		public LooseItemViewModel(DeliveryViewModel parent, DeliveryLooseItemBalance model)
		{
			_parent = parent;
			_model = model;
		}

		public int OFF_Id
		{
			get
			{
				return _model.OFF_Id;
			}
			set
			{
				// Skipping equal values keeps UpdateData from raising notifications or setting
				// DataChanged when a refreshed record matches the current one.
				if (_model.OFF_Id != value)
				{
					_model.OFF_Id = value;
					OnPropertyChanged();
					DataChanged = true;
				}
			}
		}

		public int DLB_Id
		{
			get
			{
				return _model.DLB_Id;
			}
			set
			{
				if (_model.DLB_Id != value)
				{
					_model.DLB_Id = value;
					OnPropertyChanged();
					DataChanged = true;
				}
			}
		}

		public int DLB_DEL_Id
		{
			get
			{
				return _model.DLB_DEL_Id;
			}
			set
			{
				if (_model.DLB_DEL_Id != value)
				{
					_model.DLB_DEL_Id = value;
					OnPropertyChanged();
					DataChanged = true;
				}
			}
		}

		public int DLB_LIT_Id
		{
			get
			{
				return _model.DLB_LIT_Id;
			}
			set
			{
				if (_model.DLB_LIT_Id != value)
				{
					_model.DLB_LIT_Id = value;
					OnPropertyChanged();
					DataChanged = true;
				}
			}
		}

		public int? DLB_StartingQuantity
		{
			get
			{
				return _model.DLB_StartingQuantity;
			}
			set
			{
				if (_model.DLB_StartingQuantity != value)
				{
					_model.DLB_StartingQuantity = value;
					OnPropertyChanged();
					DataChanged = true;
				}
			}
		}

		public int? DLB_EndingQuantity
		{
			get
			{
				return _model.DLB_EndingQuantity;
			}
			set
			{
				if (_model.DLB_EndingQuantity != value)
				{
					_model.DLB_EndingQuantity = value;
					OnPropertyChanged();
					DataChanged = true;
				}
			}
		}

		public string? LIT_Name
		{
			get
			{
				return _model.LIT_Name;
			}
			set
			{
				if (_model.LIT_Name != value)
				{
					_model.LIT_Name = value;
					OnPropertyChanged();
					DataChanged = true;
				}
			}
		}

		public string? LIT_Descr
		{
			get
			{
				return _model.LIT_Descr;
			}
			set
			{
				if (_model.LIT_Descr != value)
				{
					_model.LIT_Descr = value;
					OnPropertyChanged();
					DataChanged = true;
				}
			}
		}

		public int LIT_Order
		{
			get
			{
				return _model.LIT_Order;
			}
			set
			{
				if (_model.LIT_Order != value)
				{
					_model.LIT_Order = value;
					OnPropertyChanged();
					DataChanged = true;
				}
			}
		}

		public bool Revoked
		{
			get
			{
				return _revoked;
			}
			set
			{
				if (_revoked != value)
				{
					_revoked = value;
					OnPropertyChanged();
				}
			}
		}

		/// <summary>
		/// Copies field by field into the existing record rather than replacing it. For example, if
		/// only DLB_EndingQuantity differs, one notification fires and DataChanged becomes true,
		/// while Revoked is left as is.
		/// </summary>
		public void UpdateData(DeliveryLooseItemBalance model)
		{
			OFF_Id = model.OFF_Id;
			DLB_Id = model.DLB_Id;
			DLB_DEL_Id = model.DLB_DEL_Id;
			DLB_LIT_Id = model.DLB_LIT_Id;
			DLB_StartingQuantity = model.DLB_StartingQuantity;
			DLB_EndingQuantity = model.DLB_EndingQuantity;
			LIT_Name = model.LIT_Name;
			LIT_Descr = model.LIT_Descr;
			LIT_Order = model.LIT_Order;
		}
	}
}
