/*
 * A cache entry holding only the id and name of a spawn package copy mode, filled from its model
 * by Load.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class PodTypeSpawnPackageCopyMode : CacheItem<Model.Cache.PodTypeSpawnPackageCopyMode>
{
	public int PSX_Id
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
	public string PSX_Name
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
	/// Fetches copy-mode rows for the given OFF_Id and ids.
	/// </summary>
	public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids) => cacheDataSource.GetPodTypeSpawnPackageCopyModes(OFF_Id, ids);

    /// <summary>
    /// Sets OFF_Id, then the id and name; each setter notifies only when its value differs.
    /// </summary>
    public override void Load(Model.Cache.PodTypeSpawnPackageCopyMode model)
	{
		OFF_Id = model.OFF_Id;
		PSX_Id = model.Id;
		PSX_Name = model.Name;
	}
}
