/*
 * Wraps one cached time type, carrying office, id and name. GetData fetches from the server-side
 * cache by office and ids. Load copies those three values, and the id and name setters raise
 * OnPropertyChanged only on change.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class TimeType : CacheItem<Cyritia.Main.Model.Cache.TimeType>
{
	#region Members
	#region Properties - Database driven
	public int TTY_Id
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

	public string TTY_Name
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
	#endregion Properties - Database driven
	#endregion Members

	/// <summary>
	/// Only office and ids are forwarded; parentIds is ignored.
	/// </summary>
	public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
	{
		return cacheDataSource.GetTimeTypes(OFF_Id, ids);
	}

	public override void Load(Cyritia.Main.Model.Cache.TimeType model)
	{
		OFF_Id = model.OFF_Id;
		TTY_Id = model.Id;
		TTY_Name = model.Name;
	}
}
