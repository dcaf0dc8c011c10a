/*
 * Wraps a DeliveryQuery record for binding. Each property writes through to the model and, only
 * when the value differs, raises a change notification and sets DataChanged. Revoked is view-model
 * state that notifies but never sets DataChanged. UpdateData copies all six wrapped fields from a
 * newer record through those setters, so an identical record causes no notifications and leaves
 * DataChanged as it was.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData;

public class DeliveryQueryViewModel : SyncChangesViewModel
{
	private readonly DeliveryViewModel _parent;
	private readonly DeliveryQuery _model;

	private bool _revoked;
	public bool Revoked
	{
		get => _revoked;
		set
		{
			if (_revoked != value)
			{
				_revoked = value;
				OnPropertyChanged(nameof(Revoked));
			}
		}
	}

	public DeliveryQueryViewModel(DeliveryViewModel parent, DeliveryQuery model)
	{
		_parent = parent;
		_model = model;
	}

	public int OFF_Id
	{
		get => _model.OFF_Id;
		set
		{
			if (_model.OFF_Id != value)
			{
				_model.OFF_Id = value;
				OnPropertyChanged(nameof(OFF_Id));
				DataChanged = true;
			}
		}
	}

	public int DQU_Id
	{
		get => _model.DQU_Id;
		set
		{
			if (_model.DQU_Id != value)
			{
				_model.DQU_Id = value;
				OnPropertyChanged(nameof(DQU_Id));
				DataChanged = true;
			}
		}
	}

	public int DQU_QUE_Id
	{
		get => _model.DQU_QUE_Id;
		set
		{
			if (_model.DQU_QUE_Id != value)
			{
				_model.DQU_QUE_Id = value;
				OnPropertyChanged(nameof(DQU_QUE_Id));
				DataChanged = true;
			}
		}
	}

	public int DQU_QUS_Id
	{
		get => _model.DQU_QUS_Id;
		set
		{
			if (_model.DQU_QUS_Id != value)
			{
				_model.DQU_QUS_Id = value;
				OnPropertyChanged(nameof(DQU_QUS_Id));
				DataChanged = true;
			}
		}
	}

	public int DQU_DEL_Id
	{
		get => _model.DQU_DEL_Id;
		set
		{
			if (_model.DQU_DEL_Id != value)
			{
				_model.DQU_DEL_Id = value;
				OnPropertyChanged(nameof(DQU_DEL_Id));
				DataChanged = true;
			}
		}
	}

	/// <summary>
	/// Compared by string value, so null replacing an empty string, or the reverse, counts as a
	/// change and sets DataChanged.
	/// </summary>
	public string DQU_ExternalId
	{
		get => _model.DQU_ExternalId;
		set
		{
			if (_model.DQU_ExternalId != value)
			{
				_model.DQU_ExternalId = value;
				OnPropertyChanged(nameof(DQU_ExternalId));
				DataChanged = true;
			}
		}
	}

	public void UpdateData(DeliveryQuery model)
	{
		OFF_Id = model.OFF_Id;
		DQU_Id = model.DQU_Id;
		DQU_QUE_Id = model.DQU_QUE_Id;
		DQU_QUS_Id = model.DQU_QUS_Id;
		DQU_DEL_Id = model.DQU_DEL_Id;
		DQU_ExternalId = model.DQU_ExternalId;
	}
}
