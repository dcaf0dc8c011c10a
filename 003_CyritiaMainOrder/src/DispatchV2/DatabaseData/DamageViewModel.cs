/*
 * Wraps a Damage record for binding within a delivery. Every property reads and writes the wrapped
 * model, and a setter raises a change notification and sets DataChanged only when the new value
 * differs, so equal assignments stay silent. Revoked lives on the view model alone and never sets
 * DataChanged, so toggling it is not treated as a change to the record. UpdateData refreshes from
 * a newer record through the same setters, so only the fields that actually differ notify.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData;

public class DamageViewModel : SyncChangesViewModel
{
	private readonly DeliveryViewModel _parent;
	/// <summary>
	/// Setters mutate this instance itself, so changes are visible through any other reference to
	/// the same Damage object.
	/// </summary>
	private readonly Damage _model;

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

	public DamageViewModel(DeliveryViewModel parent, Damage model)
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

	public int DAM_Id
	{
		get => _model.DAM_Id;
		set
		{
			if (_model.DAM_Id != value)
			{
				_model.DAM_Id = value;
				OnPropertyChanged(nameof(DAM_Id));
				DataChanged = true;
			}
		}
	}

	public int DAM_DEL_Id
	{
		get => _model.DAM_DEL_Id;
		set
		{
			if (_model.DAM_DEL_Id != value)
			{
				_model.DAM_DEL_Id = value;
				OnPropertyChanged(nameof(DAM_DEL_Id));
				DataChanged = true;
			}
		}
	}

	public int DAM_SHI_Id
	{
		get => _model.DAM_SHI_Id;
		set
		{
			if (_model.DAM_SHI_Id != value)
			{
				_model.DAM_SHI_Id = value;
				OnPropertyChanged(nameof(DAM_SHI_Id));
				DataChanged = true;
			}
		}
	}

	public int DAM_DAT_Id
	{
		get => _model.DAM_DAT_Id;
		set
		{
			if (_model.DAM_DAT_Id != value)
			{
				_model.DAM_DAT_Id = value;
				OnPropertyChanged(nameof(DAM_DAT_Id));
				DataChanged = true;
			}
		}
	}

	public int DAM_DAE_Id
	{
		get => _model.DAM_DAE_Id;
		set
		{
			if (_model.DAM_DAE_Id != value)
			{
				_model.DAM_DAE_Id = value;
				OnPropertyChanged(nameof(DAM_DAE_Id));
				DataChanged = true;
			}
		}
	}

	public int DAM_DAR_Id
	{
		get => _model.DAM_DAR_Id;
		set
		{
			if (_model.DAM_DAR_Id != value)
			{
				_model.DAM_DAR_Id = value;
				OnPropertyChanged(nameof(DAM_DAR_Id));
				DataChanged = true;
			}
		}
	}

	public int DAM_OFF_Id_Resource_Created
	{
		get => _model.DAM_OFF_Id_Resource_Created;
		set
		{
			if (_model.DAM_OFF_Id_Resource_Created != value)
			{
				_model.DAM_OFF_Id_Resource_Created = value;
				OnPropertyChanged(nameof(DAM_OFF_Id_Resource_Created));
				DataChanged = true;
			}
		}
	}

	public int DAM_EMP_Id_Created
	{
		get => _model.DAM_EMP_Id_Created;
		set
		{
			if (_model.DAM_EMP_Id_Created != value)
			{
				_model.DAM_EMP_Id_Created = value;
				OnPropertyChanged(nameof(DAM_EMP_Id_Created));
				DataChanged = true;
			}
		}
	}

	public int DAM_VHC_Id_Created
	{
		get => _model.DAM_VHC_Id_Created;
		set
		{
			if (_model.DAM_VHC_Id_Created != value)
			{
				_model.DAM_VHC_Id_Created = value;
				OnPropertyChanged(nameof(DAM_VHC_Id_Created));
				DataChanged = true;
			}
		}
	}

	/// <summary>
	/// String != compares by value, so assigning an equal string held in a different instance does
	/// not mark the record changed, while null versus an empty string does.
	/// </summary>
	public string DAM_Comment
	{
		get => _model.DAM_Comment;
		set
		{
			if (_model.DAM_Comment != value)
			{
				_model.DAM_Comment = value;
				OnPropertyChanged(nameof(DAM_Comment));
				DataChanged = true;
			}
		}
	}

	/// <summary>
	/// Copies all eleven wrapped fields, including the three creator ids; no setter depends on
	/// another, so the order of assignments has no effect on the result.
	/// </summary>
	public void UpdateData(Damage model)
	{
		OFF_Id = model.OFF_Id;
		DAM_Id = model.DAM_Id;
		DAM_DEL_Id = model.DAM_DEL_Id;
		DAM_SHI_Id = model.DAM_SHI_Id;
		DAM_DAT_Id = model.DAM_DAT_Id;
		DAM_DAE_Id = model.DAM_DAE_Id;
		DAM_DAR_Id = model.DAM_DAR_Id;
		DAM_OFF_Id_Resource_Created = model.DAM_OFF_Id_Resource_Created;
		DAM_EMP_Id_Created = model.DAM_EMP_Id_Created;
		DAM_VHC_Id_Created = model.DAM_VHC_Id_Created;
		DAM_Comment = model.DAM_Comment;
	}
}
