/*
 * A cache entry carrying only the id and name of a POD type spawn, filled from its model by Load.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class PodTypeSpawn : CacheItem<Model.Cache.PodTypeSpawn>
{
	public int POP_Id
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
	public string POP_Name
	{
		get { return Name; }
		private set
		{
			if (Name != value)
			{
				Name = value;
				OnPropertyChanged();
			}
		}
	}

	/// <summary>
	/// Fetches spawn rows by OFF_Id and the requested ids.
	/// </summary>
	public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids) => cacheDataSource.GetPodTypeSpawns(OFF_Id, ids);

    /// <summary>
    /// Sets OFF_Id, then the id and name through setters that raise a notification only when the
    /// value changes.
    /// </summary>
    public override void Load(Model.Cache.PodTypeSpawn model)
	{
		OFF_Id = model.OFF_Id;
		POP_Id = model.Id;
		POP_Name = model.Name;
	}
}
