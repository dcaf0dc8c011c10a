/*
 * Holds one time-failure reason row. It has flags for whether the failure is acceptable and
 * whether the reason is available on mobile devices, plus a change timestamp. Rows come from
 * GetTimeFailureReasons, with id 0 from GetAll or a given id from GetSingle. Load reads columns
 * named after the properties and stores them through change-checking setters.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using System.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class TimeFailureReason : SelectableItem
{
	#region Members
	#region Properties - Database driven
	public int TFR_Id
	{
		get
		{
			return Id;
		}
		private set
		{
			if (Id != value)
			{
				Id = value;
				OnPropertyChanged();
			}
		}
	}

	public string? TFR_Name
	{
		get
		{
			return Name;
		}
		private set
		{
			if (Name != value)
			{
				Name = value;
				OnPropertyChanged();
			}
		}
	}

	public string? TFR_Descr
	{
		get
		{
			return _TFR_Descr;
		}
		private set
		{
			if (_TFR_Descr != value)
			{
				_TFR_Descr = value;
				OnPropertyChanged();
			}
		}
	}

	public bool TFR_AcceptableTimeFailure
	{
		get
		{
			return _TFR_AcceptableTimeFailure;
		}
		private set
		{
			if (_TFR_AcceptableTimeFailure != value)
			{
				_TFR_AcceptableTimeFailure = value;
				OnPropertyChanged();
			}
		}
	}

	public bool TFR_Active
	{
		get
		{
			return Active;
		}
		private set
		{
			if (Active != value)
			{
				Active = value;
				OnPropertyChanged();
			}
		}
	}

	/// <summary>
	/// Kept as a plain DateTime, so it cannot represent a missing value.
	/// </summary>
	public DateTime TFR_Changed
	{
		get
		{
			return _TFR_Changed;
		}
		private set
		{
			if (_TFR_Changed != value)
			{
				_TFR_Changed = value;
				OnPropertyChanged();
			}
		}
	}

	public bool TFR_AvailableInMobileDevice
	{
		get
		{
			return _TFR_AvailableInMobileDevice;
		}
		private set
		{
			if (_TFR_AvailableInMobileDevice != value)
			{
				_TFR_AvailableInMobileDevice = value;
				OnPropertyChanged();
			}
		}
	}
	#endregion Properties - Database driven
	#endregion Members

	public override void Load(DataRow dr)
	{
		OFF_Id = (int)dr[nameof(OFF_Id)];
		TFR_Id = (int)dr[nameof(TFR_Id)];
		// Name and description use ToString() rather than a cast, so a DBNull column becomes
		// String.Empty instead of throwing. The bool and DateTime casts below still throw on
		// DBNull.
		TFR_Name = dr[nameof(TFR_Name)].ToString();
		TFR_Descr = dr[nameof(TFR_Descr)].ToString();
		TFR_AcceptableTimeFailure = (bool)dr[nameof(TFR_AcceptableTimeFailure)];
		TFR_Active = (bool)dr[nameof(TFR_Active)];
		TFR_AvailableInMobileDevice = (bool)dr[nameof(TFR_AvailableInMobileDevice)];
		TFR_Changed = (DateTime)dr[nameof(TFR_Changed)];
	}

	public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
	{
		return cacheDataSource.GetTimeFailureReasons(OFF_Id, 0);
	}

	public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
	{
		return cacheDataSource.GetTimeFailureReasons(OFF_Id, id);
	}

	#region Backing fields
	private bool _TFR_AcceptableTimeFailure;
	private bool _TFR_AvailableInMobileDevice;
	private string? _TFR_Descr;
	private DateTime _TFR_Changed;
	#endregion Backing fields
}
