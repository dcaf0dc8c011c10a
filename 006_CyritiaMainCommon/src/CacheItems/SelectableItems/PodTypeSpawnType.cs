/*
 * A cache entry for one spawn rule attached to a POD type, filled from a
 * Model.Cache.PodTypeSpawnType by Load. Id and ParentId live in base-class members, and the
 * remaining settings are read from and written to _model. Each private setter raises a change
 * notification only when the value differs. GetData passes parent ids through to the data source,
 * so rows can be fetched for particular parents.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class PodTypeSpawnType : CacheItem<Model.Cache.PodTypeSpawnType>
{
	public int POX_Id
	{
		get { return Id; }
		private set
		{
			if (Id != value)
			{
				Id = value;
				OnPropertyChanged();
			}
		}
	}
	/// <summary>
	/// Exposes the base ParentId. GetData's parentIds list is matched against this value in the
	/// data source query.
	/// </summary>
	public int POX_POT_Id
	{
		get { return ParentId; }
		private set
		{
			if (ParentId != value)
			{
				ParentId = value;
				OnPropertyChanged();
			}
		}
	}
	/// <summary>
	/// Named after PodTypeSpawn.POP_Id; this class keeps the raw int and does not resolve it to an
	/// entry.
	/// </summary>
	public int POX_POP_Id
	{
		get { return _model.POX_POP_Id; }
		private set
		{
			if (_model.POX_POP_Id != value)
			{
				_model.POX_POP_Id = value;
				OnPropertyChanged();
			}
		}
	}
	/// <summary>
	/// Named after PodTypeSpawnPackageCopyMode.PSX_Id; it is stored as a raw int with no lookup
	/// here.
	/// </summary>
	public int POX_PSX_Id
	{
		get { return _model.POX_PSX_Id; }
		private set
		{
			if (_model.POX_PSX_Id != value)
			{
				_model.POX_PSX_Id = value;
				OnPropertyChanged();
			}
		}
	}
	public int POX_PST_Id
	{
		get { return _model.POX_PST_Id; }
		private set
		{
			if (_model.POX_PST_Id != value)
			{
				_model.POX_PST_Id = value;
				OnPropertyChanged();
			}
		}
	}
	/// <summary>
	/// Stored as received, with no range check; zero and negative values pass through unchanged.
	/// </summary>
	public int POX_ExtraWorkingDays
	{
		get { return _model.POX_ExtraWorkingDays; }
		private set
		{
			if (_model.POX_ExtraWorkingDays != value)
			{
				_model.POX_ExtraWorkingDays = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POX_SpawnOrderDateIsPodDate
	{
		get { return _model.POX_SpawnOrderDateIsPodDate; }
		private set
		{
			if (_model.POX_SpawnOrderDateIsPodDate != value)
			{
				_model.POX_SpawnOrderDateIsPodDate = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POX_SkipInSpawnDepthCount
	{
		get { return _model.POX_SkipInSpawnDepthCount; }
		private set
		{
			if (_model.POX_SkipInSpawnDepthCount != value)
			{
				_model.POX_SkipInSpawnDepthCount = value;
				OnPropertyChanged();
			}
		}
	}
	/// <summary>
	/// This flag and the Sunday flag are independent booleans, and the class itself performs no
	/// date arithmetic with them.
	/// </summary>
	public bool POX_SaturdayIsWorkingDay
	{
		get { return _model.POX_SaturdayIsWorkingDay; }
		private set
		{
			if (_model.POX_SaturdayIsWorkingDay != value)
			{
				_model.POX_SaturdayIsWorkingDay = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POX_SundayIsWorkingDay
	{
		get { return _model.POX_SundayIsWorkingDay; }
		private set
		{
			if (_model.POX_SundayIsWorkingDay != value)
			{
				_model.POX_SundayIsWorkingDay = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POX_SpawnResourceCopiedFromOrder
	{
		get { return _model.POX_SpawnResourceCopiedFromOrder; }
		private set
		{
			if (_model.POX_SpawnResourceCopiedFromOrder != value)
			{
				_model.POX_SpawnResourceCopiedFromOrder = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POX_SetStatusOnNewOrderToAssigned
	{
		get { return _model.POX_SetStatusOnNewOrderToAssigned; }
		private set
		{
			if (_model.POX_SetStatusOnNewOrderToAssigned != value)
			{
				_model.POX_SetStatusOnNewOrderToAssigned = value;
				OnPropertyChanged();
			}
		}
	}

	/// <summary>
	/// Unlike the sibling entries, this passes parentIds on, so the query can be narrowed by parent
	/// as well as by id.
	/// </summary>
	public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids) => cacheDataSource.GetPodTypeSpawnTypes(OFF_Id, parentIds, ids);

    /// <summary>
    /// Sets OFF_Id first, then copies the id, ParentId and each setting in the order the properties
    /// are declared.
    /// </summary>
    public override void Load(Model.Cache.PodTypeSpawnType model)
	{
		OFF_Id = model.OFF_Id;
		POX_Id = model.Id;
		POX_POT_Id = model.ParentId;
		POX_POP_Id = model.POX_POP_Id;
		POX_PSX_Id = model.POX_PSX_Id;
		POX_PST_Id = model.POX_PST_Id;
		POX_ExtraWorkingDays = model.POX_ExtraWorkingDays;
		POX_SpawnOrderDateIsPodDate = model.POX_SpawnOrderDateIsPodDate;
		POX_SkipInSpawnDepthCount = model.POX_SkipInSpawnDepthCount;
		POX_SaturdayIsWorkingDay = model.POX_SaturdayIsWorkingDay;
		POX_SundayIsWorkingDay = model.POX_SundayIsWorkingDay;
		POX_SpawnResourceCopiedFromOrder = model.POX_SpawnResourceCopiedFromOrder;
		POX_SetStatusOnNewOrderToAssigned = model.POX_SetStatusOnNewOrderToAssigned;
	}
}
