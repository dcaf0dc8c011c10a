/*
 * Wraps a ferry booking resource record (an employee or vehicle assigned to a ferry booking) as a
 * bindable view model. Each id setter writes straight through to the wrapped record, and only a
 * real change raises a change notification and sets DataChanged. Employee, Vehicle and Trailer are
 * not stored: each read looks the id up again in the shared cache under the record's OFF_Id.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Order.DispatchV2;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Cyritia.Main.Order.DispatchV2.CacheData;
using FerryBookingResource = Cyritia.Main.Model.Dispatch.FerryBookingResource;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData;

public class FerryBookingResourceViewModel : SyncChangesViewModel
{
	protected readonly ICache _cache;
	private readonly FerryBookingResource _model;
	private ResourceBaseViewModel _resource;

	public FerryBookingResourceViewModel(ICache cache, FerryBookingResource model)
	{
		_cache = cache;
		_model = model;
	}

	public FerryBookingViewModel FerryBooking { get; set; }

	/// <summary>
	/// Resource is view state only: changing it raises a notification but never sets DataChanged,
	/// unlike the record-backed properties below.
	/// </summary>
	public ResourceBaseViewModel Resource
	{
		get { return _resource; }
		set
		{
			if (_resource != value)
			{
				_resource = value;
				OnPropertyChanged(nameof(Resource));
			}
		}
	}

	public Employee Employee
	{
		// This is looked up again on every read, so a changed FBR_EMP_Id takes effect on the next
		// read without any extra notification.
		get { return _cache.Employees.GetSingle(OFF_Id, FBR_EMP_Id, true); }
	}

	public Vehicle Vehicle
	{
		get { return _cache.Vehicles.GetSingle(OFF_Id, FBR_VHC_Id, true); }
	}

	public Vehicle Trailer
	{
		// Trailer reads the same FBR_VHC_Id as Vehicle. It returns that vehicle only when its type
		// is flagged as a trailer, and returns null when the id is zero or negative or the vehicle
		// is not a trailer.
		get
		{
			if (FBR_VHC_Id > 0)
			{
				var v = _cache.Vehicles.GetSingle(OFF_Id, FBR_VHC_Id, true);
				if (v.VehicleType.VHT_IsTrailer)
				{
					return v;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// Every record-backed setter follows the same rule: an equal value is ignored, and a different
	/// value is written to the model, announced and marks the view model changed.
	/// </summary>
	public int OFF_Id
	{
		get { return _model.OFF_Id; }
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

	public int FBR_Id
	{
		get { return _model.FBR_Id; }
		set
		{
			if (_model.FBR_Id != value)
			{
				_model.FBR_Id = value;
				OnPropertyChanged(nameof(FBR_Id));
				DataChanged = true;
			}
		}
	}

	public int FBR_FBO_Id
	{
		get { return _model.FBR_FBO_Id; }
		set
		{
			if (_model.FBR_FBO_Id != value)
			{
				_model.FBR_FBO_Id = value;
				OnPropertyChanged(nameof(FBR_FBO_Id));
				DataChanged = true;
			}
		}
	}

	public int FBR_EMP_Id
	{
		get { return _model.FBR_EMP_Id; }
		set
		{
			if (_model.FBR_EMP_Id != value)
			{
				_model.FBR_EMP_Id = value;
				OnPropertyChanged(nameof(FBR_EMP_Id));
				DataChanged = true;
			}
		}
	}

	public int FBR_VHC_Id
	{
		get { return _model.FBR_VHC_Id; }
		set
		{
			if (_model.FBR_VHC_Id != value)
			{
				_model.FBR_VHC_Id = value;
				OnPropertyChanged(nameof(FBR_VHC_Id));
				DataChanged = true;
			}
		}
	}

	public bool FBR_IncludeOrExclude
	{
		get { return _model.FBR_IncludeOrExclude; }
		set
		{
			if (_model.FBR_IncludeOrExclude != value)
			{
				_model.FBR_IncludeOrExclude = value;
				OnPropertyChanged(nameof(FBR_IncludeOrExclude));
				DataChanged = true;
			}
		}
	}
}
