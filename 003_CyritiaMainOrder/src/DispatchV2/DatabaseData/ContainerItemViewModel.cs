/*
 * Wraps a ContainerItem record for binding. Each id property reads and writes the wrapped model
 * directly, and raises a change notification and sets DataChanged only when the value actually
 * differs, so repeated equal assignments stay silent. Revoked is held in the view model alone: it
 * notifies but never sets DataChanged. UpdateData refreshes from a newer record through the same
 * setters, so only differing fields notify; it copies OFF_Id, COI_Id, COI_COT_Id and COI_CON_Id.
 */
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData;

public class ContainerItemViewModel : SyncChangesViewModel
{
	private readonly DeliveryViewModel _parent;
	private readonly ContainerItem _model;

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

	public ContainerItemViewModel(DeliveryViewModel parent, ContainerItem model)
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

	public int COI_Id
	{
		get => _model.COI_Id;
		set
		{
			if (_model.COI_Id != value)
			{
				_model.COI_Id = value;
				OnPropertyChanged(nameof(COI_Id));
				DataChanged = true;
			}
		}
	}

	public int COI_DEL_Id
	{
		get => _model.COI_DEL_Id;
		set
		{
			if (_model.COI_DEL_Id != value)
			{
				_model.COI_DEL_Id = value;
				OnPropertyChanged(nameof(COI_DEL_Id));
				DataChanged = true;
			}
		}
	}

	public int COI_COT_Id
	{
		get => _model.COI_COT_Id;
		set
		{
			if (_model.COI_COT_Id != value)
			{
				_model.COI_COT_Id = value;
				OnPropertyChanged(nameof(COI_COT_Id));
				DataChanged = true;
			}
		}
	}

	public int COI_CON_Id
	{
		get => _model.COI_CON_Id;
		set
		{
			if (_model.COI_CON_Id != value)
			{
				_model.COI_CON_Id = value;
				OnPropertyChanged(nameof(COI_CON_Id));
				DataChanged = true;
			}
		}
	}

	public void UpdateData(ContainerItem model)
	{
		OFF_Id = model.OFF_Id;
		COI_Id = model.COI_Id;
		COI_COT_Id = model.COI_COT_Id;
		COI_CON_Id = model.COI_CON_Id;
	}
}
